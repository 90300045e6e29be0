/*
 * Reads, updates and adds key/value settings in DbConnectAll.xml in the application's base
 * directory. Each setting is an element under the root settings with key and value attributes.
 * Every method reloads the file, and the writers save the whole document back. AddAppSetting
 * either updates through SetAppSetting or appends a new add element.
 */
using System;
using System.Xml;
using System.IO;

namespace ToolLib
{
    public class DbConnectAll
    {
        public static string GetDbConnect(string appSettingName)
        {
            // A name containing "Initial Catalog" is treated as a ready connection string and
            // returned without reading the file. An unknown key returns an empty string.
            if (!appSettingName.Contains("Initial Catalog"))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTD or external references in the file are not fetched during
                // loading.
                doc.XmlResolver = null;
                string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
                using (StreamReader SourceReader = new StreamReader(workDirectory + @"\DbConnectAll.xml"))
                {
                    doc.Load(SourceReader);
                    SourceReader.Close();
                }

                foreach (XmlNode node in doc["settings"])
                {
                    // Keys are compared case-sensitively, and every element child must have a key
                    // attribute or reading its Value throws. The first match wins here, while
                    // GetAppSetting keeps scanning and returns the last.
                    if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                    {
                        return node.Attributes["value"].Value;
                    }

                }
            }
            else
            {
                return appSettingName;
            }
            return "";
        }
        public static void SetAppSetting(string appSettingName, string appSettingValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (StreamReader SourceReader = new StreamReader(workDirectory + @"\DbConnectAll.xml"))
            {

                doc.Load(SourceReader);
                SourceReader.Close();
            }

            foreach (XmlNode node in doc["settings"])
            {
                // Every element with a matching key is updated, and the file is saved even when
                // nothing matched, so a missing key is not created.
                if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                {
                    node.Attributes["value"].Value = appSettingValue;
                }

            }
            doc.Save(workDirectory + @"\DbConnectAll.xml");
        }
        public static string GetAppSetting(string appSettingName)
        {
            string settingValue = "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (StreamReader SourceReader = new StreamReader(workDirectory + @"\DbConnectAll.xml"))
            {
                doc.Load(SourceReader);
                SourceReader.Close();
            }

            foreach (XmlNode node in doc["settings"])
            {
                if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                    settingValue = node.Attributes["value"].Value.ToString();
            }
            return settingValue;
        }
        public static void AddAppSetting(string appSettingName, string appSettingValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string workDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (StreamReader SourceReader = new StreamReader(workDirectory + @"\DbConnectAll.xml"))
            {

                doc.Load(SourceReader);
                SourceReader.Close();
            }

            bool findIt = false;
            foreach (XmlNode node in doc["settings"])
            {
                if (node.NodeType == XmlNodeType.Element && string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                    findIt = true;
            }
            // An existing key is updated through SetAppSetting, which loads the file again.
            // Otherwise a new add element with key and value is appended to the root found by
            // SelectSingleNode("/settings").
            if (findIt == true)
            {
                SetAppSetting(appSettingName, appSettingValue);
            }
            else
            {
                XmlNode parentNode = doc.SelectSingleNode("/settings");
                XmlElement elem = doc.CreateElement("add");
                elem.SetAttribute("key", appSettingName);
                elem.SetAttribute("value", appSettingValue);
                parentNode.AppendChild(elem);
                doc.Save(workDirectory + @"\DbConnectAll.xml");
            }
        }
    }

}
