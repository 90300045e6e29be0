/*
 * Reads and writes label strings stored in Language<prefix>.xml under the Language folder of the
 * application base directory. Each method loads that file anew into an XmlDocument and walks the
 * child nodes of the root element named language, matching on their key, value and type
 * attributes. Single lookups return the first exact match or an empty string, the two array
 * methods build a '|'-joined string and split it, and SetLanguageLabel rewrites values and saves
 * the file in place.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace LanguageAll
{
    public  class LanguageFile
    {
       /// <summary>
       /// Matches by substring, so a key "Msg" also picks up "Msg1" and "Msg2", in document order.
       /// Each value is followed by '|', so the result ends with an empty entry: two matches give
       /// [A, B, ""], none gives [""]. A value containing '|' splits into extra entries.
       /// </summary>
       public static string[] GetLanguageLabelMore(string appSettingName, string languagePreFix)
        {
            string[] returnString;
            string strreturn = "";
            XmlDocument doc = new XmlDocument();
            // With XmlResolver null, Load does not fetch external DTDs or entities named in the
            // file.
            doc.XmlResolver = null;
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
            try { doc.Load(reader); }
            finally { reader.Close(); }
            // doc["language"] is the root element; each child node needs key and value attributes,
            // as they are read without a null check.
            foreach (XmlNode node in doc["language"])
            {
                if (node.Attributes["key"].Value.Contains(appSettingName))
                {
                    strreturn += node.Attributes["value"].Value.ToString() + "|";

                }
            }
           
            returnString = strreturn.Split('|');
            return returnString;
        }
       /// <summary>
       /// Returns every key in document order, with the same trailing empty entry.
       /// </summary>
       public static string[] GetLanguageLabelAll(string languagePreFix)
       {
           string[] returnString;
           string strreturn = "";
           XmlDocument doc = new XmlDocument();
           doc.XmlResolver = null;
           string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
           StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
           try { doc.Load(reader); }
           finally { reader.Close(); }
           foreach (XmlNode node in doc["language"])
           {
               strreturn += node.Attributes["key"].Value.ToString() + "|";
           }

           returnString = strreturn.Split('|');
           return returnString;
       }
        public static string GetLanguageLabel(string appSettingName, string languagePreFix)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
            try { doc.Load(reader); }
            finally { reader.Close(); }
            foreach (XmlNode node in doc["language"])
            {
                // Case-sensitive, culture-sensitive whole-key comparison; the first match wins,
                // and a missing key gives "", which looks the same as an empty value.
                if (string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                {
                    return node.Attributes["value"].Value;
                }
            }
            return "";
        }
        public static string GetLanguageTypeLabel(string appSettingName, string type, string languagePreFix)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
            try { doc.Load(reader); }
            finally { reader.Close(); }
            foreach (XmlNode node in doc["language"])
            {
                // Key and type must both match, so nodes also need a type attribute.
                if (string.Compare(appSettingName, node.Attributes["key"].Value) == 0 && string.Compare(type, node.Attributes["type"].Value) == 0)
                {
                    return node.Attributes["value"].Value;
                }
            }
            return "";
        }

        public static string GetLanguageTypeKey(string appSettingName, string type, string languagePreFix)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
            try { doc.Load(reader); }
            finally { reader.Close(); }
            foreach (XmlNode node in doc["language"])
            {
                // Reverse lookup: finds the key whose value and type equal the given text.
                if (string.Compare(type, node.Attributes["type"].Value) == 0 && string.Compare(appSettingName, node.Attributes["value"].Value) == 0)
                {
                    return node.Attributes["key"].Value;
                }
            }
            return "";
        }

        public static void SetLanguageLabel(string appSettingName, string appSettingValue, string languagePreFix)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string strBaseDir = System.AppDomain.CurrentDomain.BaseDirectory;
            StreamReader reader = new StreamReader(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
            try { doc.Load(reader); }
            finally { reader.Close(); }



            foreach (XmlNode node in doc["language"])
            {
                // Every node with this key is updated; if none matches nothing is added, yet the
                // file is still saved.
                if (string.Compare(appSettingName, node.Attributes["key"].Value) == 0)
                {
                    node.Attributes["value"].Value = appSettingValue;
                }
            }

            // The reader was closed after Load, so the same file can be overwritten here.
            doc.Save(strBaseDir + @"\Language\Language" + languagePreFix + ".xml");
        }
    }
}
