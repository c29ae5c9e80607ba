/*
 * Stores a list of values as an XML file through XmlSerializer and reads it back; the export
 * dialog keeps the IDs of the employees it exported last in such a file.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Torderel.Privomex.SfnVorerfassung
{
	public static class XmlHandler
	{
		public static void WriteXmlToFile<T>(string file, List<T> list)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
			using (StreamWriter writer = new StreamWriter(file))
			{
				serializer.Serialize(writer, list);
			}
		}

		public static List<T> ReadXmlFromFile<T>(string file)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
			using (StreamReader reader = new StreamReader(file))
			{
				return (List<T>)serializer.Deserialize(reader);
			}
		}
	}
}
