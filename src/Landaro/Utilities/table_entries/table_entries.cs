using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Landaro.Utilities.table_entries
{
    /// <summary>
    /// The counters and production variant that a product keeps in its "entrie" column (VARER), as XML.
    /// </summary>
    public class Item_Entrie
    {
        public int batch_no_counter { get; set; }
        public int serie_no_counter { get; set; }
        public int production_variant { get; set; }
        public string production_variant_item_name { get; set; } = "";
    }

    /// <summary>
    /// Reads and writes Item_Entrie from and to the "entrie" column's XML text.
    /// </summary>
    public static class item_entrie
    {
        /// <summary>
        /// The entrie of this XML text; a new, empty one when the text is empty or not readable.
        /// </summary>
        public static Item_Entrie get_entrie(string _entrie_xml)
        {
            if (string.IsNullOrWhiteSpace(_entrie_xml)) return new Item_Entrie();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Item_Entrie));
                using (StringReader reader = new StringReader(_entrie_xml))
                    return (Item_Entrie)serializer.Deserialize(reader) ?? new Item_Entrie();
            }
            catch (Exception)
            {
                return new Item_Entrie();
            }
        }

        /// <summary>
        /// The XML text of this entrie, without declaration and namespaces (the column holds 255 characters).
        /// </summary>
        public static string entrie_to_xml(Item_Entrie _entrie)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Item_Entrie));
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            using (StringWriter writer = new StringWriter())
            {
                using (XmlWriter xw = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    serializer.Serialize(xw, _entrie ?? new Item_Entrie(), ns);
                return writer.ToString();
            }
        }
    }
}
