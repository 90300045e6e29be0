/*
 * Binds a sales document's head fields to the form and prepares the form once a document has been
 * loaded. binding_head_table drops the existing bindings in the head group boxes, then binds each
 * customer, delivery, email, text and totals control to a column of _bs_head;
 * binding_head_table_list binds only the totals editors, to _bs_heads_list. IndlaesBilag_func
 * reads row 0 of the head table in _ds_head and the active row of grid_sales_order_list to set
 * toolbar state, tabs, option buttons, currency captions and order status, and to raise a desktop
 * alert built from the invoice and customer notes. It then calls setcontrols(true) and locks a few
 * more fields, and uses get_debitor_from_table_by_debitor_no to find the customer row for the
 * alert.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Shared;
using System.Linq;
using System.Data.Entity;
using MenuToolLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        #region Faktura

        #region boundcontrols

        /// <summary>
        /// Binds every head control to its column in _bs_head. Each binding is followed by
        /// ReadValue, so the control shows the current row's value at once instead of waiting for
        /// the next position change. Any exception is shown in a message box and ends the method,
        /// so bindings added before the failure stay in place and later ones are not added.
        /// </summary>
        void binding_head_table()
        {
            try
            {
                // The group boxes are cleared first because WinForms throws when a second binding
                // is added for the same property of a control. Without this, calling the method
                // again for another document would fail at the first Add.
                DbFunctionsAll.ClearBindingInControl(GbDebinfo);
                DbFunctionsAll.ClearBindingInControl(GbDetailInvoice);
                DbFunctionsAll.ClearBindingInControl(GbDebinfoLev);
                DbFunctionsAll.ClearBindingInControl(GbTotaler);
                DbFunctionsAll.ClearBindingInControl(GbEmailadr);
                DbFunctionsAll.ClearBindingInControl(GbDescriptions);
                DbFunctionsAll.ClearBindingInControl(GbBin);
                eCompany.DataBindings.Add("Text", _bs_head, "Company").ReadValue();
                cbFakKundeNr.DataBindings.Add("Text", _bs_head, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bs_head, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bs_head, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bs_head, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bs_head, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bs_head, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bs_head, "FakKundeBy").ReadValue();
                cb_land.DataBindings.Add("Value", _bs_head, "FakKundeLand").ReadValue();
                tbBilagsNr.DataBindings.Add("Text", _bs_head, "BilagsNr").ReadValue();
                TbxProForma.DataBindings.Add("Text", _bs_head, "ProFormaNo").ReadValue();
                // Clearing the date control's own bindings here means its Add below cannot meet an
                // existing binding on Value, whatever the group clearing above covered.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs_head, "BilagsDato").ReadValue();
                cb_invoice_type.DataBindings.Add("Value", _bs_head, "invoice_type").ReadValue();
                // Binds SelectedIndex and not Text or Value, so the BilagsType column is used as a
                // position in the combo's item list.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bs_head, "BilagsType").ReadValue();
                // cbBetaling gets two bindings, Text to the payment text and Value to the payment
                // number, so both columns follow the same control.
                cbBetaling.DataBindings.Add("Text", _bs_head, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs_head, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bs_head, "DebPrisKode").ReadValue();
                cbDimension.DataBindings.Add("Value", _bs_head, "Dim").ReadValue();
                cbGruppe.DataBindings.Add("Value", _bs_head, "FakKundeGruppe").ReadValue();
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_head, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", _bs_head, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bs_head, "EANKontakt").ReadValue();
                // With formatting enabled and OnValidation, a change to the checkbox is written
                // back to the PDFviaEmail column only when the control validates, for example when
                // focus leaves it. The next two checkboxes work the same way.
                cb_PDFFak.DataBindings.Add("Checked", _bs_head, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_EFak.DataBindings.Add("Checked", _bs_head, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_PrintFak.DataBindings.Add("Checked", _bs_head, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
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
                // The department editor is bound only when the departments module is licensed;
                // otherwise no binding is added for it here.
                if (LicenseUtils.ModDepartments)
                {
                    cbDepartments.DataBindings.Add("Value", _bs_head, "department").ReadValue();
                }
                cb_SalesPerson.DataBindings.Add("Value", _bs_head, "sales_person").ReadValue();
                // Task type
                CbTaskType.DataBindings.Add("Value", _bs_head, "TaskType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                tbSubtotal.DataBindings.Add("Text", _bs_head, "Subtotal").ReadValue();
                // The shared formatting helper is applied to each totals editor only after its
                // binding exists, and the same bind-then-format order is repeated for each totals
                // field below.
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
                // As with the date controls, the discount editor's bindings are cleared before its
                // Add so that it cannot hold two bindings on Text.
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_head, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);
                cb_LevLand.DataBindings.Add("Value", _bs_head, "LevKundeLand").ReadValue();
                TbxWoDescription.DataBindings.Add("Text", _bs_head, "WoDescription").ReadValue();
                TbxWoInternalText.DataBindings.Add("Text", _bs_head, "WoInternalText").ReadValue();
                TbxWoSolution.DataBindings.Add("Text", _bs_head, "WoSolution").ReadValue();
                // popuptext_invoice text for this invoice
                tbOpgInfoToThisInvoiceTxt.DataBindings.Add("Text", _bs_head, "popuptext_invoice").ReadValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds only the totals editors, to _bs_heads_list instead of _bs_head, using the same
        /// columns and the same bind-then-format order as binding_head_table. An exception is shown
        /// in a message box and stops the remaining bindings.
        /// </summary>
        void binding_head_table_list()
        {
            try
            {
                // Clearing GbTotaler first lets these bindings replace whatever the totals editors
                // were bound to before.
                DbFunctionsAll.ClearBindingInControl(GbTotaler);
                tbSubtotal.DataBindings.Add("Text", _bs_heads_list, "Subtotal").ReadValue();
                tools.format_bound_ultra_text_editor(tbSubtotal);
                tbBundRabatPct.DataBindings.Add("Text", _bs_heads_list, "BundRabatPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbBundRabatPct);
                tbFragt.DataBindings.Add("Text", _bs_heads_list, "Fragt").ReadValue();
                tools.format_bound_ultra_text_editor(tbFragt);
                tbAfgiftPrFaktura.DataBindings.Add("Text", _bs_heads_list, "excise_tax_hvd").ReadValue();
                tools.format_bound_ultra_text_editor(tbAfgiftPrFaktura);
                tbMomspligtigt.DataBindings.Add("Text", _bs_heads_list, "Momspligtigt").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomspligtigt);
                tbMomsPct.DataBindings.Add("Text", _bs_heads_list, "MomsPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomsPct);
                tbMoms.DataBindings.Add("Text", _bs_heads_list, "Moms").ReadValue();
                tools.format_bound_ultra_text_editor(tbMoms);
                tbTotal.DataBindings.Add("Text", _bs_heads_list, "Ialt").ReadValue();
                tools.format_bound_ultra_text_editor(tbTotal);
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_heads_list, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion boundcontrols

        #region GUI

        /// <summary>
        /// Switches the customer, delivery and email group boxes together. Both branches pass a
        /// mode string to SetMemGroupEnable: "enable" when editable, an empty string when not.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "enable");
                // When editable, the document type, pro forma number and voucher number are made
                // read-only. The false branch does not change these three flags, so they keep
                // whatever value they had.
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
                
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "");
            }
        }

        #endregion GUI

       

        #endregion Faktura

        

        /// <summary>
        /// Returns the first row of _dtDeb whose DebitorNr equals _debNo, or null when no row
        /// matches or the lookup throws, for example on a null table or a missing column.
        /// </summary>
        DataRow get_debitor_from_table_by_debitor_no(DataTable _dtDeb, string _debNo)
        {
            DataRow _debitor = null;
            try
            {
                // A null number becomes an empty string, and each single quote is doubled so the
                // filter expression still parses. For example, A'1 becomes the filter
                // DebitorNr='A''1'.
                DataRow[] _row = _dtDeb.Select("DebitorNr='" + (_debNo ?? "").Replace("'", "''") + "'");
                if (_row.Length > 0)
                {
                    _debitor = _row[0];
                }
                else
                {
                    _debitor = null;
                }
            }
            catch
            {
                _debitor = null;
            }
            return _debitor;
        }
        /// <summary>
        /// Prepares the form after a document has been loaded into _ds_head. It expects row 0 of
        /// the head table to exist and grid_sales_order_list to have an active row, because both
        /// are read without checks.
        /// </summary>
        void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // Gives the form a new unique stamp in Tag each time a document is loaded.
            this.Tag = tools.UnikFormStamp().ToString();
            // The two calls differ only in which of the two lists contains "book": the first when
            // _crm_info is set, the second when it is null.
            if (_crm_info != null)
                MenuClass.ToolbarManagerEnableDisable("udlæs|print draft|exitform|salesdb|add_to_workorder", "book|add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);

            // "ordreflow" goes in the first list when formType is 1, or when the debtor order
            // module is licensed; otherwise it goes in the second list.
            if (formType == 1)

            {
                MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
            }
            else
            {
                if (LicenseUtils.ModDebOrder)
                    MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
                else
                    MenuClass.ToolbarManagerEnableDisable("", "ordreflow", ultraToolbarsManager1);
            }
            GbDebinfo.Text = "Faktureringskunde indstillinger";
            // Selects tab 1 only when it is not already selected. Tab 0 is then disabled and tabs
            // 1 to 3 are enabled, so the tab control must have at least four tabs.
            if (!(mcTabMain.SelectedTab.Index == 1))
            {
                mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                mcTabMain.ActiveTab = mcTabMain.Tabs[1];
            }
            mcTabMain.Tabs[0].Enabled = false;
            mcTabMain.Tabs[1].Enabled = true;
            mcTabMain.Tabs[2].Enabled = true;
            mcTabMain.Tabs[3].Enabled = true;
            // The handler is detached while Checked is set from the data, so that loading the
            // value does not run rbNotDetailInvoice_CheckStateChanged. It is attached again after
            // the grid refresh.
            rbNotDetailInvoice.CheckStateChanged -= new EventHandler(rbNotDetailInvoice_CheckStateChanged);
            bool _b_isNotDetailInvoice = false;
            // bool.TryParse accepts only text such as "True" or "false". A DBNull value becomes an
            // empty string and gives false, and "1" also gives false.
            bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out _b_isNotDetailInvoice);
            l_not_detail_invoice.Visible = _b_isNotDetailInvoice;
            rbNotDetailInvoice.Enabled = true;
            rbNotDetailInvoice.Checked = _b_isNotDetailInvoice;
            tb_invoice_amount.Enabled = true;
            tb_invoice_text.Enabled = true;
            btn_name_popup.Enabled = tb_invoice_text.Enabled;
            tb_invoice_date.Enabled = true;
            // The one-line invoice button is enabled only for a not-detail invoice.
            buMakeOneLineInvoice.Enabled = _b_isNotDetailInvoice;
            // Refreshing with FireInitializeRow runs the grid's row initialisation again for each
            // line after the not-detail state has been set.
            GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
            rbNotDetailInvoice.CheckStateChanged += new EventHandler(rbNotDetailInvoice_CheckStateChanged);
            // The excise tax option is loaded the same way: the handler is detached, the value is
            // set from the no_excise_tax column, and the handler is attached again. A DBNull value
            // leaves the flag false.
            rb_no_excise_tax.CheckStateChanged -= new EventHandler(rb_no_excise_tax_CheckStateChanged);
            bool _b_isNoExcise = false;
            if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out _b_isNoExcise);
            rb_no_excise_tax.Enabled = true;
            rb_no_excise_tax.Checked = _b_isNoExcise;
            rb_no_excise_tax.CheckStateChanged += new EventHandler(rb_no_excise_tax_CheckStateChanged);
            // The currency comes from the Valuta cell of the active list row. An empty cell falls
            // back to GlobalVar.ActiveStdValuta, and a null cell value would throw on ToString.
            _valuta_label = grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
            _valuta_kurs = 100.00M;
            _valuta_kurs_decimal = 1.00M;
            // The rate and its decimal form are taken from the currency table for _valuta_label,
            // and _dt_currency is passed in and returned through the same call.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);
            // Column captions carry the currency label; with EUR, for example, the header reads
            // "Pris (EUR)".
            GridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            GridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            tbValutaInvoice.Text = _valuta_label;
            // When line prices include VAT, the VAT price columns get the same currency captions,
            // and the group box title adds a notice that line prices must be entered including
            // VAT.
            if (line_price_with_VAT)
            {
                GridLines.DisplayLayout.Bands[0].Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                GridLines.DisplayLayout.Bands[0].Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                GbDebinfo.Text = "Faktureringskunde indstillinger" + " ***** (Bemærk: linjepriser skal tastes inkl. moms) *****";
            }
            this_order_processing = order_processing.offer;
            int _order_processing = -1;
            // int.TryParse sets the result to 0 when the cell does not parse, so an empty cell
            // gives status 0, while "2" gives (order_processing)2. The parsed number is also kept
            // in _currentStatus.
            int.TryParse(grid_sales_order_list.ActiveRow.Cells["order_processing"].Value.ToString(), out _order_processing);
            this_order_processing = (order_processing)_order_processing;
            _currentStatus = _order_processing;
            // Visning af debitor Oplysning
            if (!DesktopAlert_header.HasOpenWindows)
            {
                // Any exception while building the alert is swallowed, so a missing column or a
                // failed lookup only means no alert is shown.
                try
                {
                    string popuptext_invoice = "";

                    if (_ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString() != "")
                    {
                        popuptext_invoice = _ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString();
                    }

                    // If the customer number is not in _dt_debitor, _deb is null. The invoice's own
                    // text is then shown with the number and name from the document head.
                    DataRow _deb = get_debitor_from_table_by_debitor_no(_dt_debitor, _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString());
                    // When the customer has a popup note, the invoice's own text comes first and
                    // the note follows on a new line. For example, "Call first" and "Pay cash"
                    // give two lines in that order, and without an invoice text only the note is
                    // shown.
                    if (_deb != null && _deb["PopupNotat"].ToString() != "")
                    {
                        string popup;
                        if (popuptext_invoice != "")
                            popup = popuptext_invoice + Environment.NewLine + _deb["PopupNotat"].ToString();
                        else
                            popup = _deb["PopupNotat"].ToString();
                        string _debNo = _deb["DebitorNr"].ToString();
                        string _debName = _deb["Navn"].ToString();
                        GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", popup, "(" + _debNo + ")  " + _debName, _debNo);
                    }
                    else if (popuptext_invoice != "")
                    {
                        string popup = popuptext_invoice;
                        // This branch also runs when the customer was found but has an empty popup
                        // note; the found row's number and name are then used instead of the
                        // head's.
                        string _debNo = _deb != null ? _deb["DebitorNr"].ToString() : _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();
                        string _debName = _deb != null ? _deb["Navn"].ToString() : _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNavn"].ToString();
                        GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", popup, "(" + _debNo + ")  " + _debName, _debNo);
                    }
                }
                catch
                {
                }
            }
            // setcontrols(true) is called before the lines below because it unlocks the groups;
            // the invoice type, customer number and currency editors are then locked again.
            setcontrols(true);
            cb_invoice_type.ReadOnly = true;
            cbFakKundeNr.ReadOnly = true;
            pLinjer.Visible = true;
            tbValutaInvoice.ReadOnly = true;
            // The dimension editor is enabled and writable only when the dimension module is
            // licensed; otherwise it is disabled and read-only.
            if (LicenseUtils.ModDim)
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
