/*
 * Binds the sales order form's header editors to the current order data and prepares the form when
 * a document is opened for editing. binding_head_table clears old bindings in the header group
 * boxes and binds each editor to a column of _bs_head. binding_head_table_list rebinds only the
 * totals editors, to SalesOrderBindingSource. IndlaesBilag_func sets toolbar, tab, flag, currency
 * and status state from the first head-table row and the active row of GridOrders, may raise a
 * desktop alert with popup notes, and ends by calling setcontrols(true) and locking the customer
 * fields. get_debitor_from_table_by_debitor_no looks up a customer row by number.
 */
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using LicensLib;
using Landaro.Functions;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Clears the bindings of every header group box first, because WinForms throws an
        /// ArgumentException when a second binding for the same property is added to a control.
        /// Each Add is followed by ReadValue so the editor shows the current row at once. Any
        /// exception is only shown in a message box, so bindings added before the failure stay and
        /// the ones after it are never created.
        /// </summary>
        private void binding_head_table()
        {
            try
            {
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbDebinfo);
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbDetailInvoice);

                ToolLib.DbFunctionsAll.ClearBindingInControl(GbDebinfoLev);
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbTotaler);
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbEmailadr);
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbDescriptions);
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbBin);

                //hovedelen----------------------------------------------------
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
                // Cleared on its own so the binding added next is the only one on this editor,
                // whether or not one of the group-box clears above reached it; cbForfald,
                // cbLevDato, tb_invoice_date and tbRabatblb follow the same pattern.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs_head, "BilagsDato").ReadValue();
                cb_invoice_type.DataBindings.Add("Value", _bs_head, "invoice_type").ReadValue();
                cbBilagsType.DataBindings.Add("SelectedIndex", _bs_head, "BilagsType").ReadValue();

                // cbBetaling gets two bindings on different properties: its Text goes to the terms
                // text column and its Value to the terms number column, so a selection writes both
                // columns of the current row.
                cbBetaling.DataBindings.Add("Text", _bs_head, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs_head, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bs_head, "DebPrisKode").ReadValue();
                cbDimension.DataBindings.Add("Value", _bs_head, "Dim").ReadValue();
                cbGruppe.DataBindings.Add("Value", _bs_head, "FakKundeGruppe").ReadValue();
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_head, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", _bs_head, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bs_head, "EANKontakt").ReadValue();

                // These three checkboxes use formatting enabled and OnValidation, so the column
                // value is converted to and from the bool Checked property and is written back
                // only when the checkbox validates, not on every click.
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
                // Like cbBetaling, the delivery combo writes its display text to Levering and its
                // key to delivery_id.
                cb_delivery.DataBindings.Add("Text", _bs_head, "Levering").ReadValue();
                cb_delivery.DataBindings.Add("Value", _bs_head, "delivery_id").ReadValue();

                tb_invoice_text.DataBindings.Add("Text", _bs_head, "not_detail_line_text").ReadValue();
                tb_invoice_amount.DataBindings.Add("Text", _bs_head, "not_detail_line_amount").ReadValue();
                tb_invoice_date.DataBindings.Clear();
                tb_invoice_date.DataBindings.Add("Text", _bs_head, "not_detail_line_date").ReadValue();//date

                // The department editor is bound only when the Departments license is on; without
                // it the control has no binding and its value never reaches the row.
                if (LicenseUtils.Departments)
                {
                    cbDepartments.DataBindings.Add("Value", _bs_head, "department").ReadValue();
                }
                cb_SalesPerson.DataBindings.Add("Value", _bs_head, "sales_person").ReadValue();
                // OnPropertyChanged pushes the task type into the row as soon as the value
                // changes, unlike the other bindings, which wait for validation.
                CbTaskType.DataBindings.Add("Value", _bs_head, "TaskType", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();


                // Each totals editor is bound first and then passed to
                // tools.format_bound_ultra_text_editor, so that call works on the editor after its
                // binding exists; keep that order when adding more totals.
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

                cb_LevLand.DataBindings.Add("Value", _bs_head, "LevKundeLand").ReadValue();

                TbxWoDescription.DataBindings.Add("Text", _bs_head, "WoDescription").ReadValue();
                TbxWoInternalText.DataBindings.Add("Text", _bs_head, "WoInternalText").ReadValue();
                TbxWoSolution.DataBindings.Add("Text", _bs_head, "WoSolution").ReadValue();
                tbOpgInfoToThisInvoiceTxt.DataBindings.Add("Text", _bs_head, "popuptext_invoice").ReadValue();
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds only the totals group, to SalesOrderBindingSource instead of _bs_head, so the
        /// totals follow the order list rather than the opened document. GbTotaler is cleared first
        /// for the same duplicate-binding reason as in binding_head_table. The editors and columns
        /// match the totals part of binding_head_table, so the two methods can alternate.
        /// </summary>
        private void binding_head_table_list()
        {
            try
            {
                ToolLib.DbFunctionsAll.ClearBindingInControl(GbTotaler);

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
        /// With editable true the three customer and e-mail groups are enabled through the "enable"
        /// argument, while document type, pro forma number and voucher number are still forced
        /// read-only. False passes an empty string instead. The CRM contacts button depends only on
        /// the Crm license, whatever editable is.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "enable");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "enable");
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
            }
            else
            {
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDebinfo, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDebinfoLev, "");
                ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEmailadr, "");
            }


            if (LicenseUtils.Crm)
                BtnCrmContacts.Enabled = true;
            else
                BtnCrmContacts.Enabled = false;
        }

        /// <summary>
        /// Returns the first row whose DebitorNr equals _debNo, so with duplicate numbers only the
        /// first match counts. Null becomes an empty string, and each apostrophe is doubled so a
        /// number such as O'Neil gives the filter DebitorNr='O''Neil' instead of a broken
        /// expression. No match or any exception, such as a table without a DebitorNr column,
        /// returns null.
        /// </summary>
        private DataRow get_debitor_from_table_by_debitor_no(DataTable _dtDeb, string _debNo)
        {
            DataRow drr = null;
            try
            {
                DataRow[] foundRows = _dtDeb.Select("DebitorNr='" + (_debNo ?? "").Replace("'", "''") + "'");
                if (foundRows.Length != 0)
                {
                    drr = foundRows[0];
                }
                else
                {
                    drr = null;
                }
            }
            catch
            {
                drr = null;
            }
            return drr;
        }

        /// <summary>
        /// Expects the head table in _ds_head to hold at least one row and GridOrders to have an
        /// active row, because both are read without checks outside the alert block and a failure
        /// there is not caught.
        /// </summary>
        private void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // Gives the form a new Tag from tools.UnikFormStamp each time a document is loaded.
            Tag = (Landaro.Utilities.tools.UnikFormStamp()).ToString();

            // The two lists differ only in where book goes: with CRM info present it is in the
            // second list, otherwise in the first.
            if (_crm_info != null)
            {
                MenuClass.ToolbarManagerEnableDisable("udlæs|print draft|exitform|salesdb|add_to_workorder", "book|add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            }
            else
            {
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            }
            // Form type 1 always passes ordreflow in the first list; every other form type does so
            // only when the SalesOrderflow license is on and otherwise moves it to the second
            // list.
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

            // Resets the group box caption here so the VAT warning set further down does not stay
            // from an earlier document.
            GbDebinfo.Text = "Faktureringskunde indstillinger";
            // Both SelectedTab and ActiveTab are set so the lines tab is shown and focused. After
            // that the first tab is disabled and tabs 1 to 3 are enabled.
            if (mcTabMain.SelectedTab.Index != 1)
            {
                mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                mcTabMain.ActiveTab = mcTabMain.Tabs[1];
            }
            mcTabMain.Tabs[0].Enabled = false;
            mcTabMain.Tabs[1].Enabled = true;
            mcTabMain.Tabs[2].Enabled = true;
            mcTabMain.Tabs[3].Enabled = true;

            // The handler is detached while Checked is set from the data, so
            // rbNotDetailInvoice_CheckStateChanged does not run for this load; it is attached
            // again after the grid refresh. bool.TryParse gives true for "True" and false for
            // DBNull, whose ToString is empty.
            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
            bool diff_invoice_act = false;
            bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out diff_invoice_act);
            l_not_detail_invoice.Visible = diff_invoice_act;
            if (diff_invoice_act)
            {
                // The label says the option is active and done when FindNotDetailDiffLine returns
                // a line, and active but not done when it returns null.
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
            rbNotDetailInvoice.Checked = diff_invoice_act;
            tb_invoice_amount.Enabled = true;
            tb_invoice_amount.ReadOnly = false;

            tb_invoice_text.Enabled = true;
            tb_invoice_text.ReadOnly = false;

            // Copies the Enabled state of tb_invoice_text, which is always true at this point.
            btn_name_popup.Enabled = tb_invoice_text.Enabled;

            tb_invoice_date.Enabled = true;
            // The one-line invoice button is enabled only while the non-detail flag read above is
            // true.
            buMakeOneLineInvoice.Enabled = diff_invoice_act;

            // Re-runs InitializeRow for every line row so row-level settings reflect the flags
            // just loaded.
            GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);
            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

            // Same detach, set and reattach pattern as above; DBNull is checked explicitly and
            // leaves the flag false.
            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
            bool no_excise_tax_act = false;
            if ((_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value))
            {
                bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out no_excise_tax_act);
            }
            rb_no_excise_tax.Enabled = true;
            rb_no_excise_tax.Checked = no_excise_tax_act;
            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;


            // Takes the currency from the active order row and falls back to
            // GlobalVar.ActiveStdValuta when the cell is an empty string; a null cell value would
            // throw on ToString.
            _valuta_label = (GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);

            // These are out arguments, so ExistValutaGetKurs assigns both rate fields and the
            // currency table again when it returns; the literals only hold while the call runs.
            _valuta_kurs = 100.00m;
            _valuta_kurs_decimal = 1.00m;//1,00
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

            GridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            GridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            tbValutaInvoice.Text = _valuta_label;

            // When line prices include VAT, the VAT columns get the same currency captions and the
            // group box caption warns that line prices must be entered including VAT.
            if (line_price_with_VAT == true)
            {
                GridLines.DisplayLayout.Bands[0].Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                GridLines.DisplayLayout.Bands[0].Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                GbDebinfo.Text = "Faktureringskunde indstillinger ***** (Bemærk: linjepriser skal tastes inkl. moms) *****";
            }

            // int.TryParse sets orsta to 0 when the cell does not parse, so the -1 never survives.
            // A non-numeric status is stored as 0 in both this_order_processing and
            // _currentStatus, and the enum value set just above is always replaced.
            this_order_processing = Landaro.Utilities.order_processing.Order_is_in_register;
            int orsta = -1;
            int.TryParse(GridOrders.ActiveRow.Cells["order_processing"].Value.ToString(), out orsta);
            this_order_processing = (Landaro.Utilities.order_processing)orsta;
            _currentStatus = orsta;


            // Only one alert is raised while none is open. Header popup text and the customer's
            // PopupNotat are joined with a line break, the customer being found case-insensitively
            // by FakKundeNr. With only header text, cust may be null, so the caption can read "()
            // " with no number or name. Any error here is swallowed so the load goes on.
            if (!DesktopAlert_header.HasOpenWindows)
            {
                try
                {
                    string CustomerHeaderPopUpInfo = "";
                    if (_ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString() != "")
                    {
                        CustomerHeaderPopUpInfo = _ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString();
                    }


                    string CustomerNo = Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"]);

                    EF.Debitor cust = InMemoryLists.Customers(false).Where(x => x.DebitorNr.Equals(CustomerNo, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    if (!string.IsNullOrEmpty(cust?.PopupNotat))
                    {
                        string BesNote = "";
                        if (CustomerHeaderPopUpInfo != "")
                        {
                            BesNote = CustomerHeaderPopUpInfo + Environment.NewLine + cust.PopupNotat;
                        }
                        else
                        {
                            BesNote = cust.PopupNotat;
                        }

                        string order_nul = cust.DebitorNr;
                        string name = cust.Navn;
                        GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", BesNote, "(" + order_nul + ")  " + name, order_nul);
                    }
                    else
                    {
                        if (CustomerHeaderPopUpInfo != "")
                        {
                            string BesNote = CustomerHeaderPopUpInfo;
                            string order_nul = cust?.DebitorNr;
                            string name = cust?.Navn;
                            GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", BesNote, "(" + order_nul + ")  " + name, order_nul);
                        }
                    }
                }
                catch
                { }
            }


            // Runs setcontrols(true) first and then locks invoice type and customer number,
            // because setcontrols enables the whole customer group and these two must stay fixed
            // on a loaded document.
            setcontrols(true);
            cb_invoice_type.ReadOnly = true;
            cbFakKundeNr.ReadOnly = true;

            PnlLines.Visible = true;
            tbValutaInvoice.ReadOnly = true;

            // The dimension editor is editable only with the Dimensions license; without it it is
            // both disabled and read-only.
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
