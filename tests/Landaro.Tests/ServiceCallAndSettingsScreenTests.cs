/*
 * Tests three screens against the shared database: the service call run with the
 * responsible-on-create work-order setting on, a settings screen opened for user 5, and the VAT
 * code screen. The constructor and Dispose run Clean, which removes the test customer, agreement
 * and item, their work orders with lines and employee links, and user 5's mps_settings row. The
 * first test also writes the stored work-order settings and puts them back in finally.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The service call run ("Service kald") with the work-order setting that links the agreement's responsible
    // employee to each new work order, the settings screen of a restricted user, which shows and saves the
    // production group, and the VAT code screen's report fields.
    [Collection("Database")]
    public class ServiceCallAndSettingsScreenTests : IDisposable
    {
        /// <summary>
        /// Employee links and lines are deleted before their heads, and all three are found through
        /// the test customer.
        /// </summary>
        private const string Clean = "DELETE FROM OPGMedarbejder WHERE OpgaveId IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'I202-D1');"
            + " DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'I202-D1');"
            + " DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'I202-D1';"
            + " DELETE FROM ServiceProduktLine WHERE ServiceNo = 99202; DELETE FROM ServiceKartotek WHERE ServiceNo = 99202;"
            + " DELETE FROM Debitor WHERE DebitorNr = 'I202-D1'; DELETE FROM Vare WHERE VareNr = 'I202-1';"
            + " DELETE FROM Parameters WHERE ParmName = 'mps_settings' AND Company = 1 AND ParmUserId = 5;";

        public ServiceCallAndSettingsScreenTests()
        {
            _ = MainFormHost.Main;
            Exec(Clean);
            MainFormHost.Errors.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            Exec(Clean);
        }

        [Fact]
        public void Service_call_run_links_the_agreements_responsible_employee_to_the_new_work_order()
        {
            // The first of the current month is due whatever day the test runs.
            DateTime due = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // OurResponsible 1 is the employee expected to be linked to the new work order after
            // the run.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'I202-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, VareType, Enhedsalg, Transportmaade, Salgsmomskode, is_active) VALUES (1, 'I202-1', 1, 'Filter', 20, 50, 0, 0, 'stk', '', 0, 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active, StartDate, NextDate, Interval, ServiceType, OurResponsible) VALUES (1, 99202, 'I202-D1', 'Filterskift', 1, @s, @d, 0, 0, 1);"
                + " INSERT INTO ServiceProduktLine (Company, ServiceNo, VareNr, Antal) VALUES (1, 99202, 'I202-1', 2);",
                new SqlParameter("@s", due.AddYears(-1)), new SqlParameter("@d", due));
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // The user has ticked "select responsible on create" in the work-order settings, saved as the settings screen saves it.
            object was = Exec("SELECT ParmIniFile FROM Parameters WHERE ParmName = 'workorder_settings' AND Company = 1 AND ParmUserId = 0");
            // Loading before changing keeps every other setting as stored, so only
            // select_responsible_on_create differs in what is saved.
            workorder_settings.get_settings(1, 0, GlobalVar._CurrentUserId);
            workorder_settings.select_responsible_on_create = true;
            workorder_settings.save_settings(1, 0, GlobalVar._CurrentUserId);
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<ServiceCharging>("WorkOrder", "Service kald", "", 0))
                {
                    UltraGridRow agreement = Field<UltraGrid>(form, "GridServices").Rows.Single(r => Convert.ToInt32(r.Cells["ServiceNo"].Value) == 99202);
                    Call(form, "ClickRow", agreement);
                    Call(form, "BtnApproved_Click", form, EventArgs.Empty);
                }
            }
            finally
            {
                // If a row existed, its XML is written back; otherwise the row that save_settings
                // made is deleted.
                if (was != null) Exec("UPDATE Parameters SET ParmIniFile = @p WHERE ParmName = 'workorder_settings' AND Company = 1 AND ParmUserId = 0", new SqlParameter("@p", was));
                else Exec("DELETE FROM Parameters WHERE ParmName = 'workorder_settings' AND Company = 1 AND ParmUserId = 0");
                // Reloading puts the in-memory settings back to the stored ones. When no row
                // existed before, the second delete ensures none remains after the reload.
                workorder_settings.get_settings(1, 0, GlobalVar._CurrentUserId);
                if (was == null) Exec("DELETE FROM Parameters WHERE ParmName = 'workorder_settings' AND Company = 1 AND ParmUserId = 0");
            }

            Assert.Empty(MainFormHost.Errors);
            int head = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE Company = 1 AND FakKundeNr = 'I202-D1'"));
            // Exactly one link of employee 1 to the new head must exist.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGMedarbejder WHERE Company = 1 AND OpgaveId = " + head + " AND MedarbejderId = 1")));
        }

        [Fact]
        public void Settings_screen_of_a_restricted_user_saves_the_production_settings_it_shows()
        {
            // The user sees inventory and production only; the production page shows the settings the user holds.
            mps_settings.set_settings(1, 5);
            bool shown = mps_settings.create_own_serie_batch;
            using (var form = new landaro_settings_form(GlobalVar.ActiveId, 5) { Text = "Landaro opsætning", StartPosition = FormStartPosition.CenterScreen })
            {
                // The form is shown and messages are pumped so its load code fills the controls
                // before they are read.
                form.Show();
                Application.DoEvents();
                Assert.Equal(shown, Field<UltraCheckEditor>(form, "cb_create_own_serie_batch").Checked);
                Call(form, "ultraToolbarsManager1_ToolClick", Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1"),
                    new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool("save")));
            }
            string stored = Convert.ToString(Exec("SELECT ParmIniFile FROM Parameters WHERE ParmName = 'mps_settings' AND Company = 1 AND ParmUserId = 5"));
            // The stored XML is read at settings/general/create_own_serie_batch, and both sides
            // are lowercased so True and true compare equal.
            Assert.Equal(shown.ToString().ToLower(), System.Xml.Linq.XElement.Parse(stored).Element("settings").Element("general").Element("create_own_serie_batch").Value.ToLower());
        }

        // "Momskoder": a domestic purchase VAT code reported as purchase VAT is changed to sales VAT; the purchase field is
        // not offered for sales VAT, so the code is saved with no report field instead of reporting its VAT as purchase VAT.
        [Fact]
        public void Vat_code_changed_from_purchase_to_sales_vat_is_not_saved_in_the_purchase_vat_field()
        {
            GlobalVar.ActiveId = 1;
            GlobalVar.Standard_DK_VATcodes = new System.Collections.Generic.List<BusinessAuthorityStandard_DK.VATcodes>();
            Exec("DELETE FROM tax_code WHERE vat_short_code = 'I202K'");
            // Seeded with vat_in_report 2; after the type change the saved value must be 0.
            Exec("INSERT INTO tax_code (Company, vat_short_code, vat_code_txt, vat_rate, vat_type, vat_geographic, vat_in_report, id, is_active) VALUES (1, 'I202K', 'Købsmoms', 25, 2, 0, 2, 9921, 1)");
            try
            {
                using (var form = MainFormHost.Open<VatCodesForm>("Settings", "Momskoder", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "GridVatCodes");
                    grid.ActiveRow = grid.Rows.First(r => Convert.ToString(r.Cells["vat_short_code"].Value) == "I202K");
                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "tc_vat_code");
                    tabs.SelectedTab = tabs.Tabs[1];
                    Field<UltraComboEditor>(form, "CbVatType").Value = 1;
                    // The save must report success before the stored report field is checked.
                    Assert.True(form.SaveCurrentItem());
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT vat_in_report FROM tax_code WHERE vat_short_code = 'I202K'")));
            }
            finally { Exec("DELETE FROM tax_code WHERE vat_short_code = 'I202K'"); }
        }
    }
}
