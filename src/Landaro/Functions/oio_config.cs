/*
 * Reads and writes key/value entries in a file named oioubl.config, located in the same directory
 * as the running program's own configuration file. Reading parses the raw XML of a named section
 * and matches keys case-insensitively. Writing edits the file as plain XML, saves it, and
 * refreshes the cached section.
 */
using System.Configuration;
using System.IO;
using System.Xml;
using Landaro.Utilities;



namespace Landaro.Functions
{

    public class oio_config
    {

        ////  Get parameters fra konfigurations fil
        public static string GetSectionOIOConfig(string section, string key)
        {
            // Stays empty when no entry matches or any step fails, so callers get "" rather than
            // an exception.
            string _value = "";
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                // The path is the directory of the program's own configuration file joined with
                // oioubl.config.
                configFile.ExeConfigFilename = System.IO.Path.GetDirectoryName(config.FilePath) + "\\oioubl.config";
                System.Configuration.Configuration machineConfig = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);

                string xml = machineConfig.GetSection(section).SectionInformation.GetRawXml();

                xmlDoc.LoadXml(xml);
                XmlNode secNode = xmlDoc.ChildNodes[0];
                foreach (XmlNode tanode in secNode)
                {
                    try
                    {
                        // The first attribute is compared to the key ignoring case, and the second
                        // attribute is taken as the value. A later matching entry overwrites an
                        // earlier one. Child nodes without these attributes, such as comments,
                        // throw here, and that node is skipped.
                        if (tanode.Attributes[0].Value.ToLower() == key.ToLower())
                            _value = tanode.Attributes[1].Value;
                    }
                    catch
                    {
                        section = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged under a timestamp string in which slashes and spaces become
                // underscores and colons are removed.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetSectionOIOConfig (#xmlDoc)", ex, "");
            }
            return _value;
        }


        public static bool SetSectionOIOConfig(string section, string key, string _value)
        {
            bool result = false;

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                ExeConfigurationFileMap configFile = new ExeConfigurationFileMap();
                configFile.ExeConfigFilename = System.IO.Path.GetDirectoryName(config.FilePath) + "\\oioubl.config";
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configFile.ExeConfigFilename);
                // Matches the add element whose key attribute equals key exactly, which is
                // case-sensitive unlike the read path, and overwrites its value attribute. A
                // missing node throws, and the method then returns false.
                xmlDoc.SelectSingleNode("//" + section + "/add[@key='" + key + "']").Attributes["value"].Value = _value;
                xmlDoc.Save(configFile.ExeConfigFilename);
                // Drops the cached copy of the section, so later ConfigurationManager reads see
                // the saved value.
                ConfigurationManager.RefreshSection(section);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }


    }

}
