using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using LicensLib;

namespace Landaro.Utilities
{
    /// <summary>
    /// Licence details and one flag per module, all static and set once per process by InitModules.
    /// </summary>
    public class LicenseUtils
    {
        #region General
        public static string LicenseHolder;
        public static string LicenseKey;
        public static int MaxUsers;
        public static int MaxAccounts;

        /// <summary>
        /// All module flags start false; InitModules only ever sets them to true, so loading a
        /// second licence never removes a module.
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

        public static string LicensExpiereDate = "";

        public static bool LicenseIsLoaded = false;
        #endregion General

        #region General
        /// <summary>
        /// Copies holder, key and user and account limits from the licence, then switches on the
        /// module flags the licence grants.
        /// </summary>
        public static void InitModules(LicenseUtil _license)
        {
            LicenseHolder = _license._LicenseName;
            LicenseKey = _license._LicenseKey;
            MaxUsers = _license._NumUsers;
            MaxAccounts = _license._NumAccounts;

            // The date is stored as text in the current culture's short date format, not as a
            // DateTime.
            LicensExpiereDate = _license._NextUpdate.ToShortDateString();

            // HasModule takes a (main area, sub-feature) pair. The main area numbers follow the
            // licence layout, not the menu enum; Enum2LicensModule converts between the two.
            if (_license.HasModule(0, 0)) ModFinans = true; // Finans
            if (_license.HasModule(0, 1)) ModDim = true; // Dimensioner
            if (_license.HasModule(0, 2)) ModBudget = true; // Budget
            if (_license.HasModule(0, 3)) ModMailService = true; // Mail service
            if (_license.HasModule(0, 4)) ModEDI = true; // EDI
            if (_license.HasModule(0, 5)) ModBank = true; // Bank
            if (_license.HasModule(0, 6)) ModBilagsScan = true; // Bilagsscanning
            if (_license.HasModule(0, 7)) ModEU_Intrastat = true; // EU Intrastat

            if (_license.HasModule(1, 0)) ModSalg = true; // Salg

            // (1,2) and (1,6) are not checked, so no flag depends on them.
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


            // Set last, so LicenseIsLoaded stays false if any step above throws.
            LicenseIsLoaded = true;

        }

        #region Static Functions
        /// <summary>
        /// Maps a main-module enum value to its licence area number. Most values map to themselves,
        /// but 4 and 7 swap: 4 goes to 7 and 7 goes to 4. Any value outside 0 to 10 gives -1.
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
            // An unmapped _intModule1 passes -1 to HasModule.
            int _intLicenseModule = Enum2LicensModule(_intModule1);
            _boolMainModule = _license.HasModule(_intLicenseModule, _intModule2);

            return _boolMainModule;
        }

        public static bool IsEven(int value)
        {
            // In C# the remainder of a negative number keeps its sign, e.g. -3 % 2 is -1, so IsOdd
            // tests "not equal to 0" rather than "equal to 1".
            return value % 2 == 0;
        }
        public static bool IsOdd(int value)
        {
            return value % 2 != 0;
        }
        #endregion Static Functions

        #region old code
        /// <summary>
        /// Counts distinct client machine and process pairs connected to this database under this
        /// application name, found through sys.sysprocesses.
        /// </summary>
        public static int old_UsersOnline()
        {
            #region Variable
            Landaro.Utilities.Database.clsConnectSqlServer sqlServerCon = new Landaro.Utilities.Database.clsConnectSqlServer(); // Denne classe bruges til at angive parameter til (connection), parameter som sqladaptere og sqlcomandeer skal bruge for at forbinde til (sql database compact)
            // Parsing has side effects: it sets Datasource, Database and AppName from
            // ConnectionString.
            string[] words = Landaro.Utilities.GlobalVar.ConnectionString.Split(';');

            #region Detect PC name
            for (int i = 0; i < words.Count(); i++)
            {
                // A pair with no '=' gives a single element; it is harmless only because no case
                // matches it before words2[1] is read.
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
            sqlCom_sql.Parameters.AddWithValue("@database", Landaro.Utilities.GlobalVar.Database ?? "");
            sqlCom_sql.Parameters.AddWithValue("@app_name", Landaro.Utilities.GlobalVar.AppName ?? "");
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

                _antal = dt.Rows.Count;
            }
            catch (Exception ex)
            {
                // Any failure is swallowed and the method returns 0.
                string _err = ex.Message;
            }
            finally
            {
                sqlServerCon.disConnect();
                sqlCom_sql.Dispose();
            }

            return _antal;
        } 
        #endregion old code

        /// <summary>
        /// Returns the number of rows in the AppUsers_conn table, or 0 if the query fails.
        /// </summary>
        public static int UsersOnline()
        {
            #region Variable
            Landaro.Utilities.Database.clsConnectSqlServer sqlServerCon = new Landaro.Utilities.Database.clsConnectSqlServer(); // Denne classe bruges til at angive parameter til (connection)
            System.Diagnostics.Process _currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            // Reads every column only to count rows; COUNT(*) would give the same number.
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
