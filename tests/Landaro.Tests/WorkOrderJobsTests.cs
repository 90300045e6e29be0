/*
 * Tests cover the work-order jobs opened from the WorkOrder menu group through MainFormHost.Open,
 * plus work_order_2019, which is constructed directly. Each test seeds its rows with SQL, cleans
 * them before and in finally, and drives the screen by reflection: Field reads a control, Call
 * runs a non-public handler and Tool simulates a toolbar click. Register tests add, type and save,
 * then check the stored row. Tests that raise dialogs answer them through MainFormHost.OnDialog
 * and reset it afterwards. Each test also requires MainFormHost.Errors to stay empty.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order jobs of WorkOrderMenuClicked (001 MainformLandaro.WorkOrderMenuClicked) that the other work-order tests leave:
    // the setup registers (sub-group 4), the mass finish (3), the service call list (0) and the reports (2); and the older
    // work order screen (work_order_2019), which no menu opens.
    [Collection("Database")]
    public class WorkOrderJobsTests
    {
        /// <summary>
        /// Public and non-public instance fields are both found. A wrong name makes GetField return
        /// null, so the call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Only non-public instance methods are searched, so a public handler name is not found.
        /// More than one overload of the name raises AmbiguousMatchException.
        /// </summary>
        private static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// The screen's toolbar handler receives a new ButtonTool whose key selects the action.
        /// </summary>
        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // A register screen's add, its text typed (and left, which writes it to the bound row), save.
        private static void AddAndSave(Form form, string textBox, string text)
        {
            Tool(form, "add");
            Control box = Field<Control>(form, textBox);
            box.Text = text;
            // Only the first binding is written, so the text box must have at least one data
            // binding.
            box.DataBindings[0].WriteValue();
            Tool(form, "save");
        }

        /// <summary>
        /// Reading Main makes the host's main form exist, and the error and dialog lists are
        /// cleared so each test sees only its own messages.
        /// </summary>
        public WorkOrderJobsTests()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        /// <summary>
        /// A new type must get the company's highest type_id plus one. For example, a highest of 7
        /// gives 8, and an empty table gives 1 through COALESCE.
        /// </summary>
        [Fact]
        public void Work_order_types_screen_saves_a_new_type_with_the_next_type_number()
        {
            // The leftover row from an earlier run is removed before next is computed, or it would
            // raise the maximum.
            Exec("DELETE FROM ProjTaskTypes WHERE name = 'WJ Servicebesøg'");
            int next = Convert.ToInt32(Exec("SELECT COALESCE(MAX(type_id), 0) + 1 FROM ProjTaskTypes WHERE Company = 1"));
            try
            {
                // Sub-group 4 is the setup registers.
                using (var form = MainFormHost.Open<Opgaver.ProjTaskTypes>("WorkOrder", "Arbejdsordre typer", "", 4))
                    AddAndSave(form, "tb_text", "WJ Servicebesøg");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(next, Convert.ToInt32(Exec("SELECT type_id FROM ProjTaskTypes WHERE Company = 1 AND name = 'WJ Servicebesøg'")));
            }
            finally { Exec("DELETE FROM ProjTaskTypes WHERE name = 'WJ Servicebesøg'"); }
        }

        // A type's Ret, its Type combo moved by Down twice, Gem: the chosen type's number is stored and shown again on
        // reopening; Ret + Gem with nothing changed leaves the row as it is.
        [Fact]
        public void Work_order_types_screen_stores_the_type_chosen_in_its_combo()
        {
            const string Row = "SELECT * FROM ProjTaskTypes WHERE name = 'WJ Typevalg'";
            // The seeded row has type 0, which the combo shows as "Projekt".
            Exec("DELETE FROM ProjTaskTypes WHERE name = 'WJ Typevalg'; INSERT INTO ProjTaskTypes (Company, type_id, name, type) VALUES (1, 9901, 'WJ Typevalg', 0)");
            try
            {
                // Pass 0 opens the screen, changes the type and saves. Pass 1 reopens it, checks
                // the stored choice and saves without changes.
                for (int pass = 0; pass < 2; pass++)
                    using (var form = MainFormHost.Open<Opgaver.ProjTaskTypes>("WorkOrder", "Arbejdsordre typer", "", 4))
                    {
                        var grid = Field<UltraGrid>(form, "gridProjTaskTypes");
                        // Clicking the row's name cell selects the type, and that fills the Type
                        // combo.
                        SalesOrderJobTests.Click(grid, grid.Rows.Single(r => Convert.ToString(r.Cells["name"].Value) == "WJ Typevalg"), "name");
                        var type = Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cbProjArtTypes");
                        // Pass 1 sees the text for the value pass 0 stored.
                        Assert.Equal(pass == 0 ? "Projekt" : "Projekt/Arbejdsordre/Service", type.Text);
                        Tool(form, "edit");
                        if (pass == 0)
                        {
                            type.Focus();
                            // Two steps down from "Projekt" must land on the item stored as
                            // ProjOpg_Types.Begge.
                            SalesOrderJobTests.Press(type, Keys.Down);
                            SalesOrderJobTests.Press(type, Keys.Down);
                            Tool(form, "save");
                            Assert.Equal((int)ProjOpg_Types.Begge, Convert.ToInt32(Exec("SELECT type FROM ProjTaskTypes WHERE name = 'WJ Typevalg'")));
                        }
                        else
                        {
                            // The whole row, every column joined with ";", is snapshotted so that
                            // any column the unchanged save alters shows up.
                            string before = PurchasePostingJobTests.Rows(Row, ";");
                            Tool(form, "save");
                            Assert.Equal(before, PurchasePostingJobTests.Rows(Row, ";"));
                        }
                    }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { Exec("DELETE FROM ProjTaskTypes WHERE name = 'WJ Typevalg'"); }
        }

        [Fact]
        public void Intern_types_screen_saves_a_new_type_for_the_active_company()
        {
            Exec("DELETE FROM MedarbInternType WHERE TypeText = 'WJ Kursus'");
            try
            {
                using (var form = MainFormHost.Open<Functions.MedarbInternType>("WorkOrder", "Interne typer", "", 4))
                    AddAndSave(form, "tbText", "WJ Kursus");
                Assert.Empty(MainFormHost.Errors);
                // The new type must be stored under company 1, the active company.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT Company FROM MedarbInternType WHERE TypeText = 'WJ Kursus'")));
            }
            finally { Exec("DELETE FROM MedarbInternType WHERE TypeText = 'WJ Kursus'"); }
        }

        [Fact]
        public void Employee_journals_screen_saves_a_new_journal()
        {
            Exec("DELETE FROM MedarbKladde WHERE KladdeNavn = 'WJ Kladde'");
            try
            {
                using (var form = MainFormHost.Open<Functions.MedarbKladdeOpret>("WorkOrder", "Medarbejderkladder", "", 4))
                    AddAndSave(form, "tbText", "WJ Kladde");
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MedarbKladde WHERE Company = 1 AND KladdeNavn = 'WJ Kladde'")));
            }
            finally { Exec("DELETE FROM MedarbKladde WHERE KladdeNavn = 'WJ Kladde'"); }
        }

        [Fact]
        public void Mass_finish_archives_the_marked_open_work_orders_and_leaves_the_others()
        {
            // 990801 has status 5 and 990802 has status 1. Both are cleaned from the open and
            // archive tables first.
            Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990801, 990802); DELETE FROM OPGHVD WHERE BilagsNr IN (990801, 990802);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse) VALUES (1, 0, 990801, 5, 'Færdig'), (1, 0, 990802, 1, 'I gang');");
            MainFormHost.OnDialog = f =>
            {
                // The handler acts once, on the unanswered mass-finish window. It marks only
                // 990801 through the form's select column and presses "Afslut valgte".
                if (!(f is Salg.Forms.MassFinishWorkorders mass) || mass.DialogResult != DialogResult.None) return false;
                mass.dtWorkOrders.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["BilagsNr"]) == 990801)[Salg.Forms.MassFinishWorkorders.SelectColumn] = true;
                mass.Controls.OfType<Infragistics.Win.Misc.UltraButton>().First(b => b.Text == "Afslut valgte").PerformClick();
                return true;
            };
            try
            {
                // The mass finish is sub-group 3, and its window is answered by the handler above.
                MainFormHost.Open<Form>("WorkOrder", "MassFinishWorkorders", "", 3);
                Assert.Empty(MainFormHost.Errors);
                // The marked order must be in OPGHVD with status Afsluttet and gone from
                // OPGHVD_TMP, while the unmarked one stays open.
                Assert.Equal((int)OpgaveStatusTypes.Afsluttet, Convert.ToInt32(Exec("SELECT OpgStatus FROM OPGHVD WHERE Company = 1 AND BilagsNr = 990801")));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE BilagsNr = 990801")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE BilagsNr = 990802")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990801, 990802); DELETE FROM OPGHVD WHERE BilagsNr IN (990801, 990802);");
            }
        }

        // The older work order screen (work_order_2019) with "new line takes the date of the line above" on: a new line
        // under a line without a delivery date gets today's date.
        [Fact]
        public void Older_work_order_screen_dates_a_new_line_under_an_undated_one_today()
        {
            string clean = "DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = 990821; DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990821;";
            Exec(clean);
            // The setting is static, so its value is kept and restored in finally for other tests.
            bool fromLineOver = Parameters.workorder_settings.set_new_line_date_from_line_over;
            try
            {
                int head = Convert.ToInt32(Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus) VALUES (1, 0, 990821, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                // The seeded text line has no LeveringsDato, so the line above the new one is
                // undated.
                Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, IntrastatLøbeNr, SnBnKode, StrTab, StrKod, wo_head_id)"
                    + " VALUES (1, 0, 990821, 0, 1, '', 'Tekst', 1, 0, 0, 0, 0, " + head + ")");
                Parameters.workorder_settings.set_new_line_date_from_line_over = true;
                // The screen is constructed directly instead of through the host.
                using (var form = new Opgaver.work_order_2019("", "", false, "", false))
                {
                    // The calls follow the screen's own order: load the list, select the seeded
                    // order, load it, refresh its lines, then insert a line.
                    Call(form, "get_wo_listview", true);
                    Field<UltraGrid>(form, "grid_list").Rows.Single(r => Convert.ToInt32(r.Cells["Id"].Value) == head).Activate();
                    Call(form, "get_current_wo", 0, true);
                    Call(form, "refresh_wo_lines_detail", "test");
                    Call(form, "Insert_new_line", new object[] { null });
                    // The new line is read from the form's current line object.
                    Assert.Equal(DateTime.Today, Field<Utilities.Data_class.WO.Work_order_tmp_lines>(form, "current_wo_tmp_line").LeveringsDato);
                }
            }
            finally
            {
                Parameters.workorder_settings.set_new_line_date_from_line_over = fromLineOver;
                Exec(clean);
            }
        }

        [Fact]
        public void Service_call_list_shows_the_agreements_due_in_the_month_and_not_the_later_ones()
        {
            // due is the first of the current month. 99801 falls due then, and 99802 falls two
            // months later. Both start a year earlier.
            DateTime due = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Exec("DELETE FROM ServiceKartotek WHERE ServiceNo IN (99801, 99802); DELETE FROM Debitor WHERE DebitorNr = 'WJ-D1';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'WJ-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active, StartDate, NextDate, Interval, ServiceType) VALUES"
                + " (1, 99801, 'WJ-D1', 'WJ eftersyn', 1, @s, @d, 0, 0), (1, 99802, 'WJ-D1', 'WJ senere', 1, @s, @n, 0, 0);",
                new System.Data.SqlClient.SqlParameter("@s", due.AddYears(-1)), new System.Data.SqlClient.SqlParameter("@d", due),
                new System.Data.SqlClient.SqlParameter("@n", due.AddMonths(2)));
            try
            {
                // The service call list is sub-group 0.
                using (var form = MainFormHost.Open<Shared_forms.ServiceCharging>("WorkOrder", "Service kald", "", 0))
                {
                    Assert.Empty(MainFormHost.Errors);
                    var listed = Field<UltraGrid>(form, "GridServices").Rows.Select(r => Convert.ToInt32(r.Cells["ServiceNo"].Value)).ToList();
                    Assert.Contains(99801, listed);
                    Assert.DoesNotContain(99802, listed);
                }
            }
            finally { Exec("DELETE FROM ServiceKartotek WHERE ServiceNo IN (99801, 99802); DELETE FROM Debitor WHERE DebitorNr = 'WJ-D1';"); }
        }

        [Fact]
        public void Realised_overview_prints_the_work_orders_with_lines_in_the_period_of_the_ticked_statuses()
        {
            string clean = "DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = 990811; DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990811;";
            Exec(clean);
            // The order has status 0 and one line dated 10 March 2026, inside the period the date
            // dialog chooses: 2 × 25 = 50.
            int head = Convert.ToInt32(Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus) VALUES (1, 0, 990811, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, VareKøbsPris, Pris, Ialt, Varetype, LeveringsDato, wo_head_id) VALUES (1, 0, 990811, 1, 1, 'T4X', 2, 10, 25, 50, 2, '2026-03-10', " + head + ")");
            // The set makes the handler act once per window, and a window already handled is just
            // answered true.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                // The report picker is set to AO_realiseret and accepted.
                if (f is Functions.Prompt_select_report picker) { picker.cb_report_list.Value = "AO_realiseret"; picker.DialogResult = DialogResult.OK; }
                else if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    dates.dtpListStartDate.DateTime = new DateTime(2026, 3, 1);
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                    dates.DialogResult = DialogResult.OK;
                }
                else if (f is Function.WorkOrder_realized realized)
                {
                    // All statuses are marked so the order's status 0 is among the ticked ones,
                    // and screen output makes the run open a PreviewReport.
                    Call(realized, "BtnMarkAllStatus_Click", realized, EventArgs.Empty);
                    realized.CbWithNullDim.Checked = true;
                    realized.CbOutput.Value = (int)RepOutputType.Screen;
                    Call(realized, "buRun_Click", realized, EventArgs.Empty);
                }
                else return false;
                return true;
            };
            try
            {
                // The reports are sub-group 2, and the dialogs above run before the preview opens.
                using (var preview = MainFormHost.Open<Reports.PreviewReport>("WorkOrder", "Arbejdsordre oversigt", "", 2))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // The report's "Opgaver" data source must hold the seeded order.
                    var orders = (DataTable)preview.previewControl.Report.GetDataSource("Opgaver").Data;
                    Assert.Contains(orders.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["BilagsNr"]) == 990811);
                }
            }
            finally
            {
                // The handler is cleared before the cleanup, so later tests open their dialogs
                // unanswered by it.
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }
    }
}
