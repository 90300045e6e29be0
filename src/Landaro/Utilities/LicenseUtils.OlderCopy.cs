/*
 * Turns a license object into static feature flags and answers module checks for the rest of the
 * program. InitModules copies the holder, key, user and account limits and the expiry into static
 * fields and sets one flag for each module pair the license reports, then marks the license as
 * loaded. InitMainModules checks one pair on demand after translating the program's own
 * main-module number through Enum2LicensModule. UsersOnline counts rows in a connection table
 * through clsConnectSqlServer, and two parity helpers complete the class.
 */
using System;

namespace Landaro.Utilities
{
    public class LicenseUtils
    {
#region module_variebler
        /// <summary>
        /// Flags start false, and InitModules only ever assigns true, so calling it again with a
        /// smaller license leaves flags from an earlier call set.
        /// </summary>
        public static bool ModFinans = false;
        public static bool ModSalg = false;
        public static bool ModKøb = false;
        public static bool ModLager = false;
        public static bool ModProjekt = false;
        public static bool ModMarked = false;
        public static bool ModArbejdsordre = false;
        public static bool ModCrm = false;
        public static bool ModDim = false;
        public static bool ModBudget = false;
        public static bool ModDebOrder = false;
        public static bool ModTilbud = false;
        public static bool ModKreOrder = false;
        public static bool ModIndkForslag = false;
        public static bool ModCount = false;
        public static bool ModMultiStore = false;
        public static bool ModPriceBook = false;
        public static bool ModAvance = false;
        public static bool ModPriceUpdate = false;
        public static bool ModVarianter = false;
        public static bool ModDallelix = false;
        public static bool ModPosDankort = false;
        public static bool ModPosSize = false;
        public static bool ModPosOrder = false;
        public static bool ModPosLagerReg = false;
        public static bool ModMemberWeb = false;
        public static bool ModMemberIndberet = false;
        public static bool ModRessource = false;
        public static bool ModArbejdsordreWeb = false;
        public static bool ModReports = false;
        public static bool ModMailService = false;
        public static bool ModEDI = false;

        /// <summary>
        /// Filled by InitModules with the license's next-update date in the current culture's short
        /// date format.
        /// </summary>
        public static string LicensExpiereDate = "";
#endregion

#region app_info_variebler
        /// <summary>
        /// Set to true as the last step of InitModules, after all limits and flags are assigned.
        /// </summary>
        public static bool LicenseIsLoaded = false;
        public static string LicenseHolder;
        public static string LicenseKey;
        public static int MaxUsers;
        public static int MaxAccounts;
#endregion

        public static void InitModules(LicensLib.LicenseUtil _license)
        {
            LicenseHolder   = _license._LicenseName;
            LicenseKey      = _license._LicenseKey;
            MaxUsers        = _license._NumUsers;
            MaxAccounts     = _license._NumAccounts;
            LicensExpiereDate = _license._NextUpdate.ToShortDateString();

            // Each HasModule(main, sub) pair sets one flag; main numbers are license numbers, not
            // the program's, so point-of-sale features sit under main 4 and work orders under main
            // 7.
            if (_license.HasModule(0, 0)) ModFinans = true;
            if (_license.HasModule(0, 1)) ModDim = true;
            if (_license.HasModule(0, 2)) ModBudget = true;

            if (_license.HasModule(1, 0)) ModSalg = true;
            if (_license.HasModule(1, 3)) ModDebOrder = true;

            if (_license.HasModule(2, 0)) ModKøb = true;
            if (_license.HasModule(2, 2)) ModKreOrder = true;

            if (_license.HasModule(3, 0)) ModLager = true;
            if (_license.HasModule(3, 1)) ModCount = true;
            if (_license.HasModule(3, 2)) ModMultiStore = true;
            if (_license.HasModule(3, 3)) ModPriceBook = true;
            if (_license.HasModule(3, 4)) ModPriceUpdate = true;
            if (_license.HasModule(3, 5)) ModVarianter = true;
            if (_license.HasModule(3, 6)) ModAvance = true;

            if (_license.HasModule(4, 0)) ModDallelix = true;
            if (_license.HasModule(4, 1)) ModPosDankort = true;
            if (_license.HasModule(4, 2)) ModPosSize = true;
            if (_license.HasModule(4, 3)) ModPosOrder = true;
            if (_license.HasModule(4, 4)) ModPosLagerReg = true;

            if (_license.HasModule(5, 0)) ModProjekt = true;
            if (_license.HasModule(5, 1)) ModMemberWeb = true;
            if (_license.HasModule(5, 2)) ModMemberIndberet = true;
            
            if (_license.HasModule(6, 0)) ModMarked = true;

            if (_license.HasModule(7, 0)) ModArbejdsordre = true;
            if (_license.HasModule(7, 1)) ModArbejdsordreWeb = true;
            if (_license.HasModule(7, 2)) ModRessource = true;

            if (_license.HasModule(8, 0)) ModCrm = true;

            if (_license.HasModule(9, 0)) ModReports = true;
            // Mail service and EDI are read under main 0 next to finance, at subs 3 and 4,
            // although they are checked after reports.
            if (_license.HasModule(0, 3)) ModMailService = true;
            if (_license.HasModule(0, 4)) ModEDI = true;

            LicenseUtils.LicenseIsLoaded = true;
        }

