using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LicensLib;
using Landaro.Utilities;

namespace Landaro.Tests
{
    // The main form as Program makes it, behind the licence: the state that Mainform_Load and the login leave
    // (the licence's modules, the connection, company 1 and the admin user), without running the licence check.
    // A job opens its screen through the main form's own dispatch (<Module>MenuClicked).
    internal static class MainFormHost
    {
        private static MainformLandaro _main;
        private static Timer _dialogCloser;

        // The texts of the modal dialogs (messages, prompts) that opened while a test ran; each is closed
        // as its user would cancel it, so that a message that a screen shows does not hold the test.
        internal static readonly System.Collections.Generic.List<string> Dialogs = new System.Collections.Generic.List<string>();

        // A test that answers a dialog itself sets this: it sees each modal dialog first and says whether it took it.
        internal static Func<Form, bool> OnDialog;

        // An exception that a screen's event handler lets out goes, as on Windows, to the thread-exception
        // handler and the program goes on (Mono's default would end it).
        internal static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();

        internal static MainformLandaro Main
        {
            get
            {
                // The connection file, company and user of the session (other tests remove the file or log in as others).
                DatabaseTests.WriteConnectionFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml"), DatabaseTests.Conn);
                GlobalVar.ConnectionString = DatabaseTests.Conn;
                GlobalVar.ActiveId = 1;
                GlobalVar._CurrentUser = "admin";
                GlobalVar._CurrentUserId = 1;
                if (_main == null || _main.IsDisposed)
                {
                    string all = new string('1', 20);
                    GlobalVar.LicenseAboDetails = new LandaroLicenseDetails
                    {
                        LicenseKey = "", LicenseActive = true, Activated = true,
                        Modules0 = all, Modules1 = all, Modules2 = all, Modules3 = all, Modules4 = all, Modules5 = all,
                        Modules6 = all, Modules7 = all, Modules8 = all, Modules9 = all, Modules10 = all, Modules11 = all,
                        Modules12 = all, Modules13 = all, Modules14 = all
                    };
                    LicenseUtils.InitModules(false);
                    // The account year and standard currency that the company choice leaves (MainformLandaro.ultraToolbarsManager1_ToolClick).
                    using (var da = new System.Data.SqlClient.SqlDataAdapter("SELECT StartDate, EndDate FROM AccountYear WHERE Company = 1 AND ClosedYear = 0", DatabaseTests.Conn))
                    {
                        var years = new System.Data.DataTable();
                        da.Fill(years);
                        GlobalVar.FromYear = Convert.ToString((DateTime)years.Rows[0]["StartDate"]);
                        GlobalVar.ToYear = Convert.ToString((DateTime)years.Rows[0]["EndDate"]);
                        GlobalVar.LastActiveFinancialYearId = ((DateTime)years.Rows[0]["StartDate"]).Year;
                    }
                    // A GDI+ failure in Mono's own double buffer as it ends a paint (libgdiplus, seen at random) is no job's error.
                    if (_dialogCloser == null) Application.ThreadException += (s, e) => { if (!(e.Exception.StackTrace ?? "").Contains("Control+DoubleBuffer.End")) Errors.Add(e.Exception); };
                    _main = new MainformLandaro();
                    // Shown without its Load (the licence, database and login checks) and Shown (the start-up screens).
                    _main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _main, "Mainform_Load");
                    _main.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _main, "Mainform_Shown");
                    GlobalVar.MainForm = _main;
                    _main.Show();
                    _dialogCloser = new Timer { Interval = 100 };
                    _dialogCloser.Tick += (s, e) =>
                    {
                        Form[] open;
                        // A form that opens on another thread changes the list meanwhile: then the next tick looks again.
                        try { open = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray(); }
                        catch (InvalidOperationException) { return; }
                        foreach (Form f in open)
                        {
                            if (OnDialog != null && OnDialog(f)) continue;
                            Dialogs.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                            f.Close();
                        }
                    };
                    _dialogCloser.Start();
                    // The company's lists and settings, as the end of Mainform_Load loads them.
                    typeof(MainformLandaro).GetMethod("Set_InMemory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, new object[] { true });
                    GlobalVar.ActiveStdValuta = Convert.ToString(Landaro.Functions.InMemoryLists.CompanyInfo().Valuta);
                    // The work date, as SetStatusBarInfos sets it after the login (its version panel reads the entry assembly, the runner here).
                    GlobalVar.WorkDate = DateTime.Today;
                    // The lookup lists and settings that Mainform_Load loads after the login.
                    using (var db = new Landaro.DAL.db_conn("MainFormHost"))
                        typeof(MainformLandaro).GetMethod("run_globale_value", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, new object[] { db.da });
                }
                return _main;
            }
        }

        // A modal dialog that closes has the window manager activate the main form again, which Mono's form takes as
        // WM_ACTIVATE (Form.WmActivate gives the focus back to the active MDI child) once the dialog has returned.
        internal static void ActivateAfter(Form dialog) => dialog.FormClosed += (s, e) => Main.BeginInvoke((MethodInvoker)(() =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, new object[] { Message.Create(Main.Handle, 6, (IntPtr)1, IntPtr.Zero) })));

        // Clicks a module menu item (its ItemNameInCode, group name and sub-group, as the Module_Items rows
        // give them) and returns the window of type T that it opened.
        internal static T Open<T>(string module, string key, string group = "", int subGroup = 0) where T : Form
        {
            Form[] before = Main.MdiChildren;
            typeof(MainformLandaro).GetMethod(module + "MenuClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Main, new object[] { key, group, subGroup });
            Application.DoEvents();
            return Main.MdiChildren.Except(before).OfType<T>().LastOrDefault();
        }
    }
}
