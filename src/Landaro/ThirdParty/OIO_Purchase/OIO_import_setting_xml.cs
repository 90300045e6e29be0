/*
 * Holds the two OIO import settings, the split character and the start character of an order
 * reference, in static fields and converts them to and from XML. set_settings and get_settings
 * read both values from settings/general in an XML string and fall back to "/" and "A".
 * save_settings writes the current values back in the same layout. Because the state is static,
 * every caller in the process shares one pair of values, and both stay empty until a loader or a
 * property setter runs.
 */
using System;
using System.Linq;
using Landaro.Utilities;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Landaro.ThirdParty.OIO_Purchase
{
    public class OIO_import_setting_xml
    {
        /// <summary>
        /// This is the prefix of the root element name written by save_settings. The loaders do not
        /// check the root name.
        /// </summary>
        static string _parmName = "OIO_import_setting";
        /// <summary>
        /// The value is empty until set_settings, get_settings or a setter runs, so calling
        /// save_settings first writes empty elements.
        /// </summary>
        static string _split_char_oio_order_reference = "";
        static string _start_char_oio_order_reference = "";

        #region get_settings
        public static void set_settings(string _xml_str_parm)
        {
            if (!String.IsNullOrEmpty(_xml_str_parm))
            {
                var parse_str = _xml_str_parm;
                if (!String.IsNullOrEmpty(parse_str))
                {
                    // XElement.Parse sits outside the try, so malformed XML throws to the caller
                    // rather than falling back to the defaults.
                    XElement filterDefSettings = XElement.Parse(parse_str);

                    try
                    {
                        // The query starts at the root, whatever its name, and goes into settings
                        // and then general. Only the first general element is used, and each
                        // missing child element takes its own default separately.
                        var ss = (from item_general in filterDefSettings.Elements("settings").Elements("general")
                                  select new
                                  {
                                      split_char_oio_order_reference = item_general.Element("split_char_oio_order_reference") != null ? item_general.Element("split_char_oio_order_reference").Value : "/",
                                      start_char_oio_order_reference = item_general.Element("start_char_oio_order_reference") != null ? item_general.Element("start_char_oio_order_reference").Value : "A"
                                  }).FirstOrDefault();

                        // With no settings/general element the query yields null, and the current
                        // values are kept rather than reset to defaults.
                        if (ss != null)
                        {
                            _split_char_oio_order_reference = ss.split_char_oio_order_reference;
                            _start_char_oio_order_reference = ss.start_char_oio_order_reference;
                        }

                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else
                    set_defaults();
            }
            else
            {
                set_defaults();
            }
        }

        /// <summary>
        /// Reads exactly as set_settings does. It differs only for null or empty input, where it
        /// also calls save_settings after applying the defaults.
        /// </summary>
        public static void get_settings(string _xml_str_parm)
        {
            if (!String.IsNullOrEmpty(_xml_str_parm))
            {
                var parse_str = _xml_str_parm;
                if (!String.IsNullOrEmpty(parse_str))
                {
                    XElement filterDefSettings = XElement.Parse(parse_str);
                    try
                    {
                        var ss = (from item_general in filterDefSettings.Elements("settings").Elements("general")
                                  select new
                                  {
                                      split_char_oio_order_reference = item_general.Element("split_char_oio_order_reference") != null ? item_general.Element("split_char_oio_order_reference").Value : "/",
                                      start_char_oio_order_reference = item_general.Element("start_char_oio_order_reference") != null ? item_general.Element("start_char_oio_order_reference").Value : "A"
                                  }).FirstOrDefault();

                        if (ss != null)
                        {
                            _split_char_oio_order_reference = ss.split_char_oio_order_reference;
                            _start_char_oio_order_reference = ss.start_char_oio_order_reference;
                        }

                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else
                    set_defaults();
            }
            else
            {
                set_defaults();
                save_settings();
            }
        }
        #endregion
        #region set_defaults()
        /// <summary>
        /// These values match the per-element fallbacks used by both loaders.
        /// </summary>
        private static void set_defaults()
        {
            _split_char_oio_order_reference = "/";
            _start_char_oio_order_reference = "A";
        }
        #endregion
        #region save_settings()

        // save settings Xml
        public static String save_settings()
        {
            string returnString = "";
            // Wraps the values in settings/general under an OIO_import_setting_Xml root, which is
            // the path the loaders query, so the output round-trips through set_settings. An empty
            // value is written as an empty element and read back as an empty string, not as the
            // default.
            XElement userElement = new XElement(_parmName + "_Xml",
                        new XElement("settings",
                        new XElement("general",
                            new XElement("split_char_oio_order_reference", split_char_oio_order_reference),
                            new XElement("start_char_oio_order_reference", start_char_oio_order_reference))));
            returnString = userElement.ToString();

            return returnString;
        }

        #endregion

        #region public string
        /// <summary>
        /// The setters change the shared values directly, and save_settings reads through these
        /// properties.
        /// </summary>
        public static string split_char_oio_order_reference { get => _split_char_oio_order_reference; set => _split_char_oio_order_reference = value; }
        public static string start_char_oio_order_reference { get => _start_char_oio_order_reference; set => _start_char_oio_order_reference = value; }
        #endregion
    }
}
