/*
 * Drives the employee journal and the work-order calendar through the test host's main form
 * against the shared database, then checks the rows those screens leave behind. The helpers reach
 * private fields, handlers and ribbon tools by reflection. Answering installs a
 * MainFormHost.OnDialog callback that answers modal dialogs and always removes it again. Each test
 * seeds its own rows, either through NewJournal and NewWorkOrder or with direct SQL, then drives
 * the form and asserts on SQL results. It deletes those rows in finally, so later tests in the
 * "Database" collection start from the same data. In the journal tests, EnterHours must run before
 * "book", because booking acts on the journal's saved lines.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Opgaver;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The employee journal (026 EmployeeJournal behind EmployeeJournalSelect): the work-order key "Medarbejderkladde"
    // and the main form's start-up screens open it; hours entered there are posted onto their work order.
    [Collection("Database")]
    public class EmployeeJournalTests
    {
        /// <summary>
        /// Document number shared by every test here for the work order header, its lines and its
        /// calendar rows. CleanUp and the clean scripts delete by this number, so no other data may
        /// use it.
        /// </summary>
        private const int WorkOrderNo = 99917;

        /// <summary>
        /// Reads an instance field by name, whether public or not. If the name is wrong, GetField
        /// returns null and the test fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are found, which covers the designer's private event
        /// handlers. An exception thrown inside the handler reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// Calls the screen's ribbon click handler with a new ButtonTool that carries the key,
        /// which is how a click on that tool reaches the handler.
        /// </summary>
        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // Runs act while the modal dialogs that it opens are answered as their user would answer them: the journal
        // picker takes the journal, a search list the row that pick names, a question Yes.
        private static void Answering(int journal, Func<UltraGridRow, bool> pick, Action act)
        {
            // Dialogs already handled in this run. A form that reaches the callback again is
            // returned at once, so its row is not activated and its buttons are not pressed a
            // second time.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // HashSet.Add returns false for a form that is already in the set.
                if (!answered.Add(f)) return true;
                if (f is EmployeeJournalSelect select)
                {
                    // First throws if the journal is not listed in the picker's grid, which fails
                    // the test inside the dialog.
                    Field<UltraGrid>(select, "gridMedarbKladde").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == journal).Activate();
                    // The row is activated before the enter handler is raised.
                    Call(select, "buEnter_Click", select, EventArgs.Empty);
                }
                else if (f is GlobalFormLib.SelectSearchFromGridForm search)
                {
                    // The start-up test passes r => false. If a search list opened there, First
                    // would throw and the test would fail.
                    search.gridValgFrom.Rows.First(pick).Activate();
                    search.DialogResult = DialogResult.OK;
                }
                else
                    f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
                return true;
            };
            // Clearing the callback in finally stops it, with this test's journal and pick, from
            // answering dialogs opened by later tests.
            try { act(); }
            finally { MainFormHost.OnDialog = null; }
        }

        /// <summary>
        /// Inserts a journal for employee 1 in company 1 that is free (InUse = 0) and active.
        /// SCOPE_IDENTITY is cast to int so that the new Id comes back as an int rather than a
        /// decimal.
        /// </summary>
        private static int NewJournal() => Convert.ToInt32(Exec(
            "INSERT INTO MedarbKladde (Company, KladdeNavn, InUse, MedarbejderId, ShowBooked, is_active) VALUES (1, 'Test 917', 0, 1, 0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));

        // The work order that the hours go to, and the employee's product that they are sold as.
        private static void NewWorkOrder()
        {
            // The sale price 450 and the name "Montørtime" reappear on the posted order line that
            // the first test checks.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Salgsmomskode, is_active) VALUES (1, 'EJ-917', 1, 'Montørtime', 300, 450, 0, 1)");
            // Makes EJ-917 employee 1's hour product. CleanUp sets it back to NULL.
            Exec("UPDATE Medarbejder SET Product_no = 'EJ-917' WHERE Id = 1");
            // Work order header in OPGHVD_TMP with status 0, customer '1' and 25 percent VAT.
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, FakKundeNr, FakKundeGruppe, MomsPct) VALUES (1, 0, " + WorkOrderNo + ", 0, 'Montage', '1', 1, 25)");
        }

        /// <summary>
        /// Deletes child rows before their parents: journal lines, the journal, order lines, then
        /// the order header. It then clears the employee's product and removes the product. It runs
        /// in finally, so a half-finished setup is removed too; a DELETE that matches no rows does
        /// nothing.
        /// </summary>
        private static void CleanUp(int journal)
        {
            Exec("DELETE FROM Work_task_lines_Temp WHERE KladdeId = " + journal);
            Exec("DELETE FROM MedarbKladde WHERE Id = " + journal);
            Exec("DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo);
            Exec("DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo);
            Exec("UPDATE Medarbejder SET Product_no = NULL WHERE Id = 1");
            Exec("DELETE FROM Vare WHERE Company = 1 AND VareNr = 'EJ-917'");
        }

        // Adds a line of 08:00 to 10:30 today on the work order with its text, and saves it.
        private static void EnterHours(EmployeeJournal form, string text)
        {
            // After "add", BtnWorkOrder_Click opens the search list, and Answering picks the row
            // chosen by the test's pick.
            Tool(form, "add");
            Call(form, "BtnWorkOrder_Click", null, EventArgs.Empty);
            // 08:00 to 10:30 is 2.5 hours. The test expects that as quantity 2.50000 on the
            // journal line and 2.50 on the order line.
            DateTime from = DateTime.Today.AddHours(8), to = DateTime.Today.AddHours(10.5);
            // Each date editor and its time editor get the same DateTime.
            foreach (var editor in new[] { "TbxDateStart", "TbxTimeStart" }) Field<UltraDateTimeEditor>(form, editor).DateTime = from;
            foreach (var editor in new[] { "TbxDateEnd", "TbxTimeEnd" }) Field<UltraDateTimeEditor>(form, editor).DateTime = to;
            // Setting DateTime in code does not raise Validating, so the handler is raised by
            // hand, as leaving the editor would raise it.
            Call(form, "Time_Validating", null, new System.ComponentModel.CancelEventArgs());
            Field<UltraTextEditor>(form, "TbxDescription").Text = text;
            // WriteValue copies each bound control's value into its data source. No focus change
            // happens in the test, so without this the values might not be pushed before save.
            foreach (var name in new[] { "TbxDateStart", "TbxDateEnd", "TbxCountTime", "TbxDescription" })
                foreach (Binding b in Field<Control>(form, name).DataBindings) b.WriteValue();
            // The saved line is expected in Work_task_lines_Temp with registered = 0.
            Tool(form, "save");
        }

        [Fact]
        public void Employee_journal_key_opens_the_chosen_journal_whose_hours_post_onto_the_work_order()
        {
            // Reading Main makes sure the host's main form exists before a screen is opened
            // through it.
            _ = MainFormHost.Main;
            ProductTools.GetStaticProductsList(true);
            int journal = NewJournal();
            NewWorkOrder();
            try
            {
                EmployeeJournal form = null;
                // Records the error count instead of clearing the list. The test then only checks
                // that it added no error of its own.
                int errors = MainFormHost.Errors.Count;
                // The search list's pick is the row of this test's work order.
                Answering(journal, r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == WorkOrderNo, () =>
                {
                    // Opens the journal through the work-order key. The journal picker appears
                    // during this call and is answered with the new journal.
                    form = MainFormHost.Open<EmployeeJournal>("WorkOrder", "Medarbejderkladde", "", 0);
                    Assert.NotNull(form);
                    // The picker locks the journal for the user while it is open.
                    Assert.Equal("admin", Convert.ToString(Exec("SELECT UserName FROM MedarbKladde WHERE InUse = 1 AND Id = " + journal)));

                    EnterHours(form, "Montering af skab");
                    // Expected "2.50000|99917|0": 2.5 hours, the test work order, and registered
                    // 0, meaning not yet posted.
                    Assert.Equal("2.50000|" + WorkOrderNo + "|0", Convert.ToString(Exec(
                        "SELECT CAST(quantity AS varchar(20)) + '|' + CAST(work_order_id AS varchar(10)) + '|' + CAST(CAST(registered AS int) AS varchar(1)) FROM Work_task_lines_Temp WHERE KladdeId = " + journal)));

                    // Kept inside Answering so that any question raised by booking is answered
                    // Yes.
                    Tool(form, "book");
                });
                // Expected order line: product EJ-917, quantity 2.50, price 450.00000 (the
                // product's sale price), and a description made of the product name, a line break,
                // then the journal text.
                Assert.Equal("EJ-917|2.50|450.00000|Montørtime" + Environment.NewLine + "Montering af skab", Convert.ToString(Exec(
                    "SELECT VareNr + '|' + CAST(Antal AS varchar(20)) + '|' + CAST(Pris AS varchar(20)) + '|' + Betegnelse FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo)));
                // After booking, the single journal line is marked registered.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Work_task_lines_Temp WHERE registered = 1 AND KladdeId = " + journal)));
                Assert.Equal(errors, MainFormHost.Errors.Count);
                form.Close();
                // Once the form is closed, no lock on the journal may remain (InUse = 0).
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MedarbKladde WHERE InUse = 1 AND Id = " + journal)));
            }
            finally
            {
                CleanUp(journal);
            }
        }
    
        [Fact]
        public void Posting_leaves_a_line_whose_work_order_is_gone_unposted_and_marked()
        {
            _ = MainFormHost.Main;
            ProductTools.GetStaticProductsList(true);
            int journal = NewJournal();
            NewWorkOrder();
            try
            {
                Answering(journal, r => Convert.ToInt32(r.Cells["BilagsNr"].Value) == WorkOrderNo, () =>
                {
                    // The using block disposes the form even if booking throws.
                    using (var form = MainFormHost.Open<EmployeeJournal>("WorkOrder", "Medarbejderkladde", "", 0))
                    {
                        EnterHours(form, "Service");
                        // The header is deleted after the line is saved but before booking, so at
                        // booking time the line points to a work order that no longer exists.
                        Exec("DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo);
                        Tool(form, "book");
                        form.Close();
                    }
                });
                // Expected "* Service|0": the line's description now begins with "* " and the line
                // stays unposted.
                Assert.Equal("* Service|0", Convert.ToString(Exec(
                    "SELECT description + '|' + CAST(CAST(registered AS int) AS varchar(1)) FROM Work_task_lines_Temp WHERE KladdeId = " + journal)));
                // No order line may be written for the work order that was deleted.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo)));
            }
            finally
            {
                CleanUp(journal);
            }
        }

        // The start-up screens (MainformLandaro.OpenSetStartUpForms): a user whose settings ask for the employee
        // journal at start gets the picker, and the chosen journal opens under the menu item's name.
        [Fact]
        public void Start_up_opens_the_employee_journal_that_the_user_picks()
        {
            var main = MainFormHost.Main;
            // Copies the test connection string's server, database, user and password into
            // GlobalVar before the start-up screens are opened.
            var cs = new System.Data.SqlClient.SqlConnectionStringBuilder(Conn);
            GlobalVar.Datasource = cs.DataSource;
            GlobalVar.Database = cs.InitialCatalog;
            GlobalVar.DBUser_ID = cs.UserID;
            GlobalVar.DBPassword = cs.Password;
            ProductTools.GetStaticProductsList(true);
            int journal = NewJournal();
            // User 1's settings as they were. In finally they are written back as a parameter, and
            // NULL is written when nothing was read.
            object saved = Exec("SELECT settings FROM AppUsers WHERE Id = 1");
            // Settings XML that turns on StartupEmployeeJournal for user 1.
            Exec("UPDATE AppUsers SET settings = '<root><settings><accounts /><explorer_menu /><StartupEmployeeJournal>true</StartupEmployeeJournal></settings></root>' WHERE Id = 1");
            try
            {
                // Snapshot of the MDI children, so that Except can find the child window the
                // start-up code opens.
                Form[] before = main.MdiChildren;
                // The pick never matches, because this path is not expected to show a search list.
                Answering(journal, r => false, () =>
                    typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));

                // Single fails unless exactly one new EmployeeJournal was opened.
                var form = main.MdiChildren.Except(before).OfType<EmployeeJournal>().Single();
                Assert.Equal("Medarbejderkladde", form.Text);
                // _kladdeNummer must be the journal chosen in the picker.
                Assert.Equal(journal, Field<int>(form, "_kladdeNummer"));
                form.Close();
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new System.Data.SqlClient.SqlParameter("@s", saved ?? DBNull.Value));
                Parameters.current_user.set_settings(1);
                CleanUp(journal);
            }
        }
    
        // The calendar's "Opret arbejdstid": the appointment of the employee on the order is saved, and the employee
        // is linked to the order once.
        [Fact]
        public void Calendar_saves_a_new_appointment_and_links_its_employee_to_the_order()
        {
            _ = MainFormHost.Main;
            // Deletes the test order's work hours, its employee links and its header. It runs at
            // the start and again in finally.
            string clean = "DELETE FROM OPG_employee_work_hours WHERE company = 1 AND work_order_no = " + WorkOrderNo + "; DELETE FROM OPGMedarbejder WHERE Company = 1 AND OpgaveId = " + WorkOrderNo
                + "; DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = " + WorkOrderNo;
            // Runs the clean script before inserting the header, so rows left by an aborted run
            // are not counted.
            Exec(clean + "; INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, FakKundeNr, FakKundeGruppe, MomsPct) VALUES (1, 0, " + WorkOrderNo + ", 0, 'Montage', '1', 1, 25)");
            // Empties Dialogs before the test, so the Assert.Empty below covers only dialogs from
            // this test.
            MainFormHost.Dialogs.Clear();
            MainFormHost.OnDialog = f =>
            {
                // Handles only a work-hour dialog whose result is still None. Any other dialog
                // returns false.
                if (!(f is Functions.Work_hour_change_data hours) || hours.DialogResult != DialogResult.None) return false;
                // Sets the test order and employee 1, then raises the OK handler.
                hours.cb_work_orders.Value = WorkOrderNo;
                hours.cb_employees.Value = 1;
                Call(hours, "buOk_Click", hours, EventArgs.Empty);
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Schedule.wo_calendar_view>("WorkOrder", "Kalender", "", 0))
                    for (int i = 0; i < 2; i++) Call(form, "btn_add_appointment_Click", null, EventArgs.Empty);
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPG_employee_work_hours WHERE company = 1 AND employee_id = 1 AND work_order_no = " + WorkOrderNo)));
                // Exactly one link row, so the second save does not add a duplicate link.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGMedarbejder WHERE Company = 1 AND MedarbejderId = 1 AND OpgaveId = " + WorkOrderNo)));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        // "Kalender": the work orders' appointments of the employees (OPG_employee_work_hours), each under its
        // employee, who gets a colour of his own on first showing.
        [Fact]
        public void Calendar_key_shows_the_employees_work_order_appointments()
        {
            _ = MainFormHost.Main;
            // Removes appointments of the test order left by an earlier run.
            Exec("DELETE FROM OPG_employee_work_hours WHERE company = 1 AND work_order_no = " + WorkOrderNo);
            // An 08:00 to 11:00 appointment for employee 1. Its id is kept so that finally can
            // delete it.
            int id = Convert.ToInt32(Exec("INSERT INTO OPG_employee_work_hours (company, work_order_no, employee_id, start_date, end_date, subject, description) VALUES (1, "
                + WorkOrderNo + ", 1, '2026-03-10T08:00:00', '2026-03-10T11:00:00', 'Montage', 'Skab'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            object color = Exec("SELECT color FROM Medarbejder WHERE Id = 1");
            // The colour is saved, then cleared, so the calendar has to assign a colour when it
            // first shows the employee.
            Exec("UPDATE Medarbejder SET color = NULL WHERE Id = 1");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Schedule.wo_calendar_view>("WorkOrder", "Kalender", "", 0))
                {
                    var info = Field<Infragistics.Win.UltraWinSchedule.UltraCalendarInfo>(form, "calendar_info_work_order");
                    // Single fails if the subject is missing or appears more than once.
                    var appointment = info.Appointments.Cast<Infragistics.Win.UltraWinSchedule.Appointment>().Single(a => a.Subject == "Montage");
                    Assert.Equal(new DateTime(2026, 3, 10, 8, 0, 0), appointment.StartDateTime);
                    Assert.Equal(new DateTime(2026, 3, 10, 11, 0, 0), appointment.EndDateTime);
                    // The owner key is employee 1's id written as a string.
                    Assert.Equal("1", appointment.OwnerKey);
                    Assert.Equal("Administrator", info.Owners["1"].Name);
                }
                // After the form closes, employee 1 must have a stored colour.
                Assert.NotEqual(DBNull.Value, Exec("SELECT color FROM Medarbejder WHERE Id = 1"));
            }
            finally
            {
                Exec("DELETE FROM OPG_employee_work_hours WHERE id = " + id);
                // Writes the saved colour back, or NULL if there was none.
                Exec("UPDATE Medarbejder SET color = @c WHERE Id = 1", new System.Data.SqlClient.SqlParameter("@c", color ?? DBNull.Value));
            }
        }

        // "Slet arbejdstid" with two appointments selected: both work hours are deleted, the employee's link to
        // the order with the last of them.
        [Fact]
        public void Calendar_deletes_both_selected_appointments()
        {
            _ = MainFormHost.Main;
            string clean = "DELETE FROM OPG_employee_work_hours WHERE company = 1 AND work_order_no = " + WorkOrderNo + "; DELETE FROM OPGMedarbejder WHERE Company = 1 AND OpgaveId = " + WorkOrderNo;
            // Seeds one employee link and two appointments, on consecutive days, for the same
            // employee and order.
            Exec(clean + "; INSERT INTO OPGMedarbejder (Company, OpgaveId, MedarbejderId) VALUES (1, " + WorkOrderNo + ", 1); INSERT INTO OPG_employee_work_hours (company, work_order_no, employee_id, start_date, end_date, subject, description) VALUES (1, "
                + WorkOrderNo + ", 1, '2026-03-10T08:00:00', '2026-03-10T11:00:00', 'Montage', ''), (1, " + WorkOrderNo + ", 1, '2026-03-11T08:00:00', '2026-03-11T11:00:00', 'Montage', '')");
            // Answers every message box Yes, such as the delete question, and leaves all other
            // dialogs alone.
            MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Schedule.wo_calendar_view>("WorkOrder", "Kalender", "", 0))
                {
                    var info = Field<Infragistics.Win.UltraWinSchedule.UltraCalendarInfo>(form, "calendar_info_work_order");
                    // ToList takes the matching appointments first, then each one is selected.
                    foreach (var a in info.Appointments.Cast<Infragistics.Win.UltraWinSchedule.Appointment>().Where(a => a.Subject == "Montage").ToList()) a.Selected = true;
                    // PerformClick raises the menu item's Click event, the same way a click does.
                    Field<ToolStripMenuItem>(form, "btn_delete_appointment").PerformClick();
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPG_employee_work_hours WHERE company = 1 AND work_order_no = " + WorkOrderNo)));
                // Deleting the last appointment also removes the employee's link to the order.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGMedarbejder WHERE Company = 1 AND OpgaveId = " + WorkOrderNo)));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }
    }
}
