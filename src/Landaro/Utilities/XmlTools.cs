/*
 * Turns an object of type T into XML text with XmlSerializer through a StringWriter, and reads
 * such text back into a T through a StringReader; both directions must use the same T.
 */
using System.IO;
using System.Xml.Serialization;

namespace Landaro.Utilities
{
    /// <summary>
    /// Objects to and from XML text (XmlSerializer), as the auto-booking settings are stored.
    /// </summary>
    public static class XmlTools
    {
        public static string ObjectToXMLGeneric<T>(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public static T XMLToObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                // Malformed XML, or a root element that T does not map to, throws
                // InvalidOperationException; a null xml throws ArgumentNullException.
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
