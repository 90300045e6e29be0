/*
 * Builds and runs the main MDI window. The constructor reads the database connection settings into
 * shared globals. The async Load handler then runs a long startup chain: database check, licence
 * checks, version and data-update checks, login, employee and company setup, status-bar setup and
 * loading of the shared lookup lists. Whenever a step fails, it ends the start through
 * Application.Exit and the abort flag. Shown turns the minimized, hidden window into a maximized
 * one and only then attaches the tray-icon Resize handler. Two BackgroundWorkers run beside the
 * UI: bw runs the product job chosen by _bgWorkerType, and bw_global_values_sender checks every
 * five minutes in multi-user mode whether the lookup lists must be reloaded.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.update;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {
        #region TRIM MDICLIENT
        //Declares and constants... 
        //Goes here....First, put these declares and constants 
        // in your form, NOT your Module. 
        const int GWL_STYLE = (-16);
        /// <summary>
        /// Index values for GetWindowLong and SetWindowLong: the value above selects the normal
        /// window style and this one the extended style. WS_BORDER and WS_EX_CLIENTEDGE are the two
        /// bits that SetMDIBorderStyle switches on the MDI client.
        /// </summary>
        const int GWL_EXSTYLE = (-20);
        const int WS_BORDER = 0x00800000;
        const int WS_EX_CLIENTEDGE = 0x00000200;

        /// <summary>
        /// SetWindowPos flags from user32. SetMDIBorderStyle combines NOACTIVATE, NOMOVE, NOSIZE,
        /// NOZORDER, NOOWNERZORDER and FRAMECHANGED, so that call changes neither place, size,
        /// order nor focus. It only makes Windows recompute and repaint the frame after a style
        /// change.
        /// </summary>
        const uint SWP_NOSIZE = 0x0001;
        const uint SWP_NOMOVE = 0x0002;
        const uint SWP_NOZORDER = 0x0004;
        const uint SWP_NOREDRAW = 0x0008;
        const uint SWP_NOACTIVATE = 0x0010;
        const uint SWP_FRAMECHANGED = 0x0020;
        const uint SWP_SHOWWINDOW = 0x0040;
        const uint SWP_HIDEWINDOW = 0x0080;
        const uint SWP_NOCOPYBITS = 0x0100;
        const uint SWP_NOOWNERZORDER = 0x0200;
        const uint SWP_NOSENDCHANGING = 0x0400;
        //Add this to your dll declarations in your form. 
        //These dll calls will be used in your resize code. 
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SetWindowLong(System.IntPtr hWnd,
            int Index, int Value);

        /// <summary>
        /// GetWindowLong returns the whole current style word. SetMDIBorderStyle edits single bits
        /// of it and writes it back with SetWindowLong, so every other style bit keeps its value.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(System.IntPtr hWnd, int Index);

        /// <summary>
        /// SetWindowPos is called only for its FRAMECHANGED flag. The zero position and size are
        /// ignored because NOMOVE and NOSIZE are set, so the window stays where it is.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern int SetWindowPos(System.IntPtr hWnd,
            IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("Kernel32")]
        public static extern void AllocConsole();
        #endregion
        /// <summary>
        /// Worker for product jobs. RunBGW sets _bgWorkerType before starting it, bw_DoWork
        /// branches on that value on the worker thread, and bw_RunWorkerCompleted clears it after a
        /// clean run. Its IsBusy flag is also what is_static_product_loaeded waits on.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Job keys compared by RunBGW and bw_DoWork. vareAtLoad starts the static product load
        /// without asking. vareEfterBeregnBeholdning first lets the user pick products in a query
        /// form, then runs update_invensum_from_inven_transactions_one_product for each picked
        /// VareNr.
        /// </summary>
        private const string constVareAtLoad = "vareAtLoad";
        private const string constVareEfterberegnBeholdning = "vareEfterBeregnBeholdning";

        /// <summary>
        /// An empty value means no job. It is written on the UI thread and read on the worker
        /// thread, so it must hold the job key before RunWorkerAsync is called.
        /// </summary>
        private string _bgWorkerType = string.Empty;
        /// <summary>
        /// Copy of the rows picked in the query form. It is taken with Copy so the worker still has
        /// them after the form is disposed; bw_DoWork reads only its VareNr column.
        /// </summary>
        private DataTable _dtWorker = new DataTable();
        /// <summary>
        /// Written by the colour loops in Mainform_Load and in the company switch. Used through its
        /// Handle by SetMDIBorderStyle, which therefore needs it set before being called.
        /// </summary>
        MdiClient mdiclient;
        BorderStyle mdiclient_border = BorderStyle.FixedSingle;
        /// <summary>
        /// Receives the ten module strings of the licence, from _modules0 to _modules9 in that
        /// order, once during Load.
        /// </summary>
        private List<string> allowedmodules = new List<string>();
        /// <summary>
        /// Staging list filled from the ModuleIcons files during Load and then copied image by
        /// image into imageList1.
        /// </summary>
        private ImageList _imagelist = new ImageList();
        /// <summary>
        /// Created with the form, shown during Load after the version check, and closed and
        /// disposed in Mainform_Shown.
        /// </summary>
        SplashScreen.StartSplash_form StartSplash = new SplashScreen.StartSplash_form();
        /// <summary>
        /// Licence helper. GetLicense fills its fields (_LicenseKey, _NextUpdate, _ExpireDate,
        /// _CanExpire, _LicenseActive and the module strings), and the awaited update calls in Load
        /// refresh them.
        /// </summary>
        LicensLib.LicenseUtil_WS Licens = new LicensLib.LicenseUtil_WS();
        /// <summary>
        /// Created in Load only to hand its Logo to the splash screen.
        /// </summary>
        private DealerInfo getdealer;

        /// <summary>
        /// Set to true by each startup path that calls Application.Exit. Later steps in Load test
        /// it, and Mainform_FormClosed skips the logout steps when it is true, so a stopped start
        /// does not mark a user offline or save user info.
        /// </summary>
        private bool abort;
        /// <summary>
        /// Copied from the login form's InUse. When it is true, the user is asked whether to log in
        /// anyway; answering Yes sets it back to false so that the session setup block runs.
        /// </summary>
        private bool UserIsOnline;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup moduleGroup;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem activeItem;
        /// <summary>
        /// Set to true by the constructor when the connection file exists, and again by a
        /// -product_static command-line argument.
        /// </summary>
        private bool _product_static_bool;
        /// <summary>
        /// Second worker, used only in multi-user mode. Load attaches its handlers, and
        /// bw_RunWorkerCompleted_global removes them after a clean end.
        /// </summary>
        private BackgroundWorker bw_global_values_sender = new BackgroundWorker();
        private Form _BeforeDachboard = new Form();

        private delegate void SetTextCallback(string text);

        bool ShowConsole = true;
        /// <summary>
        /// Runs InitializeComponent first so every control exists. It then fills the connection
        /// globals from DbConnectAll.xml, or only clears DbConnectAll_exist when the file is
        /// missing, so that Mainform_Load can offer the setup tool instead.
        /// </summary>
        public MainformLandaro()
        {
            InitializeComponent();
            // InitializeComponent starts the form minimized, and this handler hides a minimized
            // window to the tray. It is removed here and attached again at the end of
            // Mainform_Shown, after the window has been maximized.
            this.Resize -= new EventHandler(MainformLandaro_Resize);
            // Resets the shared count of open database connections at start.
            Landaro.Utilities.GlobalVar.Open_DBConnection_count = 0;
            // The file is looked up in the current working directory, while Mainform_Load reads
            // the licence, executable and icon files from AppDomain.CurrentDomain.BaseDirectory.
            // The two agree only when the program is started from its own folder.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\DbConnectAll.xml"))
            {
                // The decimal separator and the application name are set first. Menus, menu forms
                // and the shared database helper are then all pointed at the same DBCON entry, so
                // they read one connection setting.
                Landaro.Utilities.GlobalVar.VariantSkilleTegn = ",";
                Landaro.Utilities.GlobalVar.AppName = Path.GetFileNameWithoutExtension(ToolLib.MyAssemblyInfo.FileName.ToUpper());
                MenuToolLib.GlobalCacheMenu._database = "DBCON";
                MenuFormToolLib.Menuglobals._database = "DBCON";
                ToolLib.DatabaseAll.DatabaseName = "DBCON";
                ToolLib.DatabaseAll.GetConnectionString("DBCON");
                // When the stored DBCON entry is not yet encrypted, its encrypted form is saved
                // back under the same name. The plain entry is replaced the first time the program
                // starts with it.
                if (ToolLib.DatabaseAll.ConnectionIsEncryptet("DBCON") == false)
                {
                    string connstr = ToolLib.DatabaseAll.GetEncryptetConnectionString("DBCON");
                    ToolLib.DatabaseAll.SaveConnectionString("DBCON", connstr);
                }

                // The string read after that save is the one every later connection uses.
                Landaro.Utilities.GlobalVar.ConnectionString = ToolLib.DatabaseAll.GetConnectionString("DBCON");
                // Application Name labels the sessions this program opens on SQL Server.
                // Pooling=false makes each connection a new physical one, so disposing a db_conn
                // really ends its session. Example: an executable APP.EXE gives AppName APP, and
                // the string ends with ;Application Name=APP;Pooling=false.
                Landaro.Utilities.GlobalVar.ConnectionString = Landaro.Utilities.GlobalVar.ConnectionString + ";Application Name=" + Landaro.Utilities.GlobalVar.AppName + ";Pooling=false";
                // The ternary and the comparison with 1 reduce to the StringIsBool result of the
                // DBRemote setting.
                Landaro.Utilities.GlobalVar.DataRemote = (ToolLib.ToolCase.StringIsBool(ToolLib.DbConnectAll.GetAppSetting("DBRemote")) == true ? 1 : 0) == 1;
                _product_static_bool = true;
                // A pane area docked on the left side, 200 pixels wide, added to the new dock
                // manager below.
                Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft);
                dockAreaPane1.ChildPaneStyle = (Infragistics.Win.UltraWinDock.ChildPaneStyle)1;
                dockAreaPane1.Size = new System.Drawing.Size(200, -1);
                // Replaces the dock manager instance created in InitializeComponent with one set
                // up here. The new one is hosted by this form, with animation off, a 10 ms
                // auto-hide delay and pin buttons but no close or menu button, and takes its look
                // from the named style library entries.
                this.dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager()
                {
                    HostControl = this,
                    AutoHideDelay = 10,
                    AnimationEnabled = false,
                    AnimationSpeed = (Infragistics.Win.UltraWinDock.AnimationSpeed)10,
                    ShowCloseButton = false,
                    ShowMenuButton = Infragistics.Win.DefaultableBoolean.False,
                    ShowPinButton = true,
                    WindowStyle = (Infragistics.Win.UltraWinDock.WindowStyle)7,
                    StyleLibraryName = "LandaroStyle",
                    StyleSetName = "DockManager",
                };

                // The area is added only after the new manager exists, so it belongs to this
                // instance and not to the one from InitializeComponent.
                this.dockManager.DockAreas.Add(dockAreaPane1);

                // Replaces the text grids show for the Equals entry of their row filter drop-down.
                // The customizer is reached through a static property, so the change holds for
                // every grid in the process.
                Infragistics.Win.UltraWinGrid.Resources.Customizer.SetCustomizedString("RowFilterDropDown_Operator_Equals", "French equals");
            }
            else
            {
                // Without the file no connection global is set, so Load must stop before it opens
                // any db_conn.
                DbConnectAll_exist = false;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this starts as true and only the
        /// missing-file branch of the constructor turns it false.
        /// </summary>
        private bool DbConnectAll_exist = true;

        /// <summary>
        /// async void event handler: if an awaited licence call does not finish at once, control
        /// returns to the message loop there, and later form events such as Shown may run before
        /// the rest of the start. Each step writes error_steps before its work, so the final catch
        /// can log how far the start got.
        /// </summary>
        private async void Mainform_Load(object sender, EventArgs e)
        {
            string error_steps = "Error_ step 1";
            try
            {
                // Check there there are problems with DBCONFIG 
                //============================================
                string curDirectory = AppDomain.CurrentDomain.BaseDirectory;

                // Example: with DbConnectAll.xml absent, OK starts the database tool and Cancel
                // does not. Both then stop the program, and the goto skips every later step to the
                // FORMCLOSE label.
                if (DbConnectAll_exist == false)
                {                    
                    if (MessageBox.Show("Forbindelse til Databasen er ikke sat op. \n\r Klik OK for at åbne LANDARO Database værktøj.",
                       "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\DBTOOL.exe");
                    }
                    abort = true;
                    // Application.Exit returns to the caller, so this method keeps running after
                    // it. The goto here, or a later test of abort, is what keeps the remaining
                    // steps from running.
                    Application.Exit();
                    goto FORMCLOSE;
                }
                else
                {
                    error_steps = "Error_ step 2";
                    // First connection, opened only to prove the database can be reached; a null
                    // adapter is how a failed open shows.
                    using (DAL.db_conn db = new DAL.db_conn(this.Name + " **FIRST DB CONNECT**", false))
                    {
                        if (db.da == null)
                        {
                            string message_connection = "Der er ikke fobindelse til Databasen og Landaro Business+ kan ikke starte." + Environment.NewLine + Environment.NewLine +
                                                        "Prøv igen senere og hvis der stadigvæk er problemer med forbindelsen til databasen, skal du tag kontakt til jeres IT-ansvarlig";
                            Utilities.MessageBoxLandaro.Show("Database forbindelse",
                                         message_connection,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Exclamation);
                            abort = true;
                            Application.Exit();
                        }
                        else
                        {
                            // Runs on every start whose first connection succeeds, before any
                            // licence check.
                            Functions._temp_code.SetFinance_KontoNr_to_AccountNo(db);
                        }
                    }
                }
                error_steps = "Error_ step 2.1";
                // Catches the failed-connection path above, which set abort without a goto.
                if (abort == true)
                {
                    goto FORMCLOSE;
                }
                //Determine command line variables


                string[] args2 = Environment.GetCommandLineArgs();
                try
                {
                    // Matches any argument that begins with -product_static in any letter case,
                    // such as -PRODUCT_STATIC or -product_static=1; the first StartsWith adds
                    // nothing beyond the second. The empty catch keeps an unreadable argument list
                    // from stopping the start.
                    foreach (string arg in args2)
                    {
                        if (arg.StartsWith("-") && arg.ToLower().StartsWith("-product_static"))
                        {
                            _product_static_bool = true;
                        }
                    }
                }
                catch
                {

                }
                error_steps = "Error_ step 3";
                // KeyPreview sends key presses to Mainform_KeyDown before the focused control gets
                // them. ResizeRedraw repaints the whole form, background image included, on each
                // resize.
                this.KeyPreview = true;
                this.ResizeRedraw = true;

                // GetLicense fills the Licens fields read below. Its result and a non-empty key
                // together choose between the licence-ok branch and the create or recreate branch.
                bool LicensOk = Licens.GetLicense();
                bool exit = false;
                bool update_overdue = false;

                System.Diagnostics.FileVersionInfo fileVersionInfo;

                // The version is read from Landaro.exe in the base directory, not from the
                // running assembly. It is compared as a string with the database's
                // latest_landaro_version.
                fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(curDirectory + "\\Landaro.exe");
                // The version is text such as 2.0.0.1. It is compared with the version stored for
                // the licence and with latest_landaro_version from the database.
                string _product_version = fileVersionInfo.FileVersion;

                error_steps = "Error_ step 4";

                if ((Licens._LicenseKey != String.Empty) && (LicensOk))
                {
                    #region LICENYS er ok
                    Utilities.GlobalVar.this_licenseKey = Licens._LicenseKey;
                    LicensLib.DealerUtil DU = new LicensLib.DealerUtil();
                    // exit is passed by ref and set by the call. When it comes back true, the
                    // stored version and the licence are refreshed. When it comes back false, the
                    // start is stopped once seven or more days have passed since _NextUpdate.
                    string landaro_version_no_on_licens = DU.get_Landaro_version_no_on_licens(Licens._LicenseKey, ref exit);
                    error_steps = "Error_ step 4.1";
                    if (exit)
                    {
                        if (landaro_version_no_on_licens != _product_version)
                        {
                            // The comparison uses the version of the executable in the base
                            // directory, but the value written is the running assembly's
                            // FileVersion. They match when the running program is that file.
                            DU.Update_Landaro_version_no(Licens._LicenseKey, ToolLib.MyAssemblyInfo.FileVersion.ToString(), true, ref exit);
                        }
                        error_steps = "Error_ step 4.2";

                        // Both refresh calls are awaited in order, SetNextUpdate first, and run
                        // only once DateTime.Now has reached _NextUpdate.
                        if (DateTime.Now >= Licens._NextUpdate)
                        {
                            await Licens.SetNextUpdate(Licens._LicenseKey);
                            await Licens.UpdateeLicense(Licens._LicenseKey);
                            error_steps = "Error_ step 4.3";
                        }

                    }

                    else if (DateTime.Now >= Licens._NextUpdate.AddDays(7))
                    {
                        // Example: with exit false and _NextUpdate seven days back, DateTime.Now
                        // is at or past _NextUpdate.AddDays(7), so the message below stops the
                        // start. At six days the start goes on.
                        update_overdue = true;
                    }
                    if (update_overdue)
                    {
                        Utilities.MessageBoxLandaro.Show("Licens opdatering",
                                 "Opdatering af Landaro Business+ licensen er gået over dato og har brug for en internet forbindelse for at kunne opdatere." +
                                 Environment.NewLine + "LANDARO-ERP afbrydes",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);

                        abort = true;
                        Application.Exit();
                    }
                    error_steps = "Error_ step 4.4";
                    #endregion
                }

                else
                {
                    // Reached when the key is empty or GetLicense failed. With LICENSE.SYS
                    // present, the licence is rebuilt and the start goes on to step 5, which tests
                    // the key again. Without it, the user is offered a new licence.
                    if (File.Exists(curDirectory + "\\LICENSE.SYS"))
                    {
                        await Licens.ReCreateLicense();
                    }
                    else
                    {
                        // On Yes, the system check file is written when LICENSE.LIS exists, and
                        // RestartProgram starts a fresh process so the new licence is read from
                        // scratch. Any other answer stops the start.
                        if (await Licens.CreateLicense() == DialogResult.Yes)
                        {
                            if (File.Exists(curDirectory + "\\LICENSE.LIS"))
                            {
                                await Licens.CreateSystemCheckFile();
                            }
                            RestartProgram();
                        }
                        else
                        {
                            abort = true;
                            Application.Exit();
                        }

                    }
                }
                error_steps = "Error_ step 5";
                // Second connection, held through steps 5 and 6; each DAL call below that takes
                // db.da or db.cn uses it.
                using (db_conn db = new db_conn(this.Name + " **Licens**"))
                {
                    // An empty key here skips all of steps 5 and 6 and ends the start in the
                    // NoKeyScreen branch.
                    if (Licens._LicenseKey != "")
                    {
                        // InitModules reads the licence into LicenseUtils before the ten module
                        // strings are copied. ModFinans is then set to true whatever the licence
                        // holds.
                        Utilities.LicenseUtils.InitModules(Licens);
                        allowedmodules.Add(Licens._modules0);
                        allowedmodules.Add(Licens._modules1);
                        allowedmodules.Add(Licens._modules2);
                        allowedmodules.Add(Licens._modules3);
                        allowedmodules.Add(Licens._modules4);
                        allowedmodules.Add(Licens._modules5);
                        allowedmodules.Add(Licens._modules6);
                        allowedmodules.Add(Licens._modules7);
                        allowedmodules.Add(Licens._modules8);
                        allowedmodules.Add(Licens._modules9);
                        Utilities.LicenseUtils.ModFinans = true;
                        error_steps = "Error_ step 5.1";

                        Utilities.Database.clsConnectSqlServer cnn = new Utilities.Database.clsConnectSqlServer();
                        string[] ConnStr;
                        string[] getconnstr;
                        ConnStr = Utilities.GlobalVar.ConnectionString.Split(';');

                        // Splits the connection string into key=value parts and copies five of
                        // them into globals. Example: Data Source=srv;Initial
                        // Catalog=acc;Application Name=APP gives Datasource srv, Database acc and
                        // AppName APP. Keys must match exactly, so a part with a leading space is
                        // skipped, and a value that itself holds '=' keeps only the text before
                        // it.
                        for (int i = 0; i < ConnStr.Count(); i++)
                        {
                            getconnstr = ConnStr[i].Split('=');
                            switch (getconnstr[0])
                            {
                                case "Data Source":
                                    Utilities.GlobalVar.Datasource = getconnstr[1];
                                    break;
                                case "Initial Catalog":
                                    Utilities.GlobalVar.Database = getconnstr[1];
                                    break;
                                case "Application Name":
                                    Utilities.GlobalVar.AppName = getconnstr[1];
                                    break;
                                case "User ID":
                                    Utilities.GlobalVar.DBUser_ID = getconnstr[1];
                                    break;
                                case "Password":
                                    Utilities.GlobalVar.DBPassword = getconnstr[1];
                                    break;
                            }
                        }

                        error_steps = "Error_ step 5.2";
                        // A failed check skips all of step 6 and ends the start in the
                        // DatabaseConnScreen branch.
                        if (DAL.DB_ToolBox.check_database_connection(db))
                        {
                            // The user count compares the rows returned for current app-user
                            // connections with MaxUsers. This start adds its own row only at step
                            // 6.14, so it is not in the count. Example: with MaxUsers 3 the start
                            // stops at four or more rows and goes on with three.
                            error_steps = "Error_ step 6";
                            //Check if max users
                            if (DAL.db_app_users_func.get_all_app_users_conn(db.da, db.cn).Rows.Count > Utilities.LicenseUtils.MaxUsers)
                            {
                                MessageBox.Show("Der er ikke licens til flere samtidige brugere, programmet lukkes");
                                abort = true;
                                Application.Exit();
                            }
                            error_steps = "Error_ step 6.1";
                            // An expired licence is refreshed once, and the same test is then
                            // repeated at step 6.2. The start stops only when _ExpireDate is still
                            // in the past after the refresh.
                            if (Licens._CanExpire && Licens._ExpireDate < DateTime.Now)
                            {
                                await Licens.UpdateeLicense(Licens._LicenseKey);
                            }
                            error_steps = "Error_ step 6.2";
                            //Check Expire
                            if (Licens._CanExpire && Licens._ExpireDate < DateTime.Now)
                            {
                                {
                                    MessageBox.Show("Licensen er udløbet " + Licens._ExpireDate.ToShortDateString() + ", programmet lukkes");
                                    abort = true;
                                    Application.Exit();
                                }
                            }
                            // A licence marked inactive stops the start even when it has not
                            // expired.
                            error_steps = "Error_ step 6.3";
                            //Licens Aktiv
                            if (!Licens._LicenseActive)
                            {
                                MessageBox.Show("Licensen er spærret, programmet lukkes");
                                abort = true;
                                Application.Exit();
                            }

                            error_steps = "Error_ step 6.4";
                            // The machine name stored with LICENSE.SYS must equal
                            // Environment.MachineName. A missing file stops the start the same way
                            // as a different name.
                            if (File.Exists(curDirectory + "\\LICENSE.SYS"))
                            {
                                string machineChk = "";

                                if (Licens.GetMachineChk(ref machineChk) != Environment.MachineName)
                                {
                                    MessageBox.Show("Ulovlig licens");
                                    abort = true;
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Ulovlig licens");
                                abort = true;
                                Application.Exit();
                            }

                            error_steps = "Error_ step 6.5";
                            // The first row of this table carries both the expected program
                            // version and the update flags read at step 6.10.
                            DataTable dt = DAL.db_version_func.get_db_version(db.da);
                            string latest_landaro_version = "";
                            // With no rows, latest_landaro_version stays empty. An empty string
                            // then splits into one empty part, every expected number stays 0, and
                            // the comparison below treats the program as newer than the database.
                            if (dt.Rows.Count != 0)
                            {
                                latest_landaro_version = dt.Rows[0]["latest_landaro_version"].ToString();
                            }

                            error_steps = "Error_ step 6.6";
                            // Each version is split at its dots into up to four numbers; a missing
                            // or non-numeric part counts as 0.
                            if (latest_landaro_version != _product_version)
                            {
                                // Bestem hvilken version det skal være 
                                // Bestem hvilken version den aktuelle version er
                                // Hvis den skule være lavere end start luk program
                                // hvis den skulle være højere bliv der spurgt om den skul opdateres
                                // Hvis versionen er den sammen så run program

                                string[] current_version = _product_version.Split('.');
                                int CV_version_big = 0;
                                if (current_version.Length >= 1)
                                    int.TryParse(current_version[0], out CV_version_big);
                                int CV_version_medium = 0;
                                if (current_version.Length >= 2)
                                    int.TryParse(current_version[1], out CV_version_medium);
                                int CV_version_sub = 0;
                                if (current_version.Length >= 3)
                                    int.TryParse(current_version[2], out CV_version_sub);
                                int CV_version_micro = 0;
                                if (current_version.Length >= 4)
                                    int.TryParse(current_version[3], out CV_version_micro);

                                string[] expect_version = latest_landaro_version.Split('.');
                                int EV_version_big = 0;
                                if (expect_version.Length >= 1)
                                    int.TryParse(expect_version[0], out EV_version_big);
                                int EV_version_medium = 0;
                                if (expect_version.Length >= 2)
                                    int.TryParse(expect_version[1], out EV_version_medium);
                                int EV_version_sub = 0;
                                if (expect_version.Length >= 3)
                                    int.TryParse(expect_version[2], out EV_version_sub);
                                int EV_version_micro = 0;
                                if (expect_version.Length >= 4)
                                    int.TryParse(expect_version[3], out EV_version_micro);

                                bool load_prog_for_update = false;

                                // Kræver nyere version
                                if (EV_version_big > CV_version_big)
                                    load_prog_for_update = true;
                                else if (EV_version_big == CV_version_big)
                                {
                                    if (EV_version_medium > CV_version_medium)
                                        load_prog_for_update = true;
                                    else if (EV_version_medium == CV_version_medium)
                                    {
                                        if (EV_version_sub > CV_version_sub)
                                            load_prog_for_update = true;
                                        else if (EV_version_sub == CV_version_sub)
                                        {
                                            if (EV_version_micro > CV_version_micro)
                                                load_prog_for_update = true;
                                        }
                                    }
                                }

                                bool updFound = false;
                                // Update folder below the startup folder, passed to the lookup
                                // together with the package name.
                                string updPath = System.Windows.Forms.Application.StartupPath + "\\" + "Update\\";
                                updFound = Landaro.Update.webdata.check_file_on_web("https://www.vendor.example/update/", "LandaroUpdate_" + latest_landaro_version.Replace(".", "_") + "_client.zip", false, updPath);
                                if (updFound)
                                {
                                    string message_header = "";
                                    string message = "";
                                    if (load_prog_for_update)
                                    {
                                        message_header = "Opdatering";
                                        message = "Din nuværende version af LANDARO Business+ har brug for en opdatering" + Environment.NewLine +
                                                                                         "og kan derfor ikke starte." + Environment.NewLine + Environment.NewLine +
                                                                                         "Ønsker du at opdatere til version " + latest_landaro_version + " ?" + Environment.NewLine + Environment.NewLine +
                                                                                         "[LANDARO Business+ vil herefter automatisk lukke ned]";

                                    }
                                    else
                                    {
                                        message_header = "Behov for en ældre version";
                                        message = "Din nuværende version af LANDARO Business+ er en nyere version end databasen og har bruge for en ældre version for at kunne starte." + Environment.NewLine +
                                                                                         Environment.NewLine + "Ønsker du at Installere den passende version " + latest_landaro_version + " ?" + Environment.NewLine + Environment.NewLine +
                                                                                         "[LANDARO Business+ vil herefter automatisk lukke ned]";
                                    }
                                    // Any answer other than Yes stops the start. The header and
                                    // text depend on whether the database expects a newer or an
                                    // older program.
                                    if (Utilities.MessageBoxLandaroUtil.Show(message_header,
                                        message,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Asterisk) != DialogResult.Yes)
                                    {
                                        abort = true;
                                        Application.Exit();
                                    }
                                }
                                else
                                {
                                    // Reached only when no package was found; the message shows
                                    // both versions and the start is stopped.
                                    if (!updFound)
                                    {
                                        Utilities.MessageBoxLandaroUtil.Show("Versionstjek",
                                                                  "Denne version af Landaro Business+ kan ikke startes " + Environment.NewLine + Environment.NewLine +
                                                                  "Aktuel version: [" + _product_version + "]" + Environment.NewLine +
                                                                  "Forventet version: [" + latest_landaro_version + "]" + Environment.NewLine + Environment.NewLine +
                                                                  "Kontakt venligst din IT-administrator.",
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Asterisk);
                                        abort = true;
                                        Application.Exit();
                                    }
                                }
                            }

                            error_steps = "Error_ step 6.7";
                            // The base directory is stored in both caches, and the language prefix
                            // is set, before anything reads through them.
                            GlobalCacheAll.GlobalCache.Instance._appPath = curDirectory;
                            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
                            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
                            Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)3;
                            // Version text of the POS assembly, shown on the splash line next to
                            // the program version.
                            Utilities.GlobalVar._posVersionCertifikat = Utilities.AssemblyFromDll.GetVersionStringFromAssemblyDLL("Landaro.Dallelix");
                            StartSplash.StartPosition = FormStartPosition.CenterScreen;
                            // The splash lines are filled before StartSplash.Show below, so the
                            // splash appears with its text in place.
                            StartSplash.Apptext(ToolLib.MyAssemblyInfo.Product, ("Version " + ToolLib.MyAssemblyInfo.FileVersion.ToString() + " / POS " + Utilities.GlobalVar._posVersionCertifikat), 5);
                            StartSplash.settext1(("Licenshaver   " + Utilities.LicenseUtils.LicenseHolder), 5);
                            StartSplash.settext2(("Antal Brugere " + Utilities.LicenseUtils.MaxUsers), 5);

                            error_steps = "Error_ step 6.8";

                            // More than one licensed user turns on multi-user mode. At step 6.134
                            // this makes a background loop check every five minutes for changed
                            // lookup values, instead of loading them once.
                            if (Utilities.LicenseUtils.MaxUsers > 1)
                            {
                                Utilities.GlobalVar.landaro_is_multi_user = true;
                            }
                            else
                            {
                                Utilities.GlobalVar.landaro_is_multi_user = false;
                            }
                            error_steps = "Error_ step 6.9";

                            getdealer = new DealerInfo();
                            StartSplash.dealer_logo(getdealer.Logo, 5);

                            // A failure to show the splash is ignored, and the start goes on
                            // without it.
                            try
                            {
                                StartSplash.Show();
                            }
                            catch (Exception)
                            {

                            }
                            try
                            {
                                // Title shown during the start; step 6.1324 replaces it once the
                                // company name is known.
                                this.Text = ToolLib.MyAssemblyInfo.Product + " Regnskab: " + Utilities.GlobalVar.ActiveCompanyName;
                            }
                            catch (Exception)
                            {

                            }
                            // Lets the splash and the title paint before the blocking database
                            // work and dialogs that follow.
                            Application.DoEvents();


                            error_steps = "Error_ step 6.10";
                            //Check update has run
                            Utilities.GlobalVar.app_update_has_run = false;
                            Utilities.GlobalVar.app_is_running_update = false;
                            // bool.TryParse and int.TryParse write false or 0 when they fail, so
                            // an empty or null column in the version row counts as false or 0.
                            bool pro_app_update_has_run = false;
                            bool pro_app_update_is_running = false;
                            bool.TryParse(dt.Rows[0]["app_update_has_run"].ToString(), out pro_app_update_has_run);
                            bool.TryParse(dt.Rows[0]["app_update_is_running"].ToString(), out pro_app_update_is_running);

                            int pro_version_col_1 = 0;
                            int.TryParse(dt.Rows[0]["version_col_1"].ToString(), out pro_version_col_1);
                            int pro_version_col_2 = 0;
                            int.TryParse(dt.Rows[0]["version_col_2"].ToString(), out pro_version_col_2);
                            int pro_version_col_3 = 0;
                            int.TryParse(dt.Rows[0]["version_col_3"].ToString(), out pro_version_col_3);
                            int pro_version_col_4 = 0;
                            int.TryParse(dt.Rows[0]["version_col_4"].ToString(), out pro_version_col_4);


                            int pro_version_db = 0;
                            string str_db = dt.Rows[0]["version_db"].ToString().Replace(".", "");
                            int.TryParse(str_db, out pro_version_db);
                            int pro_version_update_from = 0;
                            string str_from = dt.Rows[0]["version_update_from"].ToString().Replace(".", "");
                            int.TryParse(str_from, out pro_version_update_from);

                            //============ Update_is_running
                            Utilities.GlobalVar.app_update_has_run = pro_app_update_has_run;
                            Utilities.GlobalVar.app_is_running_update = pro_app_update_is_running;

                            // A stored app_update_is_running flag stops the start on every client
                            // until that flag is cleared in the database.
                            if (Utilities.GlobalVar.app_is_running_update == true)
                            {
                                Utilities.MessageBoxLandaro.Show("Opdaterings advarsel!",
                                                             "Landaro Business+ er igang med at blive opdateret" + "\n" + "[Landaro Business+ afbrydes!]",
                                                             MessageBoxButtons.OK,
                                                             MessageBoxIcon.Error);
                                abort = true;
                                Application.Exit();
                            }

                            #region LANDARO OPDATERING
                            // Branch for database version 2000. The running flag is written before
                            // the dialog opens, so another client starting meanwhile stops at the
                            // check above. Both the OK path and the failure path clear the flag
                            // again and end the program.
                            if (Utilities.GlobalVar.app_update_has_run == true && Utilities.GlobalVar.app_is_running_update == false && pro_version_db == 2000)
                            {
                                if (pro_version_db == 2000)
                                {

                                    DAL.db_version_func.update_db_version_is_running(db.da, db.cn, true);
                                    Utilities.GlobalVar.app_is_running_update = true;
                                    Functions.Update1_2.Update1_to_2 UD12 = new Functions.Update1_2.Update1_to_2();
                                    DialogResult dr_ud12 = UD12.ShowDialog();
                                    if (dr_ud12 == DialogResult.OK)
                                    {
                                        // After a successful dialog these _temp_code data steps
                                        // run in this order, before the flags are cleared.
                                        Functions._temp_code.Set_fakhvd_id();

                                        Functions._temp_code.Set_fakhvd_tmp_id();

                                        Functions._temp_code.del_OphaevetUdligning();
                                        DAL.db_version_func.update_db_version_has_run(db.da, db.cn, true);
                                        DAL.db_version_func.update_db_version_is_running(db.da, db.cn, false);
                                        Utilities.GlobalVar.app_is_running_update = false;
                                        Utilities.MessageBoxLandaro.Show("Opdaterings information!",
                                                                     "Tillykke, alle data er på plads!" + "\n" + "[Landaro ERP er nu opdateret til Landaro Business+]" + "\n\n" + "Husk: Følgende skal manuelt udføres [pr. regnskab]:" + "\n" + "- Efterberegning af lagerbeholdninger." + "\n\n" + "Landaro Business+ skal efter denne opdatering lukkes!" + "Ved næste opstart tjekkes for flere opdateringer!",
                                                                     MessageBoxButtons.OK,
                                                                     MessageBoxIcon.Asterisk);
                                        // Now update to next version
                                        Utilities.Enities.db_version_record value = new Utilities.Enities.db_version_record();
                                        value.version = ToolLib.MyAssemblyInfo.FileVersion.ToString();
                                        value.last_update = DateTime.Today;
                                        value.version_col_1 = 2;
                                        value.version_col_2 = 0;
                                        value.version_col_3 = 0;
                                        value.version_col_4 = 0;
                                        value.version_db = "2.0.0.1";
                                        value.version_update_from = "2.0.0.0";
                                        value.app_update_has_run = true;
                                        value.app_update_is_running = false;
                                        DAL.db_version_func.update_db_version_to_next_version(value, db.da, db.cn);
                                        // In this branch the program stops after the update, so
                                        // the next start reads the new version record.
                                        abort = true;
                                        Application.Exit();
                                    }
                                    else
                                    {
                                        Utilities.MessageBoxLandaro.Show("Opdaterings information!",
                                                                 "Opdaterings fejl!, Opdatering fejlede!" + "\n" + "Kontakt din Landaro forhandler!",
                                                                 MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Asterisk);
                                        DAL.db_version_func.update_db_version_has_run(db.da, db.cn, true);
                                        DAL.db_version_func.update_db_version_is_running(db.da, db.cn, false);
                                        Utilities.GlobalVar.app_is_running_update = false;
                                        abort = true;
                                        Application.Exit();
                                    }
                                }
                            }
                            else if (Utilities.GlobalVar.app_update_has_run == true && Utilities.GlobalVar.app_is_running_update == false && pro_version_db > pro_version_update_from)
                            {
                                // Runs when the update is marked as run, none is running, and
                                // version_db is larger than version_update_from. Only the value
                                // 2001 has work behind it; any other value passes through with
                                // nothing done.
                                if (pro_version_db == 2001)
                                {
                                    DAL.db_version_func.update_db_version_is_running(db.da, db.cn, true);
                                    Utilities.GlobalVar.app_is_running_update = true;
                                    try
                                    {
                                        // The progress dialog gets the database version and the
                                        // list of new functions. It is disposed as soon as
                                        // ShowDialog returns, and its result decides the path.
                                        update_progress _uprogress = new update_progress(pro_version_db);
                                        DialogResult dr_ud12;
                                        string new_funk_2001 = "- Medarbejdere og brugere sammenknyttes" + Environment.NewLine;
                                        new_funk_2001 += "- Arbejdsordre kartotek optimeret med ID" + Environment.NewLine;
                                        new_funk_2001 += "- Ny momskode" + Environment.NewLine;
                                        new_funk_2001 += "  * Momskode opsættes på debitor og kreditor" + Environment.NewLine;
                                        new_funk_2001 += "- Bogføringsfunktion optimeret" + Environment.NewLine;
                                        new_funk_2001 += "- Ny og forbederet Landaro2Reeft integration." + Environment.NewLine;
                                        _uprogress.tb_new_functions.Text = new_funk_2001;
                                        dr_ud12 = _uprogress.ShowDialog();
                                        _uprogress.Dispose();

                                        if (dr_ud12 == DialogResult.OK)
                                        {
                                            // Now update to next version
                                            Utilities.Enities.db_version_record value = new Utilities.Enities.db_version_record();
                                            value.version = ToolLib.MyAssemblyInfo.FileVersion.ToString();
                                            value.last_update = DateTime.Today;
                                            value.version_col_1 = 2;
                                            value.version_col_2 = 0;
                                            value.version_col_3 = 0;
                                            value.version_col_4 = 1;
                                            value.version_db = "2.0.0.1";
                                            value.version_update_from = "2.0.0.1";
                                            value.app_update_has_run = false;
                                            value.app_update_is_running = false;
                                            DAL.db_version_func.update_db_version_to_next_version(value, db.da, db.cn);
                                            Utilities.GlobalVar.app_is_running_update = false;
                                            update_finish_important _update_finish_important = new update_finish_important(pro_version_db);
                                            string new_funk_imp = "*** Ny momskode. ***" + Environment.NewLine;
                                            new_funk_imp += "Gå til [Generelt/Kartotek/Momskoder]" + Environment.NewLine;
                                            new_funk_imp += "- Gennemgå alle nye momskoder." + Environment.NewLine;
                                            new_funk_imp += "*** Ny og forbederet Landaro2Reeft integration. [Kræver licens] ***" + Environment.NewLine;
                                            new_funk_imp += "Gå til [System/Landaro opsætning/Arbejdsordre/Mobile integration/Reeft integration]" + Environment.NewLine;
                                            new_funk_imp += "- Gennemgå opsætning." + Environment.NewLine;
                                            _update_finish_important.l_update_to_version.Text += " Til version: " + ToolLib.MyAssemblyInfo.FileVersion.ToString();
                                            _update_finish_important.tb_new_functions.Text = new_funk_imp;
                                            dr_ud12 = _update_finish_important.ShowDialog();
                                            _update_finish_important.Dispose();
                                        }
                                        else
                                        {
                                            // Cancel clears the running flag but leaves
                                            // app_update_has_run true, so the same branch is
                                            // offered again at the next start.
                                            DAL.db_version_func.update_db_version_has_run(db.da, db.cn, true);
                                            DAL.db_version_func.update_db_version_is_running(db.da, db.cn, false);
                                            Utilities.GlobalVar.app_is_running_update = false;
                                            abort = true;
                                            Application.Exit();
                                        }
                                    }
                                    catch
                                    {
                                        // An exception in the update dialogs is handled like a
                                        // cancel: a message, the flags reset as above, and a stop.
                                        Utilities.MessageBoxLandaro.Show("Opdaterings information!",
                                                                 "Opdaterings fejl!, Opdatering fejlede!" + "\n" + "Kontakt din Landaro forhandler!",
                                                                 MessageBoxButtons.OK,
                                                                 MessageBoxIcon.Asterisk);
                                        DAL.db_version_func.update_db_version_has_run(db.da, db.cn, true);
                                        DAL.db_version_func.update_db_version_is_running(db.da, db.cn, false);
                                        Utilities.GlobalVar.app_is_running_update = false;
                                        abort = true;
                                        Application.Exit();
                                    }


                                }
                            }
                            #endregion
                            error_steps = "Error_ step 6.11";
                            // App opdateringer
                            // =======================
                            DataTable change_record = new DataTable();

                            // The list of active users goes to the login form. The form returns
                            // the chosen login name, role, company and the flags read below.
                            DataTable dtappuser = DAL.db_app_users_func.get_all_active_users(db.da);

                            error_steps = "Error_ step 6.12";
                            UserLogin.LoginForm loginForm = new UserLogin.LoginForm(dtappuser);
                            // The user combo box is given the Simple style and the cancel button a
                            // new text before the dialog opens.
                            loginForm.cbAllUsers.DropDownStyle = ComboBoxStyle.Simple;
                            loginForm.buCancel.Text = "Afbryd";

                            // Any login result other than OK stops the start.
                            if (loginForm.ShowDialog() == DialogResult.OK)
                            {
                                #region Assign values to properties
                                Utilities.EF.AppUsers dr_appuser = new Utilities.EF.AppUsers();
                                Utilities.EF.Medarbejder dr_medarbejdere = new Utilities.EF.Medarbejder();
                                Utilities.EF.FIRMINFO dr_frimainfo = new Utilities.EF.FIRMINFO();
                                Utilities.EF.Companies dr_company = new Utilities.EF.Companies();
                                error_steps = "Error_ step 6.121";
                                // One context serves the user, employee, firm-info and company
                                // lookups; ChangeConnStr supplies its connection string.
                                using (Utilities.EF.LandaroGeneralDataEntities EFUsers = new Utilities.EF.LandaroGeneralDataEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                                {

                                    error_steps = "Error_ step 6.1210";

                                    string active_user_name = loginForm.LoginName;
                                    Utilities.GlobalVar._UserRole = loginForm.UserRole;
                                    // ActiveId is the company chosen at login, and each query
                                    // below filters on it.
                                    Utilities.GlobalVar.ActiveId = loginForm.ActiveCompany;


                                    dr_appuser = (from rw in EFUsers.AppUsers where rw.Loginname == active_user_name
                                                  select rw).FirstOrDefault();
                                    // user Id
                                    int pro_UserId = dr_appuser.Id;
                                    // user role
                                    int pro_user_role;
                                    int.TryParse(dr_appuser.UserRole, out pro_user_role);

                                    bool show_user_info;
                                    // Convert.ToString gives an empty string for a null setting,
                                    // and bool.TryParse then leaves false. A user without the
                                    // setting does not get the info dialog in Mainform_Shown.
                                    bool.TryParse(Convert.ToString(dr_appuser.show_user_info_at_start), out show_user_info); ;
                                    Utilities.GlobalVar.show_user_info_at_start = false;
                                    Utilities.GlobalVar.show_user_info_at_start = show_user_info;

                                    Utilities.GlobalVar._CurrentUser = loginForm.LoginName;
                                    Utilities.GlobalVar._CurrentUserId = pro_UserId;
                                    Utilities.GlobalVar._CurrentUserRole = pro_user_role;

                                    // The employee is the row linked to this user in the active
                                    // company. With no such row the id becomes 0, which opens the
                                    // prompt below.
                                    dr_medarbejdere = (from rw1 in EFUsers.Medarbejder where rw1.user_id == Utilities.GlobalVar._CurrentUserId &&
                                                       rw1.Company == Utilities.GlobalVar.ActiveId
                                                       select rw1).FirstOrDefault();
                                    Utilities.GlobalVar._CurrentMedarbejderId = dr_medarbejdere != null ? dr_medarbejdere.Id : 0;

                                    dr_frimainfo = (from rw2 in EFUsers.FIRMINFO where rw2.Company == Utilities.GlobalVar.ActiveId
                                                    select rw2).FirstOrDefault();
                                    dr_company = (from rw3 in EFUsers.Companies where rw3.id == Utilities.GlobalVar.ActiveId
                                                  select rw3).FirstOrDefault();
                                    error_steps = "Error_ step 6.1211";
                                    // If there is no medarbejder
                                    if (Utilities.GlobalVar._CurrentMedarbejderId == 0)
                                    {
                                        // The prompt lets the user either create an employee from
                                        // the user or pick an existing one, which is then linked
                                        // to the current user id.
                                        Functions.Prompt_select_employee form_select_employe = new Functions.Prompt_select_employee();
                                        form_select_employe.head_description = "Brugeren " + Utilities.GlobalVar._CurrentUser + " er ikke tilknyttet nogen medarbejder i dette regnskab" + Environment.NewLine + Environment.NewLine +
                                                                               "Dette kan i vise områder give problem !!";
                                        DialogResult dr_eform = form_select_employe.ShowDialog();
                                        if (dr_eform == DialogResult.OK)
                                        {
                                            int tmp_newemployeid = 0;
                                            if (form_select_employe.cbx_auto_create_employee.CheckState == CheckState.Checked)
                                            {
                                                DAL.db_employees_func.auto_insert_employee_from_user(db.da, db.cn);
                                            }
                                            else
                                            {
                                                int.TryParse(form_select_employe.cb_landaro_user.Value.ToString(), out tmp_newemployeid);
                                                DAL.db_employees_func.upd_employee_user_id(tmp_newemployeid, Utilities.GlobalVar._CurrentUserId, db.da, db.cn);
                                            }
                                            // The query below decides the final id: it is the
                                            // linked row's Id when one exists now, and 0 again
                                            // otherwise.
                                            Utilities.GlobalVar._CurrentMedarbejderId = tmp_newemployeid;
                                            dr_medarbejdere = (from rw1 in EFUsers.Medarbejder where rw1.user_id == Utilities.GlobalVar._CurrentUserId &&
                                                               rw1.Company == Utilities.GlobalVar.ActiveId
                                                               select rw1).FirstOrDefault();
                                            Utilities.GlobalVar._CurrentMedarbejderId = dr_medarbejdere != null ? dr_medarbejdere.Id : 0;
                                        }
                                    }

                                    error_steps = "Error_ step 6.1212";
                                    int department_id;
                                    // dr_medarbejdere is used directly from here on. An empty row
                                    // stands in when the user has no employee in the active company.
                                    if (dr_medarbejdere == null)
                                        dr_medarbejdere = new Utilities.EF.Medarbejder();
                                    // Convert.ToString of a null department gives an empty string,
                                    // so department_id becomes 0.
                                    int.TryParse(Convert.ToString(dr_medarbejdere.department), out department_id);
                                    // The four settings objects are filled in this order. Company
                                    // and developer settings come from the firm-info row, user
                                    // settings from the app-user row with its role, and employee
                                    // settings with the department found above.
                                    Landaro.Parameters.company_settings.set_settings(Utilities.GlobalVar.ActiveId, dr_frimainfo.settings);
                                    Landaro.Parameters.current_user.set_settings(pro_UserId, dr_appuser.settings, pro_user_role);

                                    Landaro.Parameters.current_employee.set_settings(Utilities.GlobalVar._CurrentMedarbejderId, dr_medarbejdere.settings, department_id);
                                    Landaro.Parameters.developer_settings.set_settings(Utilities.GlobalVar.ActiveId, dr_frimainfo.dev_settings);

                                    error_steps = "Error_ step 6.1213";

                                    // UseStaticVareDb is set to 1 just before it is tested, so the
                                    // static product load is always started at login. RunBGW
                                    // returns at once, and the load runs on bw.
                                    Utilities.GlobalVar.UseStaticVareDb = 0;
                                    Utilities.GlobalVar.show_on_vare_list_static = 0;
                                    Utilities.GlobalVar.Database_vers = db.get_database_version(db.da);
                                    // Start BW static VAREkartotek
                                    Utilities.GlobalVar.UseStaticVareDb = 1;
                                    error_steps = "Error_ step 6.1214";
                                    if (Utilities.GlobalVar.UseStaticVareDb == 1)
                                    {
                                        RunBGW(MainformLandaro.constVareAtLoad);
                                    }

                                    error_steps = "Error_ step 6.1215";
                                    Utilities.GlobalVar.UseDebitCredit = loginForm.UseDebitCredit;
                                    // InUse from the login form marks a user already shown as
                                    // logged in; step 6.131 handles it.
                                    UserIsOnline = loginForm.InUse;

                                    error_steps = "Error_ step 6.1216";
                                    // If dr_company is null, reading NAME throws and lands in the
                                    // catch below with the no-companies message. The start then
                                    // goes on with the values set so far.
                                    try
                                    {
                                        int tmp_color;
                                        int.TryParse(Convert.ToString(dr_frimainfo.color), out tmp_color);
                                        int tmp_standardmomskode;
                                        int.TryParse(Convert.ToString(dr_frimainfo.StdMomsKode), out tmp_standardmomskode);

                                        Utilities.GlobalVar.ActiveCompanyName = dr_company.NAME;
                                        Utilities.GlobalVar.ActiveColor = DAL.DBFirminfoFunc.GetColor(tmp_color);
                                        Utilities.GlobalVar.ActiveStdMomsKode = tmp_standardmomskode;
                                        Utilities.GlobalVar.ActiveStdValuta = dr_frimainfo.Valuta;
                                    }
                                    catch (Exception ex)
                                    {
                                        // The time text goes into the log entry with '/' and ' '
                                        // turned into '_' and ':' removed; for example a
                                        // dd/MM/yyyy HH:mm:ss layout becomes dd_MM_yyyy_HHmmss.
                                        // The exact layout follows the current culture.
                                        Utilities.Log_files.Error_log_email("TryCatch",
                                                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                        "MainFormLandaro.cs Mainform_Load (#DerFindesIngenRegnskaber)",
                                                                        ex,
                                                                        "");
                                        MessageBox.Show("Der findes ingen regnskaber");
                                    }
                                    error_steps = "Error_ step 6.122";

                                }
                                #endregion
                            }
                            else
                            {
                                MessageBox.Show("Der kunne ikke logges på LANDARO-ERP, programmet afbrydes");
                                abort = true;
                                Application.Exit();
                            }

                            error_steps = "Error_ step 6.13";
                            // Session setup runs only when no step above has set abort.
                            if (abort == false)
                            {
                                error_steps = "Error_ step 6.131";
                                if (UserIsOnline == true)
                                {
                                    // Yes clears UserIsOnline, so the block below runs; No stops
                                    // the start.
                                    if (MessageBox.Show("Brugeren " + Utilities.GlobalVar._CurrentUser + " står til at den allerede logget på." + "\n\r" +
                                           "\n\r" +
                                           "Ønsker du stadigvæk at logge på med denne bruger" + " ??", "Landaro Software", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                                    {
                                        abort = true;
                                        Application.Exit();
                                    }
                                    else
                                        UserIsOnline = false;
                                }
                                error_steps = "Error_ step 6.132";
                                if (UserIsOnline == false)
                                {
                                    error_steps = "Error_ step 6.1321";
                                    // The user SYS is never marked online here, and
                                    // Mainform_FormClosed skips it in the same way.
                                    if (Utilities.GlobalVar._CurrentUser != "SYS")
                                    {
                                        try
                                        {
                                            GlobalFunctionsFunc.SetUserOnline(Utilities.GlobalVar._CurrentUser);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Fejl i set last");
                                        }
                                    }

                                    // Year start and end are stored as text. A missing or non-date
                                    // value inside the try is logged and reported, and the start
                                    // goes on.
                                    DataTable dt_ay = DAL.db_account_year_func.get_account_year(db.da);

                                    if (dt_ay.Rows.Count != 0)
                                    {
                                        try
                                        {
                                            Utilities.GlobalVar.FromYear = Convert.ToString((DateTime)dt_ay.Rows[0]["StartDate"]);
                                            Utilities.GlobalVar.ToYear = Convert.ToString((DateTime)dt_ay.Rows[0]["EndDate"]);
                                            error_steps = "Error_ step 6.1324";
                                            // With the POS module licensed, DefaultBonPrinter is
                                            // read from the record fetched with 1. Any result
                                            // other than exactly one row leaves it empty.
                                            if (Utilities.LicenseUtils.ModDallelix)
                                            {
                                                DataTable dt_pk1 = DAL.DBPosFunc.GetPosKasseKartOne(1);
                                                error_steps = "Error_ step 6.1325";
                                                if (dt_pk1.Rows.Count == 1)
                                                {

                                                    Utilities.GlobalVar._posKasse1DefaultBonPrinter = dt_pk1.Rows[0]["DefaultBonPrinter"].ToString();
                                                }
                                                else
                                                {
                                                    Utilities.GlobalVar._posKasse1DefaultBonPrinter = "";

                                                }
                                            }
                                            error_steps = "Error_ step 6.1326";
                                        }
                                        catch (Exception ex)
                                        {
                                            ToolLib.LogFiles.WriteErrorLog("Fejl: Opstart, Init regnskabs år start/slut " + ex.Message);
                                            MessageBox.Show("Fejl: Mangler regnskabs år start/slut");
                                        }
                                        error_steps = "Error_ step 6.1327";
                                    }

                                    Utilities.GlobalVar.WorkDate = System.DateTime.Today;
                                    Utilities.GlobalVar.ActiveVersion = ToolLib.MyAssemblyInfo.FileVersion.ToString();
                                    Utilities.GlobalVar.ActiveVersionInt = this.create_version_int(Utilities.GlobalVar.ActiveVersion);
                                    error_steps = "Error_ step 6.1322";
                                    string vers = ToolLib.MyAssemblyInfo.FileVersion.Substring(0, ToolLib.MyAssemblyInfo.FileVersion.LastIndexOf('.'));

                                    if (Utilities.GlobalVar._CurrentUser.ToUpper() == "ADMIN")
                                        //Hvis Brugeren er admin
                                        vers = ToolLib.MyAssemblyInfo.FileVersion.ToString();

                                    // Panels 1 to 6 are the six text panels that follow the
                                    // Dashboard panel at index 0 in InitializeComponent. These
                                    // indexes must follow any change to that panel order.
                                    this.statusbar1.Panels[1].Text = ToolLib.MyAssemblyInfo.Product + " Version " + vers;
                                    this.statusbar1.Panels[2].Text = "Regnskab: " + Utilities.GlobalVar.ActiveCompanyName;
                                    this.statusbar1.Panels[3].Text = "Bruger: " + Utilities.GlobalVar._CurrentUser;
                                    this.statusbar1.Panels[4].Text = "Systemdato: " + System.DateTime.Today.ToShortDateString();
                                    this.statusbar1.Panels[5].Text = "Database server: " + Utilities.GlobalVar.Datasource;
                                    this.statusbar1.Panels[6].Text = "Database: " + Utilities.GlobalVar.Database;
                                    error_steps = "Error_ step 6.1323";
                                    // Panel 10 is the last panel added in InitializeComponent. It
                                    // gets a transparent panel holding a 23 by 23 button that
                                    // opens or closes the message list through
                                    // btn_show_messages_Click.
                                    Infragistics.Win.Misc.UltraPanel pnl_msg = new Infragistics.Win.Misc.UltraPanel();
                                    pnl_msg.Name = "pnl_msg";
                                    pnl_msg.Appearance.BackColor = Color.Transparent;
                                    this.statusbar1.Panels[10].Control = pnl_msg;

                                    Infragistics.Win.Misc.UltraButton ub_messages = new Infragistics.Win.Misc.UltraButton();
                                    ub_messages.Dock = DockStyle.Right;
                                    ub_messages.Location = new Point(0, 0);
                                    ub_messages.Name = "btn_show_messages";
                                    ub_messages.Size = new Size(23, 23);
                                    ub_messages.MaximumSize = new Size(23, 23);
                                    ub_messages.Appearance.BackColor = Color.FromArgb(98, 98, 98);
                                    ub_messages.Appearance.ForeColor = Color.White;
                                    ub_messages.TabIndex = 0;
                                    ub_messages.Text = "M";
                                    ub_messages.AutoSize = false;
                                    ub_messages.Click += new EventHandler(this.btn_show_messages_Click);
                                    pnl_msg.ClientArea.Controls.Add(ub_messages);
                                    error_steps = "Error_ step 6.1324";
                                    this.Text = ToolLib.MyAssemblyInfo.Product + " - Aktivt regnskab: ( " + Utilities.GlobalVar.ActiveCompanyName + " )";

                                    // Twelve images are read from ModuleIcons\16 below the base
                                    // directory, matching the twelve key slots of imageList1: the
                                    // closed and open folder first, then ten copies of the logo. A
                                    // missing file throws and ends the start through the outer
                                    // catch. Image.FromFile keeps each file open while its image
                                    // exists.
                                    Image pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\folder_closed_16.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\folder_open_16.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);
                                    pa = Image.FromFile(curDirectory + "\\ModuleIcons\\16\\LandaroLogo.png");
                                    _imagelist.Images.Add(pa);

                                    error_steps = "Error_ step 6.1325";
                                    // Clear drops the images loaded from the resource stream, so
                                    // the twelve files take their places in the same order.
                                    this.imageList1.Images.Clear();
                                    for (int i = 0; i < _imagelist.Images.Count; i++)
                                        this.imageList1.Images.Add(this._imagelist.Images[i]);

                                    error_steps = "Error_ step 6.1326";

                                    error_steps = "Error_ step 6.1328";
                                    this.SetMainGroups();
                                    error_steps = "Error_ step 6.1329";
                                    Application.DoEvents();
                                }
                                error_steps = "Error_ step 6.133";
                                // generally_settings is loaded, and use_user_info copied, before
                                // run_globale_value. That method tests GlobalVar.use_user_info to
                                // decide whether the user's info rows are read.
                                Landaro.Parameters.generally_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                                Utilities.GlobalVar.use_user_info = Landaro.Parameters.generally_settings.use_user_info;
                                error_steps = "Error_ step 6.134";
                                if (Utilities.GlobalVar.landaro_is_multi_user == true)
                                {
                                    #region BackgroundWork global values
                                    // Handlers are attached only while the worker is idle. Once
                                    // started, it loops on its own until cancellation is
                                    // requested.
                                    if (!bw_global_values_sender.IsBusy)
                                    {
                                        bw_global_values_sender.WorkerReportsProgress = true;
                                        bw_global_values_sender.WorkerSupportsCancellation = true;
                                        bw_global_values_sender.DoWork += new DoWorkEventHandler(bw_DoWork_global);
                                        bw_global_values_sender.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged_global);
                                        bw_global_values_sender.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted_global);
                                        if (!bw_global_values_sender.IsBusy)
                                        {
                                            bw_global_values_sender.RunWorkerAsync();
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // In single-user mode the lookup lists and settings are loaded
                                    // once, on this thread, with the Load connection.
                                    run_globale_value(db.da);
                                }
                                error_steps = "Error_ step 6.135";
                                if (Landaro.Parameters.generally_settings.use_user_info)
                                {
                                    Utilities.GlobalVar.use_user_info = true;
                                }
                                else
                                {
                                    Utilities.GlobalVar.use_user_info = false;
                                }
                                error_steps = "Error_ step 6.136";
                            }

                            error_steps = "Error_ step 6.14";
                            if (abort == false)
                            {
                                // Adds this session's connection row. Later starts count it in the
                                // max-user check, and Mainform_FormClosed removes it.
                                DAL.db_app_users_func.upd_add_app_users_conn(db.da, db.cn);
                            }


                            error_steps = "Error_ step 6.15";
                            Functions._temp_code.check_account_sum();

                            error_steps = "Error_ step 6.16";
                        }
                        else
                        {
                            #region DatabaseConnScreen
                            error_steps = "Error_ step 7";
                            Utilities.MessageBoxLandaro.Show("Database forbindelse",
                                         "Der er ikke forbindelse til Databasen" + Environment.NewLine +
                                         Environment.NewLine + "Kontakt vendligst din Landaro forhandler eller prøv igen lidt senere",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Asterisk);
                            abort = true;
                            Application.Exit();
                            #endregion
                        }
                    }
                    else
                    {
                        #region NoKeyScreen
                        Utilities.MessageBoxLandaro.Show("Ugylding eller manglende licens",
                                    "Ugylding eller manglende licens" + Environment.NewLine + "LANDARO-ERP afbrydes",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        abort = true;
                        Application.Exit();
                        #endregion
                    }
                }

                error_steps = "Error_ step 8";

                // After a successful start the three mail panels are hidden and the MDI area gets
                // the company colour.
                if (abort == false)
                {
                    //Show MailService at statusbar
                    this.statusbar1.Panels["MailService_status"].Visible = false;
                    this.statusbar1.Panels["MailService_on_off"].Visible = false;
                    this.statusbar1.Panels["MailBox"].Visible = false;

                    error_steps = "Error_ step 9";
                    // change mdiformColor
                    foreach (Control ctl in this.Controls)
                    {
                        // The MdiClient is the area behind the child windows; `as` gives null for
                        // every other control, so only that one is coloured.
                        mdiclient = ctl as MdiClient;
                        if (mdiclient != null)
                        {
                            mdiclient.BackColor = Utilities.GlobalVar.ActiveColor;
                        }
                    }
                }
                error_steps = "Error_ step 10";
                //Let's clean up
                _product_version = null;

                // Target of the goto jumps above; these lines run on every path that reaches the
                // end of the try.
                FORMCLOSE: error_steps = "Error_ step 11";
                curDirectory = null;

            }
            catch (Exception ex)
            {
                // Any exception not caught above is logged with the last error_steps value and
                // ends the program.
                Utilities.Log_files.Error_log_email("TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "MainfromLandaro.cs Mainform_Load (#FULL)",
                                                    ex,
                                                    "error_steps: " + error_steps);
                abort = true;
                Application.Exit();
            }
        }

        /// <summary>
        /// Runs when the form is first shown. It closes the splash, puts the window in the taskbar
        /// and maximizes it, and shows the user info dialog when the user's setting asks for it.
        /// Because ShowDialog blocks, the Resize handler is attached only after that dialog closes,
        /// so the minimized start never sends the window to the tray.
        /// </summary>
        private void Mainform_Shown(object sender, EventArgs e)
        {
            StartSplash.CloseWaitForm(0);
            StartSplash.Dispose();
            this.ShowInTaskbar = true;
            WindowState = FormWindowState.Maximized;
            this.Focus();
            if (Utilities.GlobalVar.show_user_info_at_start)
            {
                Functions.app_users.user_info_landaro_business fA = new Functions.app_users.user_info_landaro_business();
                fA.Text = "Min Landaro Business+ ( " + Utilities.GlobalVar._CurrentUser + " )";
                fA.ShowDialog();
            }

            this.Resize += new EventHandler(MainformLandaro_Resize);
        }

        /// <summary>
        /// Logout work for a normal close: removes this session's connection row, marks the user
        /// offline and stores the collected user info rows. All of it uses one connection opened
        /// here, because the startup connections are closed by now.
        /// </summary>
        private void Mainform_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (abort == false)
            {
                // SYS, and a start that never set a user, are skipped.
                if (Utilities.GlobalVar._CurrentUser != "SYS" && Utilities.GlobalVar._CurrentUser != null)
                {
                    using(DAL.db_conn db = new DAL.db_conn(this.Name))
                    {
                        DAL.db_app_users_func.del_app_users_conn(true, true, db.da,db.cn);
                        GlobalFunctionsFunc.SetUserOffline(Utilities.GlobalVar._CurrentUser);
                        if(Utilities.GlobalVar.use_user_info && Utilities.GlobalVar.user_info_list.Count() > 0)
                        {
                            DataTable dt_user_info = DAL.db_get_empty_tables_func.get_empty_table(db.da, "user_info");
                            dt_user_info = Utilities.list_converter.convert_list_to_datatable_insert(Utilities.GlobalVar.user_info_list, dt_user_info);
                            if(dt_user_info.Rows.Count > 0)
                            {
                                for(int i=0; i <= dt_user_info.Rows.Count-1 ;i++)
                                {
                                    // Rows whose id is 0 are inserted and all others are updated
                                    // by id. int.TryParse writes 0 on failure, so an id that does
                                    // not parse also leads to an insert despite the -1 start
                                    // value. Example: ids 0 and 17 give one insert and one update.
                                    int tmp_id = -1;
                                    int.TryParse(dt_user_info.Rows[i]["id"].ToString(),out tmp_id);
                                    if(tmp_id == 0)
                                    {
                                        ToolLib.DbFunctionsAll.DoInsert_WOC(dt_user_info, i, 1, true, db.cn);
                                    }
                                    else
                                    {
                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_user_info, i, 1, true, "id", db.cn);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Both size handlers repaint the whole form, so the background image is drawn again after
        /// a size change.
        /// </summary>
        private void Mainform_ResizeEnd(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void Mainform_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void Mainform_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Minimizing shows the tray icon with a balloon and hides the window. Returning to Normal
        /// hides the icon again, while Maximized leaves the icon as it is. The balloon texts are
        /// set on each resize, before the state test.
        /// </summary>
        private void MainformLandaro_Resize(object sender, EventArgs e)
        {
            notifyIcon.BalloonTipTitle = "Arbejdsordre i Systembakken";
            notifyIcon.BalloonTipText = "Arbejdsordre er bleve minimeret og ligger i Systembakken";
            if (FormWindowState.Minimized == this.WindowState)
            {
                notifyIcon.Visible = true;
                notifyIcon.ShowBalloonTip(100);
                this.Hide();

            }
            else if (FormWindowState.Normal == this.WindowState)
            {
                notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// Wired to the icon's MouseClick in InitializeComponent, so a single click restores the
        /// window. Setting Normal then runs the Resize handler, which hides the icon.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

       
        #region SetMainGroups
        private void SetMainGroups()
        {

        }
        #endregion

        /// <summary>
        /// Starts a job on bw, or drops the request without a message when bw is busy. The stock
        /// job first asks for products in a query form and starts only when at least one row is
        /// picked; the static-load job starts at once. The db_conn here serves only the query
        /// form's product list and is closed before the worker opens its own.
        /// </summary>
        private void RunBGW(string _workerType)
        {
            if (!bw.IsBusy)
            {
                using (db_conn db = new db_conn(this.Name))
                {
                    // The key is set even when the stock job is then cancelled in the query form;
                    // bw_DoWork reads it only when a start follows.
                    _bgWorkerType = _workerType;
                    if (_bgWorkerType == constVareEfterberegnBeholdning)
                    {
                        GlobalFormLib.QueryForm f = new GlobalFormLib.QueryForm("VareNr");
                        f._dtFrom = Utilities.ProductTools.GetVareNewList(0, db.da);
                        DialogResult dr = f.ShowDialog();
                        if (dr == System.Windows.Forms.DialogResult.OK)
                        {
                            if (f._dsTo.Tables[0].Rows.Count > 0)
                            {
                                // The picked rows are copied before the query form is disposed.
                                _dtWorker = f._dsTo.Tables[0].Copy();
                                f.Dispose();
                                bw.WorkerReportsProgress = true;
                                bw.WorkerSupportsCancellation = true;
                                bw.DoWork -= new DoWorkEventHandler(bw_DoWork);
                                bw.ProgressChanged -= new ProgressChangedEventHandler(bw_ProgressChanged);
                                bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                                // Handlers are removed before they are added, so a start after
                                // a cancelled or failed run adds them only once.
                                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                                if (!bw.IsBusy)
                                {
                                    bw.RunWorkerAsync();
                                }
                            }
                            else
                            {
                                // OK with no rows picked shows a message and starts no job.
                                MessageBox.Show("Ingen poster valgt " + dr.ToString());
                            }
                        }
                    }
                    else if (_bgWorkerType == constVareAtLoad)
                    {
                        bw.WorkerReportsProgress = true;
                        bw.WorkerSupportsCancellation = true;
                        bw.DoWork -= new DoWorkEventHandler(bw_DoWork);
                        bw.ProgressChanged -= new ProgressChangedEventHandler(bw_ProgressChanged);
                        bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                        bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                        bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                        bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                        if (!bw.IsBusy)
                        {
                            bw.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        public event EventHandler ButtonClicked;

        private int create_version_int(string _version_string)
        {
            int res_int = 0;
            try
            {
                int.TryParse(_version_string.Replace(".", ""), out res_int);
            }
            catch
            {
                res_int = 0;
            }

            return res_int;
        }

        /// <summary>
        /// Runs on the worker thread, and each job opens its own db_conn. The static-load job fills
        /// the shared product data through GetStaticProductsList, and its result is not used. The
        /// stock job shows a small wait form and walks the picked rows; a product that fails is
        /// logged and the loop goes on with the next.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_bgWorkerType == constVareAtLoad)
            {
                using (db_conn db = new db_conn())
                {
                    bool result = Utilities.ProductTools.GetStaticProductsList(false, 0, db.da);
                }
            }
            else if (_bgWorkerType == constVareEfterberegnBeholdning)
            {
                SplashScreen.CWaitFormSmall s = new SplashScreen.CWaitFormSmall();
                s.Show();
                s.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                s.settext1("Running.. [ Efterberegn beholdning ]..", 100);
                if (_dtWorker.Rows.Count > 0)
                {
                    using (db_conn db = new db_conn(this.Name))
                    {
                        for (int i = 0; i < _dtWorker.Rows.Count; i++)
                        {
                            try
                            {
                                // The wait form gets the 1-based position and the total, so the
                                // first of 40 products is passed as 1 of 40.
                                Utilities.wait_form.set_counter_every(i + 1, _dtWorker.Rows.Count, ref s, "Opdatere bebolding på vare (", ")", 10);
                                module_functions.update_invensum_from_inven_transactions_one_product(_dtWorker.Rows[i]["VareNr"].ToString(), db.da, false);

                                // Run Static product read
                                DataTable dt = DAL.db_products_func.get_product_by_product_no(_dtWorker.Rows[i]["VareNr"].ToString(), false, db.da);
                            }
                            catch (Exception ex)
                            {
                                Utilities.Log_files.Error_log_email("TryCatch",
                                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                    "MainFormLandaro.cs bw_DoWork (#constVareEfterberegnBeholdning)",
                                                                    ex,
                                                                    "");
                            }
                        }
                    }
                }
                s.settext1("Running.. Succesfuldt..  [ 'ok' ]", 200);
                s.CloseWaitForm(200);
                s.Dispose();
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker. After a clean run, the job key is cleared,
        /// the handlers are removed and the worker is disposed, and the stock job reports that it
        /// is done. After a cancel or an error, the key and the handlers stay until the next RunBGW
        /// call.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                if (e.Error == null)
                {
                    // The key is saved before it is cleared, so the message below can still tell
                    // which job ended.
                    string oldWorkerType = _bgWorkerType;
                    _bgWorkerType = "";
                    bw.DoWork -= new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
                    bw.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
                    bw.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                    bw.Dispose();
                    if (oldWorkerType == constVareEfterberegnBeholdning)
                    {
                        MessageBox.Show("Efterberegn lagerbeholdning udført", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reloads the shared lookup lists and all settings for the active company. Each list is
        /// first replaced by a new empty one and filled only when its query returns rows, so an
        /// empty table leaves an empty list, never the earlier entries. In multi-user mode this
        /// runs on the background worker, so these globals change while UI code may be reading
        /// them.
        /// </summary>
        private void run_globale_value(SqlDataAdapter da)
        {
            Utilities.GlobalVar.user_info_list = new List<Utilities.Enities.user_info_class.user_info>();
            // The user's info rows are read only when use_user_info is set; otherwise the list
            // stays empty. Mainform_FormClosed saves this list.
            if (Utilities.GlobalVar.use_user_info)
            {
                DataTable user_info = DAL.db_app_users_func.get_user_info_current_user(Utilities.GlobalVar._CurrentUserId, da);

                if (user_info.Rows.Count > 0)
                {
                    Utilities.GlobalVar.user_info_list = Utilities.list_converter.create_user_info_list_from_table(user_info);
                }
            }

            Utilities.GlobalVar.finance_period_list = new List<Utilities.Enities.finance_period_class.finance_period_data>();

            DataTable finance_period = DAL.db_finance_period_func.get_finance_period(da);

            if (finance_period.Rows.Count > 0)
            {
                Utilities.GlobalVar.finance_period_list = Utilities.list_converter.make_finance_period_list_from_table(finance_period);
            }

            Utilities.GlobalVar.zip_code_list = new List<Utilities.Enities.zip_class>();

            DataTable tmp_zip_list = DAL.db_addresses_func.get_all_zip_codes(da);

            if (tmp_zip_list.Rows.Count > 0)
            {
                Utilities.GlobalVar.zip_code_list = Utilities.list_converter.create_zip_list_from_table(tmp_zip_list);
            }

            Utilities.GlobalVar.tax_code_list = new List<Utilities.Enities.tax_code_class.tax_code_data>();
            DataTable tmp_tax_code_list = DAL.db_tax_code_func.get_all_tax_code(da);

            if (tmp_tax_code_list.Rows.Count > 0)
            {
                Utilities.GlobalVar.tax_code_list = Utilities.list_converter.create_tax_code_list_from_table(tmp_tax_code_list);
            }

            Utilities.GlobalVar.currency_list = new List<Utilities.Enities.currency_class.currency_data>();
            DataTable tmp_currency_list = DAL.db_currency_func.get_all_currency(da);

            if (tmp_currency_list.Rows.Count > 0)
            {
                Utilities.GlobalVar.currency_list = Utilities.list_converter.create_currency_list_from_table(tmp_currency_list);
            }

            Utilities.GlobalVar.momskont_list_to_book = new List<Utilities.Enities.kont_sale.KONTMOMS>();
            DataTable dt_VAT = DAL.db_VAT_accounts_func.get_all_VAT_accounts(da);

            if (dt_VAT.Rows.Count > 0)
            {
                Utilities.GlobalVar.momskont_list_to_book = Utilities.Enities.kont_sale.gen_kont_moms_list(dt_VAT);
            }

            // load and save settings
            Landaro.Parameters.company_settings.settings = Utilities.GlobalVar.ActiveId;
            
            // The settings objects are loaded for the active company with 0 as the second
            // argument; workorder settings also get the current user id.
            Landaro.Parameters.generally_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);
            
            Landaro.Parameters.inventory_settings.set_settings(Utilities.GlobalVar.ActiveId, 0); 
            
            Landaro.Parameters.pos_settings.set_settings(Utilities.GlobalVar.ActiveId,0);

            Landaro.Parameters.workorder_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
            
            Landaro.Parameters.sales_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);
            
            Landaro.Parameters.finance_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

            Landaro.Parameters.creditor_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

            Landaro.Parameters.mailservice_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

            Landaro.Parameters.mps_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

            Landaro.Parameters.crm_settings.set_settings(Utilities.GlobalVar.ActiveId, 0);

            // The default formats keep two places. The active formats below are derived from the
            // use_decimals setting.
            Utilities.GlobalVar.use_decimals_format_default = "#,##0.00";
            Utilities.GlobalVar.use_decimals_maskinput_default = "{double:-9.2}";
            Utilities.GlobalVar.use_double_maskinput_default = "{double:-9.2}";
            Utilities.GlobalVar.use_currency_format_default = "#,##0.00";
            Utilities.GlobalVar.use_decimals_format = "#,##0.00";
            Utilities.GlobalVar.use_decimals_maskinput = "{double:-9.2}";
            Utilities.GlobalVar.use_double_maskinput = "{double:-9.2}";
            Utilities.GlobalVar.use_currency_format = "#,##0.00";
            int round_decimals = 2;
            // int.TryParse writes 0 when the setting does not parse, so the start value 2 is lost
            // in that case. PadRight only lengthens: the base #,##0.00 is 8 characters, so 2 keeps
            // it, 3 gives #,##0.000 and 4 gives #,##0.0000, while 0 or 1 leave two places. The
            // mask inputs carry the count directly, for example {double:-9.3} for 3.
            int.TryParse(Landaro.Parameters.generally_settings.use_decimals.ToString(), out round_decimals);
            Utilities.GlobalVar.use_decimals_format = Utilities.GlobalVar.use_decimals_format.PadRight(6 + round_decimals, '0');
            Utilities.GlobalVar.use_decimals_maskinput = "{double:-9." + round_decimals.ToString() + "}";
            Utilities.GlobalVar.use_double_maskinput = "{double:-9." + round_decimals.ToString() + "}";
            Utilities.GlobalVar.use_currency_format = Utilities.GlobalVar.use_currency_format.PadRight(16 + round_decimals, '0');
            Utilities.GlobalVar.round_decimals_to = round_decimals;

            Utilities.GlobalVar.use_decimals_format_purch = "#,##0.00###";
            Utilities.GlobalVar.use_decimals_maskinput_purch = "{double:-9.2}";
            Utilities.GlobalVar.use_double_maskinput_purch = "{double:-9.2}";
            Utilities.GlobalVar.use_currency_format_purch = "#,##0.00###";
            // Purchase formats follow the same steps with use_decimals_purch. Their base format is
            // 11 characters long, so PadRight changes it only for counts above 5, while the mask
            // inputs follow any count.
            int round_decimals_purch = 2;
            int.TryParse(Landaro.Parameters.generally_settings.use_decimals_purch.ToString(), out round_decimals_purch);
            Utilities.GlobalVar.use_decimals_format_purch = Utilities.GlobalVar.use_decimals_format_purch.PadRight(6 + round_decimals_purch, '0');
            Utilities.GlobalVar.use_decimals_maskinput_purch = "{double:-9." + round_decimals_purch.ToString() + "}";
            Utilities.GlobalVar.use_double_maskinput_purch = "{double:-9." + round_decimals_purch.ToString() + "}";
            Utilities.GlobalVar.use_currency_format_purch = Utilities.GlobalVar.use_currency_format_purch.PadRight(16 + round_decimals_purch, '0');
            Utilities.GlobalVar.round_decimals_purch_to = round_decimals_purch;
        }

        /// <summary>
        /// Time of the last reload by the background loop; only bw_DoWork_global writes it.
        /// </summary>
        private DateTime last_run = DateTime.Now;
        /// <summary>
        /// Loops on the worker thread until cancellation is requested. Each pass reads the stored
        /// change marker, calls run_globale_value when a reload is due, and then sleeps five
        /// minutes, so cancellation is seen only after the sleep. The connection is opened per pass
        /// and closed before the sleep.
        /// </summary>
        private void bw_DoWork_global(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (!worker.CancellationPending)
            {
                using (db_conn db = new db_conn(this.Name + " **bw_DoWork_global**"))
                {
                    try
                    {
                        bool run_read = false;
                        // First pass: the marker is taken from the single stored row. When there
                        // is not exactly one row, a new row stamped with the current time is
                        // inserted. The lists are read in either case.
                        if (Utilities.GlobalVar.app_Globale_Values_Changed == null)
                        {
                            run_read = true;
                            DataTable tmp_dt = DAL.db_app_globale_values_func.get_all_app_globale_values_changed(db.da, "MainFormLandaro bw_DoWork_global 01");
                            int tmp_dt_id = 0;

                            DateTime tmp_is_changed_date = DateTime.Now;

                            Utilities.GlobalVar.app_Globale_Values_Changed = new Utilities.Enities.App_globale_values_changed();
                            if (tmp_dt.Rows.Count == 1)
                            {
                                int.TryParse(tmp_dt.Rows[0]["id"].ToString(), out tmp_dt_id);
                                DateTime.TryParse(tmp_dt.Rows[0]["is_changed_date"].ToString(), out tmp_is_changed_date);
                                Utilities.GlobalVar.app_Globale_Values_Changed.id = tmp_dt_id;
                                Utilities.GlobalVar.app_Globale_Values_Changed.is_changed_date = tmp_is_changed_date;
                            }
                            else
                            {
                                Utilities.GlobalVar.app_Globale_Values_Changed.id = DAL.db_app_globale_values_func.insert_app_globale_values_changed(tmp_is_changed_date, db.da, db.cn);
                                Utilities.GlobalVar.app_Globale_Values_Changed.is_changed_date = tmp_is_changed_date;
                            }
                        }
                        else if (Utilities.GlobalVar.app_Globale_Values_Changed != null)
                        {
                            // Later passes reload only when the stored is_changed_date is later
                            // than the held one. Example: a stored time five minutes after the
                            // held one causes a reload and becomes the new held time. An equal
                            // time, more than one row, or a date that fails to parse
                            // (DateTime.TryParse gives DateTime.MinValue) does not.
                            DataTable tmp_dt = DAL.db_app_globale_values_func.get_all_app_globale_values_changed(db.da, "MainFormLandaro bw_DoWork_global 02");

                            int tmp_dt_id = 0;
                            DateTime tmp_is_changed_date = DateTime.Now;
                            if (tmp_dt.Rows.Count == 1)
                            {
                                int.TryParse(tmp_dt.Rows[0]["id"].ToString(), out tmp_dt_id);
                                DateTime.TryParse(tmp_dt.Rows[0]["is_changed_date"].ToString(), out tmp_is_changed_date);
                                if (tmp_is_changed_date > Utilities.GlobalVar.app_Globale_Values_Changed.is_changed_date)
                                {
                                    Utilities.GlobalVar.app_Globale_Values_Changed.id = tmp_dt_id;
                                    Utilities.GlobalVar.app_Globale_Values_Changed.is_changed_date = tmp_is_changed_date;
                                    run_read = true;
                                }
                            }
                            else
                            {
                                run_read = false;
                            }
                        }

                        if (run_read)
                        {
                            last_run = DateTime.Now;
                            run_globale_value(db.da);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in one pass is logged, and the loop goes on after the sleep.
                        Utilities.Log_files.Error_log_email("TryCatch",
                                                           DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                           "MainFormLandaro.cs bw_global_values_sender (#)",
                                                           ex,
                                                           "");
                    }
                }
                // Thread sove 5 min
                System.Threading.Thread.Sleep(300000);
            }
        }

        /// <summary>
        /// After a clean end the handlers are removed and the worker is disposed; a cancelled or
        /// failed run keeps them.
        /// </summary>
        private void bw_RunWorkerCompleted_global(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled && e.Error == null)
            {
                bw_global_values_sender.DoWork -= new System.ComponentModel.DoWorkEventHandler(bw_DoWork_global);
                bw_global_values_sender.ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged_global);
                bw_global_values_sender.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted_global);
                bw_global_values_sender.Dispose();
            }
        }

        private void bw_ProgressChanged_global(object sender, ProgressChangedEventArgs e)
        {
        }

        #region HIDE.UNHIDE MDICLIENT FUNCTION
        /// <summary>
        /// Changes the MDI client's frame by editing its style bits. Fixed3D sets the sunken client
        /// edge and clears the plain border, FixedSingle does the opposite, and None clears both.
        /// The new bits show only after SetWindowPos with FRAMECHANGED, which redraws the frame
        /// without moving, sizing, reordering or activating the window.
        /// </summary>
        private void SetMDIBorderStyle(BorderStyle value)
        {
            int style = GetWindowLong(mdiclient.Handle, GWL_STYLE);
            int exStyle = GetWindowLong(mdiclient.Handle, GWL_EXSTYLE);
            switch (value)
            {
                case BorderStyle.Fixed3D:
                    exStyle |= WS_EX_CLIENTEDGE;
                    style &= ~WS_BORDER;
                    break;
                case BorderStyle.FixedSingle:
                    exStyle &= ~WS_EX_CLIENTEDGE;
                    style |= WS_BORDER;
                    break;
                case BorderStyle.None:
                    style &= ~WS_BORDER;
                    exStyle &= ~WS_EX_CLIENTEDGE;
                    break;
            }
            SetWindowLong(mdiclient.Handle, GWL_STYLE, style);
            SetWindowLong(mdiclient.Handle, GWL_EXSTYLE, exStyle);
            SetWindowPos(mdiclient.Handle, IntPtr.Zero, 0, 0, 0, 0,
                SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_FRAMECHANGED);
        }
        #endregion

        /// <summary>
        /// Handles toolbar tools by their key in lower case, so SelectCompany from
        /// InitializeComponent matches selectcompany. A key with no case here does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exit":
                    this.Close();
                    break;
                case "selectcompany":
                    DialogResult dr_change;
                    // Confirmation is asked only when child windows are open; with none, the
                    // switch goes straight on.
                    if (this.MdiChildren.Length != 0)
                    {
                        dr_change = MessageBox.Show("Alle åbne vinduer vil blive lukket ved regnskabs skift\n Ønsker du at fortsætte", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        dr_change = DialogResult.Yes;
                    }
                    if (dr_change != DialogResult.Yes)
                        break;

                    // MdiChildren returns an array, so closing children inside the loop does not
                    // disturb the walk; a child that cancels its close stays open.
                    foreach (Form child in this.MdiChildren)
                    {
                        child.Close();
                    }
                    SplashScreen.CWaitFormSmall s_wait = new SplashScreen.CWaitFormSmall();
                    s_wait.Show();
                    s_wait.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    s_wait.settext1("Indlæser.. [ Regnskaber ]..", 500);
                    DataTable dt_companies = new DAL.CompanyDAL().GetCompanyList();
                    // Users with role 2 keep only the companies listed in their accounts, plus the
                    // active one. The loop runs from the last row down, so removing a row does not
                    // shift rows not yet visited. Example: companies 1, 2 and 3 with accounts [2]
                    // and active company 1 leave companies 1 and 2.
                    if (Landaro.Parameters.current_user.user_role == 2)
                    {
                        for (int i = dt_companies.Rows.Count - 1; i >= 0; i--)
                        {
                            int company_id = 0;
                            int.TryParse(dt_companies.Rows[i]["id"].ToString(), out company_id);
                            if (Landaro.Parameters.current_user.accounts.IndexOf(company_id) == -1 && Utilities.GlobalVar.ActiveId != company_id)
                            {
                                dt_companies.Rows.Remove(dt_companies.Rows[i]);
                            }
                        }
                    }
                    s_wait.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    s_wait.CloseWaitForm(200);
                    s_wait.Dispose();

                    DialogResult dr_search = DialogResult.None;
                    // The search returns the id column of the chosen row as text. A cancel or an
                    // empty choice ends the switch with nothing changed.
                    string selected_company = Functions.F5_search.search_of_financial_accounting(dt_companies, "", ref dr_search, "id");
                    if (dr_search != DialogResult.OK || string.IsNullOrEmpty(selected_company))
                        break;

                    try
                    {
                        int new_company_id = 0;
                        int.TryParse(selected_company, out new_company_id);
                        // Choosing the company that is already active changes nothing.
                        if (new_company_id != Utilities.GlobalVar.ActiveId)
                        {
                            s_wait = new SplashScreen.CWaitFormSmall();
                            s_wait.Show();
                            s_wait.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            s_wait.settext1("Skifter.. [ Regnskab ]..", 500);
                            using (db_conn db = new db_conn())
                            {
                                string company_name = "";
                                // Finds the name for the chosen id and stops at the first match;
                                // an id missing from the table leaves an empty name.
                                foreach (DataRow row in dt_companies.Rows)
                                {
                                    if (row["id"].ToString() == selected_company)
                                    {
                                        company_name = row["NAME"].ToString();
                                    }
                                    if (company_name != "")
                                        break;
                                }
                                // The new company id is stored before the firm-info, employee and
                                // settings calls below, none of which take the id as an argument.
                                Utilities.GlobalVar.ActiveCompanyName = company_name;
                                Utilities.GlobalVar.ActiveId = new_company_id;
                                Landaro.Parameters.company_settings.settings = Utilities.GlobalVar.ActiveId;
                                Landaro.Parameters.developer_settings.settings = Utilities.GlobalVar.ActiveId;
                                Utilities.GlobalVar.ActiveColor = DAL.DBFirminfoFunc.GetFirmInfoColor();
                                Utilities.GlobalVar._CurrentMedarbejderId = GlobalFunctionsFunc.GetMedarbejderId();
                                Utilities.GlobalVar.ActiveStdMomsKode = DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode();
                                Utilities.GlobalVar.ActiveStdValuta = DAL.DBFirminfoFunc.GetFirmInfoStdValuta();
                                DataTable dt_account_year = DAL.db_account_year_func.get_account_year(db.da);
                                // A company with no account-year row throws at Rows[0]. The error
                                // text is shown, and the switch goes on.
                                try
                                {
                                    Utilities.GlobalVar.FromYear = Convert.ToString((DateTime)dt_account_year.Rows[0]["StartDate"]);
                                    Utilities.GlobalVar.ToYear = Convert.ToString((DateTime)dt_account_year.Rows[0]["EndDate"]);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Fejl: " + ex.Message);
                                }
                                s_wait.settext1("Regnskab skift.. Succesfuldt..  [ 'ok' ]", 200);
                                s_wait.CloseWaitForm(200);
                                s_wait.Dispose();
                            }
                            this.statusbar1.Panels[2].Text = "Regnskab: " + Utilities.GlobalVar.ActiveCompanyName;
                            this.Text = ToolLib.MyAssemblyInfo.Product + " - Aktivt regnskab: ( " + Utilities.GlobalVar.ActiveCompanyName + " )";
                            using (db_conn db = new db_conn(this.Name))
                            {
                                // Same employee prompt as at login, but here the id returned by
                                // auto_insert_employee_from_user is used directly and not read
                                // again.
                                if (Utilities.GlobalVar._CurrentMedarbejderId == 0)
                                {
                                    Functions.Prompt_select_employee form_select_employe = new Functions.Prompt_select_employee();
                                    form_select_employe.head_description = "Brugeren " + Utilities.GlobalVar._CurrentUser + " er ikke tilknyttet nogen medarbejder i dette regnskab" + Environment.NewLine + Environment.NewLine +
                                                                           "Dette kan i vise områder give problem !!";
                                    DialogResult dr_eform = form_select_employe.ShowDialog();
                                    if (dr_eform == DialogResult.OK)
                                    {
                                        int tmp_newemployeid = 0;
                                        if (form_select_employe.cbx_auto_create_employee.CheckState == CheckState.Checked)
                                        {
                                            tmp_newemployeid = DAL.db_employees_func.auto_insert_employee_from_user(db.da, db.cn);
                                        }
                                        else
                                        {
                                            int.TryParse(form_select_employe.cb_landaro_user.Value.ToString(), out tmp_newemployeid);
                                            DAL.db_employees_func.upd_employee_user_id(tmp_newemployeid, Utilities.GlobalVar._CurrentUserId, db.da, db.cn);
                                        }
                                        Utilities.GlobalVar._CurrentMedarbejderId = tmp_newemployeid;
                                    }
                                }
                                // Lookup lists and settings are reloaded on this thread at once,
                                // in both user modes.
                                run_globale_value(db.da);
                            }
                            Landaro.Parameters.current_employee.settings = Utilities.GlobalVar._CurrentMedarbejderId;
                            // Reloads the static product data for the new company; if bw is still
                            // busy with an earlier job, RunBGW drops this request.
                            RunBGW(constVareAtLoad);
                            foreach (Control ctl in this.Controls)
                            {
                                mdiclient = ctl as MdiClient;
                                if (mdiclient != null)
                                {
                                    mdiclient.BackColor = Utilities.GlobalVar.ActiveColor;
                                }
                            }
                            Functions._temp_code.check_account_sum();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure during the switch is logged and reported. Globals set before
                        // the failure keep their new values.
                        Utilities.Log_files.Error_log_email("TryCatch",
                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                            "MainFormLandaro.cs search_of_financial_accounting (#search_of_financial_accounting)",
                                                            ex,
                                                            "");
                        Utilities.MessageBoxLandaroUtil.Show("FEJL!",
                                                          "Fejl i det valgte regnskab!\nkontakt din LANDARO administrator",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Hand);
                    }
                    break;
                case "employeejournal":
                    // A journal must be chosen first. The journal window opens only after
                    // is_static_product_loaeded has waited for the product table, and developer
                    // Setting03 picks which of the two journal forms is used. The select form is
                    // disposed on every path.
                    Landaro.Opgaver.EmployeeJournalSelect journal_select = new Landaro.Opgaver.EmployeeJournalSelect();
                    journal_select.Text = "Valg af medarbejderkladde";
                    journal_select.StartPosition = FormStartPosition.CenterScreen;
                    if (journal_select.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            if (is_static_product_loaeded())
                            {
                                if (Landaro.Parameters.developer_settings.Setting03)
                                {
                                    Landaro.Opgaver.EmployeeJournal employee_journal = new Landaro.Opgaver.EmployeeJournal(journal_select._kladdeNummer, journal_select._showBooked);
                                    employee_journal.Text = "(Arbejdsordre) " + e.Tool.Key;
                                    employee_journal.MdiParent = this;
                                    employee_journal.StartPosition = FormStartPosition.Manual;
                                    employee_journal.Top = 0;
                                    employee_journal.Left = 0;
                                    employee_journal.Show();
                                }
                                else
                                {
                                    Landaro.Opgaver.MedarbejderKladde medarbejder_kladde = new Landaro.Opgaver.MedarbejderKladde(journal_select._kladdeNummer.ToString(), journal_select._showBooked);
                                    medarbejder_kladde.Text = "(Arbejdsordre) " + e.Tool.Key;
                                    medarbejder_kladde.MdiParent = this;
                                    medarbejder_kladde.StartPosition = FormStartPosition.Manual;
                                    medarbejder_kladde.Top = 0;
                                    medarbejder_kladde.Left = 0;
                                    medarbejder_kladde.Show();
                                }
                            }
                            journal_select.Dispose();
                        }
                        catch
                        {
                            journal_select.Dispose();
                        }
                    }
                    else
                    {
                        journal_select.Dispose();
                    }
                    break;
                case "workorder":
                    // Opens a new work-order window as an MDI child at the top-left corner of the
                    // MDI area.
                    Landaro.Opgaver.work_order_2019 work_order_form = new Landaro.Opgaver.work_order_2019("", "", false, "", false);
                    work_order_form.Text = "(Arbejdsordre)";
                    work_order_form.MdiParent = this;
                    work_order_form.StartPosition = FormStartPosition.Manual;
                    work_order_form.Top = 0;
                    work_order_form.Left = 0;
                    work_order_form.Show();
                    break;
                case "arkiv":
                    Landaro.Opgaver.work_order archive_form = new Landaro.Opgaver.work_order("", "", true, "");
                    archive_form.Text = "(Arbejdsordre) " + e.Tool.Key;
                    archive_form.MdiParent = this;
                    archive_form.StartPosition = FormStartPosition.Manual;
                    archive_form.Top = 0;
                    archive_form.Left = 0;
                    archive_form.Show();
                    break;
                case "savetabs":
                    // The layout file name is relative, so it is written to the current working
                    // directory, the same place loadtabs reads it from.
                    FileStream fs_save = new FileStream("TabbedMDILayout.dat", FileMode.OpenOrCreate);
                    fs_save.Seek(0, SeekOrigin.Begin);
                    ultraTabbedMdiManager1.SaveAsBinary(fs_save);
                    fs_save.Close();
                    break;
                case "loadtabs":
                    FileStream fs_load = null;
                    try
                    {
                        // Only a missing file is caught and shown. The stream is closed in finally
                        // whenever it was opened.
                        fs_load = new FileStream("TabbedMDILayout.dat", FileMode.Open);
                        fs_load.Seek(0, SeekOrigin.Begin);
                        ultraTabbedMdiManager1.LoadFromBinary(fs_load);
                    }
                    catch (FileNotFoundException ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    finally
                    {
                        if (fs_load != null)
                            fs_load.Close();
                    }
                    break;
            }
        }

        private void statusbar1_ButtonClick(object sender, Infragistics.Win.UltraWinStatusBar.PanelEventArgs e)
        {
        }

        private void statusbar1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the message panel on the right: a visible panel is hidden, and a hidden one is
        /// rebuilt from the database each time it opens. Clearing ClientArea.Controls also removes
        /// the fill panels added in InitializeComponent.
        /// </summary>
        private void btn_show_messages_Click(object sender, EventArgs e)
        {
            if (pnl_messages.Visible)
            {
                pnl_messages.Visible = false;
                return;
            }
            using (db_conn db = new db_conn(this.Name))
            {
                pnl_messages.Visible = true;
                pnl_messages.ClientArea.Controls.Clear();
                // The 10 newest messages of the logged-in user are read.
                DataTable dt_messages = DAL.db_dialog_popup_func.get_dialog_popup_by_user_id(10, db.da);
                // One column at full width; rows are added per message below.
                TableLayoutPanel tlp_messages = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 0 };
                tlp_messages.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                pnl_messages.ClientArea.Controls.Add(tlp_messages);
                // One Appearance object is shared by every message panel, so a change to it shows
                // on all of them.
                Infragistics.Win.Appearance message_appearance = new Infragistics.Win.Appearance();
                message_appearance.BackColor = Color.LightGray;
                foreach (DataRow row in dt_messages.Rows)
                {
                    // Each message adds two rows: an auto-sized row holding its panel, then a
                    // 10-pixel spacer row. Example: three messages give RowCount 6, with the
                    // panels in rows 0, 2 and 4.
                    tlp_messages.RowCount = tlp_messages.RowCount + 1;
                    tlp_messages.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    Infragistics.Win.Misc.UltraPanel message_panel = new Infragistics.Win.Misc.UltraPanel() { Appearance = message_appearance };
                    message_panel.UseAppStyling = false;
                    message_panel.Dock = DockStyle.Fill;

                    Infragistics.Win.Misc.UltraLabel lbl_footer = new Infragistics.Win.Misc.UltraLabel() { Text = row["footer"].ToString(), Dock = DockStyle.Bottom, Font = new Font("Microsoft Sans Serif", 8F) };
                    lbl_footer.UseAppStyling = false;
                    message_panel.ClientArea.Controls.Add(lbl_footer);

                    Infragistics.Win.Misc.UltraLabel lbl_text = new Infragistics.Win.Misc.UltraLabel() { Text = row["text"].ToString(), Dock = DockStyle.Fill, Font = new Font("Microsoft Sans Serif", 10F) };
                    lbl_text.UseAppStyling = false;
                    message_panel.ClientArea.Controls.Add(lbl_text);

                    Infragistics.Win.Misc.UltraLabel lbl_caption = new Infragistics.Win.Misc.UltraLabel() { Text = row["caption"].ToString(), Dock = DockStyle.Top, Font = new Font("Microsoft Sans Serif", 14F) };
                    lbl_caption.UseAppStyling = false;
                    message_panel.ClientArea.Controls.Add(lbl_caption);

                    tlp_messages.Controls.Add(message_panel, 0, tlp_messages.RowCount - 1);
                    tlp_messages.RowCount = tlp_messages.RowCount + 1;
                    tlp_messages.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
                }
            }
        }

        /// <summary>
        /// Starts a new process from the running assembly's file, then calls Application.Exit,
        /// which returns to the caller while the new process starts.
        /// </summary>
        private void RestartProgram()
        {
            System.Diagnostics.Process.Start(Assembly.GetExecutingAssembly().Location);
            Application.Exit();
        }

        /// <summary>
        /// This blocks the calling thread in 600 ms steps until the VARE table exists. It returns
        /// false when the background worker is not running and the table is still missing.
        /// </summary>
        private bool is_static_product_loaeded()
        {
            // The wait loop runs only when the table is missing at this first check; otherwise the
            // method returns true at once.
            if (!Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
            {
                while (!Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE") && bw.IsBusy)
                {
                    System.Threading.Thread.Sleep(600);
                    // The worker's completion, which ends IsBusy, is handled on this thread.
                    Application.DoEvents();
                }
            }
            return Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE");
        }
    }    
}
