/*
 * Keeps a set of boolean developer and customer feature flags in static fields shared by the whole
 * process, and stores them as XML in the dev_settings column of the FIRMINFO row whose Company
 * equals GlobalVar.ActiveId. set_settings(int) reads that column through Entity Framework and
 * hands the text to set_settings(int, string), which parses the dev_settings child of the root and
 * treats a missing element or an unparseable value as false. Malformed XML, or XML without
 * dev_settings, falls back to set_defaults. Empty text is replaced by the defaults, which
 * save_settings rebuilds as XML from the current properties and writes to the same row.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Common;
using System.Linq;
using System.Xml.Linq;

using Landaro.Utilities.EF;
using Landaro.Utilities.EF.Important;
using Landaro.Utilities.EF.LayerLogic;

using Landaro.Entities;

namespace Landaro.Parameters
{
    /// <summary>
    /// Instances carry no state: the constructor is empty and every other member is static.
    /// </summary>
    public class developer_settings
    {
        #region private values

        /// <summary>
        /// Keeps the last id passed to set_settings; both database lookups filter on
        /// GlobalVar.ActiveId rather than on this value.
        /// </summary>
        private static int _company;
        /// <summary>
        /// Like every static bool field, each flag is false until set_settings or a property setter
        /// changes it.
        /// </summary>
        private static bool _Setting01;
        private static bool _Setting02;
        private static bool _Setting04;
        private static bool _Setting05;
        private static bool _Setting00012;
        private static bool _Setting00013;
        private static bool _Setting00015;
        private static bool _Setting00016;
        private static bool _Setting00020;
        private static bool _Setting00021;
        private static bool _CustomerSetting01;
        private static bool _CustomerSetting00003;
        private static bool _CustomerSetting00005;
        private static bool _CustomerSettingLormebexGenerelt;
        private static bool _CustomerSettingLormebexAltNo;
        private static bool _CustomerSettingLormebexDocFolder;
        private static bool _CustomerSettingLormebexWo2024;
        private static bool _LogMemory;

        #endregion

        #region Constructor

        public developer_settings()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// set/get  Company
        /// </summary>
        public static int company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// Setting01 (the product catalogue binds its grid to the small product list)
        /// </summary>
        public static bool Setting01
        {
            get { return _Setting01; }
            set { _Setting01 = value; }
        }

        /// <summary>
        /// Setting02 (the work order and the product card show the line-profit exclusion)
        /// </summary>
        public static bool Setting02
        {
            get { return _Setting02; }
            set { _Setting02 = value; }
        }

        /// <summary>
        /// Setting04 (the work order and the product card show the surcharge exclusion)
        /// </summary>
        public static bool Setting04
        {
            get { return _Setting04; }
            set { _Setting04 = value; }
        }

        /// <summary>
        /// Setting05
        /// </summary>
        public static bool Setting05
        {
            get { return _Setting05; }
            set { _Setting05 = value; }
        }

        /// <summary>
        ///  Setting00012
        /// </summary>
        public static bool Setting00012
        {
            get { return _Setting00012; }
            set { _Setting00012 = value; }
        }

        /// <summary>
        ///  Setting00013
        /// </summary>
        public static bool Setting00013
        {
            get { return _Setting00013; }
            set { _Setting00013 = value; }
        }

        /// <summary>
        ///  Setting00015
        /// </summary>
        public static bool Setting00015
        {
            get { return _Setting00015; }
            set { _Setting00015 = value; }
        }

        /// <summary>
        ///  Setting00016
        /// </summary>
        public static bool Setting00016
        {
            get { return _Setting00016; }
            set { _Setting00016 = value; }
        }

        /// <summary>
        ///  Setting00020
        /// </summary>
        public static bool Setting00020
        {
            get { return _Setting00020; }
            set { _Setting00020 = value; }
        }

        /// <summary>
        ///  Setting00021
        /// </summary>
        public static bool Setting00021
        {
            get { return _Setting00021; }
            set { _Setting00021 = value; }
        }

        /// <summary>
        /// CustomerSetting01
        /// </summary>
        public static bool CustomerSetting01
        {
            get { return _CustomerSetting01; }
            set { _CustomerSetting01 = value; }
        }

        /// <summary>
        /// CustomerSetting00003
        /// </summary>
        public static bool CustomerSetting00003
        {
            get { return _CustomerSetting00003; }
            set { _CustomerSetting00003 = value; }
        }

        /// <summary>
        /// CustomerSetting00005
        /// </summary>
        public static bool CustomerSetting00005
        {
            get { return _CustomerSetting00005; }
            set { _CustomerSetting00005 = value; }
        }

        /// <summary>
        /// CustomerSettingLormebexGenerelt
        /// </summary>
        public static bool CustomerSettingLormebexGenerelt
        {
            get { return _CustomerSettingLormebexGenerelt; }
            set { _CustomerSettingLormebexGenerelt = value; }
        }

        /// <summary>
        ///  CustomerSettingLormebexAltNo
        /// </summary>
        public static bool CustomerSettingLormebexAltNo
        {
            get { return _CustomerSettingLormebexAltNo; }
            set { _CustomerSettingLormebexAltNo = value; }
        }

        /// <summary>
        ///  CustomerSettingLormebexDocFolder
        /// </summary>
        public static bool CustomerSettingLormebexDocFolder
        {
            get { return _CustomerSettingLormebexDocFolder; }
            set { _CustomerSettingLormebexDocFolder = value; }
        }

        /// <summary>
        ///  CustomerSettingLormebexWo2024
        /// </summary>
        public static bool CustomerSettingLormebexWo2024
        {
            get { return _CustomerSettingLormebexWo2024; }
            set { _CustomerSettingLormebexWo2024 = value; }
        }

        /// <summary>
        ///  LogMemory
        /// </summary>
        public static bool LogMemory
        {
            get { return _LogMemory; }
            set { _LogMemory = value; }
        }

        #endregion

        /// <summary>Setting it loads the settings of that id (set_settings).</summary>
        public static object settings { set { set_settings((int)value); } }

        /// <summary>
        /// Get settings
        /// </summary>
        /// <param name="company">company</param>
        public static void set_settings(int company)
        {
            // The id is stored before the lookup and again by the overload called below.
            _company = company;

            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // FirstOrDefault takes one FIRMINFO row for GlobalVar.ActiveId. With no such row
                // the flags are reset but nothing is saved, because save_settings also needs that
                // row to exist.
                var _item = db.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();

                if (_item != null)
                {
                    var settings_txt = _item.dev_settings;
                    // A null or empty dev_settings value is still passed on; the overload then
                    // saves the defaults into this row.
                    set_settings(company, settings_txt);
                }
                else set_defaults();
            }
        }

        /// <summary>
        /// Get settings
        /// </summary>
        /// <param name="company">company</param>
        /// <param name="xml_str">xml_str</param>
        public static void set_settings(int company, string xml_str)
        {
            _company = company;
            // Only null or empty text leads to the save below. Text made only of white space
            // reaches XElement.Parse, which throws, so it gets the defaults without a save.
            if (!string.IsNullOrEmpty(xml_str))
            {
                try
                {
                    // Any failure from this point through the projection lands in the catch and
                    // resets the flags instead of propagating.
                    XElement xelo = XElement.Parse(xml_str);
                    // Reads the dev_settings children of the root whatever the root is named, and
                    // FirstOrDefault keeps the first of them. Every child element that is missing
                    // becomes the text false.
                    var item = xelo.Elements("dev_settings").Select(item_single => new
                    {
                        Setting01 = item_single.Element("Setting01") != null ? item_single.Element("Setting01").Value : "false",
                        Setting02 = item_single.Element("Setting02") != null ? item_single.Element("Setting02").Value : "false",
                        Setting04 = item_single.Element("Setting04") != null ? item_single.Element("Setting04").Value : "false",
                        Setting05 = item_single.Element("Setting05") != null ? item_single.Element("Setting05").Value : "false",

                        Setting00012 = item_single.Element("Setting00012") != null ? item_single.Element("Setting00012").Value : "false",
                        Setting00013 = item_single.Element("Setting00013") != null ? item_single.Element("Setting00013").Value : "false",
                        Setting00015 = item_single.Element("Setting00015") != null ? item_single.Element("Setting00015").Value : "false",
                        Setting00016 = item_single.Element("Setting00016") != null ? item_single.Element("Setting00016").Value : "false",
                        Setting00020 = item_single.Element("Setting00020") != null ? item_single.Element("Setting00020").Value : "false",
                        Setting00021 = item_single.Element("Setting00021") != null ? item_single.Element("Setting00021").Value : "false",

                        CustomerSetting01 = item_single.Element("CustomerSetting01") != null ? item_single.Element("CustomerSetting01").Value : "false",
                        CustomerSetting00003 = item_single.Element("CustomerSetting00003") != null ? item_single.Element("CustomerSetting00003").Value : "false",
                        CustomerSetting00005 = item_single.Element("CustomerSetting00005") != null ? item_single.Element("CustomerSetting00005").Value : "false",
                        CustomerSettingLormebexGenerelt = item_single.Element("CustomerSettingLormebexGenerelt") != null ? item_single.Element("CustomerSettingLormebexGenerelt").Value : "false",
                        CustomerSettingLormebexAltNo = item_single.Element("CustomerSettingLormebexAltNo") != null ? item_single.Element("CustomerSettingLormebexAltNo").Value : "false",
                        CustomerSettingLormebexDocFolder = item_single.Element("CustomerSettingLormebexDocFolder") != null ? item_single.Element("CustomerSettingLormebexDocFolder").Value : "false",
                        CustomerSettingLormebexWo2024 = item_single.Element("CustomerSettingLormebexWo2024") != null ? item_single.Element("CustomerSettingLormebexWo2024").Value : "false",
                        LogMemory = item_single.Element("LogMemory") != null ? item_single.Element("LogMemory").Value : "false",
                    })
                .FirstOrDefault();

                    // With no dev_settings element, item is null and the defaults apply without
                    // being saved.
                    if (item != null)
                    {
                        // bool.TryParse ignores case and surrounding white space and writes false
                        // when it fails, so True gives true, while yes, 1 or an empty element give
                        // false. Every flag field is written by the lines below, so none keeps its
                        // previous value.
                        bool.TryParse(item.Setting01, out _Setting01);
                        bool.TryParse(item.Setting02, out _Setting02);
                        bool.TryParse(item.Setting04, out _Setting04);
                        bool.TryParse(item.Setting05, out _Setting05);
                        bool.TryParse(item.Setting00012, out _Setting00012);
                        bool.TryParse(item.Setting00013, out _Setting00013);
                        bool.TryParse(item.Setting00015, out _Setting00015);
                        bool.TryParse(item.Setting00016, out _Setting00016);
                        bool.TryParse(item.Setting00020, out _Setting00020);
                        bool.TryParse(item.Setting00021, out _Setting00021);
                        bool.TryParse(item.CustomerSetting01, out _CustomerSetting01);
                        bool.TryParse(item.CustomerSetting00003, out _CustomerSetting00003);
                        bool.TryParse(item.CustomerSetting00005, out _CustomerSetting00005);
                        bool.TryParse(item.CustomerSettingLormebexGenerelt, out _CustomerSettingLormebexGenerelt);
                        bool.TryParse(item.CustomerSettingLormebexAltNo, out _CustomerSettingLormebexAltNo);
                        bool.TryParse(item.CustomerSettingLormebexDocFolder, out _CustomerSettingLormebexDocFolder);
                        bool.TryParse(item.CustomerSettingLormebexWo2024, out _CustomerSettingLormebexWo2024);
                        bool.TryParse(item.LogMemory, out _LogMemory);
                    }
                    else set_defaults();
                }
                catch
                {
                    // Catches every exception and resets the flags without saving, so the stored
                    // text stays as it is until save_settings runs.
                    set_defaults();
                }
            }
            else
            {
                set_defaults();
                // Writes the freshly reset flags back, so the next load finds XML instead of empty
                // text.
                save_settings();
            }
        }

        /// <summary>
        /// set_defaults
        /// </summary>
        private static void set_defaults()
        {
            // Goes through the property setters, and reads and saves nothing in the database.
            Setting02 = false;
            Setting04 = false;
            Setting05 = false;

            Setting00012 = false;
            Setting00013 = false;
            Setting00015 = false;
            Setting00016 = false;
            Setting00020 = false;
            Setting00021 = false;

            CustomerSetting01 = false;
            CustomerSetting00003 = false;
            CustomerSetting00005 = false;
            CustomerSettingLormebexGenerelt = false;
            CustomerSettingLormebexAltNo = false;
            CustomerSettingLormebexDocFolder = false;
            CustomerSettingLormebexWo2024 = false;
            LogMemory = false;
        }

        /// <summary>
        /// save_settings
        /// </summary>
        public static void save_settings()
        {
            // XElement writes each bool as lowercase true or false, which bool.TryParse in
            // set_settings reads back. The root is companyXml with one dev_settings child,
            // matching what the reader looks for.
            XElement xelo_main = new XElement("companyXml",
                                new XElement("dev_settings"
                                    , new XElement("Setting02", Setting02)
                                    , new XElement("Setting04", Setting04)
                                    , new XElement("Setting05", Setting05)
                                    , new XElement("Setting00012", Setting00012)
                                    , new XElement("Setting00013", Setting00013)
                                    , new XElement("Setting00015", Setting00015)
                                    , new XElement("Setting00016", Setting00016)
                                    , new XElement("Setting00020", Setting00020)
                                    , new XElement("Setting00021", Setting00021)
                                    , new XElement("CustomerSetting01", CustomerSetting01)
                                    , new XElement("CustomerSetting00003", CustomerSetting00003)
                                    , new XElement("CustomerSetting00005", CustomerSetting00005)
                                    , new XElement("CustomerSettingLormebexGenerelt", CustomerSettingLormebexGenerelt)
                                    , new XElement("CustomerSettingLormebexAltNo", CustomerSettingLormebexAltNo)
                                    , new XElement("CustomerSettingLormebexDocFolder", CustomerSettingLormebexDocFolder)
                                    , new XElement("CustomerSettingLormebexWo2024", CustomerSettingLormebexWo2024)
                                    , new XElement("LogMemory", LogMemory)
                                       ));

            // Only an existing FIRMINFO row for GlobalVar.ActiveId is updated; when there is none,
            // no row is created and the XML is not stored.
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var _item = db.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();

                if (_item != null)
                {
                    // Replaces the whole stored text, so any content in it that is not built above
                    // is dropped on save.
                    _item.dev_settings = xelo_main.ToString();
                    db.SaveChanges();
                }
            }
        }
    }
}
