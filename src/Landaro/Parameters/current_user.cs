/*
 * Holds the signed-in user's id, role, account ids, explorer menu entries and permission, startup,
 * search and display flags in static fields, so the whole process shares one current user at a
 * time. set_settings(int) reads the user's row (role plus an XML blob) through the data layer and
 * hands it to the three-argument overload, which parses the XML into the fields. set_defaults is
 * the fallback when there is no row, no XML or the XML fails to parse. The properties at the end
 * read and write the fields directly, so values set there last until the next load replaces them.
 */
using Landaro.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ToolLib;

namespace Landaro.Parameters
{
    public class current_user
    {
        /// <summary>
        /// Starting values here match what set_defaults assigns, so a user who was never loaded
        /// reads the same as one with no row or bad XML.
        /// </summary>
        static int _user_id = 0;
        static int _user_role = 0;
        static int _UserTemplate = 0;
        /// <summary>
        /// Both lists are replaced with new instances on each load rather than cleared, so a list
        /// reference taken from the property before a reload keeps the old contents.
        /// </summary>
        static List<int> _accounts = new List<int>();
        static List<string> _explorer_menu = new List<string>();
        static bool _AllowDeleteSO = true;
        static bool _AllowBookSO = true;
        static bool _AllowDeletePO = true;
        static bool _AllowBookPO = true;
        static bool _AllowDeleteWO = true;
        static bool _AllowBookWO = true;
        static bool _AllowArchiveWO = true;
        static bool _StartupFinanceJournal = false;
        static bool _StartupAccountChart = false;
        static bool _StartupSalesOrderBooked = false;
        static bool _StartupSalesOrder = false;
        static bool _StartupCustomer = false;
        static bool _StartupPurchaseOrderBooked = false;
        static bool _StartupPurchaseOrder = false;
        static bool _StartupCreditor = false;
        static bool _StartupInventoryJournal = false;
        static bool _StartupProductList = false;
        static bool _StartupWorkOrder = false;
        static bool _StartupWorkOrderArchive = false;
        static bool _StartupEmployeeJournal = false;
        static bool _StartupCashRegister = false;
        static bool _SearchFinance = true;
        static bool _SearchSale = true;
        static bool _SearchPurchase = true;
        static bool _SearchWorkOrder = true;
        static bool _SearchDocRecord = true;
        /// <summary>
        /// ReportOutPut starts at 1 while the other two numeric settings start at 0; the parser
        /// uses the same fallbacks for missing elements.
        /// </summary>
        static int _ReportOutPut = 1;
        static int _MainMenuStyle = 0;
        static int _ColorTheme = 0;


        /// <summary>Setting it loads the settings of that id (set_settings).</summary>
        public static object settings { set { set_settings((int)value); } }

