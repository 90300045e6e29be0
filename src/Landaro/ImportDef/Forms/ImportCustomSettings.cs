/*
 * Stores the options of each import profile type as an XML string in the profile's CustomSettings,
 * and rebuilds typed settings objects from that string. Each save method builds a root element
 * holding settings/general with one child element per value, then writes its text to the database.
 * The first five types use db_ImportDef_func.UpdateImportDef_CustomSettings on a DAL.db_conn
 * connection, and the type-14 scale settings use an Entity Framework context that adds the
 * ImportDef record when none matches. The get methods of the first five types fill a new object
 * through their set_…Defaults method, assign the caller's profile id, and then overwrite values
 * read from the first general element. The class holds no state, and only the type-14 saves read
 * GlobalVar.ActiveId.
 */
using LandaroImportDef.Forms;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using System.Transactions;
using Landaro.Utilities.EF.Domain.Repositories;

using Landaro.Functions;

using Landaro.Utilities.EF;

using LandaroImportDef.Static_class;
using System.Windows.Forms;
using Landaro.Utilities.EF.Domain.Entities;

namespace Landaro.ImportDef.Forms
{
    /// <summary>
    /// Turns each import profile type's settings into XML for the profile's CustomSettings and back
    /// again. Loading starts from defaults and overwrites only the values found in the XML.
    /// </summary>
    public class ImportCustomSettings
    {