        /// <summary>
        /// Denne funktion lave en konvertering fra intern modul til licens modul
        /// </summary>
        /// <param name="_intMainModule"></param>
        /// <returns></returns>
        public static int Enum2LicensModule(int _intMainModule)
        {
            // Inputs without a case fall through the switch and return -1. Cases 0 to 10 map to
            // themselves except 4 and 7, which swap: internal 4 (work orders) gives license 7, and
            // internal 7 (point of sale) gives license 4.
            int intModule = -1;
            switch (_intMainModule)
            {
                case 0: //Finans
                    intModule = 0;
                    break;
                case 1: //Salg
                    intModule = 1;
                    break;
                case 2: //Indkøb
                    intModule = 2;
                    break;
                case 3: //Lager
                    intModule = 3;
                    break;
                case 4: //Arbejdsordre
                    intModule = 7;
                    break;
                case 5: //Projekt
                    intModule = 5;
                    break;
                case 6: //Marked
                    intModule = 6;
                    break;
                case 7: //Point of Sale
                    intModule = 4;
                    break;
                case 8: //CRM
                    intModule = 8;
                    break;
                case 9: //System
                    intModule = 9;
                    break;
                case 10: //Reports
                    intModule = 10;
                    break;
            }

            return intModule;
        }

        /// <summary>
        /// Disse funktion tester for den aktuelle licens er en port ind på kunder systemet
        /// </summary>
        /// <param name="_license"></param>
        /// <param name="_intModule1"></param>
        /// <param name="_intModule2"></param>
        /// <returns></returns>
        public static bool InitMainModules(LicensLib.LicenseUtil _license, int _intModule1, int _intModule2)
        {
            bool IsLic = false;

            //Konvertere dine interne modul til licens module
            int intModule1 = Enum2LicensModule(_intModule1);
            
            // Only the main module is translated, and _intModule2 goes to HasModule as given. For
            // example, internal (4, 1) becomes HasModule(7, 1), the pair InitModules uses for
            // ModArbejdsordreWeb, and an unmapped main number reaches HasModule as -1.
            IsLic = _license.HasModule(intModule1, _intModule2);

            return IsLic;
        }

        /// <summary>
        /// Denne funktion returner true hvis der er lige
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsEven(int value) { return value % 2 == 0; }
        /// <summary>
        /// Tests for a non-zero remainder rather than for 1, so negative numbers also work: in C#,
        /// -3 % 2 is -1, which is non-zero, so -3 counts as odd.
        /// </summary>
        public static bool IsOdd(int value) { return value % 2 != 0; }

        /// <summary>
        /// Denne finktion returner hvor mange brugere der er aktive i databasen
        /// </summary>
        /// <returns></returns>
        public static int UsersOnline()
        {
            Database.clsConnectSqlServer da = new Database.clsConnectSqlServer();
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            string sSql = "SELECT * FROM AppUsers_conn ";
            System.Data.SqlClient.SqlDataReader dr;
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sSql, da.sqlCon);
            System.Data.DataTable dtCurrentChecking = new System.Data.DataTable("DB_connections");

            int intUsersOnline = 0;

            try
            {
                da.connect();
                // connect replaces sqlCon with a new object, so the command has to be given that
                // connection here; the reference taken when the command was built is not the one
                // that was opened.
                cmd.Connection = da.sqlCon;
                dr = cmd.ExecuteReader();
                dtCurrentChecking.Load(dr);

                // The result is the number of rows returned from AppUsers_conn.
                intUsersOnline = dtCurrentChecking.Rows.Count;
                
            }
            catch (Exception ex)
            {
                // Any failure, including a failed connect after its own message box, is swallowed,
                // and the method returns 0 unless the count was already assigned.
                string strEx= ex.Message;
            }
            finally
            {
                // The connection is closed and the command disposed whether or not the query
                // succeeded.
                da.disConnect();
                cmd.Dispose();
            }

            return intUsersOnline;
        }
    }
}
