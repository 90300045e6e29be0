/*
 * Runs the till screen's item entry, payment and receipt handling, all working on the shared
 * `_dsPos` data set whose "PosKart", "PosLine" and "PosPayLine" tables hold the current receipt,
 * its lines and its payments. The field handlers move focus from item number to quantity, price,
 * discount percent and discount amount, with `_fieldFocus` recording the active field and
 * `CalculateItem` recomputing the line as each field is left. Payment copies the receipt tables
 * into a payment dialog and, depending on how it closes, completes the sale, deletes its payment
 * lines or discards the receipt and starts a new one. Other steps load a receipt back from a
 * stored selection, open the cash drawer, set rounding on a cash payment, build a POS invoice from
 * the lines and pass a text to another window through WM_COPYDATA.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Data.SqlClient;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using GlobalFormLib;
using Landaro.Utilities;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Parameters;
using Landaro.EDI;
using Z.BulkOperations;


namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {
        #region logic

        /// <summary>
        /// Restores a stored selection of items into the till as a fresh receipt. It refuses while
        /// the current receipt already has lines, lets the user pick one record in a search grid,
        /// and then builds the receipt from it, writes its head and lines to the database and
        /// deletes the stored selection record.
        /// </summary>
        private void TbDisplayKeyDown_productselectionin()
        {
            if (_TestRun)
            {
                Landaro.Utilities.LandaroMessageBox.Show("Parkering af bon");
            }

            // A selection may only be loaded into an empty receipt, so any existing line stops the
            // method here and the display is cleared.
            if (this._dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                this.tbDisplay.Text = "";
                Landaro.Utilities.LandaroMessageBox.Show("Vare i udvalg skal hentes med en helt ny bon.", "Vare i udvalg", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // An empty result means there is nothing to choose from, and the final else branch
            // shows the information message instead of opening the grid.
            DataTable _dt_s = DBPosFunc.GetPosCustomerCommitteeById();

            if (_dt_s.Rows.Count > 0)
            {
                string need_validate_bon = "";
                tbDisplay.Text = "";

                string _selectId = "";

                // The grid gets a copy of the table and five columns, each searchable and
                // unconverted; the chosen row's "BonId" cell, not one of these columns, becomes
                // the selected id.
                var form_s = new GlobalFormLib.SelectSearchFromGridForm_2();
                form_s._dtValgFra = _dt_s.Copy();
                form_s._field1_name = "CommitteeNo";
                form_s._field1_title = "Nr";
                form_s._field1_search = true;
                form_s._field1_convert = false;
                form_s._field2_name = "Name";
                form_s._field2_title = "Navn";
                form_s._field2_search = true;
                form_s._field2_convert = false;
                form_s._field3_name = "Adresse1";
                form_s._field3_title = "Adresse";
                form_s._field3_search = true;
                form_s._field3_convert = false;
                form_s._field4_name = "PostNr";
                form_s._field4_title = "Postnr.";
                form_s._field4_search = true;
                form_s._field4_convert = false;
                form_s._field5_name = "Bynavn";
                form_s._field5_title = "By";
                form_s._field5_search = true;
                form_s._field5_convert = false;
                form_s.tbSearchText.Focus();

                if (form_s.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK close sets the id; any other close leaves `_selectId` empty, so
                    // `need_validate_bon` stays empty as well.
                    _selectId = form_s.gridValgFrom.ActiveRow.Cells["BonId"].Value.ToString();
                }

                if (_selectId != "")
                {
                    need_validate_bon = _selectId;
                }

                form_s.Dispose();

                // The receipt is built only when the database returns at least one stored receipt
                // head for the chosen id; otherwise the same message as for an empty list is
                // shown.
                if (DBPosFunc.GetPosKartCommitteeForId(need_validate_bon).Rows.Count > 0)
                {
                    this.tbDisplay.Text = "";

                    if (_TestRun)
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Hent parkeret bon/salg. Her kommer et list billede.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    string _valgt_id = need_validate_bon;

                    if (_valgt_id != "")
                    {
                        if (_TestRun)
                        {
                            Landaro.Utilities.LandaroMessageBox.Show("Valgt bon: (" + _valgt_id + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The two branches differ in one step: with exactly one receipt head
                        // loaded, that receipt is first deleted from the database before the
                        // stored one replaces it. Every step after that is the same in both
                        // branches.
                        if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                        {
                            GlobalFunctionsFunc.DeletePosBon(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            _guidId = Guid.Empty;
                            // `Guid.TryParse` sets `_guidId` to `Guid.Empty` when the id is not a
                            // valid GUID, so the assignment on the line above and a parse failure
                            // leave the same value.
                            Guid.TryParse(_valgt_id, out _guidId);
                            this.MakeNewBonCommittee(_valgt_id);
                            decimal _at = 0.00m;
                            // The total is read after `MakeNewBonCommittee` has filled the receipt
                            // head, so it is the restored selection's total. A value that does not
                            // parse leaves 0.
                            Decimal.TryParse(this._dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _at);
                            // The receipt date is cleared before the head row is accepted and
                            // inserted, so the restored receipt is stored without a date.
                            this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                            _dsPos.EndInit();
                            _dsPos.AcceptChanges();
                            //Insert in database
                            ToolLib.DbFunctionsAll.DoInsert(this._dsPos.Tables["PosKart"]);

                            // Inserts each line by its index, in table order, after the head row
                            // has been inserted.
                            for (int _row = 0; _row <= this._dsPos.Tables["PosLine"].Rows.Count - 1; _row++)
                            {
                                //Insert in database
                                ToolLib.DbFunctionsAll.DoInsert(this._dsPos.Tables["PosLine"], _row);
                            }

                            //Vis beløb
                            tbTotalBelob.Value = 0.00m;
                            // The running total field is zeroed while the sale total shows the
                            // restored amount, for example 349.50 when the head's AmountTotal is
                            // 349.50.
                            tbTotalBelobSalg.Value = _at;

                            // The stored selection record is deleted only after the receipt and
                            // its lines have been inserted, so the data exists in one of the two
                            // places at each step.
                            GlobalFunctionsFunc.DeletePosBonCommittee(_valgt_id);
                        }
                        else
                        {
                            // Same steps as the branch above, without deleting a current receipt
                            // first.
                            _guidId = Guid.Empty;
                            Guid.TryParse(_valgt_id, out _guidId);
                            MakeNewBonCommittee(_valgt_id);
                            decimal _at = 0.00m;
                            Decimal.TryParse(this._dsPos.Tables["PosKart"].Rows[0]["AmountTotal"].ToString(), out _at);
                            this._dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;
                            _dsPos.EndInit();
                            _dsPos.AcceptChanges();
                            //Insert in database
                            ToolLib.DbFunctionsAll.DoInsert(this._dsPos.Tables["PosKart"]);

                            for (int _row = 0; _row <= this._dsPos.Tables["PosLine"].Rows.Count - 1; _row++)
                            {
                                //Insert in database
                                ToolLib.DbFunctionsAll.DoInsert(this._dsPos.Tables["PosLine"], _row);
                            }

                            //Vis beløb
                            tbTotalBelob.Value = 0.00m;
                            tbTotalBelobSalg.Value =  _at;
                            GlobalFunctionsFunc.DeletePosBonCommittee(_valgt_id);
                        }
                    }

                }
                else
                {
                    this.tbDisplay.Text = "";
                    Landaro.Utilities.LandaroMessageBox.Show("- Der findes ingen vare i udvalg.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);                
                }
            }
            else
            {
                this.tbDisplay.Text = "";
                Landaro.Utilities.LandaroMessageBox.Show("- Der findes ingen vare i udvalg.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return;
        }
        /// <summary>
        /// Handles a key sequence typed into the display: `SwitchValue` is stripped from the
        /// display text and the remainder is processed as if Enter had been pressed.
        /// </summary>
        private void TbDisplayKeyDown_search(string SwitchValue, KeyEventArgs e)
        { 
            // Suppressing the key press keeps the pressed character from also being added to the
            // display text before `EnterButton` reads it.
            e.SuppressKeyPress = true;
            e.Handled = true;
            tbDisplay.Text = tbDisplay.Text.Replace(SwitchValue, "");
            this.EnterButton();
        }
        /// <summary>
        /// Clears the display and sets the sign of the current quantity to match the sale mode
        /// shown on the touch keyboard.
        /// </summary>
        private void TbDisplayKeyDown_return()
        {
            tbDisplay.Text = "";

            decimal _n = 0.00m;
            decimal.TryParse(tbAntal.Value.ToString(), out _n);
            decimal _n_normal = _n;

            // A visible return-sale marker forces a negative quantity and a hidden one forces a
            // positive quantity: 3 becomes -3 in return mode, and -2 becomes 2 in normal mode.
            if (this.TouchKeyCashRegisterWhite1.pbReturSale.Visible)
            {
                _n = Math.Abs(_n) * (-1);
            }
            else
            {
                _n = Math.Abs(_n);
            }

            // The field is written only when the sign actually changed, so an already correct
            // quantity is left untouched.
            if (_n != _n_normal)
            {

                this.tbAntal.Value = _n;
            }

            return;
        }
        /// <summary>
        /// Opens the invoice selection through `SelectInvoice`.
        /// </summary>
        private void TbDisplayKeyDown_invoice()
        {
            this.SelectInvoice();
            return;
        }

        /// <summary>
        /// `_fieldFocus` records which entry field is active, with 1 for the item number, 3
        /// quantity, 4 price, 5 discount percent, 6 discount amount, 8 the F3 button and 500 after
        /// a receipt reset.
        /// </summary>
        private void tbVareNo_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 1;
            tbVareNo.SelectAll();
            return;
        }
        /// <summary>
        /// When the item field is left, a looked-up item row in `_dtVare` overrides the typed text
        /// with its item number before the product check runs.
        /// </summary>
        private void tbVareNo_Leave(object sender, EventArgs e)
        {
            if(_dtVare.Rows.Count > 0)
            {
                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
            }
            var _item = tbVareNo.Text;
            // A product found by `GetStaticProduct` unlocks the line fields and recalculates the
            // line; one that is not found clears and locks them.
            if (Landaro.Utilities.ProductTools.GetStaticProduct(_item) != null)
            {
                tbBeskrivelse.ReadOnly = false;
                tbAntal.ReadOnly = false;
                tbPris.ReadOnly = false;
                tbRabatProcent.ReadOnly = false;
                tbRabatBelob.ReadOnly = false;
                try
                {
                    CalculateItem();
                }
                catch (Exception _ex)
                {
                    // A failing calculation is logged and the exception swallowed, so leaving the
                    // field never throws. The log name comes from the current time with slashes
                    // and spaces turned into underscores and colons removed.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs tbVareNo_Leave (#CalculateItem)", _ex, "");
                }
            }
            else
            {
                // `_item` was read before `ClearItem` runs, and for a non-empty code it is written
                // back into `tbVareNo` with a not-found text in the description.
                ClearItem();

                tbBeskrivelse.ReadOnly = true;
                tbAntal.ReadOnly = true;
                tbPris.ReadOnly = true;
                tbRabatProcent.ReadOnly = true;
                tbRabatBelob.ReadOnly = true;
                if (!string.IsNullOrEmpty(_item))
                {
                    tbVareNo.Text = _item;
                    tbBeskrivelse.Text = "Varen " + _item + " findes ikke!";
                }

                return;
            }
            return;
        }
        /// <summary>
        /// Enter is consumed only when an item row is loaded; it then recalculates the line and
        /// moves to the quantity field. Without a loaded item, Enter is left to default handling.
        /// </summary>
        private void tbVareNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The check is on `_dtVare`, not on the typed text, so Enter after a code that was
                // not looked up does nothing here.
                if (_dtVare.Rows.Count > 0)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    CalculateItem();
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                }
                return;
            }
            return;
        }
        /// <summary>
        /// Entering the quantity field also re-applies the looked-up item number, so the item field
        /// shows the item that the line is calculated for.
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

            decimal _pris = 0.00m;
            decimal.TryParse(tbPris.Value.ToString(), out _pris);
            decimal _antal = 0.00m;
            decimal.TryParse(tbAntal.Value.ToString(), out _antal);
            // In direct-sale mode, a line that already has a non-zero price and quantity is
            // calculated and the F3 button clicked at once, so the user does not have to confirm
            // the line.
            if (_DirectSaleF3)
            {
                if (_pris != 0.00m)
                {
                    if (_antal != 0.00m)
                    {
                        this.buF3.Focus();
                        this.CalculateItem();
                        this.buF3.PerformClick();
                    }
                }
            }
            return;
        }
        private void tbAntal_KeyPress(object sender, KeyPressEventArgs e)
        {            
            return;
        }
        /// <summary>
        /// Unlike `TbDisplayKeyDown_return`, leaving the quantity field only makes the quantity
        /// negative in return mode; it never turns a negative quantity positive.
        /// </summary>
        private void tbAntal_Leave(object sender, EventArgs e)
        {

            decimal _n = 0;
            decimal.TryParse(tbAntal.Value.ToString(), out _n);
            decimal _n_normal = _n;

            if (this.TouchKeyCashRegisterWhite1.pbReturSale.Visible)
            {
                _n = Math.Abs(_n) * (-1);
            }

            if (_n != _n_normal)
            {

                this.tbAntal.Value = _n;
            }

            //CalculateItem() kan kun afvikles hvis der ligger en værdi i tbAntal og der ikke er 0.00 i tbPris

            decimal _pris = 0.00m;
            decimal.TryParse(tbPris.Value.ToString(), out _pris);
            // A negative price also skips the calculation here, because the check is `_pris > 0`.
            if (_n != 0.00m)
            {
                if (_pris > 0.00m)
                {
                    this.CalculateItem();
                }
            }
            return;
        }
        /// <summary>
        /// Enter with a non-zero quantity optionally applies a customer price or discount and then
        /// moves to the price field. Enter with a zero quantity is neither consumed nor moves
        /// focus.
        /// </summary>
        private void tbAntal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                decimal _antal_enter = 0.00m;
                decimal.TryParse(tbAntal.Value?.ToString(), out _antal_enter);
                // A quantity that does not parse counts as 0, so nothing below runs.
                if (_antal_enter != 0.00m)
                {

                    // The discount lookup runs only when the license allows price discounts and
                    // they are enabled for more than group discounts only.
                    if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                    {
                        if (this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                        {

                            decimal _sale = 0.00m;
                            decimal _discount_amount = 0.00m;
                            decimal _discount_procent = 0.00m;
                            decimal _use_item_qty = 0.00m;
                            decimal.TryParse(tbAntal.Value.ToString(), out _use_item_qty);
                            decimal _item_cost_list_price_of_item = 0.00m;
                            decimal.TryParse(tbPris.Value.ToString(), out _item_cost_list_price_of_item);


                            using (Landaro.DAL.db_conn _conn_x = new db_conn(this.Name))
                            {
                                // The lookup uses item number, customer, quantity and the active
                                // currency, and returns a sale price, a discount amount and a
                                // discount percent through the ref arguments, each left at 0 when
                                // not set.
                                Landaro.Functions.ItemCustDiscount.GetFromDiscount(tbVareNo.Text, this._debitorToFak, _use_item_qty, GlobalVar.ActiveStdValuta
                                , ref _sale, ref _discount_amount, ref _discount_procent
                                , _conn_x.da
                                );

                            }

                            // A discount amount is applied only against a positive list price,
                            // which also keeps the percent division below from dividing by zero.
                            if (_discount_amount != 0.00m)
                            {
                                if (_item_cost_list_price_of_item > 0.00m)

                                {
                                    // The first test holds only for a positive amount. With
                                    // percent conversion on, a price of 200 and an amount of 20
                                    // add 20 / 200 × 100 = 10 percent; otherwise the price becomes
                                    // 200 − 20 = 180.
                                    if ((_item_cost_list_price_of_item - _discount_amount) < _item_cost_list_price_of_item && this._calc_discount_to_procent)
                                    {
                                        decimal _tmp_proc = (_discount_amount / _item_cost_list_price_of_item) * 100;
                                        _discount_procent = _discount_procent + _tmp_proc;
                                    }
                                    else
                                    {
                                        // This branch also runs for a negative amount, in which
                                        // case the price is raised, for example from 200 to 220
                                        // for an amount of −20.
                                        tbPris.Value = (_item_cost_list_price_of_item - _discount_amount);
                                    }

                                }
                            }

                            // A sale price below the list price is turned into a percent when
                            // conversion is on: a list price of 200 and a sale price of 150 add
                            // (200 − 150) / 200 × 100 = 25 percent. Otherwise the sale price
                            // replaces the price.
                            if (_sale != 0.00m)
                            {
                                // The sale-price test does not check that the list price is
                                // positive; the percent branch divides by the list price read from
                                // `tbPris`.
                                if (_sale < _item_cost_list_price_of_item && this._calc_discount_to_procent)
                                {
                                    decimal _tmp_proc = ((_item_cost_list_price_of_item - _sale) / _item_cost_list_price_of_item) * 100;
                                    _discount_procent = _discount_procent + _tmp_proc;
                                }
                                else
                                {
                                    tbPris.Value = _sale;
                                }

                            }

                            // A percent already in the discount field takes precedence, so the
                            // computed percent is written only when the field is 0 or does not
                            // parse.
                            decimal _discount_procent2 = 0.00m;
                            decimal.TryParse(this.tbRabatProcent.Value?.ToString(), out _discount_procent2);

                            if (_discount_procent2 == 0.00m)
                            {
                                if (_discount_procent != 0.00m)
                                {
                                    tbRabatProcent.Value = _discount_procent;
                                }
                            }

                            // With master status on, the three lookup results are shown in a
                            // message box.
                            if (GlobalVar.MasterInfo.MasterStatus)
                            {
                                Landaro.Utilities.LandaroMessageBox.Show("Efterrabat = Pris:" + _sale.ToString() + " Beløb:" + _discount_amount.ToString() + " Procent:" + _discount_procent.ToString());
                            }
                        }

                    }

                    // The key is consumed only on this non-zero path, and focus moves on to the
                    // price field.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    tbPris.Focus();
                    tbPris.SelectAll();
                }
            }
            return;
        }
        /// <summary>
        /// Marks the price field as active (4) and selects its text so typing replaces it.
        /// </summary>
        private void tbPris_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 4;
            tbPris.SelectAll();
            return;
        }
        /// <summary>
        /// Key char 13 is the carriage return sent by Enter; it moves on to the discount percent
        /// only when the price field is not empty.
        /// </summary>
        private void tbPris_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (tbPris.Text != "")
                {
                    tbRabatProcent.Focus();
                    tbRabatProcent.SelectAll();
                    e.Handled = true;
                }
            }

        }
        /// <summary>
        /// The line is recalculated on leaving the price field only when both quantity and price
        /// have text.
        /// </summary>
        private void tbPris_Leave(object sender, EventArgs e)
        {
            if (tbAntal.Text != "")
            {
                if (tbPris.Text != "")
                {
                    CalculateItem();
                }
            }
        }
        /// <summary>
        /// Marks the discount percent field as active (5).
        /// </summary>
        private void tbRabatProcent_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 5;
            tbRabatProcent.SelectAll();
            return;
        }
        /// <summary>
        /// Enter moves on to the discount amount, gated on the price text being non-empty.
        /// </summary>
        private void tbRabatProcent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (tbPris.Text != "")
                {
                    tbRabatBelob.Focus();
                    tbRabatBelob.SelectAll();
                    e.Handled = true;
                }
            }

        }
        /// <summary>
        /// The comparison is on the display text, so only a text of exactly "0" skips the
        /// recalculation.
        /// </summary>
        private void tbRabatProcent_Leave(object sender, EventArgs e)
        {
            if (tbAntal.Text != "")
            {
                if (tbPris.Text != "")
                {
                    if (tbRabatProcent.Text != "0")
                    {
                        CalculateItem();
                    }
                }
            }
        }
        /// <summary>
        /// `_discountAmountHasFocus` stays true while the discount amount field is being edited and
        /// is reset on leaving.
        /// </summary>
        private void tbRabatBelob_Enter(object sender, EventArgs e)
        {
            _fieldFocus = 6;
            _discountAmountHasFocus = true;            
            tbRabatBelob.SelectAll();
            return;
        }
        private void tbRabatBelob_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// `CalculateItemDicountAmount` runs while `_discountAmountHasFocus` is still true, and the
        /// flag is cleared only afterwards; reversing the two lines changes the state that the
        /// calculation sees.
        /// </summary>
        private void tbRabatBelob_Leave(object sender, EventArgs e)
        {
            
            CalculateItemDicountAmount();
            _discountAmountHasFocus = false;
        }
        /// <summary>
        /// Enter in the discount amount field jumps to the F3 button and records focus code 8.
        /// </summary>
        private void tbRabatBelob_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                _fieldFocus = 8;
                buF3.Focus();
                e.Handled = true;
            }
        }
        /// <summary>
        /// Starts payment of the current receipt. The order discount is reset, the sale total and
        /// the sum of the lines' discount amounts are read, and the payment dialog opens only when
        /// there are lines. Its result then completes the sale, removes payment lines or discards
        /// the receipt.
        /// </summary>
        private void buBetaling_Click(object sender, EventArgs e)
        {
            // The order discount is zeroed first so a value from an earlier payment never carries
            // into this one.
            _bundrabatBelob = 0.00m;
            _bundrabatProcent = 0.00m;

            decimal _TotalBelob = 0.00m;
            decimal.TryParse(tbTotalBelobSalg.Value.ToString(), out _TotalBelob);
            decimal _linesDiscountAmount = 0.00m;
            // The lines' "ItemDicountAmount" values are summed and passed to the dialog; a sum
            // that does not parse leaves 0.
            decimal.TryParse(datatable_tools.SumCollunmInDataTable("ItemDicountAmount", this._dsPos.Tables["PosLine"]).ToString(), out _linesDiscountAmount);


            // A non-zero total with lines goes here, and a zero total with lines goes to the next
            // branch; lines are required in both cases.
            if (_TotalBelob != 0.00m && _dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                // The dialog works on copies of the first three data set tables, so changes made
                // in it do not reach `_dsPos`.
                NorroNixShow form_payShow = new NorroNixShow(this.AllowZero, this._pay_in_or_out);
                form_payShow._dtPayKart = this._dsPos.Tables[0].Copy();
                form_payShow._dtPosLines = this._dsPos.Tables[1].Copy();
                form_payShow._dtPosPayLines = this._dsPos.Tables[2].Copy();
                form_payShow._linjeRabatBelob = _linesDiscountAmount;

                form_payShow._useDisplay = this._useDisplay;
                
                DialogResult dr = form_payShow.ShowDialog();

                // The order discount is read back from the dialog whatever its result and before
                // it is disposed, so `MakeNewBon`, `UpdatePayKart` and `SaleRun` below can use it.
                _bundrabatBelob = form_payShow._bundrabatBelob;
                _bundrabatProcent = form_payShow._bundrabatProcent;

                form_payShow.Dispose();

                // OK finishes the sale: `MakeNewBon`, `UpdatePayKart(0)` and `SaleRun` run in that
                // order on one connection, and then the total, the order discount and the employee
                // login are reset.
                if (dr == DialogResult.OK)
                {
                    using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
                    {
                        //Make new KL
                        this.MakeNewBon(_conn.da);
                   
                        //Opdater KL
                        this.UpdatePayKart(0);

                        // `SaleRun` gets both the data adapter and the connection of the same
                        // `db_conn` that `MakeNewBon` used.
                        this.SaleRun(_conn.da, _conn.cn);

                        this.tbTotalBelobSalg.Value = 0.00m;
                        _bundrabatBelob = 0.00m;
                        _bundrabatProcent = 0.00m;
                        ResetMedarbejderLogin();
                    }

                }
                else if (dr == DialogResult.Cancel)
                {
                    //Slet PosPayLine
                    GlobalFunctionsFunc.DeletePosPayLine(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                }
                else if (dr == DialogResult.No)
                {
                    //The red X

                    _fieldFocus = 500;
                    // No means the receipt is discarded. When one head is loaded it is deleted
                    // from the database and a new receipt is started under a fresh GUID, with both
                    // totals zeroed.
                    if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
                        {
                            //start helt forfra
                            GlobalFunctionsFunc.DeletePosBon(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            //Make new KL
                            this._guidId = Guid.NewGuid();
                            this.MakeNewBon(_conn.da);
                            //Vis beløb
                            tbTotalBelob.Value = 0.00m;
                            tbTotalBelobSalg.Value = 0.00m;
                        }
                    }
                    ResetMedarbejderLogin();

                    this.tbDisplay.Text = "";

                    // Only the non-zero-total branch clears the pay-in/pay-out mode after a
                    // discarded receipt.
                    this._pay_in_or_out = false;
                }
            }
            else if (_TotalBelob == 0.00m && _dsPos.Tables["PosLine"].Rows.Count > 0)
            {
                // The zero-total path opens the same dialog, but without the line discount sum or
                // the display setting, and the order discount is not read back from it.
                NorroNixShow form_payShow = new NorroNixShow(this.AllowZero, this._pay_in_or_out);
                form_payShow._dtPayKart = this._dsPos.Tables[0].Copy();
                form_payShow._dtPosLines = this._dsPos.Tables[1].Copy();
                form_payShow._dtPosPayLines = this._dsPos.Tables[2].Copy();
                // The results are handled as in the branch above, except that the order discount
                // is not reset after OK and `_pay_in_or_out` is not cleared after No.
                DialogResult dr = form_payShow.ShowDialog();
                form_payShow.Dispose();

                if (dr == DialogResult.OK)
                {
                    using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
                    {
                        //Make new KL
                        this.MakeNewBon(_conn.da);
                   
                        //Opdater KL
                        this.UpdatePayKart(0);

                        this.SaleRun(_conn.da, _conn.cn);

                        this.tbTotalBelobSalg.Value = 0.00m;
                       
                        ResetMedarbejderLogin();
                    }

                }
                else if (dr == DialogResult.Cancel)
                {
                    //Slet PosPayLine
                    GlobalFunctionsFunc.DeletePosPayLine(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                }
                else if (dr == DialogResult.No)
                {
                    //The red X

                    _fieldFocus = 500;
                    if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
                        {
                            //start helt forfra
                            GlobalFunctionsFunc.DeletePosBon(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                            //Make new KL
                            this._guidId = Guid.NewGuid();
                            this.MakeNewBon(_conn.da);
                            //Vis beløb
                            tbTotalBelob.Value = 0.00m;
                            tbTotalBelobSalg.Value = 0.00m;
                        }
                    }
                    ResetMedarbejderLogin();

                    this.tbDisplay.Text = "";
                }
            }
            else if (_TotalBelob == 0.00m && _dsPos.Tables["PosLine"].Rows.Count == 0)
            {
                // Reached with a zero total and no lines.
                Landaro.Utilities.LandaroMessageBox.Show("Der skal laves linjer, før betaling kan foretages.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Reached with a non-zero total and no lines, and shows the same message as the
                // zero-total case.
                Landaro.Utilities.LandaroMessageBox.Show("Der skal laves linjer, før betaling kan foretages.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The gift card flag is cleared after every path through the method, including the two
            // message-only ones.
            _giftCard = false;
        }

        private void buCancelLine_Click(object sender, EventArgs e)
        {
            ClearItem();
        }
        /// <summary>
        /// Opens the cash drawer by printing the "PosCashDrawerOpen" report on the default receipt
        /// printer, and resets the receipt only when that print reports success.
        /// </summary>
        private void buCancelSale_Click(object sender, EventArgs e)
        {

            using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
            {
                string report_program = "PosCashDrawerOpen";
                string tmp_language = "dk";
               
                ReportDetailData _report_detail_s = ReportDetail.GetReportDetail(null, report_program, null, null, null);
                _report_detail_s.RaportDefaultPrinter = this._defaultBonPrinter;
               // When the print returns false, nothing is reset and the receipt stays as it is.
               if (ReportsPOS.print_pos_cash_drawer_open(_report_detail_s, tmp_language, _conn.da))
                {
                    //start helt forfra
                    if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                    {
                        // Only a single loaded head is deleted and replaced by a new receipt under
                        // a fresh GUID; the focus code, employee login and display are reset in
                        // either case.
                        GlobalFunctionsFunc.DeletePosBon(this._dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                        //Make new KL
                        this._guidId = Guid.NewGuid();
                        this.MakeNewBon(_conn.da);
                        //Vis beløb
                        tbTotalBelob.Value = 0.00m;
                        tbTotalBelobSalg.Value = 0.00m;
                    }
                    this._fieldFocus = 500;
                    ResetMedarbejderLogin();

                    this.tbDisplay.Text = "";

                }                
            }            


        }
        #region is in payments
        /// <summary>
        /// Returns true when any payment line has the pay type "kontant", compared without regard
        /// to case, and stops at the first match. An empty payment table gives false.
        /// </summary>
        private bool TjekKontantInPayed()
        {
            bool _hasCredit = false;

            foreach (DataRow _row in this._dsPos.Tables["PosPayLine"].Rows)
            {
                if (_row["PayType"].ToString().ToLower() == "kontant")
                {
                    _hasCredit = true;
                    break;
                }
            }

            return _hasCredit;
        }
        /// <summary>
        /// Returns true when any payment line has a pay type other than "kontant", compared without
        /// regard to case. An empty payment table gives false.
        /// </summary>
        private bool TjekOtherInPayed()
        {
            bool _hasNotCredit = false;

            foreach (DataRow _row in this._dsPos.Tables["PosPayLine"].Rows)
            {
                if (_row["PayType"].ToString().ToLower() != "kontant")
                {
                    _hasNotCredit = true;
                    break;
                }
            }
            return _hasNotCredit;
        }
        /// <summary>
        /// Writes `_rb` into AmountRounded on the first "kontant" payment line, accepts the changes
        /// and passes that row's index to `DoUpdate` with the pipe-separated column list
        /// "Id|LineNumber". Returns whether a cash line was found.
        /// </summary>
        private bool UpdateAfrunding(decimal _rb)
        {
            bool _isDone = false;

            int _idx = -1;
            // `_idx` is raised before each test, so at a match it is that row's index. Without a
            // match it ends at the last row's index, or −1 for an empty table.
            foreach (DataRow _row in this._dsPos.Tables["PosPayLine"].Rows)
            {
                _idx++;
                if (_row["PayType"].ToString().ToLower() == "kontant")
                {
                    _row["AmountRounded"] = _rb;
                    _isDone = true;
                    break;
                }
            }
            _bsPosPayLines.EndEdit();
            this._dsPos.AcceptChanges();
            // `DoUpdate` is called whether or not a cash line was found, after `AcceptChanges` has
            // run on the data set.
            ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosPayLine"], _idx, 0, true, "Id|LineNumber");


            return _isDone;
        }
        private bool MakeAfrunding(decimal _rb)
        {
            bool _isDone = false;





            return _isDone;
        }
        private bool MakeKontanktUd(decimal _rb)
        {
            bool _isDone = false;





            return _isDone;
        }
        #endregion

        /// <summary>
        /// Builds a POS invoice from the receipt's lines for the customer in `_debitorToFak` and
        /// returns whether it was created; on success the invoice number is stored in
        /// `_NewTempBilagFaktura`. A small wait form is shown while it runs.
        /// </summary>
        private bool CreateFakturaPos(string _nextBonNumber)
        {
            bool _posFakOK = false;

            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opretter Posfaktura.", 10);

            // The inventory settings are loaded before the loop because each line reads
            // `default_location` from them.
            Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);


            List<Utilities.Enities.sales_line_class.sales_line_data_tmp> sale_line_class_s = new List<Utilities.Enities.sales_line_class.sales_line_data_tmp>();
            Utilities.Enities.sales_line_class.sales_line_data_tmp sale_line_class_s_System = new Utilities.Enities.sales_line_class.sales_line_data_tmp();



            DataTable _dtInvoiceFakLin = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            DataTable _dtInvoiceFakLinMem = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            _dtInvoiceFakLin.Clear();
            _dtInvoiceFakLin.AcceptChanges();
            // Each receipt line becomes both a sales line object dated today with source "POS" and
            // the bon number, and a row in `_dtInvoiceFakLinMem` with the same item, text,
            // quantity, price and discount percent.
            foreach (DataRow _row in _dsPos.Tables["PosLine"].Rows)
            {
                /////SALES
                sale_line_class_s_System = new Utilities.Enities.sales_line_class.sales_line_data_tmp();
                sale_line_class_s_System.lineDate = DateTime.Today;

                sale_line_class_s_System.VareNr = _row["ItemNumber"].ToString();
                sale_line_class_s_System.LinieType = 1;
                sale_line_class_s_System.Betegnelse = _row["ItemDesc"].ToString();
                sale_line_class_s_System.Antal = (decimal)_row["ItemQuantity"];
                // The till's price includes VAT on a line whose VAT is counted (CalcMoms), as the receipt's
                // totals take it (UpdatePayKart); the invoice line's price is without it.
                decimal _linePrice = (decimal)_row["ItemPrice"];
                if (_row["CalcMoms"] is bool _calcMoms && _calcMoms) _linePrice = _linePrice / 1.25m;
                // With CalcMoms set, a till price of 125 gives an invoice price of 125 / 1.25 =
                // 100; a line without CalcMoms, or with a non-boolean value, keeps its price.
                sale_line_class_s_System.Pris = _linePrice;
                sale_line_class_s_System.RabatPct = (decimal)_row["ItemDicountProcent"];
                sale_line_class_s_System.KostPris = 0.00m;

                sale_line_class_s_System.avance = 0.00m;

                sale_line_class_s_System.list_price = 0.00m;
                sale_line_class_s_System.note = "";
                sale_line_class_s_System.came_from = "POS";


                sale_line_class_s_System.EkspNr = _nextBonNumber;

                sale_line_class_s_System.location_id = Landaro.Parameters.inventory_settings.default_location;

                sale_line_class_s.Add(sale_line_class_s_System);


                // The memory row gets the same VAT-adjusted price as the sales line object, so
                // both forms of the line agree.
                DataRow _newRow = _dtInvoiceFakLinMem.NewRow();
                _newRow["VareNr"] = _row["ItemNumber"].ToString();
                _newRow["LineType"] = 1;
                _newRow["Tekst"] = _row["ItemDesc"];
                _newRow["Antal"] = _row["ItemQuantity"];
                _newRow["Pris"] = _linePrice;
                _newRow["RabatPct"] = _row["ItemDicountProcent"];
                _newRow["avance"] = 0.00m;

                _newRow["list_price"] = 0.00m;
                _newRow["note"] = "";
                _newRow["came_from"] = "POS";

                _newRow["location_id"] = Landaro.Parameters.inventory_settings.default_location.ToString();

                _dtInvoiceFakLinMem.Rows.Add(_newRow);
                _dtInvoiceFakLinMem.AcceptChanges();
            }

            // `FakHvdTmp_id` is reset to 0 so it only holds an id that this call returns.
            int _faknr;
            FakHvdTmp_id = 0;
            var _berigtiger_kladde = true;

            
            
            if (_berigtiger_kladde)
            {
              
                string debitorCityString = "";

                List<Utilities.Enities.sales_head_class.sales_head_data> sales_head_class_s;
                List<Utilities.Enities.sales_line_class.sales_line_data> sales_lines_class_s = new List<Utilities.Enities.sales_line_class.sales_line_data>();

                // `create_invoice` gets the customer, today's date, the order discount percent and
                // the bon number as an integer, along with the built lines. `int.Parse` throws
                // when `_nextBonNumber` is not a whole number.
                if (  Landaro.Functions.SalesFunctions.create_invoice
                    (_debitorToFak, out FakHvdTmp_id, out _faknr, DateTime.Today, this._bundrabatProcent, debitorCityString, 0, int.Parse (_nextBonNumber) , FakturaCreatedFrom.POS
                    , sale_line_class_s, sales_lines_class_s, out sales_head_class_s, null, null
                    )
                    )                    
                {
                    // On success the returned invoice number is kept as text; on failure only the
                    // false result reports it.
                    _NewTempBilagFaktura = _faknr.ToString(); _posFakOK = true;
                }
                else
                {
                    _posFakOK = false;
                }

            }
            else
            {

               if (!_berigtiger_kladde)
                {
                    Utilities.SqlTracking.StartTrackingOpen();

                    if (Functions.SalesFunctions.CreateInvoiceFromDebitor(4, out _faknr, _dtDebitorToFak, _dtInvoiceFakLin, _dtInvoiceFakLinMem, FakturaCreatedFrom.POS, int.Parse(_nextBonNumber), _bundrabatProcent
                    , Utilities.SqlConnectTranactionsType.TransactionOpenIfNotOpen
                    , out FakHvdTmp_id
                    , GlobalVar.sqlTransactiontrackingSqlDataAdapter
                    , GlobalVar.sqlTransactiontrackingConnection))
                    {
                        Utilities.SqlTracking.CommitTransAction();

                        using (Landaro.DAL.db_conn _conn = new db_conn(this.Name))
                        {
                            //Opdatere Inven
                            Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(FakHvdTmp_id, "FAKLIN_TMP", _conn.da);
                        }

                        _NewTempBilagFaktura = _faknr.ToString(); _posFakOK = true;
                    }
                    else
                    {
                        Utilities.SqlTracking.RollBackTracking();
                        _posFakOK = false;
                    }
                }
               


            }
            // The wait form is closed and disposed on both the success and the failure result
            // before returning.
            _runWaitForm.CloseWaitForm(10);
            _runWaitForm.Dispose();

            return _posFakOK;
        }

        /// <summary>
        /// Sends `args` to the window `targetHWnd` as a WM_COPYDATA message, copying the text as
        /// UTF-16 characters into a buffer allocated with `LocalAlloc`.
        /// </summary>
        public static bool SendArgs(IntPtr targetHWnd, string args)
        {
            Win32.CopyDataStruct cds = new Win32.CopyDataStruct();
            try
            {
                // The byte count is two bytes per UTF-16 char plus one extra char, so "abc" gives
                // (3 + 1) × 2 = 8 bytes, while only the 3 chars are copied into it.
                cds.cbData = (args.Length + 1) * 2;
                cds.lpData = Win32.LocalAlloc(0x0040, cds.cbData);
                // Copy the information from the parameter into the structure
                System.Runtime.InteropServices.Marshal.Copy(args.ToCharArray(),
                    0, cds.lpData, args.Length);
                // `dwData` is set to 1 as the message's identifying value.
                cds.dwData = (IntPtr)1;
                // `SendMessage` waits until the target window has handled the message, so the
                // buffer is still in place while the receiver reads it.
                Win32.SendMessage(targetHWnd, Win32.WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                // `cds.Dispose` runs in finally, after the send or after a failure in the
                // allocation or copy.
                cds.Dispose();
            }
            // The result is true for every path that returns normally, whatever the target window
            // did with the message.
            return true;
        }
        #endregion

    }
}