        /// <summary>
        /// Writes the ledger settings as XML into the CustomSettings of the profile given by
        /// settings.ImportProfil_Id. FtpSettings is read without a null check, so it must be set
        /// before this call.
        /// </summary>
        public static void save_LedgerSettings(LedgerSettings settings)
        {
            // The element names here are the keys that get_LedgerSettings looks up, so renaming
            // one means that value is no longer found on load and falls back to its default. A
            // null string property gives an empty element whose Value is "", so it loads back as
            // "" and not as null. Booleans are written as lowercase "true" or "false" and ints as
            // invariant digits. For example, a Ledger_Id of 12 becomes <Ledger_Id>12</Ledger_Id>,
            // which int.TryParse reads back as 12.
            XElement settings_xml = new XElement("Ledger_Xml",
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
                                                                    new XElement("ForcedZeroVat", settings.ForcedZeroVat),
                                            //    Indsat 8.8.17 at gemme ftp-indstl
                                                                    new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                                                                    new XElement("Ftp_ProtocolType", settings.FtpSettings.Ftp_ProtocolType),
                                                                    new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                                                                    new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                                                                    new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                                                                    new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                                                                    new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder)
                                                                    )));

            // Each save opens its own DAL.db_conn and passes its cn to the update, together with
            // the XML text and settings.ImportProfil_Id, which picks the profile to write to.
            // ToString gives indented XML, and XElement.Parse in the get methods accepts that
            // indentation.
            using (DAL.db_conn function_conn = new DAL.db_conn())
            {
                // The connection is disposed when the using block ends, after the update has run.
                db_ImportDef_func.UpdateImportDef_CustomSettings(settings_xml.ToString(), settings.ImportProfil_Id, function_conn.cn);
            }

        }

        /// <summary>
        /// Builds ledger settings for the given profile id from the stored XML. A null or empty
        /// string returns the defaults with that id.
        /// </summary>
        public static LedgerSettings get_LedgerSettings(int ImportProfil_Id, string xml_str)
        {
            // A new object is built on every call, so the result is never null and two calls never
            // share an instance, even for the same profile id.
            LedgerSettings settings = new LedgerSettings();
            // The defaults reset ImportProfil_Id to 0, so the caller's id has to be assigned after
            // this call and not before.
            set_LedgerDefaults(settings);

            // Nothing below writes ImportProfil_Id again, so the returned id always equals the
            // argument. A call with 7 returns 7 whatever id the XML holds.
            settings.ImportProfil_Id = ImportProfil_Id;

            // Parsing is skipped only for null and "". A string of only spaces passes this test
            // and reaches XElement.Parse, which throws for it because there is no root element.
            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {

                    // XElement.Parse throws on malformed XML, and because this call sits before
                    // the try block, the exception goes to the caller and is not shown in the
                    // dialog.
                    XElement SETTINGS = XElement.Parse(xml_str);
                    // The LINQ query below is deferred and runs only when FirstOrDefault is
                    // called, which is inside this try, so an error raised while it runs also
                    // reaches the catch.
                    try
                    {



                        // Only the settings/general path is read and the root element name is
                        // ignored, so XML saved under any root name loads the same way. A missing
                        // element falls back to the same text value that the defaults hold.
                        var SETTINGS_Ledger = from item_general in SETTINGS.Elements("settings").Elements("general")
                                              select new
                                              {
                                                  // An element that is present but empty, as written
                                                  // for a null string, gives "" and not the fallback
                                                  // text. For the text fields the two are the same.
                                                  // For the numeric and boolean fields, TryParse turns
                                                  // "" into 0 or false, so an empty element and a
                                                  // missing one load alike.
                                                  ImportProfil_Id = (item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : ""),
                                                  ImporFile = (item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : ""),
                                                  Ledger_Id = (item_general.Element("Ledger_Id") != null ? item_general.Element("Ledger_Id").Value : "0"),
                                                  Acount = (item_general.Element("Acount") != null ? item_general.Element("Acount").Value : ""),
                                                  OffsetAcount = (item_general.Element("OffsetAcount") != null ? item_general.Element("OffsetAcount").Value : ""),
                                                  AvoidOffsetAcount = (item_general.Element("AvoidOffsetAcount") != null ? item_general.Element("AvoidOffsetAcount").Value : "false"),
                                                  ChangeSign = (item_general.Element("ChangeSign") != null ? item_general.Element("ChangeSign").Value : "false"),
                                                  AttachedFileFolder = (item_general.Element("AttachedFileFolder") != null ? item_general.Element("AttachedFileFolder").Value : ""),
                                                  ForcedZeroVat = (item_general.Element("ForcedZeroVat") != null ? item_general.Element("ForcedZeroVat").Value : "false"),
                                                  // så kom den nye ftp delen...
                                                  Ftp_UseFtpImport = (item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false"),
                                                  Ftp_ProtocolType = (item_general.Element("Ftp_ProtocolType") != null ? item_general.Element("Ftp_ProtocolType").Value : ""),
                                                  Ftp_LocalFolder = (item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : ""),
                                                  Ftp_ServerAddress = (item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : ""),
                                                  Ftp_Username = (item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : ""),
                                                  Ftp_Password = (item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : ""),
                                                  Ftp_ServerFolder = (item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""),
                                              };

                        // Only the first "general" element is used. If there is none, every value
                        // keeps its default.
                        var setting_ledger = SETTINGS_Ledger.FirstOrDefault();

                        // The anonymous objects built by the query are never null themselves, so
                        // null here means only that the XML has no settings/general element.
                        if (setting_ledger != null)
                        {
                            // ImporFile is copied as stored text without any check, and it is ""
                            // when the element is missing or empty.
                            settings.ImporFile = setting_ledger.ImporFile;

                            // int.TryParse sets ledgerID itself, to the parsed number or to 0 on
                            // failure. For example, "12" gives 12, while "12.5", " " and "" give
                            // 0, and so does a number past the int range such as "3000000000".
                            int ledgerID = 0;
                            // A value that is not a number leaves ledgerID at 0, the same value as
                            // the default.
                            int.TryParse(setting_ledger.Ledger_Id, out ledgerID);
                            settings.Ledger_Id = ledgerID;
                            // Account values stay text, so leading zeros in a stored value such as
                            // "0100" survive the round trip unchanged.
                            settings.Acount = setting_ledger.Acount;
                            settings.OffsetAcount = setting_ledger.OffsetAcount;
                            // bool.TryParse ignores case and surrounding white space, so "True"
                            // and " false " are read as written, while "1" or "yes" give false.
                            bool AvoidOffsetAcount;
                            // XElement writes booleans as "true" or "false", and bool.TryParse
                            // reads both back. Any other text gives false.
                            bool.TryParse(setting_ledger.AvoidOffsetAcount, out AvoidOffsetAcount);
                            settings.AvoidOffsetAcount = AvoidOffsetAcount;
                            bool ChangeSign;
                            bool.TryParse(setting_ledger.ChangeSign, out ChangeSign);
                            settings.ChangeSign = ChangeSign;
                            // AttachedFileFolder is taken as plain text, and nothing here checks
                            // that the folder exists.
                            settings.AttachedFileFolder = setting_ledger.AttachedFileFolder;

                            // Only text that bool.TryParse reads as true turns ForcedZeroVat on,
                            // and an empty element leaves it off.
                            bool ForcedZeroVat;
                            bool.TryParse(setting_ledger.ForcedZeroVat, out ForcedZeroVat);
                            settings.ForcedZeroVat = ForcedZeroVat;


                            // A new FtpSettings replaces the default one, so every FTP value comes
                            // from the XML or from the fallbacks in the query above.
                            var ftp = new FtpSettings();

                            // XML that has none of the FTP elements loads with Ftp_UseFtpImport
                            // false and every FTP text set to "", the same as the defaults.
                            bool Ftp_UseFtpImport;
                            bool.TryParse(setting_ledger.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            ftp.Ftp_UseFtpImport = Ftp_UseFtpImport;

                            // For ledger profiles, a missing Ftp_ProtocolType element gives "",
                            // which matches set_LedgerDefaults.
                            ftp.Ftp_ProtocolType = setting_ledger.Ftp_ProtocolType;
                            ftp.Ftp_LocalFolder = setting_ledger.Ftp_LocalFolder;
                            ftp.Ftp_ServerAddress = setting_ledger.Ftp_ServerAddress;
                            ftp.Ftp_Username = setting_ledger.Ftp_Username;
                            ftp.Ftp_Password = setting_ledger.Ftp_Password;
                            ftp.Ftp_ServerFolder = setting_ledger.Ftp_ServerFolder;
                            // FtpSettings is assigned only after all seven values are filled, so
                            // if this block throws earlier, the caller gets the default
                            // FtpSettings and never a half-filled one.
                            settings.FtpSettings = ftp;


                        }






                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the settings are still returned. Fields assigned
                        // before the failure keep their loaded values and the rest keep their
                        // defaults.
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }
                else
                {
                    set_LedgerDefaults(settings);
                }
            }

            // The same object comes back on every path that does not throw, whether it holds only
            // defaults, everything loaded, or a partial load that the catch stopped.
            return settings;

        }

        /// <summary>
        /// Sets all ledger values to their empty defaults, with ImportProfil_Id at 0 and a fresh
        /// FtpSettings.
        /// </summary>
        private static void set_LedgerDefaults(LedgerSettings _setting)
        {
            // Each value that save_LedgerSettings writes is given a value here. This is why an
            // object from get_LedgerSettings has a non-null FtpSettings, which the save method
            // reads without a check.
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            _setting.Ledger_Id = 0;
            _setting.Acount = "";
            _setting.OffsetAcount = "";
            _setting.AvoidOffsetAcount = false;
            _setting.ChangeSign = false;
            _setting.AttachedFileFolder = "";
            _setting.ForcedZeroVat = false;
            // A fresh FtpSettings is made on each call, so each settings object owns its FTP
            // values and changing them on one does not affect another.
            var ftp = new FtpSettings();
            ftp.Ftp_UseFtpImport = false;
            ftp.Ftp_ProtocolType = "";
            ftp.Ftp_LocalFolder = "";
            ftp.Ftp_ServerAddress = "";
            ftp.Ftp_Username = "";
            ftp.Ftp_Password = "";
            ftp.Ftp_ServerFolder = "";
            _setting.FtpSettings = ftp;
        }

        #region SalesOrders
        /// <summary>
        /// Writes the sales order settings as XML into the profile's CustomSettings. FtpSettings is
        /// read without a null check, so it must be set before this call.
        /// </summary>
        public static void save_SalesOrderSettings(SalesOrderSettings settings)
        {
            // The root name differs from the other types, but get_SalesOrderSettings reads only
            // settings/general, so the root name plays no part on load. LineType, Status,
            // DatePosition and PaymentTerms are written as digits, and DateOnText as "true" or
            // "false", which are the forms that the TryParse calls on load accept.
            XElement settings_xml = new XElement("SalesOrder_Xml",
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
                                            //    Indsat 7.8.18 at gemme ftp-indstl
                                                                    new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                                                                    new XElement("Ftp_ProtocolType", settings.FtpSettings.Ftp_ProtocolType),
                                                                    new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                                                                    new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                                                                    new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                                                                    new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                                                                    new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder)
                                                                    )));

            // As in the ledger save, the connection lives only for this one update and is disposed
            // before the method returns.
            using (DAL.db_conn function_conn = new DAL.db_conn())
            {
                // settings.ImportProfil_Id decides which profile receives the text, and
                // db_ImportDef_func decides what happens when that id matches no profile.
                db_ImportDef_func.UpdateImportDef_CustomSettings(settings_xml.ToString(), settings.ImportProfil_Id, function_conn.cn);
            }

        }

        /// <summary>
        /// Builds sales order settings for the given profile id from the stored XML. A null or
        /// empty string returns the defaults with that id.
        /// </summary>
        public static SalesOrderSettings get_SalesOrderSettings(int ImportProfil_Id, string xml_str)
        {
            // The steps are the same as in get_LedgerSettings: a new object, its defaults, the
            // caller's id, and then the first general element of the XML.
            SalesOrderSettings settings = new SalesOrderSettings();
            // The defaults reset ImportProfil_Id to 0, so the caller's id has to be assigned after
            // this call.
            set_SalesOrderDefaults(settings);

            settings.ImportProfil_Id = ImportProfil_Id;

            // Only null and "" skip the parse. Any other text, whitespace included, reaches
            // XElement.Parse.
            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {

                    // XElement.Parse throws on malformed XML before the try block, so the
                    // exception goes to the caller.
                    XElement SETTINGS = XElement.Parse(xml_str);
                    try
                    {

                        // The fallbacks follow the target types: "0" for the ints LineType,
                        // Status, DatePosition and PaymentTerms, "false" for the flags, and "" for
                        // text. DebitorNo, LineItemNo and DebitorColumn stay text, so a value such
                        // as "0042" keeps its leading zeros.
                        var SETTINGS_SalesOrder = from item_general in SETTINGS.Elements("settings").Elements("general")
                                                  select new
                                                  {
                                                      ImportProfil_Id = (item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : ""),
                                                      ImporFile = (item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : ""),
                                                      DebitorNo = (item_general.Element("DebitorNo") != null ? item_general.Element("DebitorNo").Value : ""),
                                                      LineType = (item_general.Element("LineType") != null ? item_general.Element("LineType").Value : "0"),
                                                      LineItemNo = (item_general.Element("LineItemNo") != null ? item_general.Element("LineItemNo").Value : ""),
                                                      DebitorColumn = (item_general.Element("DebitorColumn") != null ? item_general.Element("DebitorColumn").Value : ""),
                                                      Status = (item_general.Element("Status") != null ? item_general.Element("Status").Value : "0"),
                                                      DateOnText = (item_general.Element("DateOnText") != null ? item_general.Element("DateOnText").Value : "false"),
                                                      DatePosition = (item_general.Element("DatePosition") != null ? item_general.Element("DatePosition").Value : "0"),
                                                      PaymentTerms = (item_general.Element("PaymentTerms") != null ? item_general.Element("PaymentTerms").Value : "0"),
                                                      // så kom den nye ftp delen...
                                                      Ftp_UseFtpImport = (item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false"),
                                                      Ftp_ProtocolType = (item_general.Element("Ftp_ProtocolType") != null ? item_general.Element("Ftp_ProtocolType").Value : ""),
                                                      Ftp_LocalFolder = (item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : ""),
                                                      Ftp_ServerAddress = (item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : ""),
                                                      Ftp_Username = (item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : ""),
                                                      Ftp_Password = (item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : ""),
                                                      Ftp_ServerFolder = (item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""),
                                                  };

                        // Taking the first element means that a second general element, if the XML
                        // held one, is never read.
                        var setting_salesOrder = SETTINGS_SalesOrder.FirstOrDefault();

                        if (setting_salesOrder != null)
                        {
                            settings.ImporFile = setting_salesOrder.ImporFile;
                            // DebitorNo is copied as stored text, with no lookup or check.
                            settings.DebitorNo = setting_salesOrder.DebitorNo;
                            int LineType;
                            // LineType, Status, DatePosition and PaymentTerms become 0 when their
                            // text is not a whole number.
                            int.TryParse(setting_salesOrder.LineType, out LineType);
                            settings.LineType = LineType;
                            settings.LineItemNo = setting_salesOrder.LineItemNo;
                            settings.DebitorColumn = setting_salesOrder.DebitorColumn;
                            // int.TryParse accepts a leading sign, so a Status of "3" gives 3 and
                            // "-1" gives -1, while "3a" gives 0.
                            int Status;
                            int.TryParse(setting_salesOrder.Status, out Status);
                            settings.Status = Status;
                            // DateOnText is true only for text that bool.TryParse accepts as true,
                            // and an empty element gives false.
                            bool DateOnText;
                            bool.TryParse(setting_salesOrder.DateOnText, out DateOnText);
                            settings.DateOnText = DateOnText;
                            // A stored "0" and a missing DatePosition element both end as 0, so
                            // the two cases cannot be told apart after loading.
                            int DatePosition;
                            int.TryParse(setting_salesOrder.DatePosition, out DatePosition);
                            settings.DatePosition = DatePosition;
                            int PaymentTerms;
                            int.TryParse(setting_salesOrder.PaymentTerms, out PaymentTerms);
                            settings.PaymentTerms = PaymentTerms;


                            // Ftp_ProtocolType falls back to "" when the XML has no value for it.
                            var ftp = new FtpSettings();

                            // Ftp_UseFtpImport is on only when the stored text reads as true.
                            bool Ftp_UseFtpImport;
                            bool.TryParse(setting_salesOrder.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            ftp.Ftp_UseFtpImport = Ftp_UseFtpImport;

                            // A sales order object can therefore hold two different protocol
                            // values for "not set": "" after a parse that found a general element,
                            // and FtpSettings' own initial value when xml_str was null or empty,
                            // or held no settings/general element.
                            ftp.Ftp_ProtocolType = setting_salesOrder.Ftp_ProtocolType;
                            ftp.Ftp_LocalFolder = setting_salesOrder.Ftp_LocalFolder;
                            ftp.Ftp_ServerAddress = setting_salesOrder.Ftp_ServerAddress;
                            ftp.Ftp_Username = setting_salesOrder.Ftp_Username;
                            ftp.Ftp_Password = setting_salesOrder.Ftp_Password;

                            ftp.Ftp_ServerFolder = setting_salesOrder.Ftp_ServerFolder;
                            // The default FTP object from set_SalesOrderDefaults is replaced only
                            // when a general element was found, and otherwise it stays in the
                            // result.
                            settings.FtpSettings = ftp;

                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the settings are still returned, partly loaded or
                        // at their defaults.
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }
                else
                {
                    set_SalesOrderDefaults(settings);
                }
            }

            // The caller gets the defaults with its own id whenever xml_str is null, "", or holds
            // no settings/general path.
            return settings;

        }

        /// <summary>
        /// Sets all sales order values to their defaults. No value is assigned to Ftp_ProtocolType
        /// here.
        /// </summary>
        private static void set_SalesOrderDefaults(SalesOrderSettings _setting)
        {
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            _setting.DebitorNo = "";
            // The numeric defaults are 0, the same values that the int.TryParse calls give for
            // missing or unreadable text, so a loaded object and a default object agree.
            _setting.LineType = 0;
            _setting.LineItemNo = "";
            _setting.DebitorColumn = "";
            _setting.Status = 0;
            _setting.DateOnText = false;
            _setting.DatePosition = 0;
            _setting.PaymentTerms = 0;

            var ftp = new FtpSettings();
            ftp.Ftp_UseFtpImport = false;
            ftp.Ftp_LocalFolder = "";
            ftp.Ftp_ServerAddress = "";
            ftp.Ftp_Username = "";
            ftp.Ftp_Password = "";
            ftp.Ftp_ServerFolder = "";
            // save_SalesOrderSettings writes whatever Ftp_ProtocolType holds, so an object that
            // only went through these defaults saves FtpSettings' own initial value for it.
            _setting.FtpSettings = ftp;
        }
        #endregion

        #region InventoryJournal
        /// <summary>
        /// Writes the inventory journal settings, including the auto-import values, as XML.
        /// FtpSettings and AutoImportSettings are both read without null checks, so both must be
        /// set.
        /// </summary>
        public static void save_InventoryJournalSettings(InventoryJournalSettings settings)
        {
            // Besides its own values, this type writes the seven FTP elements and five elements
            // with an Auto_ prefix taken from AutoImportSettings. The prefix keeps
            // Auto_OppositeSign apart from the profile's own OppositeSign. Both sit side by side
            // under general, and Element looks them up by exact name.
            XElement settings_xml = new XElement("InventoryJournal_Xml",
                                                    new XElement("settings",
                                                        new XElement("general",
                                                                    new XElement("ImportProfil_Id", settings.ImportProfil_Id),
                                                                    new XElement("ImporFile", settings.ImporFile),
                                                                    new XElement("OppositeSign", settings.OppositeSign),
                                                                    new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                                                                    new XElement("Ftp_ProtocolType", settings.FtpSettings.Ftp_ProtocolType),
                                                                    new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                                                                    new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                                                                    new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                                                                    new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                                                                    new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder),
                                                                    new XElement("Auto_UseAutoImport", settings.AutoImportSettings.UseAutoImport),
                                                                    new XElement("Auto_FileStartsWith", settings.AutoImportSettings.FileStartsWith),
                                                                    new XElement("Auto_Journal_Id", settings.AutoImportSettings.Journal_Id),
                                                                    new XElement("Auto_LocalFolder", settings.AutoImportSettings.LocalFolder),
                                                                    new XElement("Auto_OppositeSign", settings.AutoImportSettings.OppositeSign)

                                                                    )));

            // Like the other simple saves, the text goes through db_ImportDef_func on a connection
            // that is disposed after the update.
            using (DAL.db_conn function_conn = new DAL.db_conn())
            {
                db_ImportDef_func.UpdateImportDef_CustomSettings(settings_xml.ToString(), settings.ImportProfil_Id, function_conn.cn);
            }

        }

        /// <summary>
        /// Builds inventory journal settings for the given profile id from the stored XML. A null
        /// or empty string returns the defaults with that id.
        /// </summary>
        public static InventoryJournalSettings get_InventoryJournalSettings(int ImportProfil_Id, string xml_str)
        {
            // The defaults for this type also give AutoImportSettings a fresh AutoImport, so the
            // result always has both sub-objects set, even when nothing is parsed.
            InventoryJournalSettings settings = new InventoryJournalSettings();
            // The defaults reset ImportProfil_Id to 0, so the caller's id has to be assigned after
            // this call.
            set_InventoryJournalDefaults(settings);

            settings.ImportProfil_Id = ImportProfil_Id;

            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {

                    // XElement.Parse throws on malformed XML before the try block, so the
                    // exception goes to the caller.
                    XElement SETTINGS = XElement.Parse(xml_str);
                    try
                    {

                        // Here a missing Ftp_ProtocolType falls back to "FTP", which matches
                        // set_InventoryJournalDefaults, so XML without that element and no XML at
                        // all give the same protocol. Auto_Journal_Id falls back to "0", which
                        // int.TryParse turns into the default 0.
                        var SETTINGS_InventoryJournal = from item_general in SETTINGS.Elements("settings").Elements("general")
                                                        select new
                                                        {
                                                            ImportProfil_Id = (item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : ""),
                                                            ImporFile = (item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : ""),
                                                            OppositeSign = (item_general.Element("OppositeSign") != null ? item_general.Element("OppositeSign").Value : "false"),
                                                            Ftp_UseFtpImport = (item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false"),
                                                            Ftp_ProtocolType = (item_general.Element("Ftp_ProtocolType") != null ? item_general.Element("Ftp_ProtocolType").Value : "FTP"),
                                                            Ftp_LocalFolder = (item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : ""),
                                                            Ftp_ServerAddress = (item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : ""),
                                                            Ftp_Username = (item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : ""),
                                                            Ftp_Password = (item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : ""),
                                                            Ftp_ServerFolder = (item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""),
                                                            Auto_UseAutoImport = (item_general.Element("Auto_UseAutoImport") != null ? item_general.Element("Auto_UseAutoImport").Value : "false"),
                                                            Auto_FileStartsWith = (item_general.Element("Auto_FileStartsWith") != null ? item_general.Element("Auto_FileStartsWith").Value : ""),
                                                            Auto_Journal_Id = (item_general.Element("Auto_Journal_Id") != null ? item_general.Element("Auto_Journal_Id").Value : "0"),
                                                            Auto_LocalFolder = (item_general.Element("Auto_LocalFolder") != null ? item_general.Element("Auto_LocalFolder").Value : ""),
                                                            Auto_OppositeSign = (item_general.Element("Auto_OppositeSign") != null ? item_general.Element("Auto_OppositeSign").Value : "false")
                                                        };

                        var setting_InventoryJournal = SETTINGS_InventoryJournal.FirstOrDefault();

                        // Once a general element is found, every value below is overwritten,
                        // including those whose elements are missing, because missing elements
                        // arrive as the fallback texts from the query.
                        if (setting_InventoryJournal != null)
                        {
                            settings.ImporFile = setting_InventoryJournal.ImporFile;
                            // This is the profile's own flag. The auto-import flag of the same
                            // name is read from Auto_OppositeSign further down.
                            bool OppositeSign;
                            bool.TryParse(setting_InventoryJournal.OppositeSign, out OppositeSign);
                            settings.OppositeSign = OppositeSign;

                            // ftp
                            var ftp = new FtpSettings();

                            // FTP import is on only when the stored flag text reads as true.
                            bool Ftp_UseFtpImport;
                            bool.TryParse(setting_InventoryJournal.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            ftp.Ftp_UseFtpImport = Ftp_UseFtpImport;

                            // A stored but empty Ftp_ProtocolType element gives "" here and not
                            // "FTP", because the "FTP" fallback applies only when the element is
                            // absent.
                            ftp.Ftp_ProtocolType = setting_InventoryJournal.Ftp_ProtocolType;
                            ftp.Ftp_LocalFolder= setting_InventoryJournal.Ftp_LocalFolder;
                            ftp.Ftp_ServerAddress = setting_InventoryJournal.Ftp_ServerAddress;
                            ftp.Ftp_Username = setting_InventoryJournal.Ftp_Username;
                            ftp.Ftp_Password = setting_InventoryJournal.Ftp_Password;
                           
                            ftp.Ftp_ServerFolder = setting_InventoryJournal.Ftp_ServerFolder;
                            settings.FtpSettings = ftp;


                            // auto
                            var auto = new AutoImport();

                            // As with FtpSettings, a new AutoImport replaces the default one, and
                            // each of its five values comes from the XML or from the query
                            // fallbacks.
                            bool UseAutoImport;
                            bool.TryParse(setting_InventoryJournal.Auto_UseAutoImport, out UseAutoImport);
                            auto.UseAutoImport = UseAutoImport;


                            // FileStartsWith is kept exactly as stored, and an empty element gives
                            // "".
                            auto.FileStartsWith = setting_InventoryJournal.Auto_FileStartsWith;
                            // Auto_Journal_Id is already a string, so Convert.ToString returns the
                            // same text and the parse works as for the other ints: "5" gives 5 and
                            // "" gives 0.
                            int Journal_Id;
                            // A Journal_Id that is not a number gives 0.
                            int.TryParse(Convert.ToString(setting_InventoryJournal.Auto_Journal_Id), out Journal_Id);
                            auto.Journal_Id = Journal_Id;
                            auto.LocalFolder = setting_InventoryJournal.Auto_LocalFolder;
                            // AutoImportSettings refers to the same object as auto, so
                            // OppositeSign, which is set after this line, still ends up in the
                            // settings.
                            settings.AutoImportSettings = auto;

                            bool OppositeSign_auto;
                            bool.TryParse(setting_InventoryJournal.Auto_OppositeSign, out OppositeSign_auto);
                            auto.OppositeSign = OppositeSign_auto;
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the settings are still returned, partly loaded or
                        // at their defaults.
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }
                else
                {
                    set_InventoryJournalDefaults(settings);
                }
            }

            // Both FtpSettings and AutoImportSettings are non-null in the result, set either by
            // the defaults or by the parsed block.
            return settings;

        }

        /// <summary>
        /// Sets the inventory journal defaults. Ftp_ProtocolType is "FTP" here, where the other
        /// profile types use "".
        /// </summary>
        private static void set_InventoryJournalDefaults(InventoryJournalSettings _setting)
        {
            // These values define what an inventory journal profile with no XML looks like, and
            // get_InventoryJournalSettings resets the id right after this call.
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            _setting.OppositeSign = false;
            var ftp = new FtpSettings();
            ftp.Ftp_UseFtpImport = false;
            // This "FTP" must stay in step with the "FTP" fallback in the query of
            // get_InventoryJournalSettings. Otherwise, a parsed XML without that element and an
            // empty XML would load different protocols.
            ftp.Ftp_ProtocolType = "FTP";
            ftp.Ftp_LocalFolder = "";
            ftp.Ftp_ServerAddress = "";
            ftp.Ftp_Username = "";
            ftp.Ftp_Password = "";
            ftp.Ftp_ServerFolder = "";
            _setting.FtpSettings = ftp;

            // The auto-import defaults, off, Journal_Id 0 and empty texts, match the query
            // fallbacks "false", "0" and "".
            var auto = new AutoImport();
            auto.UseAutoImport = false;
            auto.FileStartsWith = "";
            auto.Journal_Id= 0;
            auto.LocalFolder = "";
            // AutoImportSettings refers to the same object as auto, so the OppositeSign set on the
            // next line applies to it as well.
            _setting. AutoImportSettings = auto;

            auto.OppositeSign = false;
        }
        #endregion

        #region BankReconciliation
        /// <summary>
        /// Writes the bank reconciliation settings as XML. The readers ignore the root name, so the
        /// "Ledger_Xml" root does not affect loading.
        /// </summary>
        public static void save_BankReconciliationSettings(BankReconciliationSettings settings)
        {
            // PeriodeFrom and PeriodeTo are DateTime values, which LINQ to XML writes in the XML
            // round-trip form that DateTime.TryParse reads back on load. This is the only save of
            // the first five types that checks FtpSettings for null. A null FtpSettings writes
            // false and empty texts, which load back as FTP off with "" values.
            XElement settings_xml = new XElement("Ledger_Xml",
                                                    new XElement("settings",
                                                        new XElement("general",
                                                                    new XElement("ImportProfil_Id", settings.ImportProfil_Id),
                                                                    new XElement("ImporFile", settings.ImporFile),
                                                                    new XElement("PeriodeFrom", settings.PeriodeFrom),
                                                                    new XElement("PeriodeTo", settings.PeriodeTo),
                                                                    new XElement("ChangeSign", settings.ChangeSign),
                                                                    new XElement("BankAccount", settings.BankAccount),
                                                                    new XElement("CheckDate", settings.CheckDate),
                                                                    new XElement("CheckText", settings.CheckText),
                                                                    new XElement("DaySpan", settings.DaySpan),
                                                                    new XElement("JournalId", settings.JournalId),
                                                                    new XElement("JournalAccount", settings.JournalAccount),
                                                                    new XElement("JournalChangeSign", settings.JournalChangeSign),
                                                                    new XElement("JournalForcedZeroVat", settings.JournalForcedZeroVat),
                                                                    // så kom den nye ftp delen...
                                                                    new XElement("Ftp_UseFtpImport", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_UseFtpImport : false),
                                                                    new XElement("Ftp_ProtocolType", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_ProtocolType : ""),
                                                                    new XElement("Ftp_LocalFolder", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_LocalFolder : ""),
                                                                    new XElement("Ftp_ServerAddress", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_ServerAddress : ""),
                                                                    new XElement("Ftp_Username", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_Username : ""),
                                                                    new XElement("Ftp_Password", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_Password : ""),
                                                                    new XElement("Ftp_ServerFolder", (settings.FtpSettings != null) ? settings.FtpSettings.Ftp_ServerFolder : "")
                                                                    )));

            
            // The write path is the same as in the other simple saves: one connection, one update,
            // then disposal.
            using (DAL.db_conn function_conn = new DAL.db_conn())
            {
                db_ImportDef_func.UpdateImportDef_CustomSettings(settings_xml.ToString(), settings.ImportProfil_Id, function_conn.cn);
            }

        }

        /// <summary>
        /// Builds bank reconciliation settings for the given profile id from the stored XML. A null
        /// or empty string returns the defaults with that id.
        /// </summary>
        public static BankReconciliationSettings get_BankReconciliationSettings(int ImportProfil_Id, string xml_str)
        {
            BankReconciliationSettings settings = new BankReconciliationSettings();
            // The defaults reset ImportProfil_Id to 0, so the caller's id has to be assigned after
            // this call.
            set_BankReconciliationDefaults(settings);

            settings.ImportProfil_Id = ImportProfil_Id;

            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {

                    // XElement.Parse throws on malformed XML before the try block, so the
                    // exception goes to the caller.
                    XElement SETTINGS = XElement.Parse(xml_str);
                    try
                    {



                        // CheckDate and CheckText fall back to "" and not "false", but
                        // bool.TryParse turns "" into false, so the result is the same. JournalId
                        // falls back to "0", and the Journal flags fall back to "false".
                        var SETTINGS_BankReconciliation = from item_general in SETTINGS.Elements("settings").Elements("general")
                                                          select new
                                                          {
                                                              ImportProfil_Id = (item_general.Element("ImportProfil_Id") != null ? item_general.Element("ImportProfil_Id").Value : ""),
                                                              ImporFile = (item_general.Element("ImporFile") != null ? item_general.Element("ImporFile").Value : ""),
                                                              PeriodeFrom = (item_general.Element("PeriodeFrom") != null ? item_general.Element("PeriodeFrom").Value : ""),
                                                              PeriodeTo = (item_general.Element("PeriodeTo") != null ? item_general.Element("PeriodeTo").Value : ""),
                                                              BankAccount = (item_general.Element("BankAccount") != null ? item_general.Element("BankAccount").Value : ""),
                                                              ChangeSign = (item_general.Element("ChangeSign") != null ? item_general.Element("ChangeSign").Value : "false"),
                                                              CheckDate = (item_general.Element("CheckDate") != null ? item_general.Element("CheckDate").Value : ""),
                                                              CheckText = (item_general.Element("CheckText") != null ? item_general.Element("CheckText").Value : ""),
                                                              DaySpan = (item_general.Element("DaySpan") != null ? item_general.Element("DaySpan").Value : ""),
                                                              JournalId = (item_general.Element("JournalId") != null ? item_general.Element("JournalId").Value : "0"),
                                                              JournalAccount = (item_general.Element("JournalAccount") != null ? item_general.Element("JournalAccount").Value : ""),
                                                              JournalChangeSign = (item_general.Element("JournalChangeSign") != null ? item_general.Element("JournalChangeSign").Value : "false"),
                                                              JournalForcedZeroVat = (item_general.Element("JournalForcedZeroVat") != null ? item_general.Element("JournalForcedZeroVat").Value : "false"),
                                                              // så kom den nye ftp delen...
                                                              Ftp_UseFtpImport = (item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false"),
                                                              Ftp_ProtocolType = (item_general.Element("Ftp_ProtocolType") != null ? item_general.Element("Ftp_ProtocolType").Value : ""),
                                                              Ftp_LocalFolder = (item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : ""),
                                                              Ftp_ServerAddress = (item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : ""),
                                                              Ftp_Username = (item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : ""),
                                                              Ftp_Password = (item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : ""),
                                                              Ftp_ServerFolder = (item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : "")
                                                          };

                        var setting_bankreconciliation = SETTINGS_BankReconciliation.FirstOrDefault();

                        if (setting_bankreconciliation != null)
                        {
                            settings.ImporFile = setting_bankreconciliation.ImporFile;
                            settings.BankAccount = setting_bankreconciliation.BankAccount;
                            DateTime PeriodeFrom;
                            // A missing or unparseable date gives DateTime.MinValue, which is the
                            // same value as the default new DateTime().
                            DateTime.TryParse(setting_bankreconciliation.PeriodeFrom, out PeriodeFrom);
                            settings.PeriodeFrom = PeriodeFrom;
                            // Text in the round-trip form written by the save parses in any
                            // culture. Dates typed in other forms depend on the current culture of
                            // the running thread.
                            DateTime PeriodeTo;
                            DateTime.TryParse(setting_bankreconciliation.PeriodeTo, out PeriodeTo);
                            settings.PeriodeTo = PeriodeTo;
                            bool ChangeSign;
                            bool.TryParse(setting_bankreconciliation.ChangeSign, out ChangeSign);
                            settings.ChangeSign = ChangeSign;
                            bool CheckDate;
                            bool.TryParse(setting_bankreconciliation.CheckDate, out CheckDate);
                            settings.CheckDate = CheckDate;
                            bool CheckText;
                            bool.TryParse(setting_bankreconciliation.CheckText, out CheckText);
                            settings.CheckText = CheckText;
                            int DaySpan;
                            // A missing DaySpan falls back to "" and so gives 0.
                            int.TryParse(setting_bankreconciliation.DaySpan, out DaySpan);
                            settings.DaySpan = DaySpan;
                            int JournalId;
                            int.TryParse(setting_bankreconciliation.JournalId, out JournalId);
                            settings.JournalId = JournalId;
                            settings.JournalAccount = setting_bankreconciliation.JournalAccount;
                            // The two Journal-prefixed flags are separate from ChangeSign above,
                            // and each is read from its own element.
                            bool JournalChangeSign;
                            bool.TryParse(setting_bankreconciliation.JournalChangeSign, out JournalChangeSign);
                            settings.JournalChangeSign = JournalChangeSign;
                            bool JournalForcedZeroVat;
                            bool.TryParse(setting_bankreconciliation.JournalForcedZeroVat, out JournalForcedZeroVat);
                            settings.JournalForcedZeroVat = JournalForcedZeroVat;


                            // ftp
                            var ftp = new FtpSettings();

                            bool Ftp_UseFtpImport;
                            bool.TryParse(setting_bankreconciliation.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            ftp.Ftp_UseFtpImport = Ftp_UseFtpImport;

                            // A missing protocol element gives "", the same as
                            // set_BankReconciliationDefaults.
                            ftp.Ftp_ProtocolType = setting_bankreconciliation.Ftp_ProtocolType;
                            ftp.Ftp_LocalFolder = setting_bankreconciliation.Ftp_LocalFolder;
                            ftp.Ftp_ServerAddress = setting_bankreconciliation.Ftp_ServerAddress;
                            ftp.Ftp_Username = setting_bankreconciliation.Ftp_Username;
                            ftp.Ftp_Password = setting_bankreconciliation.Ftp_Password;
                            ftp.Ftp_ServerFolder = setting_bankreconciliation.Ftp_ServerFolder;
                            settings.FtpSettings = ftp;


                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the settings are still returned, partly loaded or
                        // at their defaults.
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }
                else
                {
                    set_BankReconciliationDefaults(settings);
                }
            }

            return settings;

        }

        /// <summary>
        /// Sets the bank reconciliation defaults. Both period dates are DateTime.MinValue.
        /// </summary>
        private static void set_BankReconciliationDefaults(BankReconciliationSettings _setting)
        {
            // Every value written by save_BankReconciliationSettings is set here, and FtpSettings
            // gets a fresh non-null object.
            _setting.ImportProfil_Id = 0;
            _setting.ImporFile = "";
            // Saving these defaults writes DateTime.MinValue in round-trip form, and loading that
            // text gives DateTime.MinValue again.
            _setting.PeriodeFrom = new DateTime();
            _setting.PeriodeTo = new DateTime();
            _setting.BankAccount = "";
            _setting.ChangeSign = false;
            _setting.CheckDate = false;
            _setting.CheckText = false;
            _setting.DaySpan = 0;
            _setting.JournalId = 0;
            _setting.JournalAccount = "";
            _setting.JournalChangeSign = false;
            _setting.JournalForcedZeroVat = false;
            var ftp = new FtpSettings();
            ftp.Ftp_UseFtpImport = false;
            ftp.Ftp_ProtocolType = "";
            ftp.Ftp_LocalFolder = "";
            ftp.Ftp_ServerAddress = "";
            ftp.Ftp_Username = "";
            ftp.Ftp_Password = "";
            ftp.Ftp_ServerFolder = "";
            _setting.FtpSettings = ftp;
        }
        #endregion

        #region FilesFromScanner
        /// <summary>
        /// Writes only the profile id and the FTP values for scanned files. FtpSettings must be set
        /// before this call.
        /// </summary>
        public static void save_FilesFromScannerSettings(FilesFromScannerSettings settings)
        {
            // Only ImportProfil_Id and the seven FTP values are written. No other property of
            // FilesFromScannerSettings is stored or read in this class.
            XElement settings_xml = new XElement("Ledger_Xml",
                                                    new XElement("settings",
                                                        new XElement("general",
                                                                    new XElement("ImportProfil_Id", settings.ImportProfil_Id),
                                                                    // så kom den nye ftp delen...
                                                                    new XElement("Ftp_UseFtpImport", settings.FtpSettings.Ftp_UseFtpImport),
                                                                    new XElement("Ftp_ProtocolType", settings.FtpSettings.Ftp_ProtocolType),
                                                                    new XElement("Ftp_LocalFolder", settings.FtpSettings.Ftp_LocalFolder),
                                                                    new XElement("Ftp_ServerAddress", settings.FtpSettings.Ftp_ServerAddress),
                                                                    new XElement("Ftp_Username", settings.FtpSettings.Ftp_Username),
                                                                    new XElement("Ftp_Password", settings.FtpSettings.Ftp_Password),
                                                                    new XElement("Ftp_ServerFolder", settings.FtpSettings.Ftp_ServerFolder)
                                                                    )));

            using (DAL.db_conn function_conn = new DAL.db_conn())
            {
                db_ImportDef_func.UpdateImportDef_CustomSettings(settings_xml.ToString(), settings.ImportProfil_Id, function_conn.cn);
            }

        }

        /// <summary>
        /// Builds the scanned-file settings for the given profile id. Only the FTP values are read
        /// from the XML.
        /// </summary>
        public static FilesFromScannerSettings get_FilesFromScannerSettings(int ImportProfil_Id, string xml_str)
        {
            // The defaults are applied first, so FtpSettings is never null in the result, even
            // when xml_str is null.
            FilesFromScannerSettings settings = new FilesFromScannerSettings();
            // The defaults reset ImportProfil_Id to 0, so the caller's id has to be assigned after
            // this call.
            set_FilesFromScannerDefaults(settings);

            settings.ImportProfil_Id = ImportProfil_Id;

            if (!string.IsNullOrEmpty(xml_str))
            {
                if (!string.IsNullOrEmpty(xml_str))
                {

                    // XElement.Parse throws on malformed XML before the try block, so the
                    // exception goes to the caller.
                    XElement SETTINGS = XElement.Parse(xml_str);
                    try
                    {



                        // The query reads only the FTP elements, so the stored ImportProfil_Id
                        // plays no part in loading.
                        var SETTINGS_FilesFromScanner = from item_general in SETTINGS.Elements("settings").Elements("general")
                                                        select new
                                                        {
                                                            // så kom den nye ftp delen...
                                                            Ftp_UseFtpImport = (item_general.Element("Ftp_UseFtpImport") != null ? item_general.Element("Ftp_UseFtpImport").Value : "false"),
                                                            Ftp_ProtocolType = (item_general.Element("Ftp_ProtocolType") != null ? item_general.Element("Ftp_ProtocolType").Value : ""),
                                                            Ftp_LocalFolder = (item_general.Element("Ftp_LocalFolder") != null ? item_general.Element("Ftp_LocalFolder").Value : ""),
                                                            Ftp_ServerAddress = (item_general.Element("Ftp_ServerAddress") != null ? item_general.Element("Ftp_ServerAddress").Value : ""),
                                                            Ftp_Username = (item_general.Element("Ftp_Username") != null ? item_general.Element("Ftp_Username").Value : ""),
                                                            Ftp_Password = (item_general.Element("Ftp_Password") != null ? item_general.Element("Ftp_Password").Value : ""),
                                                            Ftp_ServerFolder = (item_general.Element("Ftp_ServerFolder") != null ? item_general.Element("Ftp_ServerFolder").Value : ""),
                                                        };

                        // This is null when settings/general is absent, and then the default FTP
                        // object stays in place.
                        var setting_filesFromScanner = SETTINGS_FilesFromScanner.FirstOrDefault();

                        if (setting_filesFromScanner != null)
                        {


                            // All seven FTP values are copied into this new object before it
                            // replaces the default one.
                            var ftp = new FtpSettings();

                            bool Ftp_UseFtpImport;
                            bool.TryParse(setting_filesFromScanner.Ftp_UseFtpImport, out Ftp_UseFtpImport);
                            ftp.Ftp_UseFtpImport = Ftp_UseFtpImport;

                            // A missing protocol element gives "", the same as
                            // set_FilesFromScannerDefaults.
                            ftp.Ftp_ProtocolType = setting_filesFromScanner.Ftp_ProtocolType;
                            ftp.Ftp_LocalFolder = setting_filesFromScanner.Ftp_LocalFolder;
                            ftp.Ftp_ServerAddress = setting_filesFromScanner.Ftp_ServerAddress;
                            ftp.Ftp_Username = setting_filesFromScanner.Ftp_Username;
                            ftp.Ftp_Password = setting_filesFromScanner.Ftp_Password;
                            ftp.Ftp_ServerFolder = setting_filesFromScanner.Ftp_ServerFolder;
                            settings.FtpSettings = ftp;


                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is shown and the settings are still returned, partly loaded or
                        // at their defaults.
                        Log_files.DebugErrorDialoge("", ex);
                    }

                }
                else
                {
                    set_FilesFromScannerDefaults(settings);
                }
            }

            return settings;

        }

        /// <summary>
        /// Sets ImportProfil_Id to 0 and every FTP value to its empty default.
        /// </summary>
        private static void set_FilesFromScannerDefaults(FilesFromScannerSettings _setting)
        {
            _setting.ImportProfil_Id = 0;
            // så kom den nye ftp delen...
            var ftp = new FtpSettings();
            // These empty values match the query fallbacks in get_FilesFromScannerSettings, so no
            // XML and an XML without FTP elements load the same way.
            ftp.Ftp_UseFtpImport = false;
            ftp.Ftp_ProtocolType = "";
            ftp.Ftp_LocalFolder = "";
            ftp.Ftp_ServerAddress = "";
            ftp.Ftp_Username = "";
            ftp.Ftp_Password = "";
            ftp.Ftp_ServerFolder = "";
            _setting.FtpSettings = ftp;
        }
        #endregion

        #region VectronWeightSettings
        /// <summary>
        /// Saves the scale settings into the type-14 profile of the active company, and creates
        /// that profile when none matches. A null argument writes nothing.
        /// </summary>
        public static void save_VectronWeightSettings(VectronWeightImportSettings ImportSettings)
        {
            if (ImportSettings == null)
                return;

            // VectronWeightList is read without a null check, so it must be set.
            List<VectronWeightSettings> settingsList = ImportSettings.VectronWeightList;

            // Each list entry becomes one Weight element that carries its Id as an id attribute,
            // placed after ImportProfil_Id, GeneralJournal and ImportFolder under general. The
            // XElement constructor enumerates the Select at once, so the list is read here, and
            // later changes to it are not in settings_xml. An empty list writes just the three
            // general values, and list entries must not be null.
            XElement settings_xml = new XElement("VectronWeightSettings_Xml",
                new XElement("settings",
                    new XElement("general",
                        new XElement("ImportProfil_Id", ImportSettings.ImportProfil_Id),
                                new XElement("GeneralJournal", ImportSettings.GeneralJournal),
                                new XElement("ImportFolder", ImportSettings.ImportFolder),
                                settingsList.Select(settings => new XElement("Weight",
                                    new XAttribute("id", settings.Id),
                                    new XElement("VectronWeightName", settings.VectronWeightName),
                                    new XElement("RevenueAccount", settings.RevenueAccount),
                                    new XElement("CashAccount", settings.CashAccount),
                                    new XElement("CreditCardAccount", settings.CreditCardAccount),
                                    new XElement("DankortAccount", settings.DankortAccount),
                                    new XElement("VisaAccount", settings.VisaAccount),
                                    new XElement("MasterCardAccount", settings.MasterCardAccount),
                                    new XElement("MobilPayAccount", settings.MobilPayAccount),
                                    new XElement("GiftCardSaleAccount", settings.GiftCardSaleAccount),
                                    new XElement("GiftCardSaleGroup", settings.GiftCardSaleGroup),
                                    new XElement("GiftCardRedeemAccount", settings.GiftCardRedeemAccount),
                                    new XElement("GiftCardRedeemGroup", settings.GiftCardRedeemGroup))))));

            // The context is built from the connection string returned by EF_Tools.ChangeConnStr,
            // and it is disposed at the end of the block, after both SaveChanges calls.
            using (var landaroContextHelper = new Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The profile is matched on the active company, import type 14 and the given id. A
                // record from another company or of another type is never updated here.
                Utilities.EF.ImportDef settings = landaroContextHelper.ImportDef.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.ImportType == 14 && w.Id == ImportSettings.ImportProfil_Id);
                // A null result covers an id of 0, an unknown id, and a record of another company
                // or type. In each of these cases a new type-14 record is added and no existing
                // record is changed.
                if(settings == null)
                {
                    // The fixed Name and Text and the null file fields are set only when the
                    // record is created. An existing record keeps its own values for them, because
                    // only CustomSettings is changed below.
                    settings = new Utilities.EF.ImportDef()
                    {
                        Company = GlobalVar.ActiveId,
                        Name = "Vectron Weight Import Settings",
                        Text = "Settings for Vectron Weight Import",
                        ImportType = 14,
                        ImportFileType = 0,
                        ImportSettingFile = null,
                        ImportDefFile = null,
                        DefaultVareNr = null,
                        ImportFixedBankFileType = null,
                        CustomSettings = ""
                    };
                    // This first SaveChanges inserts the new record with empty CustomSettings. The
                    // XML is written by the second SaveChanges below, so a new profile is stored
                    // in two steps.
                    landaroContextHelper.ImportDef.Add(settings);
                    landaroContextHelper.SaveChanges();
                }
                // settings_xml is always built above, so the XML string is always what is stored
                // here.
                settings.CustomSettings = settings_xml != null ? settings_xml.ToString() : "";
                // For an existing record this is the only SaveChanges, and it sends the new
                // CustomSettings of the record tracked since the FirstOrDefault query.
                landaroContextHelper.SaveChanges();
            }           
        }

        /// <summary>
        /// Reads the scale settings from XML. Each non-excluded child of "general" becomes one
        /// entry, and missing values are passed to SafeConvertInt or SafeConvertString.
        /// </summary>
        public static VectronWeightImportSettings get_VectronWeightSettings(int ImportProfil_Id, string xml_str)
        {
            // VectronWeightList starts as an empty list, so the result can be iterated even when
            // nothing is parsed.
            VectronWeightImportSettings ImportSettings = new VectronWeightImportSettings() { ImportProfil_Id = ImportProfil_Id, VectronWeightList = new List<VectronWeightSettings>() };

            // A blank or whitespace-only string returns an empty list with the given profile id,
            // and nothing is parsed.
            if (string.IsNullOrWhiteSpace(xml_str))
                return ImportSettings;

            // Malformed XML throws here, because no try block surrounds this method.
            XElement xdoc = XElement.Parse(xml_str);
            // The null-conditional operator turns a missing settings element into null instead of
            // an exception, so a missing settings element and a missing general element both end
            // in the check below.
            var generalElement = xdoc.Element("settings")?.Element("general");
            // When there is no settings/general path, the result keeps only the profile id and the
            // empty list.
            if (generalElement == null) return ImportSettings;

            // Casting a missing element to int? gives null, which is passed to SafeConvertInt.
            ImportSettings.GeneralJournal = ((int?)generalElement.Element("GeneralJournal")).SafeConvertInt();
            // Casting a missing element to string gives null, which is passed to
            // SafeConvertString.
            ImportSettings.ImportFolder = ((string)generalElement.Element("ImportFolder")).SafeConvertString();
            // Every child of "general" other than these three names is read as one scale entry. A
            // new top-level field written by the save method must be added to this exclusion, or
            // it will be read as an extra scale entry.
            var settingsElements = generalElement.Elements().Where(x => x.Name.LocalName != "GeneralJournal" && x.Name.LocalName != "ImportFolder" && x.Name.LocalName != "ImportProfil_Id");

            // Entries are added in document order, so the list keeps the order in which the save
            // wrote the Weight elements.
            foreach (XElement element in settingsElements)
            {

                VectronWeightSettings settings = new VectronWeightSettings()
                {
                    VectronWeightName = element.Element("VectronWeightName").SafeConvertString(),
                    RevenueAccount = element.Element("RevenueAccount").SafeConvertInt(),
                    CashAccount = element.Element("CashAccount").SafeConvertInt(),
                    CreditCardAccount = element.Element("CreditCardAccount").SafeConvertInt(),
                    DankortAccount = element.Element("DankortAccount").SafeConvertInt(),
                    VisaAccount = element.Element("VisaAccount").SafeConvertInt(),
                    MasterCardAccount = element.Element("MasterCardAccount").SafeConvertInt(),
                    MobilPayAccount = element.Element("MobilPayAccount").SafeConvertInt(),
                    GiftCardSaleAccount = element.Element("GiftCardSaleAccount").SafeConvertInt(),
                    GiftCardSaleGroup = element.Element("GiftCardSaleGroup").SafeConvertInt(),
                    GiftCardRedeemAccount = element.Element("GiftCardRedeemAccount").SafeConvertInt(),
                    GiftCardRedeemGroup = element.Element("GiftCardRedeemGroup").SafeConvertInt()
                };

                ImportSettings.VectronWeightList.Add(settings);
            }
            // The result holds the caller's id, the two general values and one entry for each
            // child that is not excluded.
            return ImportSettings;
        }


        /// <summary>
        /// Like save_VectronWeightSettings, but it keeps only the entries named in NameList and
        /// names each element after its scale.
        /// </summary>
        public static void save_VectronWeightSettings_old(VectronWeightImportSettings ImportSettings, List<string> NameList)
        {
            // As in the save without the _old suffix, a null ImportSettings writes nothing and
            // touches no record. NameList, the weight list and each entry's name must not be null,
            // because the filter below calls Contains and Replace on them.
            if (ImportSettings == null)
                return;

            // Only entries whose name, with spaces replaced by underscores, appears in NameList
            // are kept. For example, "Scale 1" is kept when NameList holds "Scale_1".
            List<VectronWeightSettings> settingsList = ((ImportSettings.VectronWeightList.Where(w => NameList.Contains(w.VectronWeightName.Replace(" ", "_")))).ToList() ?? new List<VectronWeightSettings>());

            // Each kept entry becomes an element named after its scale, with spaces turned into
            // underscores. For example, "Front Desk" gives <Front_Desk>. That name must be a valid
            // XML name, or the XElement constructor throws. Two entries with the same name write
            // two elements of that name, which the reader returns as two entries.
            XElement settings_xml = new XElement("VectronWeightSettings_Xml",
                new XElement("settings",
                    new XElement("general", 
                        new XElement("ImportProfil_Id", ImportSettings.ImportProfil_Id),
                                new XElement("GeneralJournal", ImportSettings.GeneralJournal),
                                new XElement("ImportFolder", ImportSettings.ImportFolder),
                settingsList.Select(settings => new XElement(settings.VectronWeightName.Replace(" ", "_"),
                                    new XElement("VectronWeightName", settings.VectronWeightName),
                                    new XElement("RevenueAccount", settings.RevenueAccount),
                                    new XElement("CashAccount", settings.CashAccount),
                                    new XElement("CreditCardAccount", settings.CreditCardAccount),
                                    new XElement("DankortAccount", settings.DankortAccount),
                                    new XElement("VisaAccount", settings.VisaAccount),
                                    new XElement("MasterCardAccount", settings.MasterCardAccount),
                                    new XElement("MobilPayAccount", settings.MobilPayAccount),
                                    new XElement("GiftCardSaleAccount", settings.GiftCardSaleAccount),
                                    new XElement("GiftCardSaleGroup", settings.GiftCardSaleGroup),
                                    new XElement("GiftCardRedeemAccount", settings.GiftCardRedeemAccount),
                                    new XElement("GiftCardRedeemGroup", settings.GiftCardRedeemGroup))))));

            // The record is looked up, created and stored in the same way as in the save method
            // without the _old suffix, through the same two SaveChanges steps.
            using (var landaroContextHelper = new Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Utilities.EF.ImportDef settings = landaroContextHelper.ImportDef.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.ImportType == 14 && w.Id == ImportSettings.ImportProfil_Id);
                if (settings == null)
                {
                    settings = new Utilities.EF.ImportDef()
                    {
                        Company = GlobalVar.ActiveId,
                        Name = "Vectron Weight Import Settings",
                        Text = "Settings for Vectron Weight Import",
                        ImportType = 14,
                        ImportFileType = 0,
                        ImportSettingFile = null,
                        ImportDefFile = null,
                        DefaultVareNr = null,
                        ImportFixedBankFileType = null,
                        CustomSettings = ""
                    };
                    // This first SaveChanges inserts the new record with empty CustomSettings. The
                    // XML is written by the second SaveChanges below.
                    landaroContextHelper.ImportDef.Add(settings);
                    landaroContextHelper.SaveChanges();
                }
                settings.CustomSettings = settings_xml != null ? settings_xml.ToString() : "";
                landaroContextHelper.SaveChanges();
            }
        }

        /// <summary>
        /// Reads XML where each scale entry is an element named after the scale, as
        /// save_VectronWeightSettings_old writes it.
        /// </summary>
        public static VectronWeightImportSettings get_VectronWeightSettings_old(int ImportProfil_Id, string xml_str)
        {
            // The method starts from the caller's id and an empty list, as the newer reader does,
            // so a profile with no XML returns no entries.
            VectronWeightImportSettings ImportSettings = new VectronWeightImportSettings() { ImportProfil_Id = ImportProfil_Id, VectronWeightList = new List<VectronWeightSettings>() };

            // An empty string returns an empty list. A whitespace-only string still goes on to be
            // parsed here.
            if (string.IsNullOrEmpty(xml_str))
                return ImportSettings;

            // No try block surrounds this method, so malformed XML, or whitespace-only text that
            // passed the check above, throws from here to the caller.
            XElement xdoc = XElement.Parse(xml_str);
            // When settings or general is missing, the result has the caller's id, an empty list,
            // and GeneralJournal and ImportFolder as the object initialiser left them.
            var generalElement = xdoc.Element("settings")?.Element("general");
            if (generalElement == null) return ImportSettings;

            // A GeneralJournal element with text such as "12" casts to 12. An empty element, or
            // text such as "x", makes the int? cast throw a FormatException, and nothing here
            // catches it.
            ImportSettings.GeneralJournal = ((int?)generalElement.Element("GeneralJournal")).SafeConvertInt();
            // The string cast returns the element text. It gives "" for an empty element and null
            // only when the element is missing.
            ImportSettings.ImportFolder = ((string)generalElement.Element("ImportFolder")).SafeConvertString();
            // Only GeneralJournal, ImportFolder and ImportProfil_Id are skipped here. Every other
            // child of "general" goes through the loop as a scale entry.
            var settingsElements = generalElement.Elements().Where(x => x.Name.LocalName != "GeneralJournal" && x.Name.LocalName != "ImportFolder" && x.Name.LocalName != "ImportProfil_Id");

            // Only the child names inside each element are looked up, and never the element's own
            // name. This means XML written by either save method, Weight elements or scale-named
            // elements, is read the same way here.
            foreach (XElement element in settingsElements)
            {

                VectronWeightSettings settings = new VectronWeightSettings()
                {
                    VectronWeightName = element.Element("VectronWeightName").SafeConvertString(),
                    RevenueAccount = element.Element("RevenueAccount").SafeConvertInt(),
                    CashAccount = element.Element("CashAccount").SafeConvertInt(),
                    CreditCardAccount = element.Element("CreditCardAccount").SafeConvertInt(),
                    DankortAccount = element.Element("DankortAccount").SafeConvertInt(),
                    VisaAccount = element.Element("VisaAccount").SafeConvertInt(),
                    MasterCardAccount = element.Element("MasterCardAccount").SafeConvertInt(),
                    MobilPayAccount = element.Element("MobilPayAccount").SafeConvertInt(),
                    GiftCardSaleAccount = element.Element("GiftCardSaleAccount").SafeConvertInt(),
                    GiftCardSaleGroup = element.Element("GiftCardSaleGroup").SafeConvertInt(),
                    GiftCardRedeemAccount = element.Element("GiftCardRedeemAccount").SafeConvertInt(),
                    GiftCardRedeemGroup = element.Element("GiftCardRedeemGroup").SafeConvertInt()
                };

                ImportSettings.VectronWeightList.Add(settings);
            }
            return ImportSettings;
        }

        private static void set_VectronWeightDefaults(List<VectronWeightSettings> _setting)
        {
            // Nothing to do here for now...
        }
        #endregion
    }
}
