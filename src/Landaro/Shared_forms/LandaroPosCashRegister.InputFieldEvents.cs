/*
 * Handles keyboard and focus events for the till form's entry fields and its payment, cancel-sale
 * and reprint buttons, all working on the shared receipt dataset _dsPos and the item table
 * _dtVare. Enter in the display field goes either to an action handler or to EnterButton. Enter
 * keys move focus through the item fields in order: item number, quantity, price, discount
 * percent, discount amount. Each field's Enter handler records its position in _fieldFocus, and
 * leave and Enter handlers recompute the line through CalculateItem once enough values are filled
 * in. Payment opens a dialog on copies of the receipt tables and, depending on its result,
 * completes the sale, drops the payment lines or discards the receipt. CreateFakturaPos turns the
 * receipt lines into an invoice, and SendArgs passes a string to another window.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Reports;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UserControl = System.Windows.Forms.UserControl;
using Landaro.Utilities.Loader;
using Landaro.ImportDef;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : System.Windows.Forms.Form
    {
        /// <summary>
        /// Enter in the display field runs an action when the text carries the "actionbutton_"
        /// marker; otherwise it runs the normal entry through EnterButton.
        /// </summary>
        private void tbDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (tbDisplay.Text.Contains("actionbutton_"))
                {
                    // The switch key is everything from the marker to the end of the text, so any
                    // prefix is ignored; for example "7actionbutton_clear" matches
                    // "actionbutton_clear".
                    switch (tbDisplay.Text.Substring(tbDisplay.Text.IndexOf("actionbutton_"), tbDisplay.Text.Length - tbDisplay.Text.IndexOf("actionbutton_")))
                    {
                        // This action is matched but does nothing, so the display text is left as
                        // it is.
                        case "actionbutton_custombtn02":
                            break;
                        case "actionbutton_clearall":
                            TbDisplayKeyDown_clearall();
                            break;
                        case "actionbutton_clear":
                            TbDisplayKeyDown_clear();
                            break;
                        case "actionbutton_printlastbon":
                            TbDisplayKeyDown_printlastbon();
                            break;
                        case "actionbutton_custombtn01":
                            TbDisplayKeyDown_search(e);
                            break;
                        default:
                            // An unrecognised action text is simply wiped from the display.
                            tbDisplay.Text = "";
                            break;
                    }
                }
                else
                {
                    // The key is suppressed so the Enter does not also reach the text box as
                    // input.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    EnterButton();
                }
            }
        }
        /// <summary>
        /// Discards the open receipt and starts a blank one, but only when exactly one receipt
        /// header row is loaded; the display is cleared in every case.
        /// </summary>
        private void TbDisplayKeyDown_clearall()
        {
            _fieldFocus = 1;
            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
            {
                using (var db = new db_conn(Name))
                {
                    // The receipt is deleted by the Id of its single header row before a new GUID
                    // is taken and MakeNewBon builds the replacement; both visible totals are then
                    // reset to 0.
                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                    _guidId = Guid.NewGuid();
                    MakeNewBon(db.da);
                    tbTotalBelob.Value = 0.00M;
                    tbTotalBelobSalg.Value = 0.00M;
                }
            }
            tbDisplay.Text = "";
        }
        private void TbDisplayKeyDown_clear()
        {
            _fieldFocus = 1;
            tbDisplay.Text = "";
        }
        /// <summary>
        /// Reprints the last receipt, but only when exactly one last-sale row is held; otherwise
        /// the lMedarbejderFindesIkke label is shown and nothing is printed.
        /// </summary>
        private void TbDisplayKeyDown_printlastbon()
        {
            if (_dtPosKartSidsteSalgPrint.Rows.Count == 1)
            {
                using (var db = new db_conn(Name))
                {
                    var id = _dtPosKartSidsteSalgPrint.Rows[0]["Id"].ToString();
                    var reporttype = "PosReceipt";
                    var LangCode = "dk";
                    // The report detail is looked up by the fixed type "PosReceipt" and language
                    // "dk", and the form's receipt printer overrides its default printer.
                    ReportDetailData reportDetail = Landaro.Reports.ReportDetail.GetReportDetail(null, reporttype, null, null, null, "dk");
                    reportDetail.RaportDefaultPrinter = _defaultBonPrinter;
                    // Either way the display is cleared; a false result from the print call also
                    // shows a message that reprinting is only possible right after the last sale.
                    if (Landaro.Reports.ReportsPOS.print_pos_receipt(reportDetail, id, "", LangCode, db.da))
                    {
                        tbDisplay.Text = "";
                    }
                    else
                    {
                        tbDisplay.Text = "";
                        string Message = "Udskrivning af sidste bon er kun mulig lige efter sidste salg.";
                        LandaroMessageBox.Show(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                lMedarbejderFindesIkke.Visible = true;
                tbDisplay.Text = "";
            }
        }
        /// <summary>
        /// Runs a search by putting the word "search" in the display and calling EnterButton,
        /// exactly as if it had been typed and confirmed.
        /// </summary>
        private void TbDisplayKeyDown_search(KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            e.Handled = true;
            tbDisplay.Text = "search";
            tbDisplay.Focus();
            _fieldFocus = 1;
            EnterButton();
            // _fieldFocus, focus and the display text are set again after EnterButton returns, so
            // the display field is the active field whatever state the call left behind.
            _fieldFocus = 1;
            tbDisplay.Focus();
            tbDisplay.Text = "";
        }
        private void tbVareNo_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 1;
            tbVareNo.SelectAll();
        }
        /// <summary>
        /// On leaving the item-number field, the first row of _dtVare, if any, overwrites the typed
        /// text with its VareNr; the product lookup then decides whether the line fields unlock.
        /// </summary>
        private void tbVareNo_Leave(object sender, EventArgs e)
        {
            if (_dtVare.Rows.Count > 0)
            {
                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
            }

            string vareNo = tbVareNo.Text;
            if (Landaro.Utilities.ProductTools.GetStaticProduct(vareNo) != null)
            {
                tbBeskrivelse.ReadOnly = false;
                tbAntal.ReadOnly = false;
                tbPris.ReadOnly = false;
                tbRabatProcent.ReadOnly = false;
                tbRabatBelob.ReadOnly = false;
                try
                {
                    // Calculation errors are caught and logged rather than thrown, so a failed
                    // calculation does not stop the focus change; the log name is the current time
                    // with "/", spaces and ":" removed or replaced.
                    CalculateItem();
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs tbVareNo_Leave (#CalculateItem)", ex, "");
                }
            }
            else
            {
                // For an unknown item the line is cleared and the edit fields are locked. A
                // non-empty number is then written back with a "does not exist" text, so the user
                // sees what was typed.
                ClearItem();

                tbBeskrivelse.ReadOnly = true;
                tbAntal.ReadOnly = true;
                tbPris.ReadOnly = true;
                tbRabatProcent.ReadOnly = true;
                tbRabatBelob.ReadOnly = true;
                if (!string.IsNullOrEmpty(vareNo))
                {
                    tbVareNo.Text = vareNo;
                    tbBeskrivelse.Text = "Varen " + vareNo + " findes ikke!";
                }
            }
        }
        private void tbVareNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only advances when an item is loaded in _dtVare; otherwise the key passes
            // through unhandled and focus stays on the item number.
            if (e.KeyCode == Keys.Return && _dtVare.Rows.Count > 0)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                CalculateItem();
                tbAntal.Focus();
                tbAntal.SelectAll();
            }
        }
        /// <summary>
        /// When direct sale (_DirectSaleF3) is on and both price and quantity parse to non-zero
        /// values, entering the quantity field completes the line at once by calculating it and
        /// clicking buF3.
        /// </summary>
        private void tbAntal_Enter(object sender, EventArgs e)
        {
            tbVareNo.SelectAll();
            if (_dtVare.Rows.Count > 0)
            {
                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
            }
            _fieldFocus = 3;
            tbAntal.SelectAll();
            decimal val = new decimal();
            // Parsing the controls' Value text leaves 0 for an empty or non-numeric value, and 0
            // blocks the direct-sale shortcut.
            decimal.TryParse(tbPris.Value.ToString(), out val);
            decimal val2 = new decimal();
            decimal.TryParse(tbAntal.Value.ToString(), out val2);
            if (_DirectSaleF3 && val != 0.00M && val2 != 0.00M)
            {
                buF3.Focus();
                CalculateItem();
                buF3.PerformClick();
            }
        }
        private void tbAntal_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void tbAntal_Leave(object sender, EventArgs e)
        {
            decimal _qty = 0.00M;
            decimal.TryParse(tbAntal.Value.ToString(), out _qty);
            decimal _qtyN = _qty;
            if (_qty != _qtyN)
                tbAntal.Value = (_qty);
            decimal _price = new decimal();
            decimal.TryParse(tbPris.Value.ToString(), out _price);
            // The line is recalculated only for a non-zero quantity and a positive price; for
            // example, quantity 2 at price 0 leaves the line untouched.
            if (_qty != 0.00M && _price > 0.00M)
                CalculateItem();
        }
        private void tbAntal_KeyDown(object sender, KeyEventArgs e)
        {
            decimal antalValue = 0.00M;
            // Enter only acts on a quantity that parses to a non-zero value; otherwise the key is
            // left to the control.
            if (e.KeyCode == Keys.Return && decimal.TryParse(Convert.ToString(tbAntal.Value), out antalValue) && antalValue != 0.00M)
            {
                // Customer item discounts are applied only when the license allows price
                // discounts, the form uses them, and they are not limited to group discounts.
                if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                {
                    decimal newPriceItemCust = 0.00M;
                    decimal discAmountItemCust = 0.00M;
                    decimal discPctItemCust = 0.00M;
                    decimal q_cust = 0.00M;
                    decimal.TryParse(tbAntal.Value.ToString(), out q_cust);
                    decimal p_cust = 0.00M;
                    decimal.TryParse(tbPris.Value.ToString(), out p_cust);
                    using (var db = new db_conn(Name))
                    {
                        // The lookup fills in a new price, a discount amount and a discount
                        // percent for this item, customer, quantity and the active standard
                        // currency; each of these stays 0 when no discount applies.
                        ItemCustDiscount.GetFromDiscount(tbVareNo.Text, _debitorToFak, q_cust, GlobalVar.ActiveStdValuta, ref newPriceItemCust, ref discAmountItemCust, ref discPctItemCust, db.da);
                    }
                    if (discAmountItemCust != 0.00M && p_cust > 0.00M)
                    {
                        // A positive discount amount is turned into extra percent when
                        // _calc_discount_to_procent is set. For example, price 100 and amount 10
                        // add 10 percent; otherwise the price field becomes 90. A negative amount
                        // always goes to the price branch.
                        if (p_cust > (p_cust - discAmountItemCust) && _calc_discount_to_procent)
                        {
                            var newPriceItemCust_new_discount_pct = discAmountItemCust / p_cust * 100;
                            discPctItemCust = discPctItemCust + newPriceItemCust_new_discount_pct;
                        }
                        else
                        {
                            tbPris.Value = (p_cust - discAmountItemCust);
                        }
                    }
                    if (newPriceItemCust != 0.00M)
                    {
                        // Comparisons use the price read before any change above. With price 100
                        // and a new price of 80, 20 percent is added when converting to percent;
                        // otherwise the price field is set to the new price, even when that is
                        // higher.
                        if (newPriceItemCust < p_cust && _calc_discount_to_procent)
                        {
                            var newPriceItemCust_new_discount_pct = ((p_cust - newPriceItemCust) / p_cust) * 100;
                            discPctItemCust = discPctItemCust + newPriceItemCust_new_discount_pct;
                        }
                        else
                        {
                            tbPris.Value = newPriceItemCust;
                        }
                    }
                    decimal _tbDpct = 0.00M;
                    decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out _tbDpct);
                    // The computed percent is written only when the percent field is still 0, so a
                    // percent the user already entered is kept.
                    if (_tbDpct == 0.00M && discPctItemCust != 0.00M)
                    {
                        tbRabatProcent.Value = discPctItemCust;
                    }
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
                tbPris.Focus();
                tbPris.SelectAll();
            }
        }
        private void tbPris_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 4;
            tbPris.SelectAll();
        }
        private void tbPris_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the discount percent only when a price has been typed; the
            // keypress is then marked handled.
            if (e.KeyChar == (char)13 && tbPris.Text != "")
            {
                tbRabatProcent.Focus();
                tbRabatProcent.SelectAll();
                e.Handled = true;
            }
        }
        private void tbPris_Leave(object sender, EventArgs e)
        {
            if (tbAntal.Text != "" && tbPris.Text != "")
            {
                CalculateItem();
            }
        }
        private void tbRabatProcent_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 5;
            tbRabatProcent.SelectAll();
        }
        private void tbRabatProcent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter check looks at the price field rather than the percent field, so an empty
            // percent still advances to the discount amount.
            if (e.KeyChar == (char)13 && tbPris.Text != "")
            {
                tbRabatBelob.Focus();
                tbRabatBelob.SelectAll();
                e.Handled = true;
            }
        }
        private void tbRabatProcent_Leave(object sender, EventArgs e)
        {
            // The percent text is compared literally with "0", so only that exact text skips the
            // recalculation.
            if (tbAntal.Text != "" && tbPris.Text != "" && tbRabatProcent.Text != "0")
            {
                CalculateItem();
            }
        }
        private void tbRabatBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 6;
            // _discountAmountHasFocus stays true while the discount amount is being edited and is
            // cleared on leave.
            _discountAmountHasFocus = true;
            tbRabatBelob.SelectAll();
        }
        private void tbRabatBelob_ValueChanged(object sender, EventArgs e)
        {
        }
        private void tbRabatBelob_Leave(object sender, EventArgs e)
        {
            // CalculateItemDicountAmount runs before the flag is cleared, so it still sees
            // _discountAmountHasFocus as true.
            CalculateItemDicountAmount();
            _discountAmountHasFocus = false;
        }
        private void tbRabatBelob_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the discount amount hands focus to buF3 and records field position 8.
                _fieldFocus = 8;
                buF3.Focus();
                e.Handled = true;
            }

        }
        /// <summary>
        /// Opens payment for the current receipt. Receipt discount values start at 0 on every
        /// click, and _giftCard is reset on every path at the end.
        /// </summary>
        private void buBetaling_Click(object sender, EventArgs e)
        {
            _bundrabatBelob = 0;
            _bundrabatProcent = 0;
            
            decimal totalAmountSale = 0.00M;
            decimal.TryParse(tbTotalBelobSalg.Value.ToString(), out totalAmountSale);
            // Line discounts are summed from the ItemDicountAmount column of all receipt lines and
            // passed to the dialog when the sale total is non-zero.
            var datetableSum = datatable_tools.SumCollunmInDataTable("ItemDicountAmount", _dsPos.Tables["PosLine"]);
            decimal totalDiscountAmountSale = 0.00M;
            decimal.TryParse(datetableSum.ToString(), out totalDiscountAmountSale);

            if (totalAmountSale != 0.00M && _dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                NorroNixShow frm = new NorroNixShow(AllowZero, _pay_in_or_out);
                // The dialog gets copies of the first three dataset tables, so its edits do not
                // change _dsPos directly.
                frm._dtPayKart = _dsPos.Tables[0].Copy();
                frm._dtPosLines = _dsPos.Tables[1].Copy();
                frm._dtPosPayLines = _dsPos.Tables[2].Copy();
                frm._linjeRabatBelob = totalDiscountAmountSale;
                frm._useDisplay = _useDisplay;
                System.Windows.Forms.DialogResult result = frm.ShowDialog();

                // The receipt discount chosen in the dialog is read back before the dialog is
                // disposed.
                _bundrabatBelob = frm._bundrabatBelob;
                _bundrabatProcent = frm._bundrabatProcent;

                frm.Dispose();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    using (var db = new db_conn(Name))
                    {
                        // On OK a new receipt is made, then UpdatePayKart(0) and SaleRun run on
                        // the same connection, followed by resetting the total, the receipt
                        // discounts and the employee login.
                        MakeNewBon(db.da);
                        UpdatePayKart(0);
                        SaleRun(db.da, db.cn);
                        tbTotalBelobSalg.Value = 0.00M;
                        _bundrabatBelob = 0;
                        _bundrabatProcent = 0;
                        ResetMedarbejderLogin();
                    }
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the receipt but deletes its payment lines, selected by the Id
                    // of the first header row.
                    GlobalFunctionsFunc.DeletePosPayLine(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                }
                else if (result == System.Windows.Forms.DialogResult.No)
                {
                    // No discards the whole receipt, using the same single-header-row rule as
                    // clear-all, logs the employee out and resets _pay_in_or_out.
                    _fieldFocus = 500;
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        using (var db = new db_conn(Name))
                        {
                            GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = Guid.NewGuid();
                            MakeNewBon(db.da);
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }
                    }
                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                    _pay_in_or_out = false;
                }
            }
            else if (totalAmountSale == 0.00M && _dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                NorroNixShow frm = new NorroNixShow(AllowZero, _pay_in_or_out);
                frm._dtPayKart = _dsPos.Tables[0].Copy();
                frm._dtPosLines = _dsPos.Tables[1].Copy();
                frm._dtPosPayLines = _dsPos.Tables[2].Copy();
                System.Windows.Forms.DialogResult result = frm.ShowDialog();

                frm.Dispose();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    using (var db = new db_conn(Name))
                    {
                        MakeNewBon(db.da);
                        UpdatePayKart(0);
                        SaleRun(db.da, db.cn);
                        tbTotalBelobSalg.Value = 0.00M;
                        ResetMedarbejderLogin();
                    }
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    GlobalFunctionsFunc.DeletePosPayLine(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                }
                else if (result == System.Windows.Forms.DialogResult.No)
                {
                    _fieldFocus = 500;
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        using (var db = new db_conn(Name))
                        {
                            GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = Guid.NewGuid();
                            MakeNewBon(db.da);
                            tbTotalBelob.Value = 0.00M;
                            tbTotalBelobSalg.Value = 0.00M;
                        }
                    }
                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                }
            }
            else if (totalAmountSale == 0.00M && _dsPos.Tables["PosLine"].Rows.Count == 0)
            {
                string Message = "Der skal laves linjer, før betaling kan foretages.";
                LandaroMessageBox.Show(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string Message = "Der skal laves linjer, før betaling kan foretages.";
                LandaroMessageBox.Show(Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            _giftCard = false;
        }
        private void buCancelLine_Click(object sender, EventArgs e)
        {
            ClearItem();
        }
        /// <summary>
        /// Cancels the sale only after the cash-drawer-open report prints successfully; if printing
        /// returns false, nothing else happens.
        /// </summary>
        private void buCancelSale_Click(object sender, EventArgs e)
        {
            using (var db = new db_conn(Name))
            {
                var reporttype = "PosCashDrawerOpen";
                var LangCode = "dk";
                ReportDetailData reportDetail = Landaro.Reports.ReportDetail.GetReportDetail(null, reporttype, null, null, null, "dk");
                reportDetail.RaportDefaultPrinter = _defaultBonPrinter;
                if (Landaro.Reports.ReportsPOS.print_pos_cash_drawer_open(reportDetail, LangCode, db.da))
                {
                    if (_dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                        _guidId = Guid.NewGuid();
                        MakeNewBon(db.da);
                        tbTotalBelob.Value = 0.00M;
                        tbTotalBelobSalg.Value = 0.00M;
                    }
                    _fieldFocus = 500;
                    ResetMedarbejderLogin();
                    tbDisplay.Text = "";
                }
            }
        }
        /// <summary>
        /// Builds an invoice from the receipt lines for _debitorToFak and returns whether
        /// create_invoice succeeded; on success the new invoice number is stored in
        /// _NewTempBilagFaktura.
        /// </summary>
        private bool CreateFakturaPos(string _nextBonNumber)
        {
            bool tempFakturaOK = false;

            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opretter Posfaktura.", 10);

            // Loads the inventory settings so that default_location can be set on each line.
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);


            List<sales_line_class.sales_line_data_tmp> SalesTmpLinier = new List<sales_line_class.sales_line_data_tmp>();
            sales_line_class.sales_line_data_tmp SalesTmpLinie = new sales_line_class.sales_line_data_tmp();
            DataTable _dtFakturaLinierSuspend = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            DataTable _dtFaktura = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            _dtFaktura.Clear();
            _dtFaktura.AcceptChanges();


            foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
            {
                SalesTmpLinie = new sales_line_class.sales_line_data_tmp();
                SalesTmpLinie.lineDate = DateTime.Today;
                SalesTmpLinie.VareNr = dr["ItemNumber"].ToString();
                SalesTmpLinie.LinieType = 1;
                SalesTmpLinie.Betegnelse = dr["ItemDesc"].ToString();
                // The quantity, price and discount percent casts need decimal values in those
                // columns; a DBNull value throws.
                SalesTmpLinie.Antal = (decimal)dr["ItemQuantity"];
                // The till's price includes VAT on a line whose VAT is counted (CalcMoms), as the receipt's
                // totals take it (UpdatePayKart); the invoice line's price is without it.
                decimal _linePrice = (decimal)dr["ItemPrice"];
                // A CalcMoms value that is not a true bool, including DBNull, leaves the price
                // unchanged; when it is true, a till price of 125 becomes 100.
                if (dr["CalcMoms"] is bool _calcMoms && _calcMoms) _linePrice = _linePrice / 1.25m;
                SalesTmpLinie.Pris = _linePrice;
                SalesTmpLinie.RabatPct = (decimal)dr["ItemDicountProcent"];
                SalesTmpLinie.KostPris = 0.00M;
                SalesTmpLinie.avance = 0.00M;
                SalesTmpLinie.list_price = 0.00M;
                SalesTmpLinie.note = "";
                SalesTmpLinie.came_from = "POS";
                SalesTmpLinie.EkspNr = _nextBonNumber;
                SalesTmpLinie.location_id = inventory_settings.default_location;
                SalesTmpLinier.Add(SalesTmpLinie);

                DataRow drrr2 = _dtFaktura.NewRow();
                drrr2["VareNr"] = dr["ItemNumber"].ToString();
                drrr2["LineType"] = 1;
                drrr2["Tekst"] = dr["ItemDesc"];
                drrr2["Antal"] = dr["ItemQuantity"];
                drrr2["Pris"] = _linePrice;
                drrr2["RabatPct"] = dr["ItemDicountProcent"];
                drrr2["avance"] = 0.00M;
                drrr2["list_price"] = 0.00M;
                drrr2["note"] = "";
                drrr2["came_from"] = "POS";
                drrr2["location_id"] = inventory_settings.default_location.ToString();
                _dtFaktura.Rows.Add(drrr2);
                _dtFaktura.AcceptChanges();
            }
            int _NewTempBilagFakturaAsInteger = 0;
            FakHvdTmp_id = 0;
            string line_rn_tmp = "";
            List<sales_head_class.sales_head_data> SalesHeaders = new List<sales_head_class.sales_head_data>();
            List<sales_line_class.sales_line_data> SalesLines = new List<sales_line_class.sales_line_data>();
            // The receipt discount percent is passed as the invoice discount, and the receipt
            // number must be numeric text because int.Parse throws otherwise.
            if (Functions.SalesFunctions.create_invoice(_debitorToFak, out FakHvdTmp_id, out _NewTempBilagFakturaAsInteger, DateTime.Today, _bundrabatProcent, line_rn_tmp, 0, int.Parse(_nextBonNumber), FakturaCreatedFrom.POS_F3, SalesTmpLinier, SalesLines, out SalesHeaders, null, null))
            {
                _NewTempBilagFaktura = _NewTempBilagFakturaAsInteger.ToString();
                tempFakturaOK = true;
            }
            else
            {
                tempFakturaOK = false;
            }
            // The wait form is closed and disposed on both the success and the failure path before
            // the result is returned.
            _runWaitForm.CloseWaitForm(10);
            _runWaitForm.Dispose();

            return tempFakturaOK;
        }

        /// <summary>
        /// Sends a string to another window as a WM_COPYDATA (0x4A) message and returns true after
        /// the send.
        /// </summary>
        public static bool SendArgs(IntPtr targetHWnd, string args)
        {
            Win32.CopyDataStruct data = new Win32.CopyDataStruct();

            try
            {
                // The size counts two bytes per UTF-16 char plus one extra char; for example,
                // "abc" needs 8 bytes, of which 6 are copied. The buffer is zero-filled
                // (LMEM_ZEROINIT, 0x40), so the last two bytes end the text.
                data.cbData = (args.Length + 1) * 2;
                data.lpData = Win32.LocalAlloc(0x40, data.cbData);
                Marshal.Copy(args.ToCharArray(), 0, data.lpData, args.Length);
                data.dwData = (IntPtr)1;
                Win32.SendMessage(targetHWnd, 0x4A, IntPtr.Zero, ref data);
            }
            finally
            {
                data.Dispose();
            }

            return true;
        }
    }
}
