/*
 * Dispatches the debtor form's toolbar clicks by lower-cased tool key, one switch case per action,
 * and re-enables a fixed set of report and history buttons after the switch. The add, edit, save,
 * cancel and delete cases work as a small state machine. Add and edit switch the toolbar to
 * save/cancel, lock tabs 0 and 5 and enable the field groups, while cancel and delete put the
 * browse state back. Records live in two datasets, _dsdebitor behind _bsdebitor and
 * _ds_debitor_list behind _bs_debitor_list, and add puts a new row in each. Whether eDebitorNr is
 * read-only is the flag that tells save whether the record is new.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Class.DB;
using DAL.Entities.shared;
using Landaro.Utilities;
using Landaro.Debitor;
using Landaro.EDI;
using Landaro.DAL;
using Landaro.Parameters;
using SplashScreen;
using Landaro.Reports;
using Column = System.Data.DataColumn;

namespace Landaro.Debitor
{
    public partial class Debitorkartotek : Form
    {
        #region toolbar events
        /// <summary>
        /// Only e.Tool.Key decides what runs, and sender is not used. Exceptions are caught in the
        /// transakt, udligninger and refresh branches and, as WebException, during the mobile app
        /// sync in save. A failure anywhere else leaves the handler before the button re-enabling
        /// after the switch.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Lower-casing the key makes the match case-insensitive, so a tool keyed "Save"
            // reaches the "save" case. A key with no matching case falls to default, and only the
            // buttons after the switch are affected.
            switch (e.Tool.Key.ToLower())
            {
                case ("exitform"):
                    {
                        // With CausesValidation off on the name, number and group editors, focus
                        // moving onto them while the form closes does not trigger validation of
                        // the control being left.
                        eNavn.CausesValidation = false;
                        eDebitorNr.CausesValidation = false;
                        eGruppe.CausesValidation = false;

                        // set first tab as default
                        {
                            // The first tab is made current before closing, setting both
                            // SelectedTab and ActiveTab as the other branches do. Nothing changes
                            // when tab 0 is already selected.
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                            }
                        }

                        Close();
                        break;
                    }
                case ("delete"):
                    // The whole toolbar is disabled while the delete runs, so no other tool can be
                    // clicked part way through. It is enabled again after the checks below,
                    // whether or not a row was deleted.
                    ultraToolbarsManager1.Enabled = false;

                    // Nothing is deleted unless a row is active and exactly one row is selected.
                    // With none or several selected, the branch goes straight to restoring the
                    // toolbar and shows no message.
                    if (gridDebitor.ActiveRow != null)
                    {
                        if (gridDebitor.Selected.Rows.Count == 1)
                        {
                            string debitor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();

                            // The eligibility check runs before any prompt. When it refuses, the
                            // information box in the else branch names the debtor and the delete
                            // stops.
                            bool is_ok_to_delete = GlobalFunctionsFunc.is_ok_to_delete_debitor(debitor_no);
                            if (is_ok_to_delete)
                            {
                                DialogResult Result = DialogResult.No;
                                // Result starts as No, so only an explicit Yes continues. Button1,
                                // the Yes button, is the default.
                                Result = MessageBox.Show("Vil du slette debitor Konto Nr. " + debitor_no + " ) ?", " www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (Result == DialogResult.Yes)
                                {
                                    // One connection, created with the form's Name, serves both
                                    // the logged delete and the grid reload, and is disposed when
                                    // the block ends.
                                    using (Landaro.DAL.db_conn dbc = new db_conn(Name))
                                    {

                                        // The row to delete is taken from the binding source's
                                        // current item. Its index within the Debitor table is what
                                        // DoDelete_WOC receives, together with the "Id" column
                                        // name and dbc.cn.
                                        DataRow drow = ((DataRowView)_bsdebitor.Current).Row;
                                        int do_position = _dsdebitor.Tables["Debitor"].Rows.IndexOf(drow);

                                        // write to log table
                                        int ret_from_record_log_func = ToolLib.DbFunctionsAll.DoDelete_WOC(_dsdebitor.Tables["Debitor"], do_position, "Id", dbc.cn);

                                        // The local row is removed only when DoDelete_WOC returns
                                        // 1. Any other value leaves the dataset and the tabs as
                                        // they are, apart from the toolbar reset below.
                                        if (ret_from_record_log_func == 1)
                                        {
                                            // The position above the deleted row is remembered so
                                            // the selection can move up by one. For example,
                                            // ListIndex 4 gives 3, which is then activated and
                                            // selected. Deleting the row at ListIndex 0 gives -1,
                                            // and no row is activated.
                                            int active_row = gridDebitor.ActiveRow.ListIndex - 1;

                                            _dsdebitor.Tables["Debitor"].Rows[do_position].Delete();

                                            if (active_row >= 0)
                                            {
                                                gridDebitor.Rows[active_row].Activate();
                                                gridDebitor.Rows[active_row].Selected = true;
                                            }

                                            // AcceptChanges turns the row marked Deleted into a
                                            // removed one. It leaves the table and is not written
                                            // to the database again by a later update of
                                            // _dsdebitor.
                                            _dsdebitor.AcceptChanges();

                                            // After a successful delete, tabs 0 and 5 are enabled
                                            // and the first tab is shown again.
                                            mcTab.Tabs[0].Enabled = true;
                                            mcTab.Tabs[5].Enabled = true;
                                            mcTab.SelectedTab = this.mcTab.Tabs[0];
                                            mcTab.ActiveTab = this.mcTab.Tabs[0];

                                            btn_change_debitor_no.Enabled = false;
                                            // refresh_grid reloads through dbc.da with 0 in the
                                            // slot where save passes the remembered tab index.
                                            refresh_grid(true, false, true, false, 0, dbc.da);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxLandaro.Show("Debitor slet!", "Debitor " + debitor_no + " indeholder [Poster], [Åbne salgs- arbejds- ordre]\n\nSlet afbrydes!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }

                    // These lines put back the browse state after any delete attempt: add and edit
                    // on, save and cancel off. Delete stays on only while the Debitor table still
                    // has rows, so removing the last debtor leaves it disabled at 0 rows. The
                    // field groups get an empty mode string, where add and edit pass "enable".
                    ultraToolbarsManager1.Enabled = true;
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0 ? true : false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "");
                    this.Refresh();
                    break;
                // The template choice follows the template count. With none, debitor_templ_no
                // stays empty and defaults are used. With one, its DebitorNr is taken without
                // asking. With two or more, a selection dialog is shown.
                case ("add"):
                    {
                        string debitor_templ_no = "";

                        DataTable dt_debitor_temp = new System.Data.DataTable();

                        using (Landaro.DAL.db_conn dbc = new db_conn(Name))
                        {
                            // The templates are fetched with active_status.Active and "Navn"
                            // through a short-lived connection that is disposed before any dialog
                            // opens.
                            dt_debitor_temp = db_debitor_func.get_all_debitor_templates(active_status.Active, "Navn", dbc.da);
                        }

                        if (dt_debitor_temp.Rows.Count == 1)
                        {
                            debitor_templ_no = dt_debitor_temp.Rows[0]["DebitorNr"].ToString();
                        }
                        else if (dt_debitor_temp.Rows.Count > 1)
                        {
                            Landaro.Functions.select_debitor_template tet_form = new Landaro.Functions.select_debitor_template();
                            tet_form.dt_debitor_templates = dt_debitor_temp;

                            DialogResult res_templ_form = tet_form.ShowDialog();
                            // Only OK takes the value from cb_debitor_templates. Cancel, or any
                            // other result, leaves the number empty, so the new record falls back
                            // to the built-in defaults.
                            if (res_templ_form == DialogResult.OK)
                                debitor_templ_no = tet_form.cb_debitor_templates.Value.ToString();
                            else if (res_templ_form == DialogResult.Cancel)
                                debitor_templ_no = "";
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here after its value has been read.
                            tet_form.Dispose();
                        }

                        // The validator's Validating handler is detached while the blank rows are
                        // added and focus moves. It is attached again once the new record is in
                        // place, so it does not run during these intermediate steps.
                        val_debitor.Validating -= new Infragistics.Win.Misc.ValidatingHandler(this.val_debitor_Validating);

                        // The new list row is initialised by InitRecord and appended to
                        // _ds_debitor_list. The grid's last row is then activated and selected.
                        DataRow dr_debcontact = _ds_debitor_list.Tables["Debitor"].NewRow();
                        ToolLib.DbFunctionsAll.InitRecord(_ds_debitor_list.Tables["Debitor"], dr_debcontact);
                        _ds_debitor_list.Tables["Debitor"].Rows.Add(dr_debcontact);

                        gridDebitor.Rows[gridDebitor.Rows.Count - 1].Activate();
                        gridDebitor.Rows[gridDebitor.Rows.Count - 1].Selected = true;

                        // Only save and cancel are left enabled for the add. Cancel is the case
                        // that switches add, edit and delete back on.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                        // The detail grids are unbound so they no longer show data of the
                        // previously selected debtor while the new one is entered.
                        grid_abb.DataSource = null;
                        grid_service.DataSource = null;
                        grid_workorders.DataSource = null;
                        grid_invoice.DataSource = null;

                        // The form moves to tab 1 unless it is already there. Tabs 0 and 5 are
                        // disabled so the user cannot reach them until save or cancel enables them
                        // again.
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                        }

                        mcTab.Tabs[0].Enabled = false;
                        mcTab.Tabs[5].Enabled = false;

                        DataRow dr;
                        // The detail row for _dsdebitor is filled in one of two ways: from the
                        // chosen template, or from fixed defaults when no template number was set.
                        dr = _dsdebitor.Tables["Debitor"].NewRow();
                        if (!string.IsNullOrEmpty(debitor_templ_no))
                        {
                            // Debitor_class is built from the template's number and supplies the
                            // copied values. DebitorNr, Navn, address, phone, SECVR, email and
                            // similar contact fields are blanked, Id is 0 and Company is
                            // GlobalVar.ActiveId.
                            Debitor_class s_contact_values = new Debitor_class(debitor_templ_no);

                            dr["Id"] = 0;
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["DebitorNr"] = "";
                            dr["Navn"] = "";
                            dr["Adresse1"] = "";
                            dr["Adresse2"] = "";
                            dr["PostNr"] = "";
                            dr["Bynavn"] = "";
                            dr["Telefon"] = "";
                            dr["SECVR"] = "";
                            dr["Email"] = "";
                            dr["Homepage"] = "";
                            dr["Valuta"] = s_contact_values.Valuta;
                            dr["Kontakt"] = "";
                            dr["Gruppe"] = s_contact_values.Gruppe;
                            dr["Momskode"] = s_contact_values.Momskode;
                            dr["InclMoms"] = s_contact_values.InclMoms;
                            dr["EANNr"] = "";
                            dr["EANKontakt"] = "";
                            dr["FakturerTil"] = s_contact_values.FakturerTil;
                            dr["Betalingskode"] = s_contact_values.Betalingskode;
                            dr["Rykkerkode"] = s_contact_values.Rykkerkode;
                            dr["Rentesats"] = s_contact_values.Rentesats;
                            dr["UdskrivKontoudtog"] = s_contact_values.UdskrivKontoudtog;
                            dr["KreditMax"] = s_contact_values.KreditMax;
                            dr["CheckKreditMax"] = s_contact_values.CheckKreditMax;
                            dr["Dim"] = s_contact_values.Dim;
                            dr["Bem"] = s_contact_values.Bem;
                            dr["BSNr"] = s_contact_values.BSNr;
                            dr["Blocked"] = s_contact_values.Blocked;
                            dr["Bogftxt"] = s_contact_values.Bogftxt;
                            dr["PDF"] = s_contact_values.PDF;
                            dr["PDFMail"] = "";
                            dr["SalgPrisKode"] = s_contact_values.SalgPrisKode;
                            dr["Tekst0"] = s_contact_values.Tekst0;
                            dr["Tekst1"] = s_contact_values.Tekst1;
                            dr["Tekst2"] = s_contact_values.Tekst2;
                            dr["Tekst3"] = s_contact_values.Tekst3;
                            dr["Tekst4"] = s_contact_values.Tekst4;
                            dr["Tekst5"] = s_contact_values.Tekst5;
                            dr["Tekst6"] = s_contact_values.Tekst6;
                            dr["Tekst7"] = s_contact_values.Tekst7;
                            dr["Tekst8"] = s_contact_values.Tekst8;
                            dr["Tekst9"] = s_contact_values.Tekst9;
                            dr["Num0"] = s_contact_values.Num0;
                            dr["Num1"] = s_contact_values.Num1;
                            dr["Num2"] = s_contact_values.Num2;
                            dr["Num3"] = s_contact_values.Num3;
                            dr["Num4"] = s_contact_values.Num4;
                            dr["Num5"] = s_contact_values.Num5;
                            dr["Num6"] = s_contact_values.Num6;
                            dr["Num7"] = s_contact_values.Num7;
                            dr["Num8"] = s_contact_values.Num8;
                            dr["Num9"] = s_contact_values.Num9;
                            dr["Date0"] = s_contact_values.Date0;
                            dr["Date1"] = s_contact_values.Date1;
                            dr["Date2"] = s_contact_values.Date2;
                            dr["Date3"] = s_contact_values.Date3;
                            dr["Date4"] = s_contact_values.Date4;
                            dr["Date5"] = s_contact_values.Date5;
                            dr["Date6"] = s_contact_values.Date6;
                            dr["Date7"] = s_contact_values.Date7;
                            dr["Date8"] = s_contact_values.Date8;
                            dr["Date9"] = s_contact_values.Date9;
                            dr["IndBetalingsId"] = s_contact_values.IndBetalingsId;
                            dr["addresse_id"] = s_contact_values.addresse_id;
                            dr["Land"] = s_contact_values.Land;
                            dr["PopupNotat"] = s_contact_values.PopupNotat;
                            dr["LineText"] = s_contact_values.LineText;
                            dr["DiscountGroupId"] = s_contact_values.DiscountGroupId;
                            dr["FixedDiscountProcent"] = s_contact_values.FixedDiscountProcent;
                            dr["OIO_invoice"] = s_contact_values.OIO_invoice;
                            dr["print_invoice"] = s_contact_values.print_invoice;
                            dr["KundeReference"] = s_contact_values.KundeReference;
                            dr["OrdreReference"] = s_contact_values.OrdreReference;
                            dr["FinansKontoNo"] = s_contact_values.FinansKontoNo;
                            dr["AvanceGroupId"] = s_contact_values.AvanceGroupId;
                            dr["mobil_id"] = s_contact_values.mobil_id;
                            dr["order_processing"] = s_contact_values.order_processing;
                            dr["Mobil"] = s_contact_values.Mobil;
                            dr["is_active"] = s_contact_values.is_active;
                            // A template vat_code is used only when it is positive; 0 or a
                            // negative value becomes -1. So 3 stays 3 and 0 gives -1, while the
                            // no-template branch leaves vat_code as DBNull.
                            dr["vat_code"] = s_contact_values.vat_code > 0 ? s_contact_values.vat_code : -1;
                            // use_for_template is cleared to 0 rather than copied from the
                            // template, and the four email_s_ fields start empty.
                            dr["use_for_template"] = 0;
                            dr["email_s_offer"] = "";
                            dr["email_s_order"] = "";
                            dr["email_s_delivery_note"] = "";
                            dr["email_s_book"] = "";
                        }
                        else
                        {
                            // Without a template the row gets fixed defaults:
                            // GlobalVar.ActiveStdValuta for Valuta, Gruppe 0, Momskode 1, zero
                            // amounts and rates, print_invoice on, OIO_invoice off and is_active
                            // 1.
                            dr["Id"] = 0; // ingen debitor template valgt
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["DebitorNr"] = "";
                            dr["Navn"] = "";
                            dr["Adresse1"] = "";
                            dr["Adresse2"] = "";
                            dr["PostNr"] = "";
                            dr["Bynavn"] = "";
                            dr["Telefon"] = "";
                            dr["SECVR"] = "";
                            dr["Email"] = "";
                            dr["Homepage"] = "";
                            dr["Valuta"] = GlobalVar.ActiveStdValuta;
                            dr["Kontakt"] = "";
                            dr["Gruppe"] = 0;
                            dr["Momskode"] = 1;
                            dr["InclMoms"] = false;
                            dr["EANNr"] = "";
                            dr["EANKontakt"] = "";
                            dr["FakturerTil"] = "";
                            dr["Betalingskode"] = 0;
                            dr["Rykkerkode"] = 0;
                            dr["Rentesats"] = 0.00m;
                            dr["UdskrivKontoudtog"] = false;
                            dr["KreditMax"] = 0.00m;
                            dr["CheckKreditMax"] = false;
                            dr["Dim"] = "";
                            dr["Bem"] = "";
                            dr["BSNr"] = "";
                            dr["Blocked"] = false;
                            dr["Bogftxt"] = "";
                            dr["PDF"] = false;
                            dr["PDFMail"] = "";
                            dr["SalgPrisKode"] = "";
                            dr["Tekst0"] = "";
                            dr["Tekst1"] = "";
                            dr["Tekst2"] = "";
                            dr["Tekst3"] = "";
                            dr["Tekst4"] = "";
                            dr["Tekst5"] = "";
                            dr["Tekst6"] = "";
                            dr["Tekst7"] = "";
                            dr["Tekst8"] = "";
                            dr["Tekst9"] = "";
                            dr["Num0"] = 0.00m;
                            dr["Num1"] = 0.00m;
                            dr["Num2"] = 0.00m;
                            dr["Num3"] = 0.00m;
                            dr["Num4"] = 0.00m;
                            dr["Num5"] = 0.00m;
                            dr["Num6"] = 0.00m;
                            dr["Num7"] = 0.00m;
                            dr["Num8"] = 0.00m;
                            dr["Num9"] = 0.00m;
                            // Day and month are both 01 in "01-01-1900", so the culture's
                            // day/month order does not change the parsed date. All ten Date fields
                            // start at 1 January 1900.
                            dr["Date0"] = DateTime.Parse("01-01-1900");
                            dr["Date1"] = DateTime.Parse("01-01-1900");
                            dr["Date2"] = DateTime.Parse("01-01-1900");
                            dr["Date3"] = DateTime.Parse("01-01-1900");
                            dr["Date4"] = DateTime.Parse("01-01-1900");
                            dr["Date5"] = DateTime.Parse("01-01-1900");
                            dr["Date6"] = DateTime.Parse("01-01-1900");
                            dr["Date7"] = DateTime.Parse("01-01-1900");
                            dr["Date8"] = DateTime.Parse("01-01-1900");
                            dr["Date9"] = DateTime.Parse("01-01-1900");
                            dr["order_processing"] = 0;
                            dr["is_active"] = 1;
                            dr["OIO_invoice"] = false;
                            dr["print_invoice"] = true;
                            // vat_code is left as DBNull.Value here, whereas the template branch
                            // stores -1 when the template has no positive code.
                            dr["vat_code"] = System.DBNull.Value;
                            dr["use_for_template"] = 0;
                            dr["email_s_offer"] = "";
                            dr["email_s_order"] = "";
                            dr["email_s_delivery_note"] = "";
                            dr["email_s_book"] = "";
                        }

                        // The detail row is added to _dsdebitor only after every field above has
                        // been set.
                        _dsdebitor.Tables["Debitor"].Rows.Add(dr);


                        // All eight field groups get "enable", the mode that edit also uses and
                        // that cancel and delete replace with an empty string.
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "enable");

                        // eDim is editable only when the ModDim license flag is true; edit repeats
                        // the same check.
                        if (LicenseUtils.ModDim == true) { eDim.Enabled = true; }
                        else { eDim.Enabled = false; }

                        // eDebitorNr is made writable here, and that state is what marks the
                        // record as new for the save case. Edit instead makes it read-only and
                        // enables btn_change_debitor_no. Select(0, 0) puts the caret at the start
                        // with nothing selected.
                        btn_change_debitor_no.Enabled = false;
                        eDebitorNr.ReadOnly = false;
                        eDebitorNr.Focus();
                        eDebitorNr.Select(0, 0);

                        // The handler is reattached only after the detail row is added and focus
                        // has moved to eDebitorNr.
                        val_debitor.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_debitor_Validating);
                        this.Refresh();

                        break;
                    }
                case ("save"):
                    // One connection serves save_debitor, the mobile app sync and the grid reload.
                    using (Landaro.DAL.db_conn dbc = new db_conn(Name))
                    {
                        bool is_new_contact = false;

                        // remember the active tab page!
                        int act_tap_pag = mcTab.SelectedTab.Index;

                        // A writable eDebitorNr means the add case set this record up, so
                        // is_new_contact becomes true. After edit the field is read-only and the
                        // flag stays false.
                        if (!eDebitorNr.ReadOnly) is_new_contact = true;

                        // Everything below runs only when save_debitor returns true. On false this
                        // case changes nothing on the form.
                        if (save_debitor(dbc.da, dbc.cn))
                        {

                            // Syncing needs both mobil_app_status on and a non-empty
                            // mobil_app_provider. The provider is then compared lower-cased, so
                            // its casing in company_settings does not matter.
                            bool is_mobil_app_active = company_settings.mobil_app_status;
                            if (is_mobil_app_active && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {

                                #region MOBIL APP

                                // For the provider matched here, the saved debtor is pushed as a
                                // contact, either created or updated depending on whether the
                                // provider already knows it.
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    // The saved row is found through the binding source's current
                                    // item. Its id, DebitorNr and mobil_id identify the contact
                                    // remotely.
                                    DataRow drow = ((DataRowView)_bsdebitor.Current).Row;
                                    int do_position = _dsdebitor.Tables["Debitor"].Rows.IndexOf(drow);
                                    int selected_pos = _bsdebitor.Position;

                                    // The id is parsed from its string form, so it must hold an
                                    // integer by the time save_debitor has returned.
                                    int cont_id = int.Parse(_dsdebitor.Tables["Debitor"].Rows[do_position]["id"].ToString());
                                    string debitor_no = _dsdebitor.Tables["Debitor"].Rows[do_position]["DebitorNr"].ToString();

                                    string mobil_id = _dsdebitor.Tables["Debitor"].Rows[do_position]["mobil_id"].ToString();

                                    // Existence is looked up by the stored mobil_id first, when
                                    // there is one. If that finds nothing, or no mobil_id is
                                    // stored, it is looked up by DebitorNr and id. A hit makes
                                    // method PUT and a miss makes it POST.
                                    bool debitor_exist_in_apacta = false;
                                    if (!string.IsNullOrEmpty(mobil_id))
                                        debitor_exist_in_apacta = Landaro.ThirdParty.Apacta.toolbox.check_contact_exist_by_mobil_id(mobil_id);

                                    if (!debitor_exist_in_apacta)
                                        debitor_exist_in_apacta = Landaro.ThirdParty.Apacta.toolbox.check_contact_exist_by_erp_id(debitor_no, cont_id);

                                    string debitor_name = _dsdebitor.Tables["Debitor"].Rows[do_position]["Navn"].ToString();
                                    string debitor_address = _dsdebitor.Tables["Debitor"].Rows[do_position]["Adresse1"].ToString();
                                    string debitor_postcode = _dsdebitor.Tables["Debitor"].Rows[do_position]["PostNr"].ToString();
                                    string debitor_email = _dsdebitor.Tables["Debitor"].Rows[do_position]["Email"].ToString();
                                    string debitor_website = _dsdebitor.Tables["Debitor"].Rows[do_position]["Homepage"].ToString();
                                    string debitor_telefon = _dsdebitor.Tables["Debitor"].Rows[do_position]["Telefon"].ToString();
                                    string debitor_vat = _dsdebitor.Tables["Debitor"].Rows[do_position]["SECVR"].ToString();
                                    string debitor_erp_id = _dsdebitor.Tables["Debitor"].Rows[do_position]["DebitorNr"].ToString();

                                    // The contact JSON carries Navn, Adresse1, PostNr, Email,
                                    // Homepage, Telefon and SECVR, with DebitorNr as
                                    // debitor_erp_id.
                                    string json_sta = Landaro.ThirdParty.Apacta.toolbox.build_contact_json_str(debitor_name, debitor_address, debitor_postcode, debitor_email,
                                        debitor_website, debitor_telefon, debitor_vat, debitor_erp_id);

                                    string method = "";
                                    if (!debitor_exist_in_apacta)
                                        method = "POST";
                                    else
                                        method = "PUT";

                                    try
                                    {
                                        // A debtor with an empty name is not sent. A message shows
                                        // the debtor number instead, and the database save already
                                        // done is kept.
                                        if (!string.IsNullOrEmpty(debitor_name))
                                        {
                                            // mobil_id is passed by ref so add_upd_contact can
                                            // hand back the id of a contact it creates.
                                            Landaro.ThirdParty.Apacta.runs.add_upd_contact(cont_id, json_sta, method, ref mobil_id,
                                                dbc.da, dbc.cn);

                                            // Only after a POST is the returned mobil_id written
                                            // into the row. AcceptChanges then marks all of
                                            // _dsdebitor as unchanged, so this local write does
                                            // not count as a pending edit. The next save can then
                                            // find the contact by mobil_id.
                                            if (method == "POST")
                                            {
                                                _dsdebitor.Tables["Debitor"].Rows[do_position]["mobil_id"] = mobil_id;
                                                _dsdebitor.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Navn mangler for at den kan blive opdateret til Apacta" +
                                                Environment.NewLine + "(Navn: " + debitor_name + " | debitor nr: " + debitor_erp_id + Environment.NewLine);
                                        }

                                    }
                                    catch (WebException ex)
                                    {
                                        // HTTP error responses are shown with their body text. A
                                        // WebException without a response, such as a connection
                                        // failure, is shown with its message, and other exception
                                        // types are not caught here.
                                        if (ex.Response != null)
                                        {
                                            // The error response is disposed together with its
                                            // reader once the body has been read in full for the
                                            // message.
                                            using (var errorResponse = (HttpWebResponse)ex.Response)
                                            {
                                                using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                                {
                                                    string error_text = reader.ReadToEnd();
                                                    MessageBox.Show("Apacta fejl code_1" + Environment.NewLine + error_text);
                                                }
                                            }
                                        }
                                        else
                                            MessageBox.Show("Apacta fejl code_1" + Environment.NewLine + ex.Message);
                                    }                                           
                                }
                            }
                            else if (!string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() == "reeft")
                            {

                            }


                            #endregion

                            // Only a new record reloads the grid. refresh_grid receives the
                            // remembered tab index, and afterwards that tab is selected again when
                            // it lies between 1 and 4. For example, saving from tab 2 reloads,
                            // shows tab 0, then returns to tab 2; an index of 0 or 5 leaves tab 0
                            // shown.
                            if (is_new_contact)
                            {
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.Tabs[5].Enabled = true;
                                mcTab.SelectedTab = this.mcTab.Tabs[0];
                                mcTab.ActiveTab = this.mcTab.Tabs[0];

                                btn_change_debitor_no.Enabled = false;
                                refresh_grid(true, false, true, false, act_tap_pag, dbc.da);

                                if (act_tap_pag > 0 && act_tap_pag < 5)
                                {
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[act_tap_pag];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[act_tap_pag];
                                }
                            }
                            // Tabs 0 and 5 are re-enabled only after a successful save.
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.Tabs[5].Enabled = true;
                        }
                    }
                    break;
                // Edit puts the toolbar into the same save/cancel state as add but adds no rows,
                // so cancel only has changes to the existing record to undo.
                case ("edit"):
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    // The two main groups are enabled directly here and again, with the other six,
                    // through SetMemGroupEnable below.
                    Gb_DebitorStamdata.Enabled = true;
                    Gb_DebitorSettings.Enabled = true;

                    // The form moves to tab 1 only from tab 0 or tab 5, the two tabs that are
                    // disabled next. From any other tab it stays put.
                    if (mcTab.SelectedTab.Index < 1 || mcTab.SelectedTab.Index == 5)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    }

                    mcTab.Tabs[0].Enabled = false;
                    mcTab.Tabs[5].Enabled = false;
                    this.Refresh();

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "enable");

                    if (LicenseUtils.ModDim == true) { eDim.Enabled = true; }
                    else { eDim.Enabled = false; }

                    // btn_change_debitor_no is enabled only in this case; add, delete, save of a
                    // new record and cancel all disable it. With eDebitorNr read-only, an existing
                    // number is not changed by typing into that field.
                    btn_change_debitor_no.Enabled = true;
                    eDebitorNr.ReadOnly = true;
                    // Focus goes to eNavn with its whole text selected, ready to be overwritten.
                    eNavn.Focus();
                    eNavn.SelectAll();
                    break;
                case ("cancel"):
                    // Cancel is applied to both binding source and dataset pairs because add put a
                    // new row into each of them. Both calls pass "Debitor", 1, true and "id".
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsdebitor, _dsdebitor, "Debitor", 1, true, "id");
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_debitor_list, _ds_debitor_list, "Debitor", 1, true, "id");

                    // This is the same browse state as after delete. Delete stays enabled only
                    // while the Debitor table of _dsdebitor has rows, and tabs 0 and 5 are enabled
                    // before tab 0 is selected.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0 ? true : false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "");
                    mcTab.Tabs[0].Enabled = true;
                    mcTab.Tabs[5].Enabled = true;
                    mcTab.SelectedTab = this.mcTab.Tabs[0];

                    btn_change_debitor_no.Enabled = false;

                    val_debitor.Validate(false);

                    this.Refresh();
                    break;
                // printform is a recognised key with no action of its own; it only reaches the
                // button re-enabling after the switch.
                case ("printform"):
                    break;
                case ("localmenu"):
                    // The splitter toggles the left explorer bar. Focus follows the side now in
                    // use: the explorer bar when expanded, gridDebitor when collapsed.
                    if (ultraSplitter1.Collapsed)
                    {
                        ultraSplitter1.Collapsed = false;
                        this.ultraExplorerBarLeft.Focus();
                    }
                    else
                    {
                        ultraSplitter1.Collapsed = true;
                        this.gridDebitor.Focus();
                    }
                    break;
                // The TransAkt value of gridPoster's active row opens a transaction view. No
                // active row does nothing, and an empty value shows a not-found message. A value
                // that parses to a long above 0 opens TransAktShow; "1234" opens a window titled
                // with 1234, "0" shows the zero-id message, and "abc" throws in long.Parse and is
                // caught by the inner catch.
                case ("transakt"):
                    {
                        try
                        {
                            if (gridPoster.ActiveRow != null)
                            {
                                if (gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        if (long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                                        {
                                            // The window is a modeless MDI child of this form's
                                            // MdiParent, so several transaction views can be open
                                            // at once.
                                            TransAktShow EditTransAkt = new TransAktShow(long.Parse(gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString()));
                                            EditTransAkt.Text = "TransaktionsId ( " + gridPoster.ActiveRow.Cells["TransAkt"].Value.ToString() + " )";
                                            EditTransAkt.MdiParent = this.MdiParent;
                                            EditTransAkt.StartPosition = FormStartPosition.CenterScreen;
                                            EditTransAkt.Top = 0;
                                            EditTransAkt.Left = 0;
                                            EditTransAkt.Show();
                                        }
                                        else
                                        {
                                            MessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    catch
                                    {
                                        MessageBox.Show("Fejl, prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Transaktionsid findes ikke!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        catch
                        {
                            // The outer catch covers failures while reading the cell itself, such
                            // as a missing TransAkt column or a null Value, and shows the same
                            // error box.
                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case ("udligninger"):
                    {
                        try
                        {
                            // Udligninger_2 gets gridDebitor's active DebitorNr with
                            // UdligningsPostType.Debitor and false. With no active row the
                            // property access throws, and the catch shows the error box instead.
                            Udligninger_2 fUdligninger = new Udligninger_2(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), UdligningsPostType.Debitor, false);
                            fUdligninger.Text = "Udligninger ( " + gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString() + " )";
                            fUdligninger.StartPosition = FormStartPosition.CenterScreen;
                            // The dialog is modal and is disposed once it closes.
                            fUdligninger.ShowDialog();
                            fUdligninger.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("Fejl, prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    }
                case ("documents"):
                    {
                        // The documents dialog needs the ModCrm license flag; without it, an
                        // information box explains the requirement. With the flag but no active
                        // row, nothing opens.
                        if (LicenseUtils.ModCrm == true)
                        {
                            if (gridDebitor.ActiveRow != null)
                            {
                                // Documents is opened for the debitor module and submodule with
                                // the active DebitorNr, an empty string and false. Its label shows
                                // the number followed by Navn.
                                Documents SHOW_Documents = new Documents(
                                    DocumentFromModule.debitor,
                                    DocumentFromSubModule.Debitor,
                                    gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "", false);
                                SHOW_Documents.lNavnDocumentFrom.Text = ("Dokumenter: " + "Debitor (" + gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString()
                                    + ") " + gridDebitor.ActiveRow.Cells["Navn"].Value.ToString()) ?? "";
                                SHOW_Documents.ShowDialog();
                                SHOW_Documents.Dispose();
                            }
                        }
                        else
                        {
                            MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!"
                                + "\n\nKontakt din LANDARO forhandler for yderligere information",
                                "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
                case ("booked"):
                    // show bogførte poster & posteringer!
                    if (gridDebitor.ActiveRow != null && gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                    {
                        // BookedSales opens as a modeless MDI child in the top-left corner for the
                        // active DebitorNr, with 0 as its second argument. A missing row or an
                        // empty number shows a message instead.
                        Landaro.Shared_forms.Sales.BookedSales bogf_sales = new Landaro.Shared_forms.Sales.BookedSales(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), 0);
                        bogf_sales.Text = "Bogførte Salgsbilag " + gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        bogf_sales.MdiParent = this.MdiParent;
                        bogf_sales.StartPosition = FormStartPosition.Manual;
                        bogf_sales.Top = 0;
                        bogf_sales.Left = 0;
                        bogf_sales.Show();
                    }
                    else
                    {
                        MessageBox.Show("Debitor skal være markeret?", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
                case ("search"):
                    SearchItem();
                    break;
                case ("refresh"):

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);

                    try
                    {
                        using (Landaro.DAL.db_conn dbc = new db_conn(Name))
                        {
                            _runWaitForm.settext1("Indlæser.. [ Debitor ]..");
                            // refresh_grid gets true as its fourth argument here, where delete and
                            // save pass false, and 0 for the tab slot. Afterwards only the
                            // selected tab's data is bound again: "general" reloads the activities
                            // overview and "entries" the entries, each with false. Any other tab
                            // key, or no selected tab, binds nothing more.
                            refresh_grid(true, false, true, true, 0, dbc.da);

                            if (mcTab.SelectedTab != null)
                            {

                                switch (mcTab.SelectedTab.Key)
                                {
                                    case "general":
                                        bind_activities_overview(false);
                                        break;
                                    case "entries":
                                        bind_entries(false);
                                        break;
                                }

                            }
                        }
                    }
                    catch
                    {
                        // The catch swallows any exception from the reload and reports it only
                        // through the wait form's text.
                        _runWaitForm.settext1("Indlæser.. [ 'Fejl' ]");
                        _runWaitForm.CloseWaitForm(500);
                        _runWaitForm.Dispose();
                    }

                    _runWaitForm.settext1("Indlæst");
                    _runWaitForm.CloseWaitForm(500);
                    _runWaitForm.Dispose();
                    break;
                default:
                    break;
            }

            // These six buttons are enabled after whichever case ran, including default and
            // exitform, provided that case did not throw.
            buPrintRykker.Enabled = true;
            buShowHistory.Enabled = true;
            bu_sales_specifics.Enabled = true;
            bu_internal_account_statement.Enabled = true;
            bu_external_account_statement.Enabled = true;
            btn_adr_lbl.Enabled = true;

        }
        #endregion

    }
}
