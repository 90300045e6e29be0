/*
 * Handles the company settings form's toolbar commands, sets up the layout of two dropdown grids
 * and controls the mobile-app tab. The Edit command unlocks a fixed set of 19 group boxes and
 * swaps which toolbar tools are enabled. Save asks for confirmation, copies every control value
 * into company_settings, writes those settings and the DataContext, renames the company and
 * refreshes the GlobalVar active values. Save then relocks the same boxes. Cancel rolls back
 * DataContext, reloads the controls and relocks them. The enabled states of the edit, save,
 * exitform and cancel tools form a cycle: Edit turns on Save and Cancel and turns off Edit and
 * Exit, and a successful Save or any Cancel reverses that.
 */
#region using directives

using Landaro.DAL;
using Landaro.kob;
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using ToolLib;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using System.Data.Entity;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.kob.edi.mobil;
#endregion

namespace Landaro
{
    /// <summary>
    /// Summary description for Firmaoplysninger.

    /// </summary>
    public partial class Firmaoplysninger : Form
    {
        /// <summary>Set once the company information has been saved; the main form then refreshes its company data.</summary>
        public bool SaveHasBeMade = false;

        // ===============================>
        // toolbar event
        // ===============================>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Moving focus to the tab control takes it away from whichever editor was active, so
            // that editor commits its pending text to its Value before the save branch reads the
            // controls.
            mcTab.Focus();
            // The tool key is lower-cased before matching, so every case label must be written in
            // lower case. A key that matches no label does nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    Close();
                    break;

                case "save":

