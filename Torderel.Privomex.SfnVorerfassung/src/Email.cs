/*
 * Composes a mail in Outlook with the given recipients, text and attached files and shows it to
 * the user, who sends it from Outlook.
 */
using System;
using Microsoft.Office.Interop.Outlook;

namespace Torderel.Privomex.SfnVorerfassung
{
	public static class Email
	{
		public static void SendMail(string to, string cc, string bcc, string subject, string body, string[] attachments)
		{
			Application outlookApp = new Application();
			MailItem mail = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);
			mail.To = to;
			mail.CC = cc;
			mail.BCC = bcc;
			mail.Subject = subject;
			mail.Body = body;
			foreach (string file in attachments)
			{
				mail.Attachments.Add(file, OlAttachmentType.olByValue, Type.Missing, Type.Missing);
			}
			mail.Display(false);
		}
	}
}
