/*
 * Two work-order report keys and a product-group export are run through MainFormHost, each with an
 * OnDialog handler that fills in and confirms each dialog the flow shows. Each handler answers a
 * given form only once, keeping the forms it has already seen in a HashSet. The Field and Call
 * helpers reach non-public fields and handlers by reflection. The card-terminal test writes slip
 * files in both path spellings, has DkExeFunc.ReadAndSaveFile store them, and reads them back
 * through DBPosFunc. Each test inserts rows under fixed numbers, and its finally block deletes
 * them and resets OnDialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order report keys Dækningsbidrag and Medarbejder oversigt (001 MainformLandaro.WorkOrderMenuClicked, sub-group 2), the
    // CSV export of 017 (GemFileExport, opened by the product groups' export tool) and the card terminal's file
    // store (DkExeFunc.ReadAndSaveFile, as DKEXEHandle calls it).
    [Collection("Database")]
    public class WorkOrderReportJobs2Tests
    {
        /// <summary>
        /// Finds public or non-public instance fields; a wrong name makes GetField return null, so
        /// the call throws a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Finds only non-public instance methods; a public or misspelled name throws a
        /// NullReferenceException the same way.
        /// </summary>
        private static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        /// <summary>
        /// xUnit makes a new instance for each test, so the host's Errors and Dialogs lists are
        /// emptied before every test.
        /// </summary>
        public WorkOrderReportJobs2Tests()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        [Fact]
        public void Contribution_margin_list_gathers_the_finished_work_orders_turnover_costs_and_margin()
        {
            // The same delete runs before the insert and in the finally block, so rows left over
            // from a failed run cannot double the order.
            string clean = "DELETE FROM OPGLIN WHERE Company = 1 AND BilagsNr = 990921; DELETE FROM OPGHVD WHERE Company = 1 AND BilagsNr = 990921;";
            // Worked numbers: turnover 500 + 300 = 800; material cost 2 × 100 = 200 from the
            // Varetype 0 line; salary cost 3 × 150 = 450 from the Varetype 1 line; DB 800 − 200 −
            // 450 = 150; DG 150 / 800 = 18.75 %. OpgStatus 12 is expected to read as "Lukket".
            Exec(clean + " INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, BilagsDato, OpgStatus, FakKundeNr, FakKundeNavn, Alfa1, Kurs) VALUES (1, 0, 990921, @d, 12, 'DB-1', 'Dæk Kunde', 'Montage', 100);"
                + " INSERT INTO OPGLIN (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, VareKøbsPris, Pris, Ialt, Varetype) VALUES"
                + " (1, 0, 990921, 1, 1, 'DB-V', 2, 100, 250, 500, 0), (1, 0, 990921, 2, 1, 'DB-T', 3, 150, 100, 300, 1);",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // HashSet.Add returns false for a form already seen, so a form shown again is
                // reported as handled without being filled in a second time.
                if (!answered.Add(f)) return true;
                if (f is Functions.Print_work_order_DB_list list) Call(list, "Btn_submit_Click", list, EventArgs.Empty);
                else if (f is Functions.PromptPrint print)
                {
                    // Export output is chosen here, and the opened grid_to_excel form then holds
                    // the list's data.
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Export;
                    print.DialogResult = DialogResult.OK;
                }
                else return false;
                return true;
            };
            try
            {
                using (var grid = MainFormHost.Open<Reports.grid_to_excel>("WorkOrder", "Dækningsbidrag", "", 2))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // Single throws unless the order appears exactly once among the rows.
                    DataRow row = ((DataTable)grid.bs_grid_to_excel.DataSource).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["doc_no"]) == 990921);
                    // "0.##" with the invariant culture drops trailing zeros and uses a dot, so
                    // 800.00 prints as "800" and 18.75 stays "18.75".
                    Assert.Equal("Lukket|800|200|450|150|18.75", string.Join("|", new[] { "turnover", "material_cost", "salary_cost", "DB", "DG" }
                        .Select(c => ((decimal)row[c]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Prepend(row["state"].ToString())));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        [Fact]
        public void Employee_overview_prints_the_hours_registered_on_the_chosen_work_order()
        {
            string clean = "DELETE FROM Work_task_lines_Temp WHERE employee_id = 9917; DELETE FROM MedarbKladde WHERE MedarbejderId = 9917;"
                + " DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990922;";
            // Yesterday at 08:00; both lines end 3.5 hours later, matching the 3.5 hours expected
            // on the order's line.
            DateTime day = DateTime.Today.AddDays(-1).AddHours(8);
            // Employee 9917 gets two lines: one on order 990922 with line_invoiceType 2, and one
            // with work_order_id 0 and type 0 ("Kursus"). Only the first is expected in the
            // report.
            Exec(clean + " INSERT INTO MedarbKladde (Company, KladdeNavn, InUse, MedarbejderId, ShowBooked, is_active) VALUES (1, 'Kladde 9917', 0, 9917, 0, 1);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgTitle, OpgBeskrivelse, FakKundeNr) VALUES (1, 0, 990922, 0, 'Tag', 'Tagrende', 'MO-1');"
                + " INSERT INTO Work_task_lines_Temp (Company, employee_id, work_order_id, hvd_company, line_type, line_invoiceType, start_datetime, end_datetime, description, quantity, registered) VALUES"
                + " (1, 9917, 990922, 1, 1, 2, @s, @e, 'Tagrende skiftet', 3.5, 1), (1, 9917, 0, 1, 1, 0, @s, @e, 'Kursus', 2, 1);",
                new System.Data.SqlClient.SqlParameter("@s", day), new System.Data.SqlClient.SqlParameter("@e", day.AddHours(3.5)));
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // The range runs from the day before yesterday to today, so it covers the
                    // lines dated yesterday.
                    dates.dtpListStartDate.DateTime = day.Date.AddDays(-1);
                    dates.dtpListSlutDate.DateTime = DateTime.Today;
                    dates.DialogResult = DialogResult.OK;
                }
                else if (f is Function.employee_draft_promt prompt)
                {
                    // Single throws unless exactly one employee item is tagged 9917 and exactly
                    // one reference reads "Arbejdsordre".
                    Field<Infragistics.Win.UltraWinListView.UltraListView>(prompt, "Lv_employees").Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>()
                        .Single(i => Convert.ToString(i.Tag) == "9917").CheckState = CheckState.Checked;
                    Field<Infragistics.Win.UltraWinListView.UltraListView>(prompt, "Lv_references").Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>()
                        .Single(i => Convert.ToString(i.Value) == "Arbejdsordre").CheckState = CheckState.Checked;
                    // The handlers are called in the order a user would click them: mark all, then
                    // run.
                    Call(prompt, "buMarkAllFrom_Click", prompt, EventArgs.Empty);
                    Call(prompt, "buRun_Click", prompt, EventArgs.Empty);
                }
                else if (f is Functions.PromptPrint print)
                {
                    // Screen output makes the key open a PreviewReport, whose report data source
                    // is read below.
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                }
                else return false;
                return true;
            };
            try
            {
                using (var preview = MainFormHost.Open<Reports.PreviewReport>("WorkOrder", "Medarbejder oversigt", "", 2))
                {
                    Assert.Empty(MainFormHost.Errors);
                    // The data source is named after the table; only the order's description and
                    // quantity are expected in it.
                    var lines = (DataTable)preview.previewControl.Report.GetDataSource("Work_task_lines_Temp").Data;
                    Assert.Equal("Tagrende skiftet|3.5", string.Join("|", lines.Rows.Cast<DataRow>().Select(r => r["description"] + "|" + ((decimal)r["quantity"]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture))));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        [Fact]
        public void Product_group_export_writes_the_groups_to_the_chosen_csv_file()
        {
            // The export screen reads its code page lists from the program's folder as the program names it.
            string startupReports = Application.StartupPath + @"\Reports\", csv = Path.Combine(Path.GetTempPath(), "h7_varegrupper.csv");
            // Records whether the Reports folder existed, so that the finally block deletes it
            // only if this test made it.
            bool madeDir = !Directory.Exists(Path.Combine(Application.StartupPath, "Reports"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Reports"));
            // Copied from the test's own output folder, overwriting any copies already at the
            // startup path.
            foreach (string name in new[] { "CodepageLayout.xml", "CodePage.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name), startupReports + name, true);
            Exec("DELETE FROM VARGRP WHERE GruppeNr = 918; INSERT INTO VARGRP (Company, GruppeNr, Navn) VALUES (1, 918, 'Eksportgruppe')");
            // Deleted first so the assertion can only read what this run writes.
            File.Delete(csv);
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // Only the export screen is handled here; any other dialog returns false.
                if (!(f is GemDocuments.GemFileExport export)) return false;
                if (!answered.Add(f)) return true;
                Field<Control>(export, "tbOutPutFile").Text = csv;
                // Clicked after this tick, so that the message the export shows is closed by the next ones.
                export.BeginInvoke(new Action(() => { Call(export, "buMakeOutPut_Click", export, EventArgs.Empty); export.Close(); }));
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Vare.VareGrupper>("Inventory", "ProductGroups", "", 4))
                {
                    // Calls the toolbar handler directly with a ButtonTool keyed "export", as the
                    // export tool's click would.
                    Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("export")));
                    Assert.Empty(MainFormHost.Errors);
                    // Passes if any CSV line holds both the group number and its name.
                    Assert.Contains(File.ReadAllLines(csv), l => l.Contains("918") && l.Contains("Eksportgruppe"));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM VARGRP WHERE GruppeNr = 918");
                File.Delete(csv);
                foreach (string name in new[] { "CodepageLayout.xml", "CodePage.xml" }) File.Delete(startupReports + name);
                if (madeDir) Directory.Delete(Path.Combine(Application.StartupPath, "Reports"), true);
            }
        }

        // The terminal writes its slips under C:\DKEXE, named here as the program names it (relative to the working
        // folder). Mono looks for the name as written but, under MONO_IOMAP, reads it with '/' for '\': both are made.
        private const string DkexeDir = @"c:\DKEXE\";

        /// <summary>
        /// Writes the slip under "c:/DKEXE/" and writes the same text to the bare name in the
        /// working folder, then moves that file to the backslash spelling, so both names the
        /// comment above describes exist.
        /// </summary>
        private static void TerminalFile(string name, string text)
        {
            Directory.CreateDirectory("c:/DKEXE");
            File.WriteAllText("c:/DKEXE/" + name, text);
            File.WriteAllText(name, text);
            File.Move(name, DkexeDir + name);
        }

        private static void ClearTerminalFiles(params string[] names)
        {
            foreach (string name in names.Concat(names)) File.Delete(DkexeDir + name);
            // With '/', "c:/DKEXE" is relative under Mono, so a folder named "c:" is made in the
            // working folder; it is removed together with everything in it.
            if (Directory.Exists("c:")) Directory.Delete("c:", true);
            foreach (string name in names) File.Delete(DkexeDir + name);
        }

        [Fact]
        public void Card_terminal_slips_are_stored_by_their_type_the_receipt_lines_cleaned_of_printer_codes()
        {
            TerminalFile("DKEXE.bon", "*** KVITTERING\u001b\r\nBeløb 80,65\r\n");
            TerminalFile("DKEXE.krt", "KORT\u0007");
            Exec("DELETE FROM PosBonPayData WHERE PosKartId = 'H7-917'");
            try
            {
                Assert.True(Functions.DkExeFunc.ReadAndSaveFile("H7-917", DKEXEFileTypes.bon, DKEXEBonType.payment));
                Assert.True(Functions.DkExeFunc.ReadAndSaveFile("H7-917", DKEXEFileTypes.kort, DKEXEBonType.payment));

                DataTable bon = DAL.DBPosFunc.GetPosBonPayData("H7-917", DKEXEFileTypes.bon);
                // FromType 3 is expected, and the stored text keeps the line breaks as
                // Environment.NewLine with the ESC removed.
                Assert.Equal("3|*** KVITTERING" + Environment.NewLine + "Beløb 80,65" + Environment.NewLine,
                    bon.Rows.Cast<DataRow>().Select(r => r["FromType"] + "|" + r["FileDataText"]).Single());
                DataTable kort = DAL.DBPosFunc.GetPosBonPayData("H7-917", DKEXEFileTypes.kort);
                // Only the start is checked, so the assertion holds whether or not the BEL is kept
                // in the stored text.
                Assert.StartsWith("KORT", Convert.ToString(kort.Rows.Cast<DataRow>().Single()["FileDataText"]));
            }
            finally
            {
                Exec("DELETE FROM PosBonPayData WHERE PosKartId = 'H7-917'");
                ClearTerminalFiles("DKEXE.bon", "DKEXE.krt");
            }
        }
    }
}