                    // Answering No skips the whole save. The toolbar stays in edit state, so the
                    // user can keep editing or cancel.
                    if (MessageBox.Show("Vil du opdatere ændring?", "www.vendor.example",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // One try block covers every save step. Any exception jumps to the error
                        // message and leaves the toolbar in edit state, but steps that finished
                        // before the failure, such as a completed settings write, are not undone.
                        try
                        {
                            // The picked colour is kept as a signed ARGB integer in text form. For
                            // example, opaque red is 0xFFFF0000, which becomes "-65536" in
                            // tbColorInt.
                            int cp_companycolor_ = cp_companycolor.Color.ToArgb();
                            tbColorInt.Text = Convert.ToString(cp_companycolor_);
                            company_settings.avance = cbx_avance.Checked;
                            // Convert.ToString returns an empty string for a null Value, so an
                            // empty combo stores "" rather than failing.
                            company_settings.cal_avance_from = Convert.ToString(cb_cal_avance_from.Value);
                            company_settings.cost_price = cbx_cost_price.Checked;
                            company_settings.list_price = cbx_list_price.Checked;
                            company_settings.avance_tab = cbx_avance_tab.Checked;
                            company_settings.cost_price_tab = cbx_cost_price_tab.Checked;
                            company_settings.list_price_tab = cbx_list_price_tab.Checked;
                            // The value defaults to 0 when the combo is empty. TryParse also sets
                            // it to 0 when the text is not a whole number, so "2" stores 2 while
                            // "abc" stores 0.
                            int searchtext_method = 0;
                            if (cb_searchtext_method.Value != null)
                                int.TryParse(Convert.ToString(cb_searchtext_method.Value), out searchtext_method);
                            company_settings.F5_searchtext_method = searchtext_method;
                            company_settings.F5_single_search_field = cb_single_search_field.Checked;

                            company_settings.mobil_app_provider = Convert.ToString(cb_mobil_app_provider.Value);
                            company_settings.mobil_app_auth_id = tbx_mobil_app_auth_id.Text;
                            company_settings.mobil_app_status = cb_mobil_app_status.Checked;
                            // The three auto-get fields follow the same null-check-then-TryParse
                            // pattern, so any empty or non-numeric combo stores 0.
                            int mobil_app_auto_get_start = 0;
                            if (cb_apacta_get_on_start.Value != null)
                                int.TryParse(Convert.ToString(cb_apacta_get_on_start.Value), out mobil_app_auto_get_start);
                            company_settings.mobil_app_auto_get_start = mobil_app_auto_get_start;
                            int mobil_app_auto_get_detail = 0;
                            if (cb_apacta_get_on_detail.Value != null)
                                int.TryParse(Convert.ToString(cb_apacta_get_on_detail.Value), out mobil_app_auto_get_detail);
                            company_settings.mobil_app_auto_get_detail = mobil_app_auto_get_detail;
                            int mobil_app_get_days_back = 0;
                            if (cb_apacta_get_days_back.Value != null)
                                int.TryParse(Convert.ToString(cb_apacta_get_days_back.Value), out mobil_app_get_days_back);
                            company_settings.mobil_app_get_days_back = mobil_app_get_days_back;
                            // This field is only overwritten when a value is selected. An empty
                            // combo therefore keeps whatever company_settings already held, unlike
                            // the neighbouring fields that fall back to 0 or "".
                            if (cb_apacta_time_entries_lines.Value != null)
                                company_settings.mobil_app_get_time_entries_lines = Convert.ToString(cb_apacta_time_entries_lines.Value);
                            // The empty catch swallows any failure in these Apacta assignments.
                            // The assignments after the failing one are skipped silently, and the
                            // save carries on with the work-order and scan fields.
                            try
                            {
                                // The string built by apacta_get_on_status_array is stored
                                // unchanged in mobil_app_data_01. The remaining data slots take
                                // the selected values of the status combos.
                                string apacta_get_on_status_array_ = apacta_get_on_status_array();
                                company_settings.mobil_app_data_01 = apacta_get_on_status_array_;
                                company_settings.mobil_app_data_02 = Convert.ToString(cb_apacta_status_after_get.Value);
                                company_settings.mobil_app_data_03 = Convert.ToString(cb_apacta_status_on_add.Value);
                                company_settings.mobil_app_data_04 = Convert.ToString(cb_apacta_landaro_status_in_progress.Value);

                                company_settings.mobil_app_data_05 = Convert.ToString(cb_apacta_landaro_status_done.Value);
                                company_settings.mobil_app_data_06 = Convert.ToString(cb_apacta_status_after_close.Value);
                                // The radio group's Value is stored as text, so the stored
                                // position is whatever the selected option's value converts to.
                                company_settings.mobil_app_text_line_position = Convert.ToString(rdo_apacta_text_line_position.Value);
                                company_settings.mobil_app_info_text_line = cb_apacta_info_text_line.Checked;
                                company_settings.mobil_app_productname = Tbx_apacta_productname.Text;
                            }
                            catch
                            {
                            }
                            // These work-order flags are straight copies of the checkbox states.
                            company_settings.AO_description = cb_AO_description.Checked;
                            company_settings.AO_no_1_line = cb_AO_no_1_line.Checked;
                            company_settings.AO_files = cb_AO_files.Checked;
                            company_settings.AO_assembly_lines = cb_AO_assembly_lines.Checked;
                            //Lines
                            company_settings.line_column_note = cbx_line_column_note.Checked;
                            company_settings.line_column_note_tab = cbx_line_column_note_tab.Checked;
                            company_settings.line_column_unit = cbx_line_column_unit.Checked;
                            company_settings.line_column_unit_tab = cbx_line_column_unit_tab.Checked;





                            #region Scan doc

                            // The scan-document fields copy text boxes verbatim, so empty text
                            // boxes store empty strings.
                            company_settings.doc_scan_provider = Convert.ToString(cb_doc_scan_provider.Value);
                            company_settings.doc_scan_status = cb_doc_scan_status.Checked;
                            company_settings.doc_scan_auth_id = tbx_doc_scan_auth_id.Text;
                            int doc_scan_organization = 0;
                            // There is no null check here. A null Value becomes "" through
                            // Convert.ToString, and TryParse then leaves the organization at 0.
                            int.TryParse(Convert.ToString(cb_doc_scan_organization.Value), out doc_scan_organization);
                            company_settings.doc_scan_organization = doc_scan_organization;
                            company_settings.doc_scan_default_product = tbx_doc_scan_default_product.Text;

                            company_settings.doc_scan_email = tbx_doc_scan_email.Text;
                            company_settings.doc_scan_password = tbx_doc_scan_password.Text;

                            company_settings.doc_scan_import_folder = tbx_doc_scan_import_folder.Text;
                            company_settings.doc_scan_export_folder = tbx_doc_scan_export_folder.Text;
                            company_settings.doc_scan_document_folder = tbx_doc_scan_document_folder.Text;
                            company_settings.doc_scan_after_loaded_folder = tbx_doc_scan_after_loaded_folder.Text;
                            // The start and split characters for order references are stored
                            // exactly as typed, including an empty string.
                            company_settings.doc_start_char_order_reference = tb_ordreref_start_char.Text;
                            company_settings.doc_split_char_order_reference = tb_ordreref_split_char.Text;
                            #endregion

                            #region Save

                            // int.Parse throws on empty or non-numeric text and also on a number
                            // outside the Int32 range. Either way, control jumps to the catch
                            // before company_settings.save_settings runs.
                            int std_moms_kode = int.Parse(cbStdMomsKode.Text);

                            // The settings are written first and the EF context second. If the
                            // context save throws, the settings write has already happened and
                            // stays in place.
                            company_settings.save_settings();
                            EF_Save.LandaroStdDirectoriesContext(DataContext);

                            #endregion

                            #region Change CompanyName

                            // The Companies object passed to UpdateCompany carries only id, taken
                            // from GlobalVar.ActiveId, and the new NAME from eNavn.
                            CompanyDAL clsCompanyDAL = new CompanyDAL();
                            Landaro.Utilities.EF.Companies objCompany = new Landaro.Utilities.EF.Companies();
                            objCompany.id = GlobalVar.ActiveId;
                            objCompany.NAME = Convert.ToString(eNavn.Text);
                            // Update Company
                            clsCompanyDAL.UpdateCompany(objCompany);
                            // The GlobalVar values change only after the database writes above
                            // have returned without throwing. The rest of the application
                            // therefore sees the new name, VAT code, currency and colour only once
                            // they are saved.
                            GlobalVar.ActiveCompanyName = Convert.ToString(eNavn.Text);

                            // The VAT code was parsed before the save, so an empty or non-numeric
                            // code reaches the catch below before anything is stored.
                            GlobalVar.ActiveStdMomsKode = std_moms_kode;

                            GlobalVar.ActiveStdValuta = cbValuta.Text;
                            GlobalVar.ActiveColor = cp_companycolor.Color;
                            // This flag is raised only when every earlier step succeeded, and
                            // nothing here sets it back to false.
                            SaveHasBeMade = true;
                            #endregion

                            // This returns the toolbar to view state: Edit and Exit are enabled,
                            // Save and Cancel are disabled, matching the end of the cancel branch.
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                            // Set lock
                            DbFunctionsAll.SetMemGroupEnable(gbFirmaInfo, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_lines, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_f5_search, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_mobil_app, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_arbejdsordre, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_product_import, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_employee_import, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_debitor_import, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_auto_get, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_apacta_status, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_landaro_status, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_period, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_time_entries, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_tekst_line, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_apacta_products, "");

                            DbFunctionsAll.SetMemGroupEnable(gb_scan_doc, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_scan_doc_wo, "");

                            DbFunctionsAll.SetMemGroupEnable(gb_EdivaImport, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_EdivaExport, "");
                        }
                        catch
                        {
                            // The form stays in edit state after this message, so the user can
                            // correct the input and press Save again.
                            MessageBox.Show("Firmaopsætning kunne ikke gemmes, ret evt. opsætningsfejl og prøv igen!", "www.vendor.example",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }
                    }
                    break;

                // Edit unlocks all 19 group boxes. It disables Exit until Save or Cancel ends
                // editing, which only blocks closing through the toolbar tool.
                case "edit":
                    DbFunctionsAll.SetMemGroupEnable(gbFirmaInfo, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_lines, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_f5_search, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_mobil_app, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_arbejdsordre, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_product_import, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_employee_import, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_debitor_import, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_auto_get, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_apacta_status, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_landaro_status, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_period, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_time_entries, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_tekst_line, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_products, "enable");

                    DbFunctionsAll.SetMemGroupEnable(gb_scan_doc, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_scan_doc_wo, "enable");

                    DbFunctionsAll.SetMemGroupEnable(gb_EdivaImport, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_EdivaExport, "enable");

                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    break;

                case "cancel":
                    // The rollback runs first so that load_firmainfo refills the controls from the
                    // context after its pending changes are discarded.
                    EF_Tools.RollBack(DataContext);
                    load_firmainfo();
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    // Set lock
                    DbFunctionsAll.SetMemGroupEnable(gbFirmaInfo, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_lines, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_f5_search, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_mobil_app, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_arbejdsordre, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_product_import, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_employee_import, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_debitor_import, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_auto_get, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_apacta_status, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_landaro_status, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_period, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_time_entries, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_tekst_line, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_apacta_products, "");

                    DbFunctionsAll.SetMemGroupEnable(gb_scan_doc, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_scan_doc_wo, "");

                    DbFunctionsAll.SetMemGroupEnable(gb_EdivaImport, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_EdivaExport, "");
                    break;


                // Refresh is accepted as a key but does nothing.
                case "refresh":
                    break;
            }
        }

