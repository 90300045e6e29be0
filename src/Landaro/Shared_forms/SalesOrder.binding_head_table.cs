/*
 * Connects the sales order's header fields to the form and sets up the form once a document is
 * open for editing. binding_head_table first clears existing bindings in the header group boxes
 * and then binds every header control to the header binding source _bs_head, so it can run again
 * for each document. binding_head_table_list instead binds the totals group to the order list
 * source, SalesOrderBindingSource. IndlaesBilag_func sets the toolbar, tabs and flags from the
 * first row of the header table, shows any customer notes, and then calls setcontrols(true) before
 * locking the fields that identify the document.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using static Landaro.Utilities.LicenseUtils;
using static Landaro.Utilities.tools;

using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using UltraToolbarsManager = Infragistics.Win.UltraWinToolbars.UltraToolbarsManager;
using Control = System.Windows.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;
using UltraWinTabControl = Infragistics.Win.UltraWinTabControl;
using UltraWinGrid = Infragistics.Win.UltraWinGrid;
using ToolLib;
using Keys = System.Windows.Forms.Keys;
using Landaro.Shared_forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {

        /// <summary>
        /// Every binding is followed by ReadValue, so each control shows the current header value
        /// at once. Any exception stops the remaining bindings and is shown as a message box, so
        /// controls after the failing one stay unbound.
        /// </summary>
        private void binding_head_table()
        {
            try
            {
                // Bindings are cleared group by group before rebinding, because WinForms throws
                // when a second binding is added to the same control property.
                DbFunctionsAll.ClearBindingInControl(GbDebinfo);
                DbFunctionsAll.ClearBindingInControl(GbDetailInvoice);
                DbFunctionsAll.ClearBindingInControl(GbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(GbTotaler);
                DbFunctionsAll.ClearBindingInControl(GbEmailadr);
                DbFunctionsAll.ClearBindingInControl(GbDocFolder);
                DbFunctionsAll.ClearBindingInControl(GbDescriptions);
                DbFunctionsAll.ClearBindingInControl(GbBin);

                cbFakKundeNr.DataBindings.Add("Text", _bs_head, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bs_head, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bs_head, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bs_head, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bs_head, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bs_head, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bs_head, "FakKundeBy").ReadValue();
                cb_land.DataBindings.Add("Value", _bs_head, "FakKundeLand").ReadValue();
                tbBilagsNr.DataBindings.Add("Text", _bs_head, "BilagsNr").ReadValue();
                // The pro forma number is only shown: its binding writes nothing back (a draft without one shows no text).
                TbxProForma.DataBindings.Add("Text", _bs_head, "ProFormaNo", false, DataSourceUpdateMode.Never).ReadValue();
                TbxSecondWoNo.DataBindings.Add("Text", _bs_head, "second_wo_no").ReadValue();
                // The date controls, tbRabatblb and tb_invoice_date have their own bindings
                // cleared before binding, so a repeated call never tries to bind the same property
                // twice.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs_head, "BilagsDato").ReadValue();
                cb_invoice_type.DataBindings.Add("Value", _bs_head, "invoice_type").ReadValue();
                // The document type is bound by its position in the list, so the stored BilagsType
                // must match the order of the combo's items.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bs_head, "BilagsType").ReadValue();
                // cbBetaling gets two bindings, Text to the payment terms text and Value to the
                // terms number, and the two fields are kept in step through one control.
                // cb_delivery below uses the same pair for the delivery name and its id.
                cbBetaling.DataBindings.Add("Text", _bs_head, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs_head, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bs_head, "DebPrisKode").ReadValue();
                cbDimension.DataBindings.Add("Value", _bs_head, "Dim").ReadValue();
                cbGruppe.DataBindings.Add("Value", _bs_head, "FakKundeGruppe").ReadValue();
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_head, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", _bs_head, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bs_head, "EANKontakt").ReadValue();
                // The three invoice delivery checkboxes use formatting and write back only when
                // the control validates, not on each click.
                CbEmailInvoice.DataBindings.Add("Checked", _bs_head, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                CbOioInvoice.DataBindings.Add("Checked", _bs_head, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
                CbPrintInvoice.DataBindings.Add("Checked", _bs_head, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
                tbx_email_s_default.DataBindings.Add("Text", _bs_head, "PDFEmail").ReadValue();
                tbx_email_s_offer.DataBindings.Add("Text", _bs_head, "email_s_offer").ReadValue();
                tbx_email_s_order.DataBindings.Add("Text", _bs_head, "email_s_order").ReadValue();
                tbx_email_s_delivery_note.DataBindings.Add("Text", _bs_head, "email_s_delivery_note").ReadValue();
                tbx_email_s_book.DataBindings.Add("Text", _bs_head, "email_s_book").ReadValue();
                tbOrdreReference.DataBindings.Add("Text", _bs_head, "OrdreReference").ReadValue();
                TbCustomerRef.DataBindings.Add("Text", _bs_head, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", _bs_head, "FinansKontoNo").ReadValue();
                tb_CVRNr.DataBindings.Add("Text", _bs_head, "SECVR").ReadValue();
                Tbx_LevKundeNr.DataBindings.Add("Text", _bs_head, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", _bs_head, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bs_head, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bs_head, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bs_head, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bs_head, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bs_head, "LevKundeBy").ReadValue();
                Tbx_LevEmail.DataBindings.Add("Text", _bs_head, "LevKundeEmail").ReadValue();
                Tbx_LevTlf.DataBindings.Add("Text", _bs_head, "LevKundeTlf").ReadValue();
                Tbx_LevMobil.DataBindings.Add("Text", _bs_head, "LevKundeMobil").ReadValue();
                tb_LevCVRNr.DataBindings.Add("Text", _bs_head, "LevSECVR").ReadValue();
                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bs_head, "LeveringsDato").ReadValue();
                tbAlfa1.DataBindings.Add("Text", _bs_head, "Alfa1").ReadValue();
                tbAlfa2.DataBindings.Add("Text", _bs_head, "Alfa2").ReadValue();
                tbAlfa3.DataBindings.Add("Text", _bs_head, "Alfa3").ReadValue();
                tbAlfa4.DataBindings.Add("Text", _bs_head, "Alfa4").ReadValue();
                tbAlfa5.DataBindings.Add("Text", _bs_head, "Alfa5").ReadValue();
                cb_order_processing.DataBindings.Add("Value", _bs_head, "order_processing").ReadValue();
                cb_vat_code.DataBindings.Add("Value", _bs_head, "tax_code").ReadValue();

                cb_delivery.DataBindings.Add("Text", _bs_head, "Levering").ReadValue();
                cb_delivery.DataBindings.Add("Value", _bs_head, "delivery_id").ReadValue();

                tb_invoice_text.DataBindings.Add("Text", _bs_head, "not_detail_line_text").ReadValue();
                
                tb_invoice_amount.DataBindings.Add("Text", _bs_head, "not_detail_line_amount").ReadValue();
                
                tb_invoice_date.DataBindings.Clear();
                tb_invoice_date.DataBindings.Add("Text", _bs_head, "not_detail_line_date").ReadValue();

                // The department combo is bound only when the Departments license is on. Without
                // it, the control keeps whatever value it has and writes nothing back.
                if (LicenseUtils.Departments)
                {
                    cbDepartments.DataBindings.Add("Value", _bs_head, "department").ReadValue();
                }


                cb_SalesPerson.DataBindings.Add("Value", _bs_head, "sales_person").ReadValue();

                // The task type writes back as soon as the value changes, so handlers that read
                // _bs_head see the new type before the control loses focus.
                CbTaskType.DataBindings.Add("Value", _bs_head, "TaskType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();



                // The totals editors are bound first and then passed to
                // tools.format_bound_ultra_text_editor, so each editor already has its binding
                // when it is formatted.
                tbSubtotal.DataBindings.Add("Text", _bs_head, "Subtotal").ReadValue();
                
                tools.format_bound_ultra_text_editor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bs_head, "BundRabatPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bs_head, "Fragt").ReadValue();
                tools.format_bound_ultra_text_editor(tbFragt);

                tbAfgiftPrFaktura.DataBindings.Add("Text", _bs_head, "excise_tax_hvd").ReadValue();
                tools.format_bound_ultra_text_editor(tbAfgiftPrFaktura);

                tbMomspligtigt.DataBindings.Add("Text", _bs_head, "Momspligtigt").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bs_head, "MomsPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomsPct);
                
                tbMoms.DataBindings.Add("Text", _bs_head, "Moms").ReadValue();

                tools.format_bound_ultra_text_editor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bs_head, "Ialt").ReadValue();
                tools.format_bound_ultra_text_editor(tbTotal);

                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_head, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);

                //---leverings
                cb_LevLand.DataBindings.Add("Value", _bs_head, "LevKundeLand").ReadValue();

                TbxWoDescription.DataBindings.Add("Text", _bs_head, "WoDescription").ReadValue();
                TbxWoInternalText.DataBindings.Add("Text", _bs_head, "WoInternalText").ReadValue();
                TbxWoSolution.DataBindings.Add("Text", _bs_head, "WoSolution").ReadValue();
                tbOpgInfoToThisInvoiceTxt.DataBindings.Add("Text", _bs_head, "popuptext_invoice").ReadValue();
                // The document folder path also writes back on each change, so the folder checks
                // below read the value just typed or just built.
                TbxDocFolderPath.DataBindings.Add("Text", _bs_head, "doc_folder_path", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                // If the list source has no current item, the cast gives null and reading
                // doc_folder_path below throws. The catch then shows that as a message.
                CurrentHeaderListItem = (SalesOrder_HeaderList)SalesOrderBindingSource.Current;
                // With the customer doc-folder setting on, a folder name is built only for a
                // header that has none yet, and the folder check runs in both cases.
                if (developer_settings.CustomerSettingLormebexDocFolder)
                {
                    if (string.IsNullOrEmpty(CurrentHeaderListItem.doc_folder_path))
                    {
                        BuildFolderName();
                    }

                    CheckIfFolderChanged();

                }

            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only the totals group is rebound, here to the selected row of the order list rather than
        /// to _bs_head, so the totals follow the list while the other header controls keep their
        /// bindings. A failure stops the rest and is shown as a message.
        /// </summary>
        private void binding_head_table_list()
        {
            try
            {
                DbFunctionsAll.ClearBindingInControl(GbTotaler);

                tbSubtotal.DataBindings.Add("Text", SalesOrderBindingSource, "Subtotal").ReadValue();
                tools.format_bound_ultra_text_editor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", SalesOrderBindingSource, "BundRabatPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", SalesOrderBindingSource, "Fragt").ReadValue();
                tools.format_bound_ultra_text_editor(tbFragt);

                tbAfgiftPrFaktura.DataBindings.Add("Text", SalesOrderBindingSource, "excise_tax_hvd").ReadValue();
                tools.format_bound_ultra_text_editor(tbAfgiftPrFaktura);

                tbMomspligtigt.DataBindings.Add("Text", SalesOrderBindingSource, "Momspligtigt").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", SalesOrderBindingSource, "MomsPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", SalesOrderBindingSource, "Moms").ReadValue();

                tools.format_bound_ultra_text_editor(tbMoms);

                tbTotal.DataBindings.Add("Text", SalesOrderBindingSource, "Ialt").ReadValue();
                tools.format_bound_ultra_text_editor(tbTotal);

                // tbRabatblb is cleared on its own before binding, as in binding_head_table, so it
                // never holds two Text bindings.
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", SalesOrderBindingSource, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);

            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// With editable true, the header groups are enabled through the "enable" key and the empty
        /// string is passed otherwise. The CRM contacts button depends only on the CRM license,
        /// whatever editable is.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {

                DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbDocFolder, "enable");
                // Even in edit mode the document type, pro forma number and document number stay
                // read-only. They are set only in this branch and are not reset when editable is
                // false.
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "");
                DbFunctionsAll.SetMemGroupEnable(GbDocFolder, "");

            }

            if (LicenseUtils.Crm)
            {
                BtnCrmContacts.Enabled = true;

            }
            else
            {
                BtnCrmContacts.Enabled = false;
            }
        }
        /// <summary>
        /// Returns the first row whose DebitorNr equals the given number, or null if there is no
        /// match. A null number is searched as the empty string, and any error from Select gives
        /// null as well, for example a table without a DebitorNr column.
        /// </summary>
        private DataRow get_debitor_from_table_by_debitor_no(DataTable _dtDeb, string _debNo)
        {
            DataRow _debRow = null;
            try
            {
                // Single quotes are doubled for the DataTable filter syntax, so the number O'Hara
                // becomes the filter DebitorNr='O''Hara' and not a broken expression.
                DataRow[] dr = _dtDeb.Select("DebitorNr='" + (_debNo ?? "").Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    _debRow = dr[0];
                }
                else
                {
                    _debRow = null;
                }

            }
            catch
            {
                _debRow = null;
            }
            return _debRow;
        }


        /// <summary>
        /// Prepares the form for the document just loaded into the header table. It reads flags
        /// from the first row of _ds_head.Tables[_head_table_name], so that table must hold at
        /// least one row, and it reads order_processing from GridOrders.ActiveRow, so a row must be
        /// active.
        /// </summary>
        private void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // A fresh form stamp is stored in Tag each time a document is loaded.
            Tag = tools.UnikFormStamp().ToString();


            // The two toolbar calls differ only in whether "book" goes into the first or the
            // second key list, which depends on whether _crm_info is set.
            if (_crm_info != null)
            {
                MenuClass.ToolbarManagerEnableDisable("udlæs|print draft|exitform|salesdb|add_to_workorder", "book|add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            }
            else
            {
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            }

            // For formType 1, "ordreflow" always goes into the first list. For other form types
            // its list depends on the SalesOrderflow license.
            if (formType == 1)
            {
                MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
            }
            else
            {
                if (LicenseUtils.SalesOrderflow)
                {
                    MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
                }
                else
                {
                    MenuClass.ToolbarManagerEnableDisable("", "ordreflow", ultraToolbarsManager1);
                }

            }
            GbDebinfo.Text = "Faktureringskunde indstillinger";
            // The form switches to tab 1 and enables tabs 1 to 3 while disabling tab 0, so the tab
            // control must have at least four tabs.
            if (mcTabMain.SelectedTab.Index != 1)
            {
                mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                mcTabMain.ActiveTab = mcTabMain.Tabs[1];

            }
            mcTabMain.Tabs[0].Enabled = false;
            mcTabMain.Tabs[1].Enabled = true;
            mcTabMain.Tabs[2].Enabled = true;
            mcTabMain.Tabs[3].Enabled = true;


            // The handler is detached while Checked is set from the stored value, so loading a
            // document does not run the handler as if the user had clicked. It is attached again
            // after the grid refresh.
            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;

            bool is_not_detail_line = false;
            // bool.TryParse accepts only "True" or "False" in any case. A DBNull, which becomes
            // "", or a value such as "1" leaves the flag false.
            bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out is_not_detail_line);
            l_not_detail_invoice.Visible = is_not_detail_line;
            if (is_not_detail_line)
            {
                // The label text depends on whether FindNotDetailDiffLine finds a line. If no line
                // is found, the flag is on but the one-line invoice has not been made.
                if (FindNotDetailDiffLine() != null)
                {
                    l_not_detail_invoice.Text = "AKTIV og udført";
                }
                else
                {
                    l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                }
            }
            rbNotDetailInvoice.Enabled = true;
            rbNotDetailInvoice.Checked = is_not_detail_line;

            //simple
            tb_invoice_amount.Enabled = true;
            tb_invoice_amount.ReadOnly = false;

            tb_invoice_text.Enabled = true;
            tb_invoice_text.ReadOnly = false;
            // The name popup button follows the enabled state of the invoice text field just set.
            btn_name_popup.Enabled = tb_invoice_text.Enabled;

            tb_invoice_date.Enabled = true;

            // The one-line invoice button is enabled only for a document flagged as a non-detail
            // invoice.
            buMakeOneLineInvoice.Enabled = is_not_detail_line;

            //detail
            GridLines.Rows.Refresh(UltraWinGrid.RefreshRow.FireInitializeRow);



            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
            bool no_excise = false;
            // A DBNull no_excise_tax is skipped, so the flag stays false, and otherwise the same
            // TryParse rules apply. The handler is again detached so the assignment does not fire
            // it.
            if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out no_excise);
            rb_no_excise_tax.Enabled = true;
            rb_no_excise_tax.Checked = no_excise;
            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

         
            _valuta_kurs = 100.00M;
            _valuta_kurs_decimal = 1.00M;
            // The currency table is passed in and replaced through the out argument, together with
            // both rate fields, and the values set just above are overwritten.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency
               , out _dt_currency
               , out  _valuta_kurs
               , out  _valuta_kurs_decimal
               );

            GridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            GridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";

            tbValutaInvoice.Text = _valuta_label;

            // When line prices include VAT, the VAT columns get the same currency captions and the
            // customer group title adds a note that line prices must be entered including VAT.
            if (line_price_with_VAT)
            {
                GridLines.DisplayLayout.Bands[0].Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                GridLines.DisplayLayout.Bands[0].Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";

                GbDebinfo.Text = "Faktureringskunde indstillinger ***** (Bemærk: linjepriser skal tastes inkl. moms) *****";

            }

            this_order_processing = default(order_processing);
            int procd = -1;
            // The processing state is read from the active order row, not from the header table.
            // If TryParse fails it sets procd to 0 and not to the initial -1, so a non-numeric
            // cell becomes state 0.
            int.TryParse(GridOrders.ActiveRow.Cells["order_processing"].Value.ToString(), out procd);

            this_order_processing = (order_processing)procd;
            _currentStatus = procd;


            // A note popup is shown only when no header alert window is already open, so reloading
            // does not stack alerts.
            if (!DesktopAlert_header.HasOpenWindows)
            {
                try
                {
                    string headerpopup = "";
                    if (_ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString() != "")
                    {
                        headerpopup = _ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString();
                    }

                    string CustomerNo = Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"]);

                    // The customer is looked up in the in-memory list by number, ignoring case, so
                    // "d100" matches "D100".
                    Debitor _popupDebitor = InMemoryLists.Customers(false).Where(x => x.DebitorNr.Equals(CustomerNo, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                    // If the customer has a popup note, the header text comes first and the note
                    // follows on a new line. Without a customer note, only the header text is
                    // shown, and if no customer was found the number from the header is used with
                    // an empty name.
                    if (_popupDebitor != null && !string.IsNullOrEmpty(_popupDebitor.PopupNotat))
                    {
                        string popUp = "";
                        if (headerpopup != "")
                        {
                            popUp = headerpopup + Environment.NewLine + _popupDebitor.PopupNotat;
                        }
                        else
                        {
                            popUp = _popupDebitor.PopupNotat;
                        }


                        string deb_no = _popupDebitor.DebitorNr;
                        string deb_navn = _popupDebitor.Navn;
                        GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", popUp, "(" + deb_no + ")  " + deb_navn, deb_no);
                    }
                    else
                    {
                        if (headerpopup != "")
                        {
                            string popUp = headerpopup;
                            string deb_no = _popupDebitor?.DebitorNr ?? CustomerNo;
                            string deb_navn = _popupDebitor?.Navn;
                            GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", popUp, "(" + deb_no + ")  " + deb_navn, deb_no);
                        }
                    }

                }
                catch
                {

                }
            }
            // setcontrols(true) runs first and the read-only settings that follow run after it, so
            // invoice type, customer number and currency stay locked even though their groups were
            // just enabled.
            setcontrols(true);
            cb_invoice_type.ReadOnly = true;
            cbFakKundeNr.ReadOnly = true;
            PnlLines.Visible = true;
            tbValutaInvoice.ReadOnly = true;
            // The dimension combo can be edited only with the Dimensions license. Without it, the
            // combo is both disabled and read-only.
            if (LicenseUtils.Dimensions)
            {
                cbDimension.Enabled = true;
                cbDimension.ReadOnly = false;
            }
            else
            {
                cbDimension.Enabled = false;
                cbDimension.ReadOnly = true;
            }


        }

    }
}
