/*
 * Holds the application's process-wide state as static members: the signed-in user and active
 * company, connection settings, number formats, cached lookup lists, licence details, background
 * work queues and one shared SQL connection with its transaction. Every member is static, so all
 * screens read and write the same values. Fields stay null, zero or at their initialisers until
 * other code assigns them. The properties are plain get/set wrappers over private static fields,
 * with no checks or change events. The transaction helpers share sqlTransactiontrackingConnection
 * and Transaction, so a connect call must be followed by disConnectTracking before the next
 * connect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities.Enities;
using LicensLib;

namespace Landaro.Utilities
{
    /// <summary>
    /// Has only static members, so all state lives in the type itself and lasts as long as the
    /// process.
    /// </summary>
    public class GlobalVar
    {
        /// <summary>The shared pop-up loader that screens show while they load.</summary>
        public static Loader.PopupLoader PopupLoader { get; } = new Loader.PopupLoader();
        // Images
        public static Image _menuLogoImages32;
        /// <summary>
        /// These statics have no initialiser: the strings start as null and the ints as 0, so an
        /// unset id reads the same as a real 0.
        /// </summary>
        public static string _UserRole;
        public static string _CurrentUser;
        public static int _CurrentUserId;
        public static int _CurrentUserRole;
        // First column (after the identity Id) that DoInsert_WOC/DoUpdate_WOC write for work order and other tables.
        public static int tabWoda_Sql = 1;
        public static int tabOeda_Sql = 1;
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        public static int _CurrentMedarbejderId;
        /// <summary>
        /// Both dates start as DateTime.MinValue, the default for DateTime, until assigned.
        /// </summary>
        public static DateTime _YearStartDate;
        public static DateTime _YearEndDate;
        /// <summary>
        /// Starts at the enum's zero value until assigned.
        /// </summary>
        public static MenuType _MenuTypeActive;
        /// <summary>
        /// Starts true; it is a plain field, so any code can switch it at run time.
        /// </summary>
        public static bool BatchSerie_new_way = true;
        /// <summary>
        /// The list filter last chosen on the service agreement screen.
        /// </summary>
        public static active_status show_on_service_list_static = active_status.aktive;

        /// <summary>
        /// SelectedNavCompany starts null and SelectedReportId starts at 0.
        /// </summary>
        public static string SelectedNavCompany;
        public static int SelectedReportId;

        /// <summary>
        /// Both ids start at 0 until assigned.
        /// </summary>
        public static int VareKladdeId;
        public static int _KasseKladdeId;
        /// <summary>
        /// The form size and the column widths below are plain ints that start at 0; nothing here
        /// keeps them in range or in step with each other.
        /// </summary>
        public static int Kladde_FormWidth;
        public static int Kladde_Formheigth;
        public static int Kladdedato_Width;
        public static int BilagsNr_Width;
        public static int DType_Width;
        public static int DKontoNr_Width;
        public static int Dim_Width;
        public static int DebetKreditTekst_Width;
        public static int DebetKreditMK_Width;
        public static int DebetBeløb_Width;
        public static int KreditBeløb_Width;
        public static int Tekst_Width;
        public static int MK_Width;
        public static int Beløb_Width;
        public static int MType_Width;
        public static int MKonto_Width;
        /// <summary>
        /// FromYear and ToYear are strings, not dates, so they hold whatever text was assigned;
        /// both start null.
        /// </summary>
        public static string FromYear;
        public static string ToYear;
        // The dates a journal line may be posted on: the active account year.
        public static string BookingAllowedFromDate => FromYear;
        /// <summary>
        /// Computed from ToYear on each read, so it follows every change to ToYear and is null
        /// while ToYear is null; it has no setter.
        /// </summary>
        public static string BookingAllowedToDate => ToYear;
        /// <summary>
        /// Starts at 0 until assigned.
        /// </summary>
        public static int LastActiveFinancialYearId;

        // CACHING - GlobalNavigation.cs
        public static List<user_info_class.user_info> user_info_list = null;
        /// <summary>
        /// Starts false, and the cache list above starts null, so the list holds nothing until it
        /// has been filled.
        /// </summary>
        public static bool use_user_info = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool landaro_is_multi_user = false;
        /// <summary>
        /// Starts null, so a reader must check for null before use.
        /// </summary>
        public static App_globale_values_changed app_Globale_Values_Changed = null;

        /// <summary>
        /// These are fixed text values, but they are fields rather than constants, so they can be
        /// changed at run time.
        /// </summary>
        public static string vare_kartotek_user_info_name = "Varekartotek";
        public static string debitor_kartotek_user_info_name = "Debitorkartotek";
        public static string kreditor_kartotek_user_info_name = "Kreditorkartotek";

        //GlobalNavigation_FINANCE....
        public static bool _opening_finance_journal = false;
        /// <summary>
        /// The cached lists in this block all start null, which keeps a list that has not been
        /// loaded apart from a loaded list that is empty; readers must handle null.
        /// </summary>
        public static List<finance_period_class.finance_period_data> finance_period_list = null;
        public static List<zip_class> zip_code_list = null;

        public static List<tax_code_class.tax_code_data> tax_code_list = null;
        public static List<currency_class.currency_data> currency_list = null;

        /// <summary>
        /// Start null like the caches above.
        /// </summary>
        public static List<sales_head_class.sales_head_data> pos_sales_head_list = null;
        public static List<sales_line_class.sales_line_data> pos_sales_line_list = null;

        public static List<debitor_class.debitor> pos_debitor_list = null;

        /// <summary>
        /// The *_to_book lists start null like the caches above.
        /// </summary>
        public static List<debitor_class.debitor> debitor_list_to_book = null;
        public static List<debitor_class.debitor_group> debitor_group_list_to_book = null;

        public static List<creditor_class.creditor> kreditor_list_to_book = null;
        public static List<creditor_class.creditor_group> kreditor_group_list_to_book = null;

        public static List<Enities.finance_account_class.finance_account_data> finance_account_list_to_book = null;
        public static List<kont_sale.KONTMOMS> momskont_list_to_book = null;
        public static List<FasteKonti_class> fastekonti_list_to_book = null;
        //GlobalNavigation_FINANCE....

        //GlobalNavigation_VAREKARTOTEK
        public static string split_char_oio_order_reference = "/";
        /// <summary>
        /// Both this value and split_char_oio_order_reference are one-character strings rather than
        /// chars, and both are ordinary fields that any code can change.
        /// </summary>
        public static string start_char_oio_order_reference = "A";
        //GlobalNavigation_VAREKARTOTEK

        public static string put_line_to_module = "Arbejdsordre";

        // Serie / Batch
        public static int quantity_seriel_no_to_take = 0;
        // Serie / Batch

        public static int round_decimals_to = 2;
        /// <summary>
        /// Rounding precision for sales and purchase values; both start at 2 decimals.
        /// </summary>
        public static int round_decimals_purch_to = 2;
        /// <summary>
        /// The _default fields hold the same starting values as the unsuffixed fields below, which
        /// stay assignable. "#,##0.00" is a .NET custom format with a group separator and exactly
        /// two decimals: 1234.5 gives "1,234.50" under the invariant culture, and the separators
        /// follow the current culture.
        /// </summary>
        public static string use_decimals_format_default = "#,##0.00";
        public static string use_decimals_maskinput_default = "{double:-9.2}";
        public static string use_double_maskinput_default = "{double:-9.2}";
        public static string use_currency_format_default = "#,##0.00";

        public static string use_decimals_format = "#,##0.00";
        public static string use_decimals_maskinput = "{double:-9.2}";
        public static string use_double_maskinput = "{double:-9.2}";
        public static string use_currency_format = "#,##0.00";

        /// <summary>
        /// "#,##0.00###" shows at least two and at most five decimals: 1.5 gives "1.50" and
        /// 1.234567 gives "1.23457" under the invariant culture, where the sales format would give
        /// "1.23".
        /// </summary>
        public static string use_decimals_format_purch = "#,##0.00###";
        public static string use_decimals_maskinput_purch = "{double:-9.2}";
        public static string use_double_maskinput_purch = "{double:-9.2}";
        public static string use_currency_format_purch = "#,##0.00###";

        /// <summary>
        /// The pad character is a space, and the prompt character is '\0', the null character.
        /// </summary>
        public static char use_pad_char = ' ';
        public static char use_prompt_char = '\0';

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool use_landaro_mail_service = false;

        public static int Open_DBConnection_count = 0;
        #region Finans global værdier
        /// <summary>
        /// Both tables are created empty once, when the type is first used, and every reader shares
        /// them; code that clears or fills one changes it for all holders.
        /// </summary>
        public static DataTable dtBalanceThisYear = new DataTable();
        public static DataTable dtBalanceLastYear = new DataTable();
        #endregion Finans global værdier

        #region Import global værdier
        /// <summary>
        /// Created empty when the type is first used; rows that one caller adds stay visible to the
        /// next until they are cleared.
        /// </summary>
        public static DataTable ErrorTable = new DataTable();
        #endregion Import global værdier

        /// <summary>
        /// A shared empty table and data set, created once like the tables above.
        /// </summary>
        public static DataTable _dtStaticVare = new DataTable();
        public static DataSet _dsStaticVare = new DataSet();
        // The product list last read by ProductTools.GetSmallProductList.
        public static DataTable SmallProductList = new DataTable();

        /// <summary>
        /// All three list filters start at active_status.active, while the service list filter
        /// above starts at active_status.aktive, which is a different member.
        /// </summary>
        public static active_status show_on_vare_list_static = active_status.active;
        public static active_status show_on_deb_list_static = active_status.active;
        public static active_status show_on_kre_list_static = active_status.active;

        #region SMTP
        /// <summary>
        /// Starts as an empty list, never null; entries stay in it until removed.
        /// </summary>
        public static List<string> files_to_mail = new List<string>();
        #endregion SMTP

        #region Finans globale variabler
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool UseDebitCredit = false;
        #endregion Finans globale variabler

         #region POS
        /// <summary>
        /// The text values in this block start as empty strings rather than null, and the flags
        /// start false.
        /// </summary>
        public static string _posVersionCertifikat = "";
        public static bool PaperflowImport = false;
        public static bool IDSolutionImport = false;
        public static string LastSelectedMdiTab = "";
        public static bool IsBetaVers = false;
        public static string BetaVersLabel = "";
        public static string _posDatoCertifikat = "09/12-2015";
        /// <summary>
        /// Starts null, unlike the five separate printer strings below, which start empty.
        /// </summary>
        public static string[] _posKasseDefaultBonPrinter = null;

        public static string _posKasse1DefaultBonPrinter = "";
        public static string _posKasse2DefaultBonPrinter = "";
        public static string _posKasse3DefaultBonPrinter = "";
        public static string _posKasse4DefaultBonPrinter = "";
        public static string _posKasse5DefaultBonPrinter = "";
        #endregion

        #region LogFile
        /// <summary>
        /// The file names are built once, when the type is first used, from today's date in the
        /// current culture's short date format, with "/" and spaces turned into "_" and ":"
        /// removed. A process that runs past midnight keeps the first day's name. A culture that
        /// writes dates with dots keeps the dots.
        /// </summary>
        public static string log_folder_inven_calc = "LandaroInvenCalc";
        public static string log_file_inven_calc = "inven_calc_" + DateTime.Today.ToShortDateString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

        public static string log_folder_inven_counting = "LandaroInvenCount";
        public static string log_file_inven_counting = "inven_count_" + DateTime.Today.ToShortDateString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

        #endregion LogFile

        #region Print Setup
        /// <summary>
        /// PrintOutputTo starts at 0, PrintCopies at 1 and PrintLastUsed as an empty string.
        /// </summary>
        public static int PrintOutputTo = 0;
        public static int PrintCopies = 1;
        public static string PrintLastUsed = "";
        #endregion Print Setup

        #region Rettigheder
        /// <summary>
        /// The four rights flags all start false until set.
        /// </summary>
        public static bool access = false;
        public static bool create = false;
        public static bool change = false;
        public static bool delete = false;
        #endregion Rettigheder

        /// <summary>
        /// All four window flags start false.
        /// </summary>
        public static bool LagerKladdeWinOn = false;
        public static bool _KladdeWinOn = false;
        public static bool KontoWinOn = false;
        public static bool FasteKontiWinOn = false;

        /// <summary>
        /// Created once with no connection string. ConnectWithTracking and ConnectWithTrackingOpen
        /// assign ConnectionString before each open, and ConnectWithTrackingOpen also replaces the
        /// adapter.
        /// </summary>
        public static SqlConnection sqlTransactiontrackingConnection = new SqlConnection();
        public static SqlDataAdapter sqlTransactiontrackingSqlDataAdapter = new SqlDataAdapter();

        /// <summary>
        /// Starts as a new Form instance, created when the type is first used, so it is not null
        /// before it is first assigned.
        /// </summary>
        public static Form _Active_Form = new Form();

        #region Koblings strenge
        /// <summary>
        /// Each property in this region reads and writes a private static field declared further
        /// down, with no checks. An int starts at 0, a string at null and a bool at false.
        /// </summary>
        public static int UseStaticVareDb
        {
            get { return _UseStaticVareDb; }
            set { _UseStaticVareDb = value; }
        }

        public static string Datasource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        public static string Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        public static string Database_vers
        {
            get { return _Database_vers; }
            set { _Database_vers = value; }
        }

        public static bool DataRemote
        {
            get { return _DataRemote; }
            set { _DataRemote = value; }
        }

        public static string AppName
        {
            get { return _AppName; }
            set { _AppName = value; }
        }


        /// <summary>
        /// The transaction helpers below open ConnectionString, not this one.
        /// </summary>
        public static string ConnectionStringERP
        {
            get { return _connectionStringERP; }
            set { _connectionStringERP = value; }
        }

        public static string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public static string ActiveCompanyName
        {
            get { return _ActiveCompanyName; }
            set { _ActiveCompanyName = value; }
        }

        public static string ActiveVersion
        {
            get { return _ActiveVersion; }
            set { _ActiveVersion = value; }
        }

        /// <summary>
        /// ActiveVersion and ActiveVersionInt have separate backing fields, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public static int ActiveVersionInt
        {
            get { return _ActiveVersionInt; }
            set { _ActiveVersionInt = value; }
        }

        public static int ActiveId
        {
            get { return _ActiveId; }
            set { _ActiveId = value; }
        }

        /// <summary>
        /// Reads Color.Empty until assigned.
        /// </summary>
        public static System.Drawing.Color ActiveColor
        {
            get { return _ActiveColor; }
            set { _ActiveColor = value; }
        }

        /// <summary>
        /// Reads DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime WorkDate
        {
            get { return _WorkDate; }
            set { _WorkDate = value; }
        }

        public static int ActiveStdMomsKode
        {
            get { return _ActiveStdMomsKode; }
            set { _ActiveStdMomsKode = value; }
        }

        public static string ActiveStdValuta
        {
            get { return _ActiveStdValuta; }
            set { _ActiveStdValuta = value; }
        }

        public static string VariantSkilleTegn
        {
            get { return _VariantSkilleTegn; }
            set { _VariantSkilleTegn = value; }
        }

        public static bool show_user_info_at_start
        {
            get { return _show_user_info_at_start; }
            set { _show_user_info_at_start = value; }
        }

        #region Company

        /// <summary>
        /// These are the backing fields of the properties above; they are private, so code outside
        /// the class reaches them only through those properties.
        /// </summary>
        static System.Drawing.Color _ActiveColor;

        static DateTime _WorkDate;

        static string _ActiveStdValuta;
        static int _ActiveStdMomsKode;

        static string _VariantSkilleTegn;

        static bool _show_user_info_at_start;

        #endregion Company

        #region Start and in-memory lists
        /// <summary>
        /// The last start step reached; written to the error log when the start fails.
        /// </summary>
        public static string LandaroLoad = "";
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public static Form MainForm;
        /// <summary>
        /// Starts as an empty details object rather than null; LicenseUtils.InitModules(bool) reads
        /// it and also copes with null.
        /// </summary>
        public static LandaroLicenseDetails LicenseAboDetails = new LandaroLicenseDetails();
        public static string this_licenseKey = "";
        public static int this_licenseType = 0;
        /// <summary>
        /// Starts true.
        /// </summary>
        public static bool RunBgTasks = true;
        public static string DBUser_ID;
        public static string DBPassword;

        /// <summary>
        /// Lookup lists of the active company, filled and refreshed by UpdInMemoryLists.
        /// </summary>
        public static EF.FIRMINFO CompanyInfo;
        public static List<EF.Medarbejder> EmployeeList;
        public static EF.AppUsers AppUser;
        public static List<EF.user_info> UserInfoList;
        public static List<EF.FinansKonti> FinancialAccountList;
        public static List<EF.finance_period> FinancePeriodList;
        public static List<EF.ZIP> ZipCodeList;
        public static List<EF.tax_code> VatCodeList;
        public static List<EF.VALUTA> CurrencyList;
        public static EF.FasteKonti FixedAccounts;
        public static List<EF.BETALBET> TermsOfPayment;
        public static List<EF.Debitor> CustomerList;
        public static List<EF.Kreditor> SupplierList;
        public static List<ProductEnities.product_static_list> ProductList;
        /// <summary>Font family and background colour that the screens' controls are given.</summary>
        public static string FontName = "Microsoft Sans Serif";
        /// <summary>
        /// SystemColors.Control follows the Windows colour scheme, so the actual shade depends on
        /// the user's system settings.
        /// </summary>
        public static System.Drawing.Color DefaultBackgroundColor = System.Drawing.SystemColors.Control;
        public static List<ReportNames> ReportNameList;
        public static List<BusinessAuthorityStandard_DK.VATcodes> Standard_DK_VATcodes;
        public static List<BusinessAuthorityStandard_DK.ChartOfAccounts> Standard_DK_ChartOfAccounts;

        /// <summary>
        /// Queues that the main form's background loop works off: orders to book automatically,
        /// reports to print and products whose stock is to be recalculated.
        /// </summary>
        public static List<AutoBookEntities.BookSalesOrderList> SalesOrderToBook = new List<AutoBookEntities.BookSalesOrderList>();
        public static List<AutoBookEntities.BookPurchaseOrderList> PurchaseOrderToBook = new List<AutoBookEntities.BookPurchaseOrderList>();
        public static List<AutoBookEntities.BookWorkOrderList> WorkOrderToBook = new List<AutoBookEntities.BookWorkOrderList>();
        public static List<ReportOutputClass.OutputSettings> ReportPrintQueue = new List<ReportOutputClass.OutputSettings>();
        /// <summary>
        /// Holds product keys as strings in a List, which lets the same key be queued more than
        /// once.
        /// </summary>
        public static List<string> ProductToUpdInventory = new List<string>();
        #endregion Start and in-memory lists

        #region SQL Server
        /// <summary>
        /// Backing fields of the connection and company properties; all start null, 0 or false.
        /// </summary>
        static string _connectionString;
        static string _connectionStringERP;

        static string _ActiveCompanyName;
        static int _ActiveId;
        static string _ActiveVersion;
        static int _ActiveVersionInt;

        static string _DataSource;
        static string _Database;
        static string _Database_vers;
        static bool _DataRemote;
        static string _AppName;

        static int _UseStaticVareDb;
        #endregion SQL Server
        #endregion Koblings strenge

        //Transaction Start
        public static SqlTransaction Transaction;//Transaction Start
        /// <summary>
        /// Sets the shared connection's string from ConnectionString, opens the connection and
        /// begins a transaction stored in Transaction. It returns true or throws, never false. If
        /// the connection is already open, setting ConnectionString throws; wasOpen is then true,
        /// so the catch leaves that connection and its transaction alone. When a closed connection
        /// fails to open, the catch disposes it, and the next call sets the string again before
        /// opening. The rethrown exception carries only the original message.
        /// </summary>
        public static bool ConnectWithTracking()//Transaction Start
        {//Transaction Start  
            // Any state other than Closed, such as Open or Broken, counts as open here.
            bool wasOpen = sqlTransactiontrackingConnection.State != ConnectionState.Closed;
            try//Transaction Start
            {         
                sqlTransactiontrackingConnection.ConnectionString = ConnectionString;
                sqlTransactiontrackingConnection.Open();
                Transaction = sqlTransactiontrackingConnection.BeginTransaction();
                return true;
            }
            catch (Exception e)//Transaction Start
            {
                if (sqlTransactiontrackingConnection != null && !wasOpen)
                    sqlTransactiontrackingConnection.Dispose();
                throw new Exception(e.Message);
            }//Transaction Start  
        }//Transaction Start  
        /// <summary>
        /// Takes the same steps as ConnectWithTracking, then builds a new SqlDataAdapter whose
        /// select command has empty text and is bound to the connection and to Transaction, so
        /// callers must set CommandText before filling. The adapter the field held before is
        /// replaced.
        /// </summary>
        public static bool ConnectWithTrackingOpen()//Transaction Start
        {//Transaction Start  
            bool wasOpen = sqlTransactiontrackingConnection.State != ConnectionState.Closed;
            try//Transaction Start
            {         
                sqlTransactiontrackingConnection.ConnectionString = ConnectionString;
                sqlTransactiontrackingConnection.Open();
                Transaction = sqlTransactiontrackingConnection.BeginTransaction();
                sqlTransactiontrackingSqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter(new SqlCommand(string.Empty, sqlTransactiontrackingConnection, Transaction));
                return true;     
            }
            catch (Exception e)//Transaction Start
            {
                // The adapter disposed here is whichever one the field holds; if the failure came
                // before the new adapter was built, that is the one from an earlier call.
                if (sqlTransactiontrackingConnection != null && !wasOpen)
                {
                    sqlTransactiontrackingConnection.Dispose();
                    sqlTransactiontrackingSqlDataAdapter.Dispose();
                }
                throw new Exception(e.Message);
            }//Transaction Start  
        }//Transaction Start  
        /// <summary>
        /// Ends the shared transaction: commits when rollback is false, rolls back when it is true,
        /// then closes the connection and returns true. When the connection is not Open, it returns
        /// true and touches nothing, so a second call changes nothing. If Commit or Rollback
        /// throws, the error is logged, the connection is closed and the method returns false;
        /// SqlConnection.Close rolls back any transaction still pending. Afterwards Transaction
        /// still refers to the finished transaction.
        /// </summary>
        public static bool disConnectTracking(bool rollback)//Transaction Start
        {//Transaction Start  
            // Comparing the enum's name with "Open" is equivalent to State ==
            // ConnectionState.Open.
            if (sqlTransactiontrackingConnection.State.ToString() == "Open")//Transaction Start
            {
                try//Transaction Start 
                {//Transaction Start  
                    if (!rollback)//Transaction Start 
                        Transaction.Commit();//Transaction Start 
                    else//Transaction Start 
                        Transaction.Rollback();//Transaction Start 

                    sqlTransactiontrackingConnection.Close();//Transaction Start 
                    return true;//Transaction Start 
                }//Transaction Start 
                catch (Exception x)//Transaction Start 
                {//Transaction Start 
                    // The second argument is the current time as text, with "/" and spaces turned
                    // into "_" and ":" removed.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalVaribles.cs disConnectTracking (#Transaction)", x, "");//Transaction Start 
                    sqlTransactiontrackingConnection.Close();
                    return false;//Transaction Start 
                }//Transaction Start 
            }//Transaction Start 
            else//Transaction Start
                return true;//Transaction Start
        }//Transaction Start  
        //Transaction End

        #region Reeft POS
        public static bool app_is_running_update
        {
            get { return _app_is_running_update; }
            set { _app_is_running_update = value; }
        }

        public static bool app_update_has_run
        {
            get { return _app_update_has_run; }
            set { _app_update_has_run = value; }
        }

        static bool _app_is_running_update;
        static bool _app_update_has_run;
        #endregion Reeft POS

        /// <summary>
        /// Holds a single flag, false until set.
        /// </summary>
        public static class MasterInfo
        {
            public static bool MasterStatus;
        }

        /// <summary>
        /// Holds a single flag, false until set.
        /// </summary>
        public static class TesterInfo
        {
            public static bool TesterStatus;
        }
    }

    #region Global_Ghlogliste_Class

    /// <summary>
    /// A plain row type made of auto-properties; the nullable ones can hold a database NULL.
    /// </summary>
    public class StaticProductList
    {
        public string Vare_nr { get; set; }
        public int? varenr_len { get; set; }
        public int? number_row { get; set; }
        public int Id { get; set; }
        public int Company { get; set; }
        /// <summary>
        /// VareNr is a separate property from Vare_nr above, and setting one does not set the
        /// other.
        /// </summary>
        public string VareNr { get; set; } 
        public int? Gruppe { get; set; }
        public string Varegruppe { get; set; }
        public string Navn { get; set; }
        public int? VareType { get; set; }
        public string LevNr { get; set; }
        /// <summary>
        /// Beholdning and inventory below are also separate properties.
        /// </summary>
        public decimal? Beholdning { get; set; }
        public decimal? StdKostDiscount { get; set; }
        public string Enhedkøb { get; set; }
        public string Enhedsalg { get; set; }
        public decimal? StdKost { get; set; }
        public decimal? StdSalg { get; set; }
        public string Barcode { get; set; }
        public string Beskrivelse { get; set; }
        public string QuickNr { get; set; }
        public string VareMrk { get; set; }
        public int? LagerKode { get; set; }
        /// <summary>
        /// A nullable int, not a bool, so it can hold null as well as any number.
        /// </summary>
        public int? is_active { get; set; } 
        public DateTime? c_date { get; set; }
        public int? c_by { get; set; }
        public DateTime? m_date { get; set; }
        public int? m_by { get; set; }
        public decimal? inventory { get; set; }
        public decimal? reserved { get; set; }
        public decimal? ordered { get; set; }
        public decimal? delivered { get; set; }
        public decimal? received { get; set; }
        public decimal? sales_line { get; set; }
        public decimal? purch_line { get; set; }
        public decimal? sales_work_line { get; set; }
        public decimal? sales_project_line { get; set; }
        public decimal? inventory_value { get; set; }
        public decimal? delivered_value { get; set; }
        public decimal? received_value { get; set; }
        public string name_02 { get; set; }
        public int? show_on_mobilapp { get; set; }
        public int? show_in_webshop { get; set; }
        public int? show_in_POS { get; set; }
        public int? reg_calculate_this_item { get; set; }
    }
    #endregion Global_Ghlogliste_Class
}
