/*
 * Stand-in for Microsoft Outlook (the parts of Microsoft.Office.Interop.Outlook that the program
 * uses and that src/Microsoft/Office/Interop/Outlook does not hold). There is no Outlook here:
 * Application creates a mail item in memory, Attachments.Add takes existing files by their full
 * path, and Display writes the composed mail (To, CC, BCC, Subject, attachment paths, Body) to
 * standard output instead of opening the Outlook window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063001-0000-0000-C000-000000000046")]
	[CoClass(typeof(ApplicationClass))]
	public interface Application
	{
		object CreateItem(OlItemType ItemType);
	}

	[ComImport]
	[Guid("00063034-0000-0000-C000-000000000046")]
	[CoClass(typeof(MailItemClass))]
	public interface MailItem : _MailItem
	{
	}

	[ComImport]
	[Guid("00063007-0000-0000-C000-000000000046")]
	public interface Attachment
	{
		string PathName { get; }
	}

	public class ApplicationClass : Application
	{
		public object CreateItem(OlItemType ItemType)
		{
			return new MailItemClass();
		}
	}

	public class MailItemClass : MailItem
	{
		private readonly AttachmentsClass attachments = new AttachmentsClass();

		public Attachments Attachments { get { return attachments; } }
		public string Body { get; set; }
		public string BCC { get; set; }
		public string CC { get; set; }
		public string To { get; set; }
		public string Subject { get; set; }

		public void Display(object Modal)
		{
			Console.WriteLine("To: " + To);
			Console.WriteLine("CC: " + CC);
			Console.WriteLine("BCC: " + BCC);
			Console.WriteLine("Subject: " + Subject);
			foreach (Attachment attachment in attachments)
				Console.WriteLine("Attachment: " + attachment.PathName);
			Console.WriteLine();
			Console.WriteLine(Body);
		}
	}

	public class AttachmentsClass : Attachments
	{
		private readonly List<Attachment> liste = new List<Attachment>();

		public Attachment Add(object Source, object Type, object Position, object DisplayName)
		{
			string path = Path.GetFullPath((string)Source);
			if (!File.Exists(path))
				throw new FileNotFoundException("Die Anlage wurde nicht gefunden.", path);
			Attachment attachment = new AttachmentClass(path);
			liste.Add(attachment);
			return attachment;
		}

		public IEnumerator GetEnumerator()
		{
			return liste.GetEnumerator();
		}
	}

	public class AttachmentClass : Attachment
	{
		public AttachmentClass(string pathName)
		{
			PathName = pathName;
		}

		public string PathName { get; private set; }
	}
}
