using System;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// Reads a configuration section of add elements (key, value) into a new T: each key sets the
    /// public string property of T with the same name, ignoring case. Keys without a property are
    /// skipped. The section is read from the configuration's file, so it needs no handler declared.
    /// </summary>
    public static class XmlSection<T> where T : new()
    {
        public static T GetSection(string sectionName, Configuration config)
        {
            T result = new T();
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(config.FilePath);
            XmlNode section = xml.DocumentElement.SelectSingleNode(sectionName);
            if (section == null)
                throw new ConfigurationErrorsException("Section " + sectionName + " is missing", config.FilePath, 0);

            foreach (XmlNode node in section.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Attributes["key"] == null || node.Attributes["value"] == null)
                    continue;
                PropertyInfo property = typeof(T).GetProperty(node.Attributes["key"].Value,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite && property.PropertyType == typeof(string))
                    property.SetValue(result, node.Attributes["value"].Value, null);
            }
            return result;
        }
    }
}
