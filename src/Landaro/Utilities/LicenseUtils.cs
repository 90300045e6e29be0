/*
 * Turns a licence into static flags that the rest of the application checks before it enables
 * modules. InitModules(bool) can first clear every public static bool field. It then builds a
 * LicenseUtil from GlobalVar.LicenseAboDetails and passes it to InitModules(LicenseUtil), which
 * sets Mod* flags from the (area, position) bits that HasModule reports. Afterwards it keeps that
 * licence for InitMainModules(string) and copies the Mod* flags into the English-named flags. Menu
 * keys are checked through InitMainModules, where Enum2LicensModule maps menu module numbers to
 * licence areas. CountUsersOnline and old_UsersOnline count rows read from the database and return
 * 0 on any error.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using LicensLib;

namespace Landaro.Utilities
{
    /// <summary>
    /// All state is static, so one licence applies to the whole process at a time.
    /// </summary>
    public class LicenseUtils
    {
        #region General
        /// <summary>
        /// Set from the licence by InitModules(LicenseUtil); until then the strings are null and
        /// the counts 0.
        /// </summary>
        public static string LicenseHolder;
        public static string LicenseKey;
        public static int MaxUsers;
        public static int MaxAccounts;

        /// <summary>
        /// The Mod* flags start false, and InitModules(LicenseUtil) only ever sets them to true;
        /// only InitModules(true) turns them back off.
        /// </summary>
        public static bool ModFinans = false;
        public static bool ModSalg = false;
        public static bool ModKøb = false;
        public static bool ModLager = false;
        public static bool ModProjekt = false;
        public static bool ModProduktion = false;
        public static bool ModProduktion_1 = false;
        public static bool ModProduktion_2 = false;
        public static bool ModArbejdsordre = false;
        public static bool ModCrm = false;

        public static bool ModDim = false;
        public static bool ModBudget = false;
        public static bool ModBank = false;
        public static bool ModBilagsScan = false;
        public static bool ModMailService = false;
        public static bool ModEDI = false;
        public static bool ModEU_Intrastat = false;

        public static bool ModDebOrder = false;
        public static bool ModEFakturaSalg = false;
        public static bool ModService = false;
        public static bool ModAbb = false;
        public static bool ModMasseFak = false;
        public static bool ModSamleFak = false;
        public static bool ModReserveretSalg = false;

        public static bool ModKreOrder = false;
        public static bool ModIndkForslag = false;
        public static bool ModEFakturaKob = false;

        public static bool ModCount = false;
        public static bool ModMultiStore = false;
        public static bool ModPriceBook = false;
        public static bool ModAvance = false;
        public static bool ModPriceUpdate = false;
        public static bool ModVarianter = false;
        public static bool ModBatchSerie = false;
        public static bool ModStykSamleListe = false;

        public static bool ModDallelix = false;
        public static bool ModPosDankort = false;
        public static bool ModPosSize = false;
        public static bool ModPosOrder = false;
        public static bool ModPosLagerReg = false;

        public static bool ModMemberWeb = false;
        public static bool ModMemberIndberet = false;

        public static bool ModRessource = false;
        public static bool ModArbejdsordreWeb = false;
        public static bool ModApactaMobile = false;
        public static bool ModReeftMobile = false;

        public static bool ModGeneral = false;
        public static bool ModReports = false;
        public static bool ModDepartments = false;
        public static bool ModDataBetweenCompanies = false;

        /// <summary>
        /// Filled from the licence's _NextUpdate as a short date in the current culture's format.
        /// </summary>
        public static string LicensExpiereDate = "";

        /// <summary>
        /// Set true at the end of InitModules(LicenseUtil). InitModules(true) clears it along with
        /// the other flags, and it becomes true again once the bits have been read.
        /// </summary>
        public static bool LicenseIsLoaded = false;

        // Licence details and module flags set by InitModules(bool) from GlobalVar.LicenseAboDetails.
        // Each module flag reads the same licence bit as its Mod* flag above; all false without a licence.
        public static int LicenseType;
        public static bool LicenseActive = false;
        public static bool LicenseHolderActive = false;
        public static bool CanExpire = false;
        public static DateTime ExpireDate;
        public static DateTime NextUpdate;
        public static int UsersOnline;

        public static bool Dimensions = false;
        public static bool Budget = false;
        public static bool MailService = false;
        public static bool Sale = false;
        public static bool OIOInvoiceSale = false;
        public static bool SalesOrderflow = false;
        public static bool Subscription = false;
        public static bool Service = false;
        public static bool CollectiveInvoicing = false;
        public static bool MassInvoicing = false;
        public static bool Purchase = false;
        public static bool PurchaseOrderflow = false;
        public static bool Products = false;
        public static bool InventoryCounting = false;
        public static bool Warehouses = false;
        public static bool PriceDiscount = false;
        public static bool PricingUpdate = false;
        public static bool Avance = false;
        public static bool BatchSerie = false;
        public static bool ProductStatisticsGroups = false;
        public static bool Pos = false;
        public static bool Production = false;
        public static bool WorkOrder = false;
        public static bool Crm = false;
        public static bool Departments = false;
        public static bool DataBetweenCompanies = false;
        // Modules without a bit in the licence layout: held when the licence's LicenseList has them.
        public static bool Documents = false;
        public static bool ModDocuments = false;
        public static bool Periodization = false;
        public static bool TollWork = false;
        public static bool ExciseExcludedVat = false;
        /// <summary>
        /// A read-only property that returns Dimensions on each read; the reset in
        /// InitModules(bool) skips it because it is a property, not a field.
        /// </summary>
        public static bool get_dimensions { get { return Dimensions; } }

        /// <summary>
        /// The licence the last InitModules(bool) read; InitMainModules(string) looks up its bits.
        /// </summary>
        private static LicenseUtil _licenseAbo;
        #endregion General

        #region General
        /// <summary>
        /// Copies the holder name, key, user and account limits and the next-update date, then
        /// tests fixed (area, position) bits and sets the matching Mod* flag true for each hit. It
        /// never sets a flag false, so a second call with a smaller licence leaves the earlier
        /// modules on. Positions it does not test, such as area 1 positions 2 and 6 and area 7
        /// positions 3 and 4, set no flag. A null licence throws NullReferenceException on the
        /// first line.
        /// </summary>
        public static void InitModules(LicenseUtil _license)
        {
            LicenseHolder = _license._LicenseName;
            LicenseKey = _license._LicenseKey;
            MaxUsers = _license._NumUsers;
            MaxAccounts = _license._NumAccounts;

            LicensExpiereDate = _license._NextUpdate.ToShortDateString();

            // HasModule's first argument is the licence area and the second is the position within
            // it; these are the licence's own area numbers, onto which Enum2LicensModule maps the
            // menu numbers.
            if (_license.HasModule(0, 0)) ModFinans = true; // Finans
            if (_license.HasModule(0, 1)) ModDim = true; // Dimensioner
            if (_license.HasModule(0, 2)) ModBudget = true; // Budget
            if (_license.HasModule(0, 3)) ModMailService = true; // Mail service
            if (_license.HasModule(0, 4)) ModEDI = true; // EDI
            if (_license.HasModule(0, 5)) ModBank = true; // Bank
            if (_license.HasModule(0, 6)) ModBilagsScan = true; // Bilagsscanning
            if (_license.HasModule(0, 7)) ModEU_Intrastat = true; // EU Intrastat

            if (_license.HasModule(1, 0)) ModSalg = true; // Salg

            if (_license.HasModule(1, 1)) ModEFakturaSalg = true; // Eksporter til EFI(Stent) fra menu file
            if (_license.HasModule(1, 3)) ModDebOrder = true; // Debitor ordre / tilbud
            if (_license.HasModule(1, 4)) ModReserveretSalg = true; // Reseveret salg

            if (_license.HasModule(1, 5)) ModAbb = true; // Abonnement
            if (_license.HasModule(1, 7)) ModService = true; // Service

            if (_license.HasModule(1, 8)) ModSamleFak = true; // Samlefaktura
            if (_license.HasModule(1, 9)) ModMasseFak = true; // Massefaktura


            if (_license.HasModule(2, 0)) ModKøb = true; // Køb
            if (_license.HasModule(2, 1)) ModEFakturaKob = true; // Importer fra EFI(Stent) i menu file
            if (_license.HasModule(2, 2)) ModKreOrder = true; // Kreditor ordre

            if (_license.HasModule(3, 0)) ModLager = true; // Lager
            if (_license.HasModule(3, 1)) ModCount = true; // Optælling
            if (_license.HasModule(3, 2)) ModMultiStore = true; // Lager multi
            if (_license.HasModule(3, 3)) ModPriceBook = true; // Prisprofil
            if (_license.HasModule(3, 4)) ModPriceUpdate = true; // Prisopdatering
            if (_license.HasModule(3, 5)) ModVarianter = true; // Varianter
            if (_license.HasModule(3, 6)) ModAvance = true; // Avancebasering
            if (_license.HasModule(3, 7)) ModBatchSerie = true; // Batch / serienr
            if (_license.HasModule(3, 8)) ModStykSamleListe = true; // Styk- og samlelister

            if (_license.HasModule(4, 0)) ModDallelix = true; // Dallelix
            if (_license.HasModule(4, 1)) ModPosDankort = true; // Dankort
            if (_license.HasModule(4, 2)) ModPosSize = true; // Size
            if (_license.HasModule(4, 3)) ModPosOrder = true; // Ordresalg without LIC
            if (_license.HasModule(4, 4)) ModPosLagerReg = true; // Currently no license

            if (_license.HasModule(5, 0)) ModProjekt = true; // Projekt
            if (_license.HasModule(5, 1)) ModMemberWeb = true; // Member web
            if (_license.HasModule(5, 2)) ModMemberIndberet = true; // Member web
            
            if (_license.HasModule(6, 0)) ModProduktion = true; // Produktion
            if (_license.HasModule(6, 1)) ModProduktion_1 = true; // Produktion - Produktions overblik 
            if (_license.HasModule(6, 2)) ModProduktion_2 = true; // Produktion - Færdigmelding

            // Area 7 is the area that menu module 4 maps to in Enum2LicensModule, and area 4 above
            // is the one menu module 7 maps to.
            if (_license.HasModule(7, 0)) ModArbejdsordre = true; // Arbejdsordre 
            if (_license.HasModule(7, 1)) ModArbejdsordreWeb = true; // Arbejdsordre 
            if (_license.HasModule(7, 2)) ModRessource = true; // Ressource 

            if (_license.HasModule(7, 5)) ModApactaMobile = true; // Apacta Arbejdskraft
            if (_license.HasModule(7, 6)) ModReeftMobile = true; // Reeft 

            if (_license.HasModule(8, 0)) ModCrm = true; // CRM

            if (_license.HasModule(9, 0)) ModGeneral = true; // General
            if (_license.HasModule(9, 1)) ModReports = true; // Reports
            if (_license.HasModule(9, 2)) ModDepartments = true; // Departments
            if (_license.HasModule(9, 3)) ModDataBetweenCompanies = true; // Data imellem firmaer


            // Reached only when every check above returns without throwing; a throw leaves
            // LicenseIsLoaded as it was.
            LicenseIsLoaded = true;

        }

        /// <summary>
        /// Sets the licence details and module flags from GlobalVar.LicenseAboDetails (the licence
        /// read from LICENSE.LIS or the licence web service). _reset clears every module flag first,
        /// so a refreshed licence can also take modules away.
        /// </summary>
        public static void InitModules(bool _reset)
        {
            // A null details object is replaced by a new, empty one so that the code below can
            // read its members.
            LandaroLicenseDetails details = GlobalVar.LicenseAboDetails ?? new LandaroLicenseDetails();
            if (_reset)
            {
                // Reflection finds this class's public static bool fields, including
                // LicenseIsLoaded and LicenseActive, and skips const and readonly ones. Private
                // fields, properties and non-bool fields such as ExpireDate keep their values
                // until they are reassigned below.
                foreach (System.Reflection.FieldInfo flag in typeof(LicenseUtils).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                    if (flag.FieldType == typeof(bool) && !flag.IsLiteral && !flag.IsInitOnly) flag.SetValue(null, false);
            }

            // The details are read through LicenseUtil, so the Mod* flags come from the same bits as
            // InitModules(LicenseUtil) reads; a missing module string counts as no modules.
            const string none = "00000000000000000000";
            LicenseUtil license = new LicenseUtil
            {
                _LicenseKey = details.LicenseKey ?? "",
                _LicenseName = details.LicenseName ?? "",
                _NumUsers = details.NumUsers,
                _NumAccounts = details.NumAccounts,
                _NextUpdate = details.NextUpdate,
                _modules0 = (details.Modules0 ?? "").PadRight(20, '0'),
                _modules1 = (details.Modules1 ?? "").PadRight(20, '0'),
                _modules2 = (details.Modules2 ?? "").PadRight(20, '0'),
                _modules3 = (details.Modules3 ?? "").PadRight(20, '0'),
                _modules4 = (details.Modules4 ?? "").PadRight(20, '0'),
                _modules5 = (details.Modules5 ?? "").PadRight(20, '0'),
                _modules6 = (details.Modules6 ?? "").PadRight(20, '0'),
                _modules7 = (details.Modules7 ?? "").PadRight(20, '0'),
                _modules8 = (details.Modules8 ?? "").PadRight(20, '0'),
                _modules9 = (details.Modules9 ?? "").PadRight(20, '0'),
                _modules10 = (details.Modules10 ?? none).PadRight(20, '0'),
                _modules11 = (details.Modules11 ?? none).PadRight(20, '0'),
                _modules12 = (details.Modules12 ?? none).PadRight(20, '0'),
                _modules13 = (details.Modules13 ?? none).PadRight(20, '0'),
                _modules14 = (details.Modules14 ?? none).PadRight(20, '0'),
            };
            // InitModules(license) runs before _licenseAbo is replaced, so if it throws,
            // InitMainModules(string) keeps reading the previous licence.
            InitModules(license);
            _licenseAbo = license;

            // These values come straight from the details object; ExpireDate and NextUpdate are
            // DateTime values, while LicensExpiereDate holds NextUpdate as text.
            LicenseType = details.LicenseType;
            CanExpire = details.CanExpire;
            ExpireDate = details.ExpireDate;
            NextUpdate = details.NextUpdate;
            LicenseActive = details.LicenseActive;
            // The holder's licence counts as active once it has been activated for the holder.
            LicenseHolderActive = details.Activated && !string.IsNullOrEmpty(details.LicenseName);

            // Copied after InitModules(license) so they reflect the new bits. Pos follows the area
            // 4 position 0 bit, and ProductStatisticsGroups follows ModStykSamleListe.
            Dimensions = ModDim;
            Budget = ModBudget;
            MailService = ModMailService;
            Sale = ModSalg;
            OIOInvoiceSale = ModEFakturaSalg;
            SalesOrderflow = ModDebOrder;
            Subscription = ModAbb;
            Service = ModService;
            CollectiveInvoicing = ModSamleFak;
            MassInvoicing = ModMasseFak;
            Purchase = ModKøb;
            PurchaseOrderflow = ModKreOrder;
            Products = ModLager;
            InventoryCounting = ModCount;
            Warehouses = ModMultiStore;
            PriceDiscount = ModPriceBook;
            PricingUpdate = ModPriceUpdate;
            Avance = ModAvance;
            BatchSerie = ModBatchSerie;
            ProductStatisticsGroups = ModStykSamleListe;
            Pos = ModDallelix;
            Production = ModProduktion;
            WorkOrder = ModArbejdsordre;
            Crm = ModCrm;
            Departments = ModDepartments;
            DataBetweenCompanies = ModDataBetweenCompanies;

            // The chained assignment gives Documents and ModDocuments the same result.
            Documents = ModDocuments = HasLicenseItem(details, "Documents");
            Periodization = HasLicenseItem(details, "Periodization");
            TollWork = HasLicenseItem(details, "TollWork");
            ExciseExcludedVat = HasLicenseItem(details, "ExciseExcludedVat");
        }

        /// <summary>
        /// True only when LicenseList exists and holds a checked entry whose Name equals name in an
        /// ordinal, case-ignoring comparison, so "documents" matches "Documents". An unchecked
        /// entry does not count, and a null list gives false.
        /// </summary>
        private static bool HasLicenseItem(LandaroLicenseDetails details, string name)
        {
            return details.LicenseList != null && details.LicenseList.Any(l => l.Checked && string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// True when the licence read by InitModules(bool) holds the module a menu key names. The key
        /// is "module|position": the module in the menu's numbering (Enum2LicensModule maps it to the
        /// licence area) and the module's position in that area, e.g. "1|0" is Sales.
        /// </summary>
        public static bool InitMainModules(string LKey)
        {
            // Returns false until InitModules(bool) has stored a licence, even if
            // InitModules(LicenseUtil) has been called directly.
            if (_licenseAbo == null || string.IsNullOrEmpty(LKey)) return false;
            string[] parts = LKey.Split('|');
            // For the key "4|0", the parts are "4" and "0", Enum2LicensModule(4) gives area 7, and
            // the lookup becomes HasModule(7, 0), the bit behind ModArbejdsordre. "1|0|2" has
            // three parts and returns false, and so does "x|0". int.TryParse accepts leading and
            // trailing spaces, so "1| 0" still parses.
            if (parts.Length != 2 || !int.TryParse(parts[0], out int module) || !int.TryParse(parts[1], out int position)) return false;
            try
            {
                return InitMainModules(_licenseAbo, module, position);
            }
            catch (Exception)
            {
                // An area or position outside the licence layout is not licensed.
                return false;
            }
        }

        #region Static Functions
        /// <summary>
        /// Maps the menu's module number to a licence area: 4 and 7 swap (4 gives 7 and 7 gives 4),
        /// while 0 to 3, 5, 6, 8, 9 and 10 map to themselves. Any other value, including a negative
        /// one, gives -1.
        /// </summary>
        public static int Enum2LicensModule(int _intMainModule)
        {
            int _intModule = -1;

            switch (_intMainModule)
            {
                case 0 : //Finans = 0, // enum_module_class
                    _intModule = 0;
                    break;
                case 1 : //Salg = 1, // enum_module_class
                    _intModule = 1;
                    break;
                case 2 : //Kob = 2, // enum_module_class
                    _intModule = 2;
                    break;
                case 3 : //Lager = 3, // enum_module_class
                    _intModule = 3;
                    break;
                case 4 : //Service = 4, // enum_module_class
                    _intModule = 7;
                    break;
                case 5 : //Projekt = 5, // enum_module_class
                    _intModule = 5;
                    break;
                case 6 : //Produktion = 6, // enum_module_class
                    _intModule = 6;
                    break;
                case 7 : //Dallelix = 7, // enum_module_class
                    _intModule = 4;
                    break;
                case 8 : //Crm = 8, // enum_module_class
                    _intModule = 8;
                    break;
                case 9 : //System = 9, // enum_module_class
                    _intModule = 9;
                    break;
                case 10 : //Arbejdsordre = 10, // enum_module_class
                    _intModule = 10;
                    break;
            }

            return _intModule;
        }

        /// <summary>
        /// Denne funktion er lavet så vi kan se hvilket "licens" der er rammen
        /// </summary>
        /// <param name="_license"></param>
        /// <param name="_intModule1"></param>
        /// <param name="_intModule2"></param>
        /// <returns></returns>
        public static bool InitMainModules(LicenseUtil _license, int _intModule1, int _intModule2)
        {
            bool _boolMainModule = false;
            int _intLicenseModule = Enum2LicensModule(_intModule1);
            _boolMainModule = _license.HasModule(_intLicenseModule, _intModule2);

            return _boolMainModule;
        }

        /// <summary>
        /// The % operator keeps the sign of the dividend, so -3 % 2 is -1; IsOdd tests != 0 rather
        /// than == 1, so it is true for -3 as well.
        /// </summary>
        public static bool IsEven(int value)
        {
            return value % 2 == 0;
        }
        public static bool IsOdd(int value)
        {
            return value % 2 != 0;
        }
        #endregion Static Functions

        #region old code
        /// <summary>
        /// Splits ConnectionString on ';' and then on '=' and, as a side effect, stores the "Data
        /// Source", "Initial Catalog" and "Application Name" values in GlobalVar. The keys must
        /// match exactly, so other spellings of the same keywords are ignored. It then counts the
        /// client processes connected to that database under that program name.
        /// </summary>
        public static int old_UsersOnline()
        {
            #region Variable
            Landaro.Utilities.Database.clsConnectSqlServer sqlServerCon = new Landaro.Utilities.Database.clsConnectSqlServer(); // Denne classe bruges til at angive parameter til (connection), parameter som sqladaptere og sqlcomandeer skal bruge for at forbinde til (sql database compact)
            string[] words = Landaro.Utilities.GlobalVar.ConnectionString.Split(';');

            #region Detect PC name
            for (int i = 0; i < words.Count(); i++)
            {
                string[] words2 = words[i].Split('=');

                switch (words2[0])
                {
                    case "Data Source":
                        Landaro.Utilities.GlobalVar.Datasource = words2[1];
                        break;
                    case "Initial Catalog":
                        Landaro.Utilities.GlobalVar.Database = words2[1];
                        break;
                    case "Application Name":
                        Landaro.Utilities.GlobalVar.AppName = words2[1];
                        break;
                }
            }

            // Grouping by host process and host name gives one row per client process, so the row
            // count is a count of processes, not connections: two connections from one process and
            // one from another give 2. The READPAST hint skips locked rows.
            string sql = "SELECT " +
                   "hostprocess AS HostProcess, " +
                   "RTRIM(hostname) AS HostName, " +
                   "COUNT(*) AS count " +
                   "FROM sys.sysprocesses AS p WITH (readpast) " +
                   "WHERE (dbid > 0) AND (DB_NAME(dbid) = @database) AND (program_name = @app_name) " +
                   "GROUP BY hostprocess, RTRIM(hostname) ";            
            #endregion Detect PC name

            #region  SQL Databse Server Option
            SqlCommand sqlCom_sql = new SqlCommand(sql, sqlServerCon.sqlCon);
            // A null Database or AppName is sent as an empty string.
            sqlCom_sql.Parameters.AddWithValue("@database", Landaro.Utilities.GlobalVar.Database ?? "");
            sqlCom_sql.Parameters.AddWithValue("@app_name", Landaro.Utilities.GlobalVar.AppName ?? "");
            #endregion SQL Databse Server Option

            DataTable dt = new DataTable("DB_connections");

            int _antal = 0;
            #endregion Variable
            try
            {
                // The connection is opened here, and only then is the command's Connection set
                // again and the command executed.
                sqlServerCon.connect(); // Open connetion 

                sqlCom_sql.Connection = sqlServerCon.sqlCon;

                SqlDataReader dr = sqlCom_sql.ExecuteReader();
                dt.Load(dr);

                _antal = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                // Any error is swallowed and _antal stays 0, so a failure reads the same as a
                // result of no users.
                string _err = ex.Message;
            }
            finally
            {
                // Runs after both success and failure, so the connection is closed and the command
                // disposed either way.
                sqlServerCon.disConnect();
                sqlCom_sql.Dispose();
            }

            return _antal;
        } 
        #endregion old code

        /// <summary>
        /// Reads every row of AppUsers_conn into a DataTable and returns the row count; any error
        /// gives 0, the same as an empty table.
        /// </summary>
        public static int CountUsersOnline()
        {
            #region Variable
            Landaro.Utilities.Database.clsConnectSqlServer sqlServerCon = new Landaro.Utilities.Database.clsConnectSqlServer(); // Denne classe bruges til at angive parameter til (connection)
            System.Diagnostics.Process _currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            string sql = "SELECT * FROM AppUsers_conn ";            

            #region  SQL Databse Server Option
            SqlCommand sqlCom_sql = new SqlCommand(sql, sqlServerCon.sqlCon);
            #endregion SQL Databse Server Option

            DataTable dt = new DataTable("DB_connections");

            int _antal = 0;
            #endregion Variable
            try
            {
                sqlServerCon.connect(); // Open connetion 

                sqlCom_sql.Connection = sqlServerCon.sqlCon;

                SqlDataReader dr = sqlCom_sql.ExecuteReader();
                dt.Load(dr);

                // The query has no filter, so every stored row counts towards the result.
                _antal = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                string _err = ex.Message;
            }
            finally
            {
                sqlServerCon.disConnect();
                sqlCom_sql.Dispose();
            }

            return _antal;
        } 
        #endregion General
    }
}