        #region ComboBox events


        // ===============================>
        // valuta combobox event
        // ===============================>
        private void cbValuta_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // col_no gives each revealed column the next visible position, starting at 1.
            int col_no = 0;
            // General structure
            cbValuta.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbValuta.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbValuta.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Setup grid
            UltraGridBand band0 = e.Layout.Bands[0];
            // Hide all columns
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;

                // Each column gets the default filter settings.
                GridFilter.set_default(band0.Columns[i]);
            }
            // Visible
            col_no = col_no + 1;
            band0.Columns["Valuta"].Header.Caption = "Valuta";
            band0.Columns["Valuta"].Width = 100;
            band0.Columns["Valuta"].Header.VisiblePosition = col_no;
            band0.Columns["Valuta"].Hidden = false;
            band0.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Center;
            col_no = col_no + 1;
            band0.Columns["Kurs"].Header.Caption = "Kurs";
            band0.Columns["Kurs"].Width = 100;
            band0.Columns["Kurs"].Header.VisiblePosition = col_no;
            band0.Columns["Kurs"].Hidden = false;
            band0.Columns["Kurs"].CellAppearance.TextHAlign = HAlign.Center;
        }

        // ===============================>
        // StdMomsKode combobox event
        // ===============================>
        private void cbStdMomsKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same scheme as the currency combo: hide everything, then reveal the named columns in
            // order.
            int col_no = 0;
            // General structure
            cbStdMomsKode.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbStdMomsKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbStdMomsKode.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Setup grid
            UltraGridBand band0 = e.Layout.Bands[0];
            // Hide all columns
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;

                GridFilter.set_default(band0.Columns[i]);
            }
            // Visible
            col_no = col_no + 1;
            band0.Columns["Nr"].Header.Caption = "Nr";
            band0.Columns["Nr"].Width = 80;
            band0.Columns["Nr"].Header.VisiblePosition = col_no;
            band0.Columns["Nr"].Hidden = false;
            band0.Columns["Nr"].CellAppearance.TextHAlign = HAlign.Center;
            col_no = col_no + 1;
            band0.Columns["Tekst"].Header.Caption = "Tekst";
            band0.Columns["Tekst"].Width = 150;
            band0.Columns["Tekst"].Header.VisiblePosition = col_no;
            band0.Columns["Tekst"].Hidden = false;
            band0.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Left;
            col_no = col_no + 1;
            // The VAT percentage column is headed only by "%" to keep it at 80 wide.
            band0.Columns["MomsPct"].Header.Caption = "%";
            band0.Columns["MomsPct"].Width = 80;
            band0.Columns["MomsPct"].Header.VisiblePosition = col_no;
            band0.Columns["MomsPct"].Hidden = false;
            band0.Columns["MomsPct"].CellAppearance.TextHAlign = HAlign.Center;
            col_no = col_no + 1;
            // The incoming and outgoing finance account columns are headed I.Konto and U.Konto and
            // aligned left, like Tekst.
            band0.Columns["IndgåendeFinansNr"].Header.Caption = "I.Konto";
            band0.Columns["IndgåendeFinansNr"].Width = 80;
            band0.Columns["IndgåendeFinansNr"].Header.VisiblePosition = col_no;
            band0.Columns["IndgåendeFinansNr"].Hidden = false;
            band0.Columns["IndgåendeFinansNr"].CellAppearance.TextHAlign = HAlign.Left;
            col_no = col_no + 1;
            band0.Columns["UdgåendeFinansNr"].Header.Caption = "U.Konto";
            band0.Columns["UdgåendeFinansNr"].Width = 80;
            band0.Columns["UdgåendeFinansNr"].Header.VisiblePosition = col_no;
            band0.Columns["UdgåendeFinansNr"].Hidden = false;
            band0.Columns["UdgåendeFinansNr"].CellAppearance.TextHAlign = HAlign.Left;
        }
        #endregion

        // ===============================>
        // Company color
        // ===============================>
        private void cp_companycolor_ColorChanged(object sender, EventArgs e)
        {
            // The cast throws if the handler is ever attached to a control that is not an
            // UltraColorPicker.
            UltraColorPicker dropDown = (UltraColorPicker)sender;

            // Display the color in a lable.
            MessageBox.Show(dropDown.Color.ToString());

            // The colour read from the sender is assigned to cp_companycolor, and the save branch
            // later converts that colour to ARGB.
            cp_companycolor.Color = dropDown.Color;
        }

        /// <summary>
        /// Hides the Apacta tab and shows it again only when the provider value, compared
        /// case-insensitively, is "apacta". For example, "Apacta" shows it, any other value hides
        /// it, and a null Value leaves the tab's visibility as it was.
        /// </summary>
        private void activate_mobil_tab()
        {
            if (cb_mobil_app_provider.Value != null)
            {
                mcTab.Tabs["Apacta"].Visible = false;
                switch (cb_mobil_app_provider.Value.ToString().ToLower())
                {
                    case "apacta":
                        mcTab.Tabs["Apacta"].Visible = true;
                        break;
                    default:
                        break;
                }


            }

        }



    }



}