        /// <summary>
        /// The user id is stored before the lookup, so it stays set even when no row is found and
        /// defaults are applied. The parsing overload is called inside the using block, so the
        /// connection stays open until parsing has finished.
        /// </summary>
        public static void set_settings(int user_id)
        {
            using (DAL.db_conn dbConn = new DAL.db_conn())
            {

                _user_id = user_id;

                // Only the first returned row is read; an id matching no row falls through to the
                // defaults.
                var dt_users = Landaro.DAL.db_app_users_func.get_user_on_id(user_id, dbConn.da);
                if (dt_users.Rows.Count != 0)
                {
                    // A role that is empty or not numeric leaves _user_role at 0, because TryParse
                    // writes 0 on failure.
                    Int32.TryParse(dt_users.Rows[0]["UserRole"].ToString(), out _user_role);
                    // A database null comes out as an empty string here, which the overload treats
                    // the same as absent XML.
                    var settings_xml = dt_users.Rows[0]["settings"].ToString();
                    set_settings(user_id, settings_xml, _user_role);
                }
                else
                {
                    set_defaults();
                }
            }
        }
        /// <summary>
        /// Expects a root whose settings child holds one element per flag, e.g.
        /// &lt;root&gt;&lt;settings&gt;&lt;AllowBookSO&gt;false&lt;/AllowBookSO&gt;&lt;accounts&gt;&lt;id&gt;3&lt;/id&gt;&lt;/accounts&gt;&lt;/settings&gt;&lt;/root&gt;;
        /// the root's own name is not checked. Id and role are assigned first, so they hold on
        /// every path, including both fallbacks to defaults.
        /// </summary>
        public static void set_settings(int user_id, string xml_str, int user_role)
        {
            
            _user_id = user_id;
            _user_role = user_role;

            if (!string.IsNullOrEmpty(xml_str))


            {
                // Any exception raised while parsing, including malformed XML rejected by
                // XElement.Parse, lands in the catch and resets every setting to its default.
                try
                {
                    XElement xmlTree = XElement.Parse(xml_str);



                    // Only the first settings element under the root is used. A missing element
                    // yields the listed fallback text, which then goes through the same TryParse
                    // as a present value. If there is no settings element at all, FirstOrDefault
                    // returns null and the first read of attributes below throws, which the catch
                    // turns into defaults.
                    var attributes = (from item_settings in xmlTree.Elements("settings")
                                      select new
                                      {
                                          // These two are empty when their element is absent, so the
                                          // loops below then read no ids.
                                          xml_accounts = item_settings.Elements("accounts"),
                                          xml_explorer_menu = item_settings.Elements("explorer_menu"),
                                          AllowDeleteSO = item_settings.Element("AllowDeleteSO") != null ? item_settings.Element("AllowDeleteSO").Value : "true",
                                          AllowBookSO = item_settings.Element("AllowBookSO") != null ? item_settings.Element("AllowBookSO").Value : "true",
                                          AllowDeletePO = item_settings.Element("AllowDeletePO") != null ? item_settings.Element("AllowDeletePO").Value : "true",
                                          AllowBookPO = item_settings.Element("AllowBookPO") != null ? item_settings.Element("AllowBookPO").Value : "true",
                                          AllowDeleteWO = item_settings.Element("AllowDeleteWO") != null ? item_settings.Element("AllowDeleteWO").Value : "true",
                                          AllowBookWO = item_settings.Element("AllowBookWO") != null ? item_settings.Element("AllowBookWO").Value : "true",
                                          AllowArchiveWO = item_settings.Element("AllowArchiveWO") != null ? item_settings.Element("AllowArchiveWO").Value : "true",
                                          StartupFinanceJournal = item_settings.Element("StartupFinanceJournal") != null ? item_settings.Element("StartupFinanceJournal").Value : "false",
                                          StartupAccountChart = item_settings.Element("StartupAccountChart") != null ? item_settings.Element("StartupAccountChart").Value : "false",
                                          StartupSalesOrderBooked = item_settings.Element("StartupSalesOrderBooked") != null ? item_settings.Element("StartupSalesOrderBooked").Value : "false",
                                          StartupSalesOrder = item_settings.Element("StartupSalesOrder") != null ? item_settings.Element("StartupSalesOrder").Value : "false",
                                          StartupCustomer = item_settings.Element("StartupCustomer") != null ? item_settings.Element("StartupCustomer").Value : "false",
                                          StartupPurchaseOrderBooked = item_settings.Element("StartupPurchaseOrderBooked") != null ? item_settings.Element("StartupPurchaseOrderBooked").Value : "false",
                                          StartupPurchaseOrder = item_settings.Element("StartupPurchaseOrder") != null ? item_settings.Element("StartupPurchaseOrder").Value : "false",
                                          StartupCreditor = item_settings.Element("StartupCreditor") != null ? item_settings.Element("StartupCreditor").Value : "false",
                                          StartupInventoryJournal = item_settings.Element("StartupInventoryJournal") != null ? item_settings.Element("StartupInventoryJournal").Value : "false",
                                          StartupProductList = item_settings.Element("StartupProductList") != null ? item_settings.Element("StartupProductList").Value : "false",
                                          StartupWorkOrder = item_settings.Element("StartupWorkOrder") != null ? item_settings.Element("StartupWorkOrder").Value : "false",
                                          StartupWorkOrderArchive = item_settings.Element("StartupWorkOrderArchive") != null ? item_settings.Element("StartupWorkOrderArchive").Value : "false",
                                          StartupEmployeeJournal = item_settings.Element("StartupEmployeeJournal") != null ? item_settings.Element("StartupEmployeeJournal").Value : "false",
                                          StartupCashRegister = item_settings.Element("StartupCashRegister") != null ? item_settings.Element("StartupCashRegister").Value : "false",
                                          SearchFinance = item_settings.Element("SearchFinance") != null ? item_settings.Element("SearchFinance").Value : "true",
                                          SearchSale = item_settings.Element("SearchSale") != null ? item_settings.Element("SearchSale").Value : "true",
                                          SearchPurchase = item_settings.Element("SearchPurchase") != null ? item_settings.Element("SearchPurchase").Value : "true",
                                          SearchWorkOrder = item_settings.Element("SearchWorkOrder") != null ? item_settings.Element("SearchWorkOrder").Value : "true",
                                          SearchDocRecord = item_settings.Element("SearchDocRecord") != null ? item_settings.Element("SearchDocRecord").Value : "true",
                                          ReportOutPut = item_settings.Element("ReportOutPut") != null ? item_settings.Element("ReportOutPut").Value : "1",
                                          MainMenuStyle = item_settings.Element("MainMenuStyle") != null ? item_settings.Element("MainMenuStyle").Value : "0",
                                          ColorTheme = item_settings.Element("ColorTheme") != null ? item_settings.Element("ColorTheme").Value : "0",
                                      }).FirstOrDefault();

                    // Builds a new list so the field is swapped in one assignment. Ids that fail
                    // to parse or are zero or negative are dropped and duplicates are kept, so
                    // <id>5</id><id>x</id><id>-2</id><id>5</id> gives [5, 5]. Ids under every
                    // accounts element are gathered in document order.
                    List<int> xml_accounts = new List<int>();
                    foreach (XElement item in attributes.xml_accounts.Elements("id"))
                    {
                        int acc = 0;
                        Int32.TryParse(item.Value.ToString(), out acc);
                        if (acc > 0)
                            xml_accounts.Add(acc);

                    }
                    _accounts = xml_accounts;

                    // Blank entries are skipped and the rest are kept as text, duplicates
                    // included.
                    List<string> xml_explorer_menu = new List<string>();
                    foreach (XElement item in attributes.xml_explorer_menu.Elements("id"))
                    {
                        if (!string.IsNullOrEmpty(item.Value.ToString()))
                            xml_explorer_menu.Add(item.Value.ToString());

                    }
                    _explorer_menu = xml_explorer_menu;

                    // A value that TryParse rejects sets the field to false, not to its default,
                    // so a present AllowDeleteSO of "yes" or "1" turns it off. "True" and "false"
                    // are accepted in any letter case.
                    Boolean.TryParse(attributes.AllowDeleteSO, out _AllowDeleteSO);
                    Boolean.TryParse(attributes.AllowBookSO, out _AllowBookSO);
                    Boolean.TryParse(attributes.AllowDeletePO, out _AllowDeletePO);
                    Boolean.TryParse(attributes.AllowBookPO, out _AllowBookPO);
                    Boolean.TryParse(attributes.AllowDeleteWO, out _AllowDeleteWO);
                    Boolean.TryParse(attributes.AllowBookWO, out _AllowBookWO);
                    Boolean.TryParse(attributes.AllowArchiveWO, out _AllowArchiveWO);
                    Boolean.TryParse(attributes.StartupFinanceJournal, out _StartupFinanceJournal);
                    Boolean.TryParse(attributes.StartupAccountChart, out _StartupAccountChart);
                    Boolean.TryParse(attributes.StartupSalesOrderBooked, out _StartupSalesOrderBooked);
                    Boolean.TryParse(attributes.StartupSalesOrder, out _StartupSalesOrder);
                    Boolean.TryParse(attributes.StartupCustomer, out _StartupCustomer);
                    Boolean.TryParse(attributes.StartupPurchaseOrderBooked, out _StartupPurchaseOrderBooked);
                    Boolean.TryParse(attributes.StartupPurchaseOrder, out _StartupPurchaseOrder);
                    Boolean.TryParse(attributes.StartupCreditor, out _StartupCreditor);
                    Boolean.TryParse(attributes.StartupInventoryJournal, out _StartupInventoryJournal);
                    Boolean.TryParse(attributes.StartupProductList, out _StartupProductList);
                    Boolean.TryParse(attributes.StartupWorkOrder, out _StartupWorkOrder);
                    Boolean.TryParse(attributes.StartupWorkOrderArchive, out _StartupWorkOrderArchive);
                    Boolean.TryParse(attributes.StartupEmployeeJournal, out _StartupEmployeeJournal);
                    Boolean.TryParse(attributes.StartupCashRegister, out _StartupCashRegister);
                    Boolean.TryParse(attributes.SearchFinance, out _SearchFinance);
                    Boolean.TryParse(attributes.SearchSale, out _SearchSale);
                    Boolean.TryParse(attributes.SearchPurchase, out _SearchPurchase);
                    Boolean.TryParse(attributes.SearchWorkOrder, out _SearchWorkOrder);
                    Boolean.TryParse(attributes.SearchDocRecord, out _SearchDocRecord);
                    // The integer fields likewise fall to 0 on unparsable text: a ReportOutPut of
                    // "abc" gives 0, not the default 1. _UserTemplate is not read from the XML, so
                    // a successful parse leaves it at whatever value it already held.
                    Int32.TryParse(attributes.ReportOutPut, out _ReportOutPut);
                    Int32.TryParse(attributes.MainMenuStyle, out _MainMenuStyle);
                    Int32.TryParse(attributes.ColorTheme, out _ColorTheme);

                }
                catch
                {

                    // set_defaults zeroes the role, so it is put back right after; set_defaults
                    // does not touch the user id.
                    set_defaults();
                    _user_role = user_role;
                }

            }
            else
            {


                // Null or empty XML takes the same path as a parse failure: every setting reverts
                // to its default, while the id and role keep the values passed in.
                set_defaults();
                _user_role = user_role;
            }
        }
        /// <summary>
        /// Resets every setting to its starting value, including _UserTemplate and both lists, but
        /// leaves _user_id unchanged.
        /// </summary>
        static void set_defaults()
        {
            // Resetting the role here means a user without a row ends up with role 0; the
            // settings overload restores the role it was given.
            _user_role = 0;
            _UserTemplate = 0;
            _accounts = new List<int>();
            _explorer_menu = new List<string>();
            _AllowDeleteSO = true;
            _AllowBookSO = true;
            _AllowDeletePO = true;
            _AllowBookPO = true;
            _AllowDeleteWO = true;
            _AllowBookWO = true;
            _AllowArchiveWO = true;
            _StartupFinanceJournal = false;
            _StartupAccountChart = false;
            _StartupSalesOrderBooked = false;
            _StartupSalesOrder = false;
            _StartupCustomer = false;
            _StartupPurchaseOrderBooked = false;
            _StartupPurchaseOrder = false;
            _StartupCreditor = false;
            _StartupInventoryJournal = false;
            _StartupProductList = false;
            _StartupWorkOrder = false;
            _StartupWorkOrderArchive = false;
            _StartupEmployeeJournal = false;
            _StartupCashRegister = false;
            _SearchFinance = true;
            _SearchSale = true;
            _SearchPurchase = true;
            _SearchWorkOrder = true;
            _SearchDocRecord = true;
            _ReportOutPut = 1;
            _MainMenuStyle = 0;
            _ColorTheme = 0;
        }
        /// <summary>
        /// These properties expose the fields with no checks. The list getters return the live
        /// lists, so a caller that adds to them changes the shared state until the next load.
        /// </summary>
        public static int user_id { get { return _user_id; } set { _user_id = value; } }
        public static int user_role { get { return _user_role; } set { _user_role = value; } }
        public static List<int> accounts { get { return _accounts; } set { _accounts = value; } }
        public static List<string> explorer_menu { get { return _explorer_menu; } set { _explorer_menu = value; } }
        public static int UserTemplate { get { return _UserTemplate; } set { _UserTemplate = value; } }
        public static Boolean AllowDeleteSO { get { return _AllowDeleteSO; } set { _AllowDeleteSO = value; } }
        public static Boolean AllowBookSO { get { return _AllowBookSO; } set { _AllowBookSO = value; } }
        public static Boolean AllowBookPO { get { return _AllowBookPO; } set { _AllowBookPO = value; } }
        public static Boolean AllowDeletePO { get { return _AllowDeletePO; } set { _AllowDeletePO = value; } }
        public static Boolean AllowDeleteWO { get { return _AllowDeleteWO; } set { _AllowDeleteWO = value; } }
        public static Boolean AllowBookWO { get { return _AllowBookWO; } set { _AllowBookWO = value; } }
        public static Boolean AllowArchiveWO { get { return _AllowArchiveWO; } set { _AllowArchiveWO = value; } }
        public static Boolean StartupFinanceJournal { get { return _StartupFinanceJournal; } set { _StartupFinanceJournal = value; } }
        public static Boolean StartupAccountChart { get { return _StartupAccountChart; } set { _StartupAccountChart = value; } }
        public static Boolean StartupSalesOrderBooked { get { return _StartupSalesOrderBooked; } set { _StartupSalesOrderBooked = value; } }
        public static Boolean StartupSalesOrder { get { return _StartupSalesOrder; } set { _StartupSalesOrder = value; } }
        public static Boolean StartupCustomer { get { return _StartupCustomer; } set { _StartupCustomer = value; } }
        public static Boolean StartupPurchaseOrderBooked { get { return _StartupPurchaseOrderBooked; } set { _StartupPurchaseOrderBooked = value; } }
        public static Boolean StartupPurchaseOrder { get { return _StartupPurchaseOrder; } set { _StartupPurchaseOrder = value; } }
        public static Boolean StartupCreditor { get { return _StartupCreditor; } set { _StartupCreditor = value; } }
        public static Boolean StartupInventoryJournal { get { return _StartupInventoryJournal; } set { _StartupInventoryJournal = value; } }
        public static Boolean StartupProductList { get { return _StartupProductList; } set { _StartupProductList = value; } }
        public static Boolean StartupWorkOrder { get { return _StartupWorkOrder; } set { _StartupWorkOrder = value; } }
        public static Boolean StartupWorkOrderArchive { get { return _StartupWorkOrderArchive; } set { _StartupWorkOrderArchive = value; } }
        public static Boolean StartupEmployeeJournal { get { return _StartupEmployeeJournal; } set { _StartupEmployeeJournal = value; } }
        public static Boolean StartupCashRegister { get { return _StartupCashRegister; } set { _StartupCashRegister = value; } }
        public static Boolean SearchFinance { get { return _SearchFinance; } set { _SearchFinance = value; } }
        public static Boolean SearchSale { get { return _SearchSale; } set { _SearchSale = value; } }
        public static Boolean SearchPurchase { get { return _SearchPurchase; } set { _SearchPurchase = value; } }
        public static Boolean SearchWorkOrder { get { return _SearchWorkOrder; } set { _SearchWorkOrder = value; } }
        public static Boolean SearchDocRecord { get { return _SearchDocRecord; } set { _SearchDocRecord = value; } }
        public static Int32 ReportOutPut { get { return _ReportOutPut; } set { _ReportOutPut = value; } }
        public static Int32 MainMenuStyle { get { return _MainMenuStyle; } set { _MainMenuStyle = value; } }
        public static Int32 ColorTheme { get { return _ColorTheme; } set { _ColorTheme = value; } }
    }
}
