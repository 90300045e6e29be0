/*
 * Drives the main form's company tools, its favourites menu and its background error mail by
 * calling private handlers and reading private fields through reflection, with
 * MainFormHost.OnDialog answering each modal dialog that appears. Tool clicks a toolbar key and
 * collects the dialog texts, Right sets or hides the user's company-tool right in AppUsersRigths,
 * and Open finds the MDI child that a menu dispatch creates. Each test changes shared state (the
 * active company, the user's role and rights, saved favourites, the app path, the background flag)
 * and puts it back in a finally block, so the next test in the "Database" collection starts from
 * the seeded state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The main form's company tools (create and delete a company), the favourites of the module menu and the
    // error mail of its background work (MainformLandaro.ultraToolbarsManager1_ToolClick, MainformLandaro.MainMenuAndFavorites, mainformLandaro.BackgroundWorkers).
    [Collection("Database")]
    public class StartJobsTests
    {
        /// <summary>
        /// Reads an instance field, public or private, by name and casts it to T; a wrong name
        /// makes GetField return null, so the GetValue call throws.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes a private instance method by name; a public handler of that name is not found by
        /// these binding flags.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        // A dialog's texts; a message box (Mono's MessageBoxForm) keeps its message in a field of its own.
        private static string Texts(Control c) => c.Text + " " + c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c)
            + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texts));

        // Clicks a tool of the main form's toolbar; dialog sees each modal dialog first (false: closed as cancelled).
        // The warning that the open windows will be closed is agreed to. Returns the texts of the dialogs.
        private static string Tool(MainformLandaro main, string key, Func<Form, bool> dialog)
        {
            // OnDialog can be raised more than once for the same form; the set lets only the first
            // time record its texts and reach the test's callback, and later times just report the
            // dialog as handled.
            var seen = new System.Collections.Generic.HashSet<Form>();
            // Collects every dialog's texts with "|" after each, so a test can check a message
            // without knowing which dialog showed it.
            string shown = "";
            MainFormHost.OnDialog = f =>
            {
                if (!seen.Add(f)) return true;
                shown += Texts(f) + "|";
                if (f.Text == "ADVARSEL") { f.DialogResult = DialogResult.Yes; return true; }
                return dialog(f);
            };
            // Calls the toolbar handler with the real toolbar manager as sender and a fresh
            // ButtonTool carrying only the key, so the handler's choice by key runs as a click
            // would; the finally clears OnDialog so later tests don't meet this callback.
            try { Call(main, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(main, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key))); }
            finally { MainFormHost.OnDialog = null; }
            return shown;
        }

        // The user's role, as the login sets it, and the user's right to the company tools (access: the seeded right, else
        // that right set aside; null: the role cleared again, as the host leaves it, and the right back in place).
        private static void Right(bool? access)
        {
            // Any non-null access reads the seeded role of user 1, as the login would; null clears
            // the role.
            GlobalVar._UserRole = access.HasValue ? Convert.ToString(Exec("SELECT UserRole FROM AppUsers WHERE Id = 1")) : null;
            // False moves the user's right row to user -1, so the lookup for user 1 finds none;
            // true and null move it back, which does nothing if it was never moved.
            Exec(access == false ? "UPDATE AppUsersRigths SET UserId = -1 WHERE UserId = 1 AND Module = 'Opretregnskab'"
                : "UPDATE AppUsersRigths SET UserId = 1 WHERE UserId = -1 AND Module = 'Opretregnskab'");
        }

        // A screen opened through the main form's dispatch in the company now active (MainFormHost.Open sets company 1).
        private static T Open<T>(MainformLandaro main, string module, string key, int subGroup) where T : Form
        {
            // Takes the MDI children before the dispatch so the new screen can be told apart from
            // windows already open.
            Form[] before = main.MdiChildren;
            // Builds the handler name from the module, for example "WorkOrder" gives
            // WorkOrderMenuClicked, called with the menu key, an empty second argument and the sub
            // group.
            Call(main, module + "MenuClicked", key, "", subGroup);
            Application.DoEvents();
            // DoEvents first lets queued messages run; SingleOrDefault gives null when no new
            // window of type T opened and throws if more than one did.
            return main.MdiChildren.Except(before).OfType<T>().SingleOrDefault();
        }

        // The rows that a new company gets from the active one (OpretRegnskab), removed again.
        private const string NewCompanyRows = "(SELECT id FROM Companies WHERE NAME = 'Ny 917 ApS')";
        /// <summary>
        /// One batch deletes the new company's rows from each table in the list, found by the
        /// company's name through the subquery, and the Companies row last, after the rows that
        /// name it.
        /// </summary>
        private static void DeleteNewCompany() =>
            Exec(string.Concat(new[] { "AccountYear", "FinansPeriode", "finance_period", "NummerSerie", "VALUTA", "KONTMOMS", "tax_code", "FinansKonti", "FasteKonti", "OPGHVD_TMP", "Debitor", "Medarbejder", "FIRMINFO" }
                .Select(t => "DELETE FROM " + t + " WHERE Company IN " + NewCompanyRows + "; ")) + "DELETE FROM Companies WHERE NAME = 'Ny 917 ApS'");

        [Fact]
        public void Create_company_makes_a_company_that_the_switch_opens_with_its_year_currency_and_number_series()
        {
            var main = MainFormHost.Main;
            // Switching companies sets FromYear, so its value is kept to be put back in the
            // finally.
            string fromYear = GlobalVar.FromYear;
            try
            {
                // Without the right the dialog is not offered.
                Right(false);
                bool offered = false;
                // The callback returns whether the dialog is the create form, so a create form, if
                // it came, would stay open; the shown texts must hold the insufficient-rights
                // message and offered must stay false.
                Assert.Contains("Utilstrækkelig rettighedder", Tool(main, "opretregnskab", f => offered |= f is Landaro.Functions.OpretRegnskab));
                Assert.False(offered);

                Right(true);
                Tool(main, "opretregnskab", f =>
                {
                    // Dialogs other than the create form are closed as cancelled.
                    if (!(f is Landaro.Functions.OpretRegnskab create)) return false;
                    Field<UltraTextEditor>(create, "txtName").Text = "Ny 917 ApS";
                    // The OK click is posted with BeginInvoke, so it runs on the UI thread after
                    // this callback has returned true for the form.
                    create.BeginInvoke((Action)(() => Call(create, "buOk_Click", create, EventArgs.Empty)));
                    return true;
                });

                // Convert.ToInt32 throws if no company of that name was made, which fails the test
                // here.
                int company = Convert.ToInt32(Exec("SELECT id FROM Companies WHERE NAME = 'Ny 917 ApS'"));
                Assert.Equal("DKK", Convert.ToString(Exec("SELECT Valuta FROM FIRMINFO WHERE Company = " + company + " AND Navn = 'Ny 917 ApS'")));
                // Creating a company leaves company 1 active.
                Assert.Equal(1, GlobalVar.ActiveId);

                // Switched to, the new company has the active company's year, its currency and number series from 1.
                string shown = Tool(main, "vælgregnskab", StartToolsTests.Choose(company));
                Assert.Equal(company, GlobalVar.ActiveId);
                Assert.DoesNotContain("Fejl", shown);
                // After the switch the year start is the one copied from the active company's
                // year.
                Assert.Equal(new DateTime(2026, 1, 1), Convert.ToDateTime(GlobalVar.FromYear));
                // It has the active company's fixed accounts, so a work order is made there for its customer.
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, Betalingskode, is_active) VALUES (" + company + ", 'NY-D1', 'Ny kunde', 1, 'DKK', 1, 1, 1)");
                // Reloads the in-memory customer list so the customer just inserted is found when
                // the order is added.
                Landaro.Functions.InMemoryLists.Customers(true);
                using (var form = Open<Landaro.Shared_forms.Work_order_2024>(main, "WorkOrder", "Arbejdsordre", 0))
                {
                    // On failure the message lists every dialog the host saw, which shows why no
                    // work order window opened.
                    Assert.True(form != null, string.Join("|", MainFormHost.Dialogs));
                    // Adds an order for the new customer through the form's private add handler,
                    // then runs its "udlæs" tool.
                    WorkOrderPostingTests.Call(form, "ToolClick_add", "NY-D1");
                    WorkOrderPostingTests.Tool(form, "udlæs");
                }
                Assert.Equal("NY-D1", Convert.ToString(Exec("SELECT FakKundeNr FROM OPGHVD_TMP WHERE Company = " + company)));
                using (var valuta = Open<Landaro.Functions.RegisterForm>(main, "Settings", "Valuta", 1))
                    Assert.Contains(valuta.dtRegister.Rows.Cast<System.Data.DataRow>(), r => Convert.ToString(r["Valuta"]) == "DKK");
                using (var series = Open<Landaro.Functions.RegisterForm>(main, "Settings", "Nummerserier", 1))
                {
                    var rows = series.dtRegister.Rows.Cast<System.Data.DataRow>().ToList();
                    // The new company has as many number series as company 1, since the series are
                    // copied from the active company.
                    Assert.Equal(Convert.ToInt32(Exec("SELECT COUNT(*) FROM NummerSerie WHERE Company = 1")), rows.Count);
                    Assert.Contains(rows, r => Convert.ToString(r["SerieNavn"]) == "Faktura" && Convert.ToInt32(r["Bilag"]) == 1);
                }
            }
            finally
            {
                // Clears the role and puts the right back in case a step above failed while it was
                // hidden.
                Right(null);
                // Switches back through the tool only if the test got that far, then sets ActiveId
                // to 1 in any case.
                if (GlobalVar.ActiveId != 1) Tool(main, "vælgregnskab", StartToolsTests.Choose(1));
                GlobalVar.ActiveId = 1;
                GlobalVar.FromYear = fromYear;
                DeleteNewCompany();
            }
        }

        [Fact]
        public void Delete_company_removes_the_chosen_companys_rows_and_keeps_the_others()
        {
            var main = MainFormHost.Main;
            // The INSERT and SCOPE_IDENTITY run in one batch, so the id returned is that of the
            // company just inserted.
            int company = Convert.ToInt32(Exec("INSERT INTO Companies (NAME) VALUES ('Slet 917 ApS'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("INSERT INTO FIRMINFO (Company, Navn, Valuta) VALUES (" + company + ", 'Slet 917 ApS', 'DKK');"
                + " INSERT INTO AccountYear (Company, StartDate, EndDate, ClosedYear) VALUES (" + company + ", '2025-01-01', '2025-12-31', 0);"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta) VALUES (" + company + ", 'SJ-D1', 'Slet kunde', 1, 'DKK')");
            // Company 1's FIRMINFO count before the delete, compared afterwards to show other
            // companies' rows are kept.
            int firmInfo = Convert.ToInt32(Exec("SELECT COUNT(*) FROM FIRMINFO WHERE Company = 1"));
            try
            {
                // With the right to create companies but not to delete them, the dialog is not offered.
                Right(true);
                // Keeps the right row but turns off its delete flag, so creating is allowed while
                // deleting is not.
                Exec("UPDATE AppUsersRigths SET DeleteRec = 0 WHERE UserId = 1 AND Module = 'Opretregnskab'");
                bool offered = false;
                // Every dialog is closed as cancelled; offered records whether the delete form
                // appeared.
                Assert.Contains("Utilstrækkelig rettighedder", Tool(main, "sletregnskab", f => { offered |= f is Landaro.Functions.SletRegnskab; return false; }));
                Assert.False(offered);
                // Turns the delete flag on again so the second click below is allowed.
                Exec("UPDATE AppUsersRigths SET DeleteRec = 1 WHERE UserId = 1 AND Module = 'Opretregnskab'");

                string shown = Tool(main, "sletregnskab", f =>
                {
                    // A confirmation carrying the same title as the delete form, but not that
                    // form, is answered Yes.
                    if (f.Text == "Slet regnskab" && !(f is Landaro.Functions.SletRegnskab))
                    {
                        f.DialogResult = DialogResult.Yes;
                        return true;
                    }
                    if (!(f is Landaro.Functions.SletRegnskab delete)) return false;
                    // Chooses the company in the combo by its id, which is the combo's value.
                    Field<UltraComboEditor>(delete, "cbRegnskab").Value = company;
                    delete.BeginInvoke((Action)(() => Call(delete, "buOk_Click", delete, EventArgs.Empty)));
                    return true;
                });

                // The texts go in as the assertion message, so a failure shows what the dialogs
                // said.
                Assert.True(shown.Contains("Slet 917 ApS er nu slettet"), shown);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Companies WHERE id = " + company)));
                // One query adds the company's remaining FIRMINFO, AccountYear and Debitor rows;
                // the sum must be 0.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT (SELECT COUNT(*) FROM FIRMINFO WHERE Company = " + company + ") + (SELECT COUNT(*) FROM AccountYear WHERE Company = "
                    + company + ") + (SELECT COUNT(*) FROM Debitor WHERE Company = " + company + ")")));
                Assert.Equal(firmInfo, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FIRMINFO WHERE Company = 1")));
            }
            finally
            {
                Right(null);
                // The cleanup deletes each row made above; rows the delete already removed are
                // just not found.
                Exec("UPDATE AppUsersRigths SET DeleteRec = 1 WHERE UserId = 1 AND Module = 'Opretregnskab'");
                Exec("DELETE FROM Debitor WHERE Company = " + company + "; DELETE FROM AccountYear WHERE Company = " + company
                    + "; DELETE FROM FIRMINFO WHERE Company = " + company + "; DELETE FROM Companies WHERE id = " + company);
            }
        }

        [Fact]
        public void Favourites_take_a_menu_item_once_keep_it_for_the_user_open_its_screen_and_let_it_go()
        {
            var main = MainFormHost.Main;
            // CreateMainMenu(true) rebuilds the module menu and its favourites from the user's
            // saved list, as at start.
            void CreateMainMenu() => Call(main, "CreateMainMenu", true);
            UltraExplorerBarGroup Favourites() => Field<UltraExplorerBarGroup>(main, "FavGroup02");
            string Saved() => Convert.ToString(Exec("SELECT FavoritesMenu FROM AppUsers WHERE Id = 1"));
            var menu = Field<ContextMenuStrip>(main, "LandaroContextMenu");
            try
            {
                // Clears the saved favourites so the test starts with none and the favourites
                // group hidden.
                Exec("UPDATE AppUsers SET FavoritesMenu = NULL WHERE Id = 1");
                CreateMainMenu();
                Assert.False(Field<UltraExplorerBarGroup>(main, "FavGroup").Visible);
                // Finds the ProductGroups item inside the nested explorer bar of the Inventory
                // group; Single throws unless exactly one bar and one such item exist.
                var item = Field<UltraExplorerBar>(main, "TelneDexMenuCtrl").Groups["Inventory"].Container.Controls.OfType<UltraExplorerBar>().Single()
                    .Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "ProductGroups");

                // The context menu's entry carries the item's tag, as a right click on it leaves it; a second add does nothing.
                var add = (ToolStripMenuItem)menu.Items["AddToFavorites"];
                // The handler reads the item from the menu entry's Tag, so the tag is set as a
                // right click would leave it.
                add.Tag = item.Tag;
                Call(main, "AddToFavorites_Click", add, EventArgs.Empty);
                // The second add of the same item must leave one favourite, not two.
                Call(main, "AddToFavorites_Click", add, EventArgs.Empty);
                Assert.Single(Favourites().Items.Cast<UltraExplorerBarItem>());
                Assert.True(Field<UltraExplorerBarGroup>(main, "FavGroup").Visible);
                // The favourite's key is stored in the user's FavoritesMenu column.
                Assert.Contains("ProductGroups", Saved());

                // Built again (as at the next start) the menu shows the saved favourite, and it opens its screen.
                CreateMainMenu();
                var favourite = Favourites().Items["ProductGroups"];
                // Clicking the favourite opens the product group screen; DoEvents lets it open
                // before the check, and Single fails unless exactly one such window is open.
                favourite.PerformClick();
                Application.DoEvents();
                main.MdiChildren.OfType<Landaro.Vare.VareGrupper>().Single().Close();

                var remove = (ToolStripMenuItem)menu.Items["RemoveFromFavorites"];
                remove.Tag = favourite.Tag;
                // Removing the last favourite empties the group, hides it and drops the key from
                // the saved column.
                Call(main, "RemoveFromFavorites_Click", remove, EventArgs.Empty);
                Assert.Empty(Favourites().Items.Cast<UltraExplorerBarItem>());
                Assert.False(Field<UltraExplorerBarGroup>(main, "FavGroup").Visible);
                Assert.DoesNotContain("ProductGroups", Saved());
            }
            finally
            {
                // The saved list is cleared and the menu rebuilt, so no favourite from this test
                // is left behind.
                Exec("UPDATE AppUsers SET FavoritesMenu = NULL WHERE Id = 1");
                CreateMainMenu();
            }
        }

        // A minimal SMTP server on the port the settings name (ErrorMailSmtpPort): it takes one mail and keeps its text.
        private static System.Threading.Tasks.Task<string> ReceiveOneMail(TcpListener listener) => System.Threading.Tasks.Task.Run(() =>
        {
            // Runs on the thread pool and blocks in AcceptTcpClient until the mail sender
            // connects.
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream))
            using (var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
            {
                var mail = new System.Text.StringBuilder();
                // Sends the greeting first; every command other than DATA and QUIT gets 250 OK.
                writer.WriteLine("220 localhost");
                string line;
                // A client that closes without QUIT makes ReadLine return null, which also ends
                // the loop.
                while ((line = reader.ReadLine()) != null)
                {
                    // After DATA, lines up to the lone "." are kept as the mail text, headers
                    // included.
                    if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != null && line != ".") mail.AppendLine(line);
                        writer.WriteLine("250 OK");
                    }
                    else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase)) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 OK");
                }
                // Returns whatever was kept, empty if the client sent no DATA.
                return mail.ToString();
            }
        });

        [Fact]
        public void An_error_of_the_background_work_is_mailed_to_the_settings_smtp_server_or_else_logged_to_a_file()
        {
            var main = MainFormHost.Main;
            // Keeps the background posting flag, set on below and put back in the finally.
            bool background = Landaro.Parameters.workorder_settings.wo_to_so_background;
            // A work order queued for background posting whose settings can't be read.
            int id = Convert.ToInt32(Exec("INSERT INTO OPGHVD_TMP (Company, Locked, LockedBy, m_by, AutoBookSettings) VALUES (1, 1, '0', 1, 'ikke xml'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            // The port is read from the running config file's "add" entry keyed ErrorMailSmtpPort;
            // First throws if there is none.
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(System.Xml.Linq.XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Descendants("add").First(a => (string)a.Attribute("key") == "ErrorMailSmtpPort").Attribute("value").Value));
            // A second before the start, so a log file written in the same second as the start
            // still counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            string appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // A fresh temp folder ending in a separator, since the code adds "log" straight after
            // the app path.
            string folder = Path.Combine(Path.GetTempPath(), "landaro-nolog-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            try
            {
                Landaro.Parameters.workorder_settings.wo_to_so_background = true;
                listener.Start();
                // The listener is started before the receive and the run, so the sender's
                // connection is waited for.
                var mail = ReceiveOneMail(listener);
                Call(main, "WorkOrderToBook");
                // Waits at most 30 seconds for the mail; a timeout fails the test rather than
                // hanging it.
                Assert.True(mail.Wait(30000));
                Assert.Contains("MainFormLandaro.cs WorkOrderToBook (#FULL)", mail.Result);
                // The queue's rows are read; it is the order's settings that can't be.
                Assert.Contains("error in XML document", mail.Result);
                Assert.Contains("error@support.example", mail.Result);
                // With the listener stopped, the next send finds no server on that port.
                listener.Stop();

                // With no SMTP server the error goes to the log file, marked as not mailed.
                Call(main, "WorkOrderToBook");
                // Looks for a .txt file under the log folder, written since the start, holding the
                // method marker with the not-sent note.
                Assert.Contains(Directory.GetFiles(GlobalCacheAll.GlobalCache.Instance._appPath + "log", "*.txt", SearchOption.AllDirectories),
                    f => File.GetLastWriteTime(f) >= start && File.ReadAllText(f).Contains("WorkOrderToBook (#FULL)(error email blev ikke sendt !!! )"));

                // With a program folder whose log folder can't be made either (a file has its name), the pass ends.
                Directory.CreateDirectory(folder);
                // A file named "log" in the folder keeps a log directory of that name from being
                // made.
                File.WriteAllText(folder + "log", "");
                GlobalCacheAll.GlobalCache.Instance._appPath = folder;
                Call(main, "WorkOrderToBook");
                // The pass still ends with the posting queue empty, and the blocking file is left
                // in place.
                Assert.Empty(GlobalVar.WorkOrderToBook);
                Assert.True(File.Exists(folder + "log"));
            }
            finally
            {
                // Puts the app path back before deleting the temp folder, so nothing later writes
                // into it.
                GlobalCacheAll.GlobalCache.Instance._appPath = appPath;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                listener.Stop();
                Landaro.Parameters.workorder_settings.wo_to_so_background = background;
                GlobalVar.WorkOrderToBook.Clear();
                Exec("DELETE FROM OPGHVD_TMP WHERE Id = " + id);
            }
        }
    }
}
