using System.IO;
using System.Xml;

namespace FennoTo.hilfsmethoden
{
    /// <summary>
    /// Hält einen einzelnen Text in einer XML-Datei (z. B. den Datenbankpfad in dbpfad.xml)
    /// </summary>
    public static class settingsxml
    {
        public static object text_einlesen(string datei)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(File.ReadAllText(datei));
            return doc.DocumentElement.InnerText;
        }

        public static void text_speichern(string datei, string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("text")).InnerText = text;
            File.WriteAllText(datei, doc.OuterXml);
        }
    }
}
