/*
 * Reads and writes single key/value entries in a named section of a .config file, addressed by its
 * full path through extension methods on the path string. GetSection opens the file through the
 * configuration API, takes the section's raw XML, and matches each child element's first attribute
 * against the key without regard to case, returning that element's second attribute. SetSection
 * edits the file directly as XML: it finds the add element whose key attribute equals the key
 * exactly, replaces its value attribute, saves the file and refreshes the cached section. Both
 * methods log any exception instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Serialization;
using Landaro.Utilities;


namespace com.landaro.oio.implementations
{
    public static class ConfigReader
    {
        /// <summary>
        /// Attributes are matched by position, not by name, and the loop does not stop at a match,
        /// so the last match wins. For example, with key "host" and the entry add key="Host"
        /// value="x", the result is "x". A missing section or file is logged and gives an empty
        /// string.
        /// </summary>
        public static string GetSection(this string fullFilePath, string section, string key)
        {
            string _value = "";
            string _filename = fullFilePath;

            XmlDocument xml_doc = new XmlDocument();
            // A null resolver means external resources referenced from the XML are not fetched
            // while loading.
            xml_doc.XmlResolver = null;
            NameValueCollection nvc = new NameValueCollection();
            try
            {

                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = _filename;

                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                string str = config.GetSection(section).SectionInformation.GetRawXml();
                xml_doc.LoadXml(str);
                // The raw XML has the section element as its root, so this node's children are the
                // entries.
                XmlNode root_node = xml_doc.ChildNodes[0];
                // search item by key
                foreach (XmlNode node in root_node)
                {
                    try
                    {
                        // Child nodes without attributes, such as comments, throw here and are
                        // skipped by the inner catch, so the scan goes on.
                        if (node.Attributes[0].Value.ToLower() == key.ToLower())
                            _value = node.Attributes[1].Value;
                    }
                    catch
                    {
                        section = "";
                    }
                }
            }
            catch (Exception e) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ConfigReader.cs GetSection (#XmlNode)", e, ""); }
            return _value;
        }

        /// <summary>
        /// Unlike GetSection, the key match here is case-sensitive and by attribute name. If there
        /// is no match, the null node throws, which is logged, and the file is not saved. The
        /// returned string is always empty.
        /// </summary>
        public static string SetSection(this string fullFilePath, string section, string key, string _value)
        {
            string c = "";
            string _filename = fullFilePath;

            XmlDocument xml_doc = new XmlDocument();
            try
            {
                xml_doc = new XmlDocument();
                xml_doc.XmlResolver = null;
                xml_doc.Load(_filename);
                xml_doc.SelectSingleNode("//" + section + "/add[@key='" + key + "']").Attributes["value"].Value = _value;
                xml_doc.Save(_filename);
                // Clears the cached copy of the section so the next ConfigurationManager read
                // reloads it.
                System.Configuration.ConfigurationManager.RefreshSection(section);
            }
            catch (Exception e) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ConfigReader.cs SetSection (#xmlDoc)", e, ""); }
            return c;
        }
    }
}
