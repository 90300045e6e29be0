/*
 * Loads one user's preferences from that user's database row and writes them back. The constructor
 * fetches the row by id and reads the role and template columns. It then parses the XML settings
 * column, taking each flag or number from a child element of the first settings element and using
 * a fixed default where that element is absent. A missing row, an empty settings column or XML
 * that throws while being read ends in set_defaults instead. save_settings rebuilds the same XML
 * shape from an instance's properties, puts it and the template into a freshly fetched copy of the
 * row and hands that table to an update helper. Element names must match in both directions,
 * because loading looks every element up by name.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace Landaro.Parameters
{
    /// <summary>
    /// Each instance is an in-memory snapshot: changes made through the properties reach the
    /// database only when the instance is passed to save_settings.
    /// </summary>
    public class user_settings
    {

        /// <summary>
        /// Set from the constructor argument, and set_defaults never resets it, so the instance
        /// keeps the requested id even when no row was found; save_settings uses it to locate the
        /// row to update.
        /// </summary>
        private int _user_id;
        /// <summary>
        /// Read from the UserRole column; save_settings does not write it back, so changing
        /// user_role affects only this instance.
        /// </summary>
        private int _user_role;
        /// <summary>
        /// Read from the UserTemplate column and written back by save_settings; the constructor's
        /// default block leaves it at the int default of zero until the row is read.
        /// </summary>
        private int _UserTemplate;
        /// <summary>
        /// Account ids taken from accounts/id elements, in document order; only values that parse
        /// to a positive int are kept, and duplicates are not removed.
        /// </summary>
        private List<int> _accounts;
        /// <summary>
        /// Texts of explorer_menu/id elements in document order, with empty ones dropped.
        /// </summary>
        private List<string> _explorer_menu;
        
        /// <summary>
        /// Permission flags default to true, so a user whose XML lacks one of these elements is
        /// allowed that action.
        /// </summary>
        private Boolean _AllowDeleteSO;
        private Boolean _AllowBookSO;
        private Boolean _AllowDeletePO;
        private Boolean _AllowBookPO;
        private Boolean _AllowDeleteWO;
        private Boolean _AllowBookWO;
        private Boolean _AllowArchiveWO;

        /// <summary>
        /// Startup flags default to false, so only elements stored as true switch one on.
        /// </summary>
        private Boolean _StartupFinanceJournal;
        private Boolean _StartupAccountChart;
        private Boolean _StartupSalesOrder;
        private Boolean _StartupSalesOrderBooked;
        private Boolean _StartupCustomer;
        private Boolean _StartupPurchaseOrderBooked;
        private Boolean _StartupPurchaseOrder;
        private Boolean _StartupCreditor;
        private Boolean _StartupInventoryJournal;
        private Boolean _StartupProductList;
        private Boolean _StartupWorkOrder;
        private Boolean _StartupWorkOrderArchive;
        private Boolean _StartupEmployeeJournal;
        

        /// <summary>
        /// Loaded, defaulted and saved exactly like the startup flags above.
        /// </summary>
        private Boolean _StartupCashRegister;

        /// <summary>
        /// Search flags default to true, like the permission flags.
        /// </summary>
        private Boolean _SearchFinance;
        private Boolean _SearchSale;
        private Boolean _SearchPurchase;
        private Boolean _SearchWorkOrder;
        private Boolean _SearchDocRecord;

        /// <summary>
        /// Integer options with defaults 1, 0 and 0; the meaning of each value is decided by the
        /// code that reads them.
        /// </summary>
        private int _ReportOutPut;
        private int _MainMenuStyle;
        private int _ColorTheme;


        /// <summary>
        /// Opens a connection only for the lookup and closes it when done. The id passed in is kept
        /// in every outcome, while role, template and all settings fall back to defaults when the
        /// row, its settings text or its XML is unusable.
        /// </summary>
        public user_settings(int user_id)
        {

            // These values match set_defaults, so a changed default has to be changed in both
            // places; both lists start non-null so callers can always enumerate them.
            _user_id = 0;
            _user_role = 0;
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
            _StartupSalesOrder = false;
            _StartupSalesOrderBooked = false;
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

            using (db_conn _db_conn = new db_conn())
            {

                // Assigned before the lookup so that the id survives every fallback path below.
                _user_id = user_id;
                DataTable dt = db_app_users_func.get_user_on_id(user_id, _db_conn.da);
                // Zero rows means an unknown id and leads to defaults; if several rows come back,
                // only the first is used.
                if (dt.Rows.Count != 0)
                {
                    // int.TryParse writes 0 when it fails, so an empty or non-numeric role or
                    // template becomes 0.
                    int.TryParse(dt.Rows[0]["UserRole"].ToString(), out _user_role);
                    int.TryParse(dt.Rows[0]["UserTemplate"].ToString(), out _UserTemplate);
                    // A DBNull column value turns into an empty string through ToString, so a null
                    // settings column takes the set_defaults branch below.
                    string xml_app_user = dt.Rows[0]["settings"].ToString();

                    if (!string.IsNullOrEmpty(xml_app_user))
                    {

                        try
                        {
                            // Malformed text makes XElement.Parse throw, which the catch below
                            // handles. The root element's name is not checked; only its direct
                            // settings children are read, matching the shape save_settings writes,
                            // with a root element containing one settings element.
                            XElement xml_Items = XElement.Parse(xml_app_user);
                            // Every setting is first read as text, with the default text
                            // substituted when the element is absent; conversion to bool or int
                            // happens afterwards. FirstOrDefault takes the first settings element,
                            // and if there is none, data is null and the first use of data below
                            // throws NullReferenceException, which also lands in the catch.
                            var data = (
                            from item_settings in xml_Items.Elements("settings")
                            select new
                            {
                                // Elements returns a sequence that may be empty, so a missing
                                // accounts or explorer_menu element simply yields an empty list
                                // instead of failing.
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
                                StartupSalesOrder = item_settings.Element("StartupSalesOrder") != null ? item_settings.Element("StartupSalesOrder").Value : "false",
                                StartupSalesOrderBooked = item_settings.Element("StartupSalesOrderBooked") != null ? item_settings.Element("StartupSalesOrderBooked").Value : "false",
                                StartupCustomer = item_settings.Element("StartupCustomer") != null ? item_settings.Element("StartupCustomer").Value : "false",
                                StartupPurchaseOrder = item_settings.Element("StartupPurchaseOrder") != null ? item_settings.Element("StartupPurchaseOrder").Value : "false",
                                StartupPurchaseOrderBooked = item_settings.Element("StartupPurchaseOrderBooked") != null ? item_settings.Element("StartupPurchaseOrderBooked").Value : "false",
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
                                ColorTheme = item_settings.Element("ColorTheme") != null ? item_settings.Element("ColorTheme").Value : "0"

                            }).FirstOrDefault();

                            // The result is built in a local list and assigned only after the
                            // loop. Example: ids "5", "0", "x", "5" give the list 5, 5, because 0
                            // is rejected and "x" fails to parse and becomes 0.
                            List<int> _tmp = new List<int>();
                            foreach (XElement Item in data.xml_accounts.Elements("id"))
                            {
                                int _account_id = 0;
                                int.TryParse(Item.Value.ToString(), out _account_id);
                                // Zero, negative and unparsable ids (the last become 0) are all
                                // dropped here.
                                if (_account_id > 0)
                                    _tmp.Add(_account_id);
                            }
                            _accounts = _tmp;

                            List<string> _menus = new List<string>();
                            foreach (XElement Item in data.xml_explorer_menu.Elements("id"))
                            {
                                // Only truly empty texts are skipped; whitespace-only entries are
                                // kept as they are.
                                if (!string.IsNullOrEmpty(Item.Value.ToString()))
                                    _menus.Add(Item.Value.ToString());
                            }
                            _explorer_menu = _menus;

                            // Boolean.TryParse ignores case and surrounding whitespace, so "True"
                            // works, but any other text, including "1" or an empty element such as
                            // <AllowDeleteSO/>, yields false rather than the true default, because
                            // the default replaces only a missing element.
                            Boolean.TryParse(data.AllowDeleteSO, out _AllowDeleteSO);
                            Boolean.TryParse(data.AllowBookSO, out _AllowBookSO);
                            Boolean.TryParse(data.AllowDeletePO, out _AllowDeletePO);
                            Boolean.TryParse(data.AllowBookPO, out _AllowBookPO);
                            Boolean.TryParse(data.AllowDeleteWO, out _AllowDeleteWO);
                            Boolean.TryParse(data.AllowBookWO, out _AllowBookWO);
                            Boolean.TryParse(data.AllowArchiveWO, out _AllowArchiveWO);

                            // Same conversion as above; unrecognised text gives false, which here
                            // matches the default.
                            Boolean.TryParse(data.StartupFinanceJournal, out _StartupFinanceJournal);
                            Boolean.TryParse(data.StartupAccountChart, out _StartupAccountChart);
                            Boolean.TryParse(data.StartupSalesOrder, out _StartupSalesOrder);
                            Boolean.TryParse(data.StartupSalesOrderBooked, out _StartupSalesOrderBooked);
                            Boolean.TryParse(data.StartupCustomer, out _StartupCustomer);
                            Boolean.TryParse(data.StartupPurchaseOrder, out _StartupPurchaseOrder);
                            Boolean.TryParse(data.StartupPurchaseOrderBooked, out _StartupPurchaseOrderBooked);
                            Boolean.TryParse(data.StartupCreditor, out _StartupCreditor);
                            Boolean.TryParse(data.StartupInventoryJournal, out _StartupInventoryJournal);
                            Boolean.TryParse(data.StartupProductList, out _StartupProductList);
                            Boolean.TryParse(data.StartupWorkOrder, out _StartupWorkOrder);
                            Boolean.TryParse(data.StartupWorkOrderArchive, out _StartupWorkOrderArchive);
                            Boolean.TryParse(data.StartupEmployeeJournal, out _StartupEmployeeJournal);
                            Boolean.TryParse(data.StartupCashRegister, out _StartupCashRegister);

                            // Same rule as the permission flags: only a missing element gives the
                            // true default, while unrecognised text gives false.
                            Boolean.TryParse(data.SearchFinance, out _SearchFinance);
                            Boolean.TryParse(data.SearchSale, out _SearchSale);
                            Boolean.TryParse(data.SearchPurchase, out _SearchPurchase);
                            Boolean.TryParse(data.SearchWorkOrder, out _SearchWorkOrder);
                            Boolean.TryParse(data.SearchDocRecord, out _SearchDocRecord);

                            // On failure int.TryParse writes 0, so
                            // <ReportOutPut>abc</ReportOutPut> yields 0 instead of the default 1.
                            int.TryParse(data.ReportOutPut, out _ReportOutPut);
                            int.TryParse(data.MainMenuStyle, out _MainMenuStyle);
                            int.TryParse(data.ColorTheme, out _ColorTheme);
                        }
                        catch (Exception ex)
                        {
                            // After the exception is passed to the logging helper, set_defaults
                            // overwrites everything parsed so far, including role and template
                            // already read from the row; the user id stays.
                            Log_files.DebugErrorDialoge("", ex);
                            set_defaults();
                        }
                    }
                    else
                        set_defaults();
                }
                else
                    set_defaults();
            }
        }

        /// <summary>
        /// Resets every setting to its default, leaving _user_id untouched; used only on the
        /// constructor's fallback paths.
        /// </summary>
        private void set_defaults()
        {
            _user_role = 0;
            // Unlike the constructor's default block, this also clears the template, so a user
            // with unreadable settings XML loads template 0 even when the UserTemplate column
            // holds another value.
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
        /// Writes the instance's settings to the row of its user_id, fetched again here; if no row
        /// exists, nothing is written and no error is raised. accounts and explorer_menu are
        /// enumerated, so they must not be null when this is called.
        /// </summary>
        public static void save_settings(user_settings changed_settings)
        {
            using (db_conn _db_conn = new db_conn())
            {

                XElement xml_accounts = new XElement("accounts");
                foreach (int id in changed_settings.accounts)
                {
                    // An int content value is written as decimal text, which int.TryParse in the
                    // constructor reads back unchanged.
                    xml_accounts.Add(new XElement("id", id));
                }

                XElement xml_explorer_menu = new XElement("explorer_menu");
                foreach (string id in changed_settings.explorer_menu)
                {
                    xml_explorer_menu.Add(new XElement("id", id));
                }

                // The shape, a root element holding one settings element, is what the constructor
                // reads. new XElement(xml_accounts) adds a copy of the list element built above.
                // Bool values are written by LINQ to XML as lowercase true or false, which
                // Boolean.TryParse accepts. The element order differs slightly from the reader's,
                // which is harmless because lookups are by name.
                XElement xml_data = new XElement("app_user_Xml",
                        new XElement("settings",
                            new XElement(xml_accounts),
                            new XElement(xml_explorer_menu),
                            new XElement("AllowDeleteSO", changed_settings.AllowDeleteSO),
                            new XElement("AllowBookSO", changed_settings.AllowBookSO),
                            new XElement("AllowDeletePO", changed_settings.AllowDeletePO),
                            new XElement("AllowBookPO", changed_settings.AllowBookPO),
                            new XElement("AllowDeleteWO", changed_settings.AllowDeleteWO),
                            new XElement("AllowBookWO", changed_settings.AllowBookWO),
                            new XElement("AllowArchiveWO", changed_settings.AllowArchiveWO),

                            new XElement("StartupFinanceJournal", changed_settings.StartupFinanceJournal),
                            new XElement("StartupAccountChart", changed_settings.StartupAccountChart),
                            new XElement("StartupSalesOrderBooked", changed_settings.StartupSalesOrderBooked),
                            new XElement("StartupSalesOrder", changed_settings.StartupSalesOrder),
                            new XElement("StartupCustomer", changed_settings.StartupCustomer),
                            new XElement("StartupPurchaseOrderBooked", changed_settings.StartupPurchaseOrderBooked),
                            new XElement("StartupPurchaseOrder", changed_settings.StartupPurchaseOrder),
                            new XElement("StartupCreditor", changed_settings.StartupCreditor),
                            new XElement("StartupInventoryJournal", changed_settings.StartupInventoryJournal),
                            new XElement("StartupProductList", changed_settings.StartupProductList),
                            new XElement("StartupWorkOrder", changed_settings.StartupWorkOrder),
                            new XElement("StartupWorkOrderArchive", changed_settings.StartupWorkOrderArchive),
                            new XElement("StartupEmployeeJournal", changed_settings.StartupEmployeeJournal),
                            new XElement("StartupCashRegister", changed_settings.StartupCashRegister),

                            new XElement("SearchFinance", changed_settings.SearchFinance),
                            new XElement("SearchSale", changed_settings.SearchSale),
                            new XElement("SearchPurchase", changed_settings.SearchPurchase),
                            new XElement("SearchWorkOrder", changed_settings.SearchWorkOrder),
                            new XElement("SearchDocRecord", changed_settings.SearchDocRecord),

                            new XElement("ReportOutPut", changed_settings.ReportOutPut),
                            new XElement("MainMenuStyle", changed_settings.MainMenuStyle),
                            new XElement("ColorTheme", changed_settings.ColorTheme)
                        ));

                // The row is fetched again so that only the two columns set below change, and the
                // other columns keep their current stored values.
                DataTable dt = db_app_users_func.get_user_on_id(changed_settings.user_id, _db_conn.da);
                if (dt.Rows.Count != 0)
                {
                    // The whole settings text is replaced, so any element this class does not
                    // write disappears from the stored XML.
                    dt.Rows[0]["settings"] = xml_data.ToString(); // user settings
                    // Only the template is copied back; user_role is not written by this method.
                    dt.Rows[0]["UserTemplate"] = changed_settings.UserTemplate;
                    int result = ToolLib.DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");

                }
            }

        }


        /// <summary>
        /// Changing user_id before calling save_settings makes the save target the row of that
        /// other id.
        /// </summary>
        public int user_id { get { return _user_id; } set { _user_id = value; } }

        public int user_role { get { return _user_role; } set { _user_role = value; } }
        /// <summary>
        /// The getter returns the list itself, so adding to it changes this instance directly; the
        /// setter accepts any list, and save_settings enumerates whatever is assigned.
        /// </summary>
        public List<int> accounts { get { return _accounts; } set { _accounts = value; } }
        /// <summary>
        /// Same as accounts: the stored list is returned as is, and save_settings writes each entry
        /// as one id element.
        /// </summary>
        public List<string> explorer_menu { get { return _explorer_menu; } set { _explorer_menu = value; } }
        /// <summary>
        /// This property reads and writes a field of this instance only, set by its constructor
        /// or set_defaults call.
        /// </summary>
        public int UserTemplate {get { return _UserTemplate; } set { _UserTemplate = value; } }
        /// <summary>
        /// Permission flags are plain accessors; a change lasts only in this instance until
        /// save_settings writes it.
        /// </summary>
        public Boolean AllowDeleteSO { get { return _AllowDeleteSO; } set { _AllowDeleteSO = value; } }
        public Boolean AllowBookSO { get { return _AllowBookSO; } set { _AllowBookSO = value; } }
        
        public Boolean AllowBookPO { get { return _AllowBookPO; } set { _AllowBookPO = value; } }
        public Boolean AllowDeletePO { get { return _AllowDeletePO; } set { _AllowDeletePO = value; } }

        public Boolean AllowDeleteWO { get { return _AllowDeleteWO; } set { _AllowDeleteWO = value; } }
        public Boolean AllowBookWO { get { return _AllowBookWO; } set { _AllowBookWO = value; } }
        public Boolean AllowArchiveWO { get { return _AllowArchiveWO; } set { _AllowArchiveWO = value; } }

        /// <summary>
        /// Startup flags are plain accessors, saved under element names equal to the property
        /// names, which the constructor looks up again.
        /// </summary>
        public Boolean StartupFinanceJournal { get { return _StartupFinanceJournal; } set { _StartupFinanceJournal = value; } }
        public Boolean StartupAccountChart { get { return _StartupAccountChart; } set { _StartupAccountChart = value; } }
        public Boolean StartupSalesOrder { get { return _StartupSalesOrder; } set { _StartupSalesOrder = value; } }
        public Boolean StartupSalesOrderBooked { get { return _StartupSalesOrderBooked; } set { _StartupSalesOrderBooked = value; } }
        public Boolean StartupCustomer { get { return _StartupCustomer; } set { _StartupCustomer = value; } }
        public Boolean StartupPurchaseOrder { get { return _StartupPurchaseOrder; } set { _StartupPurchaseOrder = value; } }
        public Boolean StartupPurchaseOrderBooked { get { return _StartupPurchaseOrderBooked; } set { _StartupPurchaseOrderBooked = value; } }
        public Boolean StartupCreditor { get { return _StartupCreditor; } set { _StartupCreditor = value; } }
        public Boolean StartupInventoryJournal { get { return _StartupInventoryJournal; } set { _StartupInventoryJournal = value; } }
        public Boolean StartupProductList { get { return _StartupProductList; } set { _StartupProductList = value; } }
        public Boolean StartupWorkOrder { get { return _StartupWorkOrder; } set { _StartupWorkOrder = value; } }
        public Boolean StartupWorkOrderArchive { get { return _StartupWorkOrderArchive; } set { _StartupWorkOrderArchive = value; } }
        public Boolean StartupEmployeeJournal { get { return _StartupEmployeeJournal; } set { _StartupEmployeeJournal = value; } }

        public Boolean StartupCashRegister { get { return _StartupCashRegister; } set { _StartupCashRegister = value; } }

        /// <summary>
        /// Search flags are plain accessors, saved and loaded under the same element names.
        /// </summary>
        public Boolean SearchFinance { get { return _SearchFinance; } set { _SearchFinance = value; } }
        public Boolean SearchSale { get { return _SearchSale; } set { _SearchSale = value; } }
        public Boolean SearchPurchase { get { return _SearchPurchase; } set { _SearchPurchase = value; } }
        public Boolean SearchWorkOrder { get { return _SearchWorkOrder; } set { _SearchWorkOrder = value; } }
        public Boolean SearchDocRecord { get { return _SearchDocRecord; } set { _SearchDocRecord = value; } }

        /// <summary>
        /// Any int is accepted and saved as is; the constructor falls back to 1, 0 and 0 only when
        /// the element is missing.
        /// </summary>
        public int ReportOutPut { get { return _ReportOutPut; } set { _ReportOutPut = value; } }
        public int MainMenuStyle { get { return _MainMenuStyle; } set { _MainMenuStyle = value; } }
        public int ColorTheme { get { return _ColorTheme; } set { _ColorTheme = value; } }

    }
}
