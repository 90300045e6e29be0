/*
 * Drives the work-order screens through the shared main form host. Each test seeds rows, opens a
 * form by menu and caption, and answers its dialogs through OnDialog. It calls private handlers
 * and reads private controls by name with Call and Field. It then checks the database, the form's
 * grid or the global booking queue. The constructor and Dispose both run Clean and clear the
 * booking queue and FixedAccounts, so each test starts and ends on the same rows and globals.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work-order jobs whose main action no other test runs: the service call run that makes the due agreements into
    // work orders ("Service kald"), a new agreement saved in the service register ("Service kartotek"), the overview's
    // list ("work order overview"), the Excel output of "Medarbejder oversigt" (its printer output is in
    // WorkOrderReportJobs2Tests) and the task loop's pick-up of the orders left locked for background posting
    // (MainformLandaro.WorkOrderToBook).
    [Collection("Database")]
    public class ServiceCallAndOverviewJobsTests : IDisposable
    {
        /// <summary>
        /// Lines are deleted before their heads and product lines before their agreement. Heads are
        /// matched by the test customer as well as by the fixed document numbers, so the work order
        /// made by the service call run is found through its customer.
        /// </summary>
        private const string Clean = "DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'I18-D1' OR BilagsNr IN (990821, 990822, 990831, 990832));"
            + " DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'I18-D1' OR BilagsNr IN (990821, 990822, 990831, 990832);"
            + " DELETE FROM ServiceProduktLine WHERE ServiceNo = 99821; DELETE FROM ServiceKartotek WHERE ServiceNo = 99821 OR DebitorNo = 'I18-D1';"
            + " DELETE FROM Addresses WHERE owner_id = 'I18-D1'; DELETE FROM Debitor WHERE DebitorNr IN ('I18-D0', 'I18-D1'); DELETE FROM Vare WHERE VareNr = 'I18-1';";

        public ServiceCallAndOverviewJobsTests()
        {
            // Reads Main only for its side effect, before any screen is opened or any recorded
            // error is cleared.
            _ = MainFormHost.Main;
            Exec(Clean);
            // Set to null here and in Dispose so no value left by another test carries over.
            GlobalVar.FixedAccounts = null;
            GlobalVar.WorkOrderToBook.Clear();
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            // The dialog handler is cleared so it cannot answer dialogs raised in a later test.
            MainFormHost.OnDialog = null;
            GlobalVar.WorkOrderToBook.Clear();
            Exec(Clean);
            GlobalVar.FixedAccounts = null;
        }

        [Fact]
        public void Service_call_run_makes_the_ticked_agreement_a_work_order_with_its_product_lines_and_moves_it_a_period_on()
        {
            // The first of the current month is the agreement's due date, so the run finds it due
            // whatever day the test runs; StartDate is a year before it.
            DateTime due = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I18-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, VareType, Enhedsalg, Transportmaade, Salgsmomskode, is_active) VALUES (1, 'I18-1', 1, 'Filter', 20, 50, 0, 0, 'stk', '', 0, 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active, StartDate, NextDate, Interval, ServiceType) VALUES (1, 99821, 'I18-D1', 'Filterskift', 1, @s, @d, 0, 0);"
                + " INSERT INTO ServiceProduktLine (Company, ServiceNo, VareNr, Antal) VALUES (1, 99821, 'I18-1', 2);",
                new SqlParameter("@s", due.AddYears(-1)), new SqlParameter("@d", due));
            // The in-memory customer and product lists are reloaded so the new customer and item
            // are known to the screen.
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // The run's question is answered Yes, its closing message taken as read.
            MainFormHost.OnDialog = f =>
            {
                // Only a message box that is still open is answered, with Yes; any other form is
                // left to the host.
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };

            using (var form = MainFormHost.Open<ServiceCharging>("WorkOrder", "Service kald", "", 0))
            {
                // Single throws if the agreement is not offered or is offered twice, so this also
                // checks that the due agreement is listed.
                UltraGridRow agreement = Field<UltraGrid>(form, "GridServices").Rows.Single(r => Convert.ToInt32(r.Cells["ServiceNo"].Value) == 99821);
                // The row is ticked through the form's own ClickRow, so whatever the form records
                // for a selected agreement is set as a user click would set it.
                Call(form, "ClickRow", agreement);
                Call(form, "BtnApproved_Click", form, EventArgs.Empty);
            }

            Assert.Empty(MainFormHost.Errors);
            int head = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE Company = 1 AND FakKundeNr = 'I18-D1'"));
            // The agreement's product line becomes a work-order line with the same quantity of 2.
            Assert.Equal(2m, Convert.ToDecimal(Exec("SELECT Antal FROM OPGLIN_TMP WHERE wo_head_id = " + head + " AND VareNr = 'I18-1'")));
            // With the seeded Interval of 0 the next date still moves one month on, e.g. from the
            // 1st of this month to the 1st of next, and the last-done date takes the old due date.
            Assert.Equal(due.AddMonths(1), Convert.ToDateTime(Exec("SELECT NextDate FROM ServiceKartotek WHERE ServiceNo = 99821")));
            Assert.Equal(due, Convert.ToDateTime(Exec("SELECT SidsteDoneDato FROM ServiceKartotek WHERE ServiceNo = 99821")));
        }

        [Fact]
        public void Service_register_saves_a_new_agreement_for_the_picked_customer_under_a_service_number()
        {
            // The customer has one delivery address, which the new agreement takes with the customer's number (not that of
            // the agreement shown when add is pressed).
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I18-D0', 'Anden kunde', 1, 'DKK', 1, 1), (1, 'I18-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Addresses (Company, type, owner_id, name, addresseType, is_active) VALUES (1, 'debitor', 'I18-D1', 'Lager', 3, 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active) VALUES (1, 99821, 'I18-D0', 'Andet', 1);");
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // The add tool asks for the customer in the debtor search.
            MainFormHost.OnDialog = f =>
            {
                // Only a still-open debtor search is answered: the test customer's row is made
                // active and OK is chosen.
                if (!(f is Functions.search_form_debitor pick) || f.DialogResult != DialogResult.None) return false;
                pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "I18-D1");
                f.DialogResult = DialogResult.OK;
                return true;
            };

            using (var form = MainFormHost.Open<LandaroServiceKartotek>("WorkOrder", "Service kartotek", "", 1))
            {
                var toolbar = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1");
                // The toolbar handler is called directly with a tool keyed add, as a click on add
                // would call it.
                Call(form, "ultraToolbarsManager1_ToolClick", toolbar, new ToolClickEventArgs(new ButtonTool("add")));
                var text = Field<UltraTextEditor>(form, "tbServiceText");
                text.Text = "Filterskift";
                // WriteValue pushes the typed text into the bound row at once, since no focus
                // change happens to commit it before save.
                text.DataBindings[0].WriteValue();
                Call(form, "ultraToolbarsManager1_ToolClick", toolbar, new ToolClickEventArgs(new ButtonTool("save")));
            }

            Assert.Empty(MainFormHost.Errors);
            Assert.Equal("Filterskift", Convert.ToString(Exec("SELECT Text FROM ServiceKartotek WHERE Company = 1 AND DebitorNo = 'I18-D1'")));
            // The service number is not known in advance, so the test only requires a positive
            // one.
            Assert.True(Convert.ToInt32(Exec("SELECT ServiceNo FROM ServiceKartotek WHERE Company = 1 AND DebitorNo = 'I18-D1'")) > 0);
            // The delivery name comes from the customer's single address and the delivery number
            // is the customer's own, joined with a colon by Rows.
            Assert.Equal("Lager:I18-D1", PurchasePostingJobTests.Rows("SELECT LevKundeNavn, DeliveryCustomerNo FROM ServiceKartotek WHERE Company = 1 AND DebitorNo = 'I18-D1'", ":"));
        }

        [Fact]
        public void Work_order_overview_lists_the_open_orders_delivered_in_the_chosen_period()
        {
            // Two open orders: one delivered today, inside the chosen window, and one three years
            // back, outside it.
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, LeveringsDato) VALUES"
                + " (1, 0, 990821, 1, 'I gang', @now), (1, 0, 990822, 1, 'Gammel', @old);",
                new SqlParameter("@now", DateTime.Today), new SqlParameter("@old", DateTime.Today.AddYears(-3)));

            using (var form = MainFormHost.Open<work_order_overview>("WorkOrder", "work order overview", "", 0))
            {
                // The user's period and every status, then the list is updated.
                Field<UltraDateTimeEditor>(form, "dtpFromDate").Value = DateTime.Today.AddDays(-7);
                Field<UltraDateTimeEditor>(form, "dtpToDate").Value = DateTime.Today.AddDays(7);
                // Every status is ticked so that only the period decides which orders are listed.
                foreach (UltraListViewItem status in Field<UltraListView>(form, "LvWorkOrderStatus").Items)
                    status.CheckState = CheckState.Checked;
                Call(form, "BtnUpdList_Click", form, EventArgs.Empty);

                var listed = Field<UltraGrid>(form, "Grid_list").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)).ToList();
                Assert.Contains(990821, listed);
                Assert.DoesNotContain(990822, listed);
            }
            Assert.Empty(MainFormHost.Errors);
        }

        // "Medarbejder oversigt" with Excel as its output: the employee's hours in the period, each with its work order's
        // description, customer and company, shown in the grid that exports them.
        [Fact]
        public void Employee_overview_to_excel_shows_the_hours_with_their_work_orders_customer()
        {
            // Employee 9918's draft and hour lines are removed before seeding and again in
            // finally.
            string clean = "DELETE FROM Work_task_lines_Temp WHERE employee_id = 9918; DELETE FROM MedarbKladde WHERE MedarbejderId = 9918;";
            // Yesterday at 08:00; the seeded line runs 3.5 hours, to 11:30.
            DateTime day = DateTime.Today.AddDays(-1).AddHours(8);
            Exec(clean + " INSERT INTO MedarbKladde (Company, KladdeNavn, InUse, MedarbejderId, ShowBooked, is_active) VALUES (1, 'Kladde 9918', 0, 9918, 0, 1);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, FakKundeNr, FakKundeNavn) VALUES (1, 0, 990821, 0, 'Tagrende', 'I18-D1', 'Servicekunde');"
                + " INSERT INTO Work_task_lines_Temp (Company, employee_id, work_order_id, hvd_company, line_type, line_invoiceType, start_datetime, end_datetime, description, quantity, registered) VALUES"
                + " (1, 9918, 990821, 1, 1, 2, @s, @e, 'Tagrende skiftet', 3.5, 1);",
                new SqlParameter("@s", day), new SqlParameter("@e", day.AddHours(3.5)));
            // Forms already handled are recorded so each dialog is filled in only once, even if
            // the host offers it again.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // The period runs from two days ago to today, which contains yesterday's
                    // hours.
                    dates.dtpListStartDate.DateTime = day.Date.AddDays(-1);
                    dates.dtpListSlutDate.DateTime = DateTime.Today;
                    dates.DialogResult = DialogResult.OK;
                }
                else if (f is Function.employee_draft_promt prompt)
                {
                    // Employee 9918 and the work-order reference are ticked, everything is marked,
                    // output is set to excel and the run button is clicked.
                    Field<UltraListView>(prompt, "Lv_employees").Items.Cast<UltraListViewItem>().Single(i => Convert.ToString(i.Tag) == "9918").CheckState = CheckState.Checked;
                    Field<UltraListView>(prompt, "Lv_references").Items.Cast<UltraListViewItem>().Single(i => Convert.ToString(i.Value) == "Arbejdsordre").CheckState = CheckState.Checked;
                    Call(prompt, "buMarkAllFrom_Click", prompt, EventArgs.Empty);
                    prompt.rdo_output.Value = "excel";
                    Call(prompt, "buRun_Click", prompt, EventArgs.Empty);
                }
                else return false;
                return true;
            };
            try
            {
                // The form that opens is the grid the run fills for Excel; the test reads its data
                // source instead of exporting.
                using (var grid = MainFormHost.Open<Reports.grid_to_excel>("WorkOrder", "Medarbejder oversigt", "", 2))
                {
                    Assert.Empty(MainFormHost.Errors);
                    System.Data.DataRow line = ((System.Data.DataTable)grid.bs_grid_to_excel.DataSource).Rows.Cast<System.Data.DataRow>().Single();
                    Assert.Equal(3.5m, Convert.ToDecimal(line["Timer"]));
                    Assert.Equal(990821, Convert.ToInt32(line["BilagsNr"]));
                    // Description, customer number and customer name come from work order head
                    // 990821 and are joined so one assert compares all three.
                    Assert.Equal("Tagrende|I18-D1|Servicekunde", line["OpgBeskrivelse"] + "|" + line["DebitorNr"] + "|" + line["DebitorNavn"]);
                    // Regnskab holds the name of company 1 from FIRMINFO.
                    Assert.Equal(Convert.ToString(Exec("SELECT Navn FROM FIRMINFO WHERE Company = 1")), Convert.ToString(line["Regnskab"]));
                }
            }
            finally { Exec(clean); }
        }

        [Fact]
        public void Task_loop_queues_the_locked_orders_with_posting_settings_and_unlocks_those_without()
        {
            var main = MainFormHost.Main;
            // The background-posting setting is global, so its value is kept here and restored in
            // finally.
            bool background = Landaro.Parameters.workorder_settings.wo_to_so_background;
            // Order 990831 gets serialized posting settings, while 990832 is locked with none.
            string settings = XmlTools.ObjectToXMLGeneric(new AutoBookEntities.BookWorkOrderList { WorkOrderNo = 990831, SendWoToArchive = true });
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, Locked, LockedBy, m_by, AutoBookSettings) VALUES (1, 0, 990831, 1, '0', 1, @x), (1, 0, 990832, 1, '0', 1, NULL)",
                new SqlParameter("@x", settings));
            try
            {
                Landaro.Parameters.workorder_settings.wo_to_so_background = true;
                // The main form's private WorkOrderToBook is called directly, as the task loop
                // would call it.
                Call(main, "WorkOrderToBook");
            }
            finally { Landaro.Parameters.workorder_settings.wo_to_so_background = background; }

            // Only the order with settings is queued, its number and archive flag read back from
            // the XML; it stays locked, while the other order is unlocked with LockedBy emptied.
            AutoBookEntities.BookWorkOrderList queued = Assert.Single(GlobalVar.WorkOrderToBook);
            Assert.Equal(990831, queued.WorkOrderNo);
            Assert.True(queued.SendWoToArchive);
            Assert.True(Convert.ToBoolean(Exec("SELECT Locked FROM OPGHVD_TMP WHERE BilagsNr = 990831")));
            Assert.False(Convert.ToBoolean(Exec("SELECT Locked FROM OPGHVD_TMP WHERE BilagsNr = 990832")));
            Assert.Equal("", Convert.ToString(Exec("SELECT LockedBy FROM OPGHVD_TMP WHERE BilagsNr = 990832")));
        }
    }
}
