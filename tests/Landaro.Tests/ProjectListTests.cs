/*
 * Tests the project list form without a menu: each test creates the form directly, puts hand-built
 * DataTables into its private binding sources, grids or data set by reflection, and then calls
 * private methods or reads private fields. Table builds those tables from name:type specs, and
 * Member looks up private instance fields of ProjListe. Only the line-numbering test touches the
 * database, seeding and deleting its own PROJLIN_TMP rows.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Opgaver;
using Xunit;

namespace Landaro.Tests
{
    // The project list (026 ProjListe, which no menu opens): its task screen and its list of the customer's other projects.
    [Collection("Database")]
    public class ProjectListTests
    {
        /// <summary>
        /// Returns null when ProjListe has no such private instance field, so a renamed field shows
        /// up as a NullReferenceException in the test.
        /// </summary>
        private static FieldInfo Member(string name) => typeof(ProjListe).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Builds an empty table from specs such as "Locked:Boolean"; a spec without a colon gives
        /// a string column, and the part after the colon is prefixed with "System." and resolved
        /// with Type.GetType, so it names a core type such as Boolean, Decimal, DateTime or Int32.
        /// </summary>
        private static DataTable Table(string name, params string[] columns)
        {
            var t = new DataTable(name);
            foreach (string c in columns)
            {
                string[] nameType = c.Split(':');
                t.Columns.Add(nameType[0], nameType.Length == 1 ? typeof(string) : Type.GetType("System." + nameType[1]));
            }
            return t;
        }

        // A task invoiced to a Swedish customer in a Danish customer's project shows Sverige as its country.
        [Fact]
        public void Task_screen_shows_the_tasks_own_invoice_country()
        {
            // The task and project tables carry the columns the binding reads; only their
            // countries are filled, Sverige on the task and Danmark on the project, so the text
            // box shows which row it was bound to.
            DataTable task = Table("ProjHVD_TMP", "Locked:Boolean", "LockedBy", "FakKundeNr", "FakKundeNavn", "FakKundeAtt", "FakKundeAdr1",
                "FakKundeAdr2", "FakKundePostNr", "FakKundeBy", "FakKundeLand", "BilagsNr", "BetalBetTxt", "BetalBetNr", "DebPrisKode", "EANNr",
                "EANKontakt", "PDFEmail", "projBeskrivelse", "projLoesning", "projInternTxt", "projStatus", "projCreatedBy",
                "projCreatedDate:DateTime", "projAnsvarlig", "projPlanStartDate:DateTime", "projPlanSlutDate:DateTime", "projType", "LevKundeNr",
                "LevKundeNavn", "LevKundeAtt", "LevKundeAdr1", "LevKundeAdr2", "LevKundePostNr", "LevKundeBy", "Levering", "Alfa1", "KontantRabat:Decimal");
            DataTable proj = Table("PROJHVD_TMP", "FakKundeLand", "OrdreReference", "KundeReference", "FinansKontoNo",
                "PDFviaEmail:Boolean", "OIO_invoice:Boolean", "print_invoice:Boolean");
            DataRow t = task.NewRow();
            t["FakKundeLand"] = "Sverige";
            task.Rows.Add(t);
            DataRow p = proj.NewRow();
            p["FakKundeLand"] = "Danmark";
            proj.Rows.Add(p);
            using (var form = new ProjListe())
            {
                // Both sources must be in place before task_content_binding is invoked.
                Member("_bsHead_proj").SetValue(form, new BindingSource(proj, ""));
                Member("_bsHead_task").SetValue(form, new BindingSource(task, ""));
                typeof(ProjListe).GetMethod("task_content_binding", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Equal("Sverige", ((Control)Member("tb_task_FakLand").GetValue(form)).Text);
            }
        }

        // A project in progress (status 2) with no planned start date still gets its colours in the other-projects list.
        [Fact]
        public void Other_project_without_a_planned_start_gets_its_status_colours()
        {
            DataTable other = Table("ProjHVD_TMP", "BilagsNr", "ProjNr", "FakKundeNr", "FakKundeNavn", "FakKundeAdr1", "FakKundePostNr", "FakKundeBy",
                "ProjBeskrivelse", "LockedBy", "ProjAnsvarlig", "BilagsDato:DateTime", "LeveringsDato:DateTime", "ProjPlanStartDate:DateTime",
                "Subtotal:Decimal", "ProjStatus:Int32");
            DataRow r = other.NewRow();
            // Only BilagsNr and ProjStatus are set; ProjPlanStartDate stays DBNull, which is the
            // case under test.
            r["BilagsNr"] = "7001";
            r["ProjStatus"] = 2;
            other.Rows.Add(r);
            using (var form = new ProjListe())
            {
                var grid = (UltraGrid)Member("grid_proj_other").GetValue(form);
                // The row appearance is read right after DataSource is set, with no other call in
                // between.
                grid.DataSource = other;
                Assert.Equal("Rainbow 12 Light Green", grid.Rows[0].Appearance.StyleResourceName);
            }
        }

        // A project whose first line was started from the mobile and not registered, followed by a finished line: the lines
        // are not all done.
        [Fact]
        public void Started_unregistered_line_before_a_finished_one_keeps_the_project_from_being_done()
        {
            DataTable lines = Table("ProjLIN_TMP", "LeveringsDato:DateTime", "art_id", "LinieType", "VareNr", "Betegnelse", "Antal:Decimal",
                "Pris:Decimal", "RabatPct:Decimal", "Ialt:Decimal", "LinieNr:Int32", "PROJ_start_datetime:DateTime", "PROJ_end_datetime:DateTime",
                "PROJ_registered:Boolean");
            // The first line has a start time but no end time and is not registered; the second is
            // started, ended and registered. The unregistered line comes first on purpose.
            lines.Rows.Add(null, null, "1", "", "Montage", 1m, 0m, 0m, 0m, 0, DateTime.Today, null, false);
            lines.Rows.Add(null, null, "1", "", "Service", 1m, 0m, 0m, 0m, 1, DateTime.Today, DateTime.Today, true);
            using (var form = new ProjListe())
            {
                ((UltraGrid)Member("grid_proj_lines").GetValue(form)).DataSource = lines;
                Assert.False((bool)Member("_isAllLinesOk").GetValue(form));
            }
        }

        // A task (document type 0) with lines up to number 3: a line inserted on it gets number 4, not the next number of
        // a project (type 7) of that number.
        [Fact]
        public void Line_inserted_on_a_task_follows_the_tasks_own_highest_line()
        {
            _ = MainFormHost.Main;
            DataTable lines = Table("PROJLIN_TMP", "Company:Int32", "BilagsType:Int32", "BilagsNr:Int32", "LinieNr:Int32", "LinieType:Int32", "VareNr",
                "Betegnelse", "Antal:Decimal", "Enhed", "RabatPct:Decimal", "Ialt:Decimal", "VareMomsKode", "VareGruppe", "VareKøbsPris:Decimal",
                "VareSalgsFinansNr", "VareForbrugFinansNr", "LagerFinansNr", "LeveringsDato:DateTime", "VægtPrEnhed:Decimal", "LagerKode", "Lokation",
                "TransaktionsArt", "TransportMåde", "Lager", "BatchNr:Int32", "SnBnKode:Int32", "IntrastatLøbeNr:Int32", "Pris:Decimal", "MomsPct:Decimal",
                "AfgiftPrEnhed:Decimal", "EkspNr", "StrTab:Int32", "StrKod:Int32", "Varetype:Int32", "HovedVareNr", "OrdreAntal:Decimal",
                "LevAntal:Decimal", "RestAntal:Decimal");
            try
            {
                // Database lines of document 992297, type 0, use numbers 1 and 3, so the highest
                // is 3 and the inserted line should get 4.
                DatabaseTests.Exec("INSERT INTO PROJLIN_TMP (Company, BilagsType, BilagsNr, LinieNr) VALUES (1, 0, 992297, 1), (1, 0, 992297, 3)");
                using (var form = new ProjListe())
                {
                    // The in-memory table goes in through _ds_proj, and the new line is expected
                    // as its first row.
                    var ds = new DataSet();
                    ds.Tables.Add(lines);
                    Member("_ds_proj").SetValue(form, ds);
                    ((Control)Member("tb_proj_BilagsNr").GetValue(form)).Text = "992297";
                    typeof(ProjListe).GetMethod("Insert_proj_line", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    Assert.Equal(4, Convert.ToInt32(lines.Rows[0]["LinieNr"]));
                }
            }
            finally
            {
                // Deletes every PROJLIN_TMP row of 992297, whatever its type.
                DatabaseTests.Exec("DELETE FROM PROJLIN_TMP WHERE BilagsNr = 992297");
            }
        }
    }
}
