/*
 * Reads and updates key/value pairs stored as attributes of elements under a root settings
 * element, in an XML file named by the caller (with ".xml" appended) in the application's base
 * directory. Both methods load the whole file and compare each child element's key attribute, and
 * the setter saves the full document back.
 */
using System;
using System.Xml;
using System.IO;

namespace ToolLib
{
    public class ConfigFileAll
    {
        public static string GetAppSettingAll(string appSettingName, string configFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
            StreamReader SourceReader = new StreamReader(workDirectory + @"\" + configFileName + ".xml");
            doc.Load(SourceReader);
            SourceReader.Close();

            // Non-element children such as comments are skipped, and every element child must
            // carry a key attribute or reading its Value throws. The first match wins, and a
            // missing key returns an empty string.
            foreach (XmlNode node in doc["settings"])
            {
                if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                {
                    return node.Attributes["value"].Value;
                }

            }
            return "";
        }
        public static void SetAppSettingAll(string appSettingName, string appSettingValue, string configFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
            StreamReader SourceReader = new StreamReader(workDirectory + @"\" + configFileName + ".xml");

            doc.Load(SourceReader);
            SourceReader.Close();

            foreach (XmlNode node in doc["settings"])
            {
                if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                {
                    node.Attributes["value"].Value = appSettingValue;
                }

            }
            doc.Save(workDirectory + @"\" + configFileName + ".xml");
        }
    }
}
