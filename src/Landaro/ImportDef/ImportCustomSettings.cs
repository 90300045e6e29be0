/*
 * Stores and restores per-profile import options for ledger and sales-order imports as small XML
 * documents. Each save method builds a root, settings, general element tree from a settings
 * object, including its nested FTP options, and passes the XML text with the profile id to the
 * data layer. Each get method starts from a default-filled object, parses a previously saved XML
 * string and overwrites fields from the first general element, converting text to int or bool. The
 * private default setters give every field a value, including a fresh FtpSettings, before parsing
 * starts, so absent or unparsable entries fall back to empty strings, zero or false.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Landaro.BusinessLogic;
using Landaro.DAL;


namespace Landaro.ImportDef
{
    /// <summary>
    /// All members are static and share no state, so the save and get pairs can be called in any
    /// order; the get methods read only the string they are given and never query the database
    /// themselves.
    /// </summary>
    public class ImportCustomSettings
    {



        /// <summary>
        /// Serializes every ledger field plus the six FTP fields into one general element, and
        /// settings.FtpSettings must not be null because its members are read directly. XElement
        /// writes bool values as "true" or "false" and ints as plain digits, which is the form
        /// get_LedgerSettings parses back; a null string becomes an empty element that reads back
        /// as "" rather than null.
        /// </summary>
        public static void save_LedgerSettings(LedgerSettings settings)
        {
            XElement xdoc = new XElement("Ledger_Xml",
                new XElement("settings",
                    new XElement("general",
                        new XElement("ImportProfil_Id", settings.ImportProfil_Id),
                        new XElement("ImporFile", settings.ImporFile),
                        new XElement("Ledger_Id", settings.Ledger_Id),
                        new XElement("Acount", settings.Acount),
                        new XElement("OffsetAcount", settings.OffsetAcount),
                        new XElement("AvoidOffsetAcount", settings.AvoidOffsetAcount),
                        new XElement("ChangeSign", settings.ChangeSign),
                        new XElement("AttachedFileFolder", settings.AttachedFileFolder),
                        
                        new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                        new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                        new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                        new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                        new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                        new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder)
                        )
                          )
                          );
            // The connection is disposed when the using block ends, even if the update throws.
            using (db_conn conn = new db_conn())
            {
                // ToString() produces indented XML text without an XML declaration, and that text
                // goes to the data-layer update together with the profile id and conn.cn.
                db_ImportDef_func.UpdateImportDef_CustomSettings(xdoc.ToString(), settings.ImportProfil_Id, conn.cn);
            }

        }
        /// <summary>
        /// Builds a LedgerSettings from stored XML; the returned object is never null,
        /// ImportProfil_Id always comes from the argument, and a null or empty xml_str returns the
        /// defaults unchanged.
        /// </summary>
        public static LedgerSettings get_LedgerSettings(int ImportProfil_Id, string xml_str)
        {

            LedgerSettings setting = new LedgerSettings();
            // Defaults go in first so every field, including FtpSettings, is populated even when
            // the XML lacks some or all of its elements.
            set_LedgerDefaults(setting);
            setting.ImportProfil_Id = ImportProfil_Id;

            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {
                    // Parse runs before the try below, so malformed XML throws to the caller
                    // instead of falling back to the defaults.
                    XElement xm = XElement.Parse(xml_str);

                    // Any exception raised while reading or converting is caught and discarded,
                    // and the method then returns whatever values setting already holds.
                    try
                    {
                        // Only the settings/general path under the root is read, and the root name
                        // itself is not checked. A missing element becomes a fallback string ("0"
                        // for the id, "false" for the flags, "" otherwise) that matches the
                        // defaults, and FirstOrDefault keeps only the first general element, or
                        // null when there is none.
                        var LoadData = xm.Elements("settings").Elements("general").Select(item_general => new
                        {
                            ImportProfil_Id = item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : "",
                            ImporFile = item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : "",
                            Ledger_Id = item_general.Element("Ledger_Id") != null ? item_general.Element("Ledger_Id").Value : "0",
                            Acount = item_general.Element("Acount") != null ? item_general.Element("Acount").Value : "",
                            OffsetAcount = item_general.Element("OffsetAcount") != null ? item_general.Element("OffsetAcount").Value : "",
                            AvoidOffsetAcount = item_general.Element("AvoidOffsetAcount") != null ? item_general.Element("AvoidOffsetAcount").Value : "false",
                            ChangeSign = item_general.Element("ChangeSign") != null ? item_general.Element("ChangeSign").Value : "false",
                            AttachedFileFolder = item_general.Element("AttachedFileFolder") != null ? item_general.Element("AttachedFileFolder").Value : "",
                           
                            Ftp_UseFtpImport = item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false",
                            Ftp_LocalFolder = item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : "",
                            Ftp_ServerAddress = item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : "",
                            Ftp_Username = item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : "",
                            Ftp_Password = item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : "",
                            Ftp_ServerFolder = item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""

                        }).FirstOrDefault();

                        // Null here means no general element was found, so the defaults stay in
                        // place.
                        if (LoadData != null)
                        {
                            setting.ImporFile = LoadData.ImporFile;
                            int Ledger_Id;
                            // TryParse leaves 0 on failure, so a value such as "12a" or an empty
                            // element gives Ledger_Id 0 rather than an exception.
                            int.TryParse(LoadData.Ledger_Id, out Ledger_Id);
                            setting.Ledger_Id = Ledger_Id;
                            setting.Acount = LoadData.Acount;
                            setting.OffsetAcount = LoadData.OffsetAcount;
                            bool AvoidOffsetAcount;
                            // bool.TryParse ignores case and surrounding whitespace, so "True" and
                            // "true" both give true; any other text, such as "1", gives false.
                            bool.TryParse(LoadData.AvoidOffsetAcount, out AvoidOffsetAcount);
                            setting.AvoidOffsetAcount = AvoidOffsetAcount;
                            bool ChangeSign;
                            bool.TryParse(LoadData.ChangeSign, out ChangeSign);
                            setting.ChangeSign = ChangeSign;
                            setting.AttachedFileFolder = LoadData.AttachedFileFolder;
                           
                            // A new FtpSettings replaces the default instance rather than being
                            // filled in place.
                            FtpSettings FtpSet = new FtpSettings();
                            bool Ftp_UseFtpImport;
                            bool.TryParse(LoadData.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            FtpSet.Ftp_UseFtpImport = Ftp_UseFtpImport;
                            FtpSet.Ftp_LocalFolder = LoadData.Ftp_LocalFolder;
                            FtpSet.Ftp_ServerAddress = LoadData.Ftp_ServerAddress;
                            FtpSet.Ftp_Username = LoadData.Ftp_Username;
                            FtpSet.Ftp_Password = LoadData.Ftp_Password;
                            FtpSet.Ftp_ServerFolder = LoadData.Ftp_ServerFolder;

                            setting.FtpSettings = FtpSet;



                        }
                    }
                    catch (Exception) { }
                }
                else
                {
                    set_LedgerDefaults(setting);
                }
            }
            return setting;
        }
        /// <summary>
        /// Resets every field to an empty string, zero or false and assigns a new FtpSettings
        /// holding empty strings, so later code can read these members without null checks.
        /// </summary>
        private static void set_LedgerDefaults(LedgerSettings _setting)
        {
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            _setting.Ledger_Id = 0;
            _setting.Acount = "";
            _setting.OffsetAcount = "";
            _setting.AvoidOffsetAcount = false;
            _setting.ChangeSign = false;
            _setting.AttachedFileFolder = "";

           
            FtpSettings FtpSet = new FtpSettings();
            FtpSet.Ftp_UseFtpImport = false;
            FtpSet.Ftp_LocalFolder = "";
            FtpSet.Ftp_ServerAddress = "";
            FtpSet.Ftp_Username = "";
            FtpSet.Ftp_Password = "";
            FtpSet.Ftp_ServerFolder = "";
            _setting.FtpSettings = FtpSet;
        }

        /// <summary>
        /// Uses the same layout as save_LedgerSettings under a SalesOrder_Xml root, with the
        /// sales-order fields in place of the ledger ones; settings.FtpSettings must be set here
        /// too.
        /// </summary>
        public static void save_SalesOrderSettings(SalesOrderSettings settings)
        {
            XElement xdoc = new XElement("SalesOrder_Xml",
                new XElement("settings",
                    new XElement("general",
                        new XElement("ImportProfil_Id", settings.ImportProfil_Id),
                        new XElement("ImporFile", settings.ImporFile),
                        new XElement("DebitorNo", settings.DebitorNo),
                        new XElement("LineType", settings.LineType),
                        new XElement("LineItemNo", settings.LineItemNo),
                        new XElement("DebitorColumn", settings.DebitorColumn),
                        new XElement("Status", settings.Status),
                        new XElement("DateOnText", settings.DateOnText),
                        new XElement("DatePosition", settings.DatePosition),
                        new XElement("PaymentTerms", settings.PaymentTerms),
                        new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                        new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                        new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                        new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                        new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                        new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder)
                        )
                          )
                          );
            using (db_conn conn = new db_conn())
            {
                db_ImportDef_func.UpdateImportDef_CustomSettings(xdoc.ToString(), settings.ImportProfil_Id, conn.cn);
            }

        }
        /// <summary>
        /// Mirrors get_LedgerSettings for sales orders: defaults first, the profile id from the
        /// argument, then fields overwritten from the first settings/general element when one
        /// exists.
        /// </summary>
        public static SalesOrderSettings get_SalesOrderSettings(int ImportProfil_Id, string xml_str)
        {

            SalesOrderSettings setting = new SalesOrderSettings();
            set_SalesOrderDefaults(setting);
            setting.ImportProfil_Id = ImportProfil_Id;

            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {
                    XElement xm = XElement.Parse(xml_str);

                    try
                    {
                        // Numeric fields fall back to "0" and DateOnText to "false" when absent.
                        // Because the root name is not checked, an XML string written by
                        // save_LedgerSettings would still fill ImporFile and the FTP fields here.
                        var LoadData = xm.Elements("settings").Elements("general").Select(item_general => new
                        {
                            ImportProfil_Id = item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : "",
                            ImporFile = item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : "",
                            DebitorNo = item_general.Element("DebitorNo") != null ? item_general.Element("DebitorNo").Value : "",
                            LineType = item_general.Element("LineType") != null ? item_general.Element("LineType").Value : "0",
                            LineItemNo = item_general.Element("LineItemNo") != null ? item_general.Element("LineItemNo").Value : "",
                            DebitorColumn = item_general.Element("DebitorColumn") != null ? item_general.Element("DebitorColumn").Value : "",
                            Status = item_general.Element("Status") != null ? item_general.Element("Status").Value : "0",
                            DateOnText = item_general.Element("DateOnText") != null ? item_general.Element("DateOnText").Value : "false",
                            DatePosition = item_general.Element("DatePosition") != null ? item_general.Element("DatePosition").Value : "0",
                            PaymentTerms = item_general.Element("PaymentTerms") != null ? item_general.Element("PaymentTerms").Value : "0",
                            Ftp_UseFtpImport = item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false",
                            Ftp_LocalFolder = item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : "",
                            Ftp_ServerAddress = item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : "",
                            Ftp_Username = item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : "",
                            Ftp_Password = item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : "",
                            Ftp_ServerFolder = item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""

                        }).FirstOrDefault();

                        if (LoadData != null)
                        {
                            setting.ImporFile = LoadData.ImporFile;
                            setting.DebitorNo = LoadData.DebitorNo;
                            int LineType;
                            // Each int.TryParse gives 0 for missing or non-numeric text, so a
                            // LineType of "x" becomes 0, the same as the default.
                            int.TryParse(LoadData.LineType, out LineType);
                            setting.LineType = LineType;
                            setting.LineItemNo = LoadData.LineItemNo;
                            setting.DebitorColumn = LoadData.DebitorColumn;
                            int Status;
                            int.TryParse(LoadData.Status, out Status);
                            setting.Status = Status;
                            bool DateOnText;
                            bool.TryParse(LoadData.DateOnText, out DateOnText);
                            setting.DateOnText = DateOnText;
                            int DatePosition;
                            int.TryParse(LoadData.DatePosition, out DatePosition);
                            setting.DatePosition = DatePosition;
                            int PaymentTerms;
                            int.TryParse(LoadData.PaymentTerms, out PaymentTerms);
                            setting.PaymentTerms = PaymentTerms;

                            FtpSettings FtpSet = new FtpSettings();
                            bool Ftp_UseFtpImport;
                            bool.TryParse(LoadData.Ftp_UseFtpImport, out Ftp_UseFtpImport); 
                            FtpSet.Ftp_UseFtpImport = Ftp_UseFtpImport;
                            FtpSet.Ftp_LocalFolder = LoadData.Ftp_LocalFolder;
                            FtpSet.Ftp_ServerAddress = LoadData.Ftp_ServerAddress;
                            FtpSet.Ftp_Username = LoadData.Ftp_Username;
                            FtpSet.Ftp_Password = LoadData.Ftp_Password;
                            FtpSet.Ftp_ServerFolder = LoadData.Ftp_ServerFolder;
                            setting.FtpSettings = FtpSet;


                        }
                    }
                    catch (Exception) { }
                }
                else
                {
                    set_SalesOrderDefaults(setting);
                }
            }
            return setting;
        }
        /// <summary>
        /// Plays the same role as set_LedgerDefaults for the sales-order fields, leaving no string
        /// member null.
        /// </summary>
        private static void set_SalesOrderDefaults(SalesOrderSettings _setting)
        {
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            _setting.DebitorNo = "";
            _setting.LineType = 0;
            _setting.LineItemNo = "";
            _setting.DebitorColumn = "";
            _setting.Status = 0;
            _setting.DateOnText = false;
            _setting.DatePosition = 0;
            _setting.PaymentTerms = 0;

            FtpSettings FtpSet = new FtpSettings();
            FtpSet.Ftp_UseFtpImport = false;
            FtpSet.Ftp_LocalFolder = "";
            FtpSet.Ftp_ServerAddress = "";
            FtpSet.Ftp_Username = "";
            FtpSet.Ftp_Password = "";
            FtpSet.Ftp_ServerFolder = "";
            _setting.FtpSettings = FtpSet;
        }
    }
}
