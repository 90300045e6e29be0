/*
 * Configuration section handler that reads the section's type attribute, resolves it to a .NET
 * type and XML-deserializes the whole section element into an instance of that type, which it
 * returns as the section's settings.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Configuration;

namespace com.landaro.configuration
{
    public class AppConfigSectionHandler : IConfigurationSectionHandler
    {
        public AppConfigSectionHandler()
        {
        }

        #region IConfigurationSectionHandler Members

        public object Create(object parent, object configContext, XmlNode section)
        {
            XPathNavigator navigator = section.CreateNavigator();
            String typename = (String)navigator.Evaluate("string(@type)");
            // Type.GetType needs an assembly-qualified name unless the type is in the calling
            // assembly or mscorlib.
            Type t = Type.GetType(typename );
            XmlSerializer ser = new XmlSerializer(t);
            // The reader starts at the section element itself, so that element's name must match
            // the root name the serializer expects for t.
            XmlNodeReader nodeReader = new XmlNodeReader(section);
            return ser.Deserialize(nodeReader);
        }

        #endregion
    }
}
