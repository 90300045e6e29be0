/*
 * Validates the item entered on a point-of-sale form and stores it as a sale line in the PosLine
 * table of _dsPos. InsertNewItem first checks the item number against the product table, then
 * checks the quantity, the configured maximum quantity, the maximum sales price and the zero-price
 * rule. It then either merges the entry into an existing line with the same item number or adds a
 * new row, and returns whether a line was stored. InsertNewItem_OK does the same merge or insert
 * without those checks and warns when no usable price is given. Both read the first row of _dtVare
 * for standard price, cost, code and discount group values, and clear it after storing. ClearItem
 * resets the entry fields for the next item.
 */
#region using

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using System;
using System.Data;
using System.Windows.Forms;
using ToolLib;

#endregion

namespace Landaro.Shared_forms
{
  public partial class LandaroPosSale2 : System.Windows.Forms.Form
  {
        /// <summary>
        /// Returns true only when a line was merged into an existing row or a new row was added.
        /// Any exception is caught and logged, and the value reached so far is returned.
        /// </summary>
        private bool InsertNewItem()
        {
            // Getstatus starts false and every failing check sets it false again. Only the merge
            // path and the two insert paths set it true.
            bool Getstatus = false;
            try
            {
                // statusItemNo gates the later steps: once a check fails it stays false, and the
                // following price checks and storing are skipped. statusAntal stays true unless an
                // existing line absorbs the quantity, in which case no new row is added.
                bool statusItemNo = true;
                bool statusAntal = true;
                decimal tempPrice = 0.00M;
                // TryParse leaves the out value at 0 when the text is not a decimal. An unparsable
                // price is therefore treated as 0.00 and then falls under the zero-price rule
                // below.
                decimal.TryParse(tbPris.Value.ToString(), out tempPrice);
                decimal tempAntal = 0.00M;
                decimal.TryParse(tbAntal.Value.ToString(), out tempAntal);
                // tempAntalAbs is the quantity without its sign, so negative entries face the same
                // zero and maximum checks as positive ones. For example, -3 is checked as 3.
                decimal tempAntalAbs = 0.00M;
                if (tempAntal < 0.00M)
                {
                    tempAntalAbs = tempAntal * -1.0M;
                }
                else
                {
                    tempAntalAbs = tempAntal;
                }
                // The item number is read from tbVareNo. On failure, focus returns to tbDisplay
                // with its text selected, so the next entry replaces it.
                string itemNo = tbVareNo.Text;
                if (string.IsNullOrEmpty(itemNo))
                {
                    statusItemNo = false;
                    Getstatus = false;
                    tbDisplay.Focus();
                    tbDisplay.SelectAll();
                    LandaroMessageBox.Show("Varenummer skal være udfyldt" + System.Environment.NewLine + "Scan en vare eller tryk F5 for at vælge en vare", "Advarsel: Varenummer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    // A separate connection is opened for the existence check only and is disposed
                    // when the using block ends.
                    using (db_conn oCompanyConn = new db_conn(Name))
                    {
                        DataTable dtb4 = new DataTable();
                        dtb4 = db_products_func.get_product_by_product_no(itemNo, true, oCompanyConn.da);
                        // No rows means no product has this item number, so the entry is refused
                        // and the later checks are skipped.
                        if (dtb4.Rows.Count == 0)
                        {
                            statusItemNo = false;
                            Getstatus = false;
                            tbDisplay.Focus();
                            tbDisplay.SelectAll();
                            LandaroMessageBox.Show("Vare med varenummer '" + itemNo + "' findes ikke." + System.Environment.NewLine + "Opret varen i produktkartoteket og prøv igen", "Advarsel: Vare mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                // Runs only when the item number passed. A quantity of exactly 0 is refused
                // whatever its sign.
                if (statusItemNo && tempAntalAbs == 0.00M)
                {
                    statusItemNo = false;
                    Getstatus = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    LandaroMessageBox.Show("Antal skal være <> 0,00.\nAngiv en antal" + System.Environment.NewLine + "Antal på alle salgslinjer skal være angivet i (+) eller (-) tal", "Advarsel: Ulovlig antal", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Both limits are read from _PosSettings through string conversion. If a setting
                // does not parse, QuantityMax becomes 0 and QuantityCheckOut false, which turns
                // this check off.
                decimal QuantityMax;
                bool QuantityCheckOut;
                decimal.TryParse(Convert.ToString(_PosSettings.QuantityMax), out QuantityMax);
                bool.TryParse(Convert.ToString(_PosSettings.QuantityCheckOut), out QuantityCheckOut);
                // This check does not look at statusItemNo, so it can still show its warning after
                // an earlier one. Example: QuantityMax 100 and quantity -150 gives an absolute
                // value of 150, which is refused when QuantityCheckOut is true.
                if (tempAntalAbs > QuantityMax && QuantityCheckOut)
                {
                    statusItemNo = false;
                    Getstatus = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    LandaroMessageBox.Show("Antal må ikke overstige " + QuantityMax.ToString("#,##0.00") + System.Environment.NewLine + "Se evt. Dallelix/Opsætning/Dallelix/Max. antal pr. salgslinje", "Advarsel: Ulovlig antal", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Parsed the same way as the quantity limit. An unparsable SalesPriceCheckOut
                // gives false and switches the price limit off.
                decimal MaxSalesPrice;
                bool SalesPriceCheckOut;
                decimal.TryParse(Convert.ToString(_PosSettings.MaxSalesPrice), out MaxSalesPrice);
                bool.TryParse(Convert.ToString(_PosSettings.SalesPriceCheckOut), out SalesPriceCheckOut);
                // Compares the signed price. For example, with MaxSalesPrice 5000 a price of 6000
                // is refused, while a negative price never exceeds a positive limit.
                if (statusItemNo && tempPrice > MaxSalesPrice && SalesPriceCheckOut)
                {
                    statusItemNo = false;
                    Getstatus = false;
                    tbPris.Focus();
                    tbPris.SelectAll();
                    LandaroMessageBox.Show("Salgspris må ikke overstige " + MaxSalesPrice.ToString("#,##0.00") + System.Environment.NewLine + "Se evt. Dallelix/Opsætning/Dallelix/Max. salgspris pr. varenr.", "Advarsel: Ulovlig salgspris", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // A zero price is accepted only when the item number equals the
                // AllowSalesPriceZero setting and the sale has no lines yet. Any other item at
                // 0.00, or that item once a line exists, is refused here.
                if (statusItemNo && tempPrice == 0.00M)
                {
                    if (tbVareNo.Text != _PosSettings.AllowSalesPriceZero || _dsPos.Tables["PosLine"].Rows.Count > 0)
                    {
                        statusItemNo = false;
                        Getstatus = false;
                        tbPris.Focus();
                        tbPris.SelectAll();
                        LandaroMessageBox.Show("Salgspris på denne vare vare skal være > 0,00.\nAngiv en salgspris" + System.Environment.NewLine + "Se evt. Dallelix/Opsætning/Dallelix/Varenr. 0,00 i salgspris", "Advarsel: Ulovlig salgspris", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Reached with statusItemNo still true only when every check above passed.
                if (statusItemNo)
                {
                    // tempID becomes the new line number. It stays 0 when the grid has no rows, so
                    // the first line of a sale gets number 0.
                    int tempID = 0;
                    //Make lineNumber
                    if (GridItems.Rows.Count > 0 && statusItemNo)
                    {
                        if (_TestRun) LandaroMessageBox.Show("Sidst brugte linjenummer: " + GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString());
                        string TempInt = GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString();
                        int.TryParse(TempInt, out tempID);
                        tempID = tempID + 1;
                        if (_TestRun) LandaroMessageBox.Show("Linenummer: " + TempInt + " næstenummer: " + tempID.ToString());
                        // Merging happens only when the grid already has rows, _AfterCalcSameItem
                        // is on and _dtVare holds a product row.
                        if (_AfterCalcSameItem && _dtVare.Rows.Count > 0)
                        {
                            // The first PosLine row whose ItemNumber text equals tbVareNo is
                            // merged. The break after it leaves any later row with the same number
                            // untouched.
                            foreach (DataRow row in _dsPos.Tables["PosLine"].Rows)
                            {
                                if (row["ItemNumber"].ToString() == tbVareNo.Text)
                                {
                                    // icc is the position of the matching row in PosLine. It is
                                    // used to address the row for every update and is passed to
                                    // DoUpdate.
                                    int icc = _dsPos.Tables["PosLine"].Rows.IndexOf(row);
                                    
                                    decimal tempQtyPS = 0.00M;
                                    // The stored quantity plus the newly entered quantity becomes
                                    // the line's quantity. For example 2 + 3 = 5, or 2 + (-1) = 1.
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[icc]["ItemQuantity"].ToString(), out tempQtyPS);
                                    decimal temp_Qty = 0.00M;
                                    decimal.TryParse(tbAntal.Value.ToString(), out temp_Qty);
                                    decimal tempSalesPrice = 0.00M;
                                    // The merged price is rebuilt from the item's standard sales
                                    // price in _dtVare. It is not taken from tbPris, so a price
                                    // typed by hand for this scan is not used when merging.
                                    // Without a looked-up item in _dtVare no merge is tried.
                                    decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out tempSalesPrice);
                                    if (_vareInklMoms == false)
                                    {
                                        // When _vareInklMoms is false, the standard price is
                                        // multiplied by 1.25 and rounded to two decimals away from
                                        // zero. For example, 80.00 becomes 100.00 and 9.99 becomes
                                        // 12.4875, then 12.49.
                                        tempSalesPrice = Math.Round((Convert.ToDecimal(tempSalesPrice) * 1.25M), 2, MidpointRounding.AwayFromZero);
                                    }
                                    // The new quantity is written before the pricing steps. If the
                                    // amount calculation below throws, the row keeps the new
                                    // quantity.
                                    _dsPos.Tables["PosLine"].Rows[icc]["ItemQuantity"] = (tempQtyPS + temp_Qty);
                                    // The discount values start at zero. With the discount lookup
                                    // off, the merged line is repriced at tempSalesPrice with no
                                    // discount.
                                    decimal tempPrice2 = decimal.Zero;
                                    decimal tempDiscountprocent = decimal.Zero;
                                    decimal tempDiscountAmount = decimal.Zero;
                                    decimal TempQty = tempQtyPS + temp_Qty;
                                    decimal TempPrice = decimal.Zero;
                                    
                                    // The discount lookup needs four conditions: the PriceDiscount
                                    // license flag, _UsePriceDiscount, a product row in _dtVare,
                                    // and _UsePriceDiscountGroupOnly switched off.
                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && _dtVare.Rows.Count >= 1 && !_UsePriceDiscountGroupOnly)
                                    {
                        
                                        tempPrice2 = decimal.Zero;
                                        tempDiscountprocent = decimal.Zero;
                                        tempDiscountAmount = decimal.Zero;
                                        //CalcDiscountTable
                                        //Calculate discount for sales item 
                                        TempQty = tempQtyPS + temp_Qty;
                                        TempPrice = tempSalesPrice;
                                        
                                        
                                        using (db_conn oCompanyConn = new db_conn(Name))
                                        {
                                            // GetFromDiscount gets the item number, _debitorToFak,
                                            // the merged total quantity (not only the new entry)
                                            // and the active currency. It fills in a price, an
                                            // amount and a percent through its ref parameters.
                                            ItemCustDiscount.GetFromDiscount(_dsPos.Tables["PosLine"].Rows[icc]["ItemNumber"].ToString(), _debitorToFak, TempQty, GlobalVar.ActiveStdValuta, ref tempPrice2, ref tempDiscountAmount, ref tempDiscountprocent, oCompanyConn.da);
                                            
                                        }
                                        // The amount is used only when the base price is positive.
                                        // With _calc_discount_to_procent on and a positive amount,
                                        // it becomes extra percent: 20 off 100 adds 20 %.
                                        // Otherwise it is subtracted from the unit price: 100 - 20
                                        // = 80.
                                        if (tempDiscountAmount != decimal.Zero && TempPrice > decimal.Zero)
                                        {
                                            if (TempPrice > TempPrice - tempDiscountAmount && _calc_discount_to_procent == true)
                                            {
                                                decimal tempPercent = tempDiscountAmount / TempPrice * 100.00M;
                                                tempDiscountprocent = tempDiscountprocent + tempPercent;
                                                
                                            }
                                            else
                                            {
                                                tempSalesPrice = TempPrice - tempDiscountAmount;
                                                
                                            }
                                        }
                                        // A returned price is also compared with the undiscounted
                                        // TempPrice. When it is lower and
                                        // _calc_discount_to_procent is on, the difference is added
                                        // as percent: 100 to 75 adds 25 %. Otherwise it replaces
                                        // the unit price, including a price already reduced by the
                                        // amount step.
                                        if (tempPrice2 != decimal.Zero)
                                        {
                                            if (tempPrice2 < TempPrice && _calc_discount_to_procent == true)
                                            {
                                                decimal tempPercent = (TempPrice - tempPrice2) / TempPrice * 100.00M;
                                                tempDiscountprocent = tempDiscountprocent + tempPercent;
                                                
                                            }
                                            else
                                            {
                                                tempSalesPrice = tempPrice2;
                                                
                                            }
                                        }
                                        // When MasterStatus is set, the three looked-up discount
                                        // values are shown in a message box.
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            LandaroMessageBox.Show("Efterrabat = Pris:" + tempPrice2.ToString() + " Beløb:" + tempDiscountAmount.ToString() + " Procent:" + tempDiscountprocent.ToString());
                                        }
                                    }
                                    // The line total is quantity times unit price, rounded. A
                                    // positive percent is taken from that total and subtracted.
                                    // Example: 5 × 12.49 = 62.45; 10 % gives 6.245, rounded to
                                    // 6.25, leaving 56.20. Any exception here is ignored, and the
                                    // row keeps its previous price and amounts.
                                    try
                                    {
                                        decimal TempTotalBelob = 0.00M;
                                        decimal TempRabatBelob = 0.00M;
                                        TempTotalBelob = Math.Round(TempQty * tempSalesPrice, 2, MidpointRounding.AwayFromZero);
                                        if (tempDiscountprocent > decimal.Zero)
                                        {
                                            TempRabatBelob = Math.Round((TempTotalBelob / 100 * tempDiscountprocent), 2, MidpointRounding.AwayFromZero);
                                            TempTotalBelob = Math.Round(TempTotalBelob - TempRabatBelob, 2, MidpointRounding.AwayFromZero);
                                        }
                                        _dsPos.Tables["PosLine"].Rows[icc]["ItemPrice"] = tempSalesPrice;
                                        _dsPos.Tables["PosLine"].Rows[icc]["ItemDicountProcent"] = tempDiscountprocent;
                                        _dsPos.Tables["PosLine"].Rows[icc]["ItemDicountAmount"] = TempRabatBelob;
                                        _dsPos.Tables["PosLine"].Rows[icc]["ItemAmount"] = TempTotalBelob;
                                        // ItemAmountVal receives the same rounded total as
                                        // ItemAmount.
                                        _dsPos.Tables["PosLine"].Rows[icc]["ItemAmountVal"] = TempTotalBelob;
                                    }
                                    catch
                                    {
                                    }
                                    // EndEdit commits pending edits in the binding source, and
                                    // AcceptChanges clears the table's change state. DoUpdate is
                                    // then given the table, the row index and the column list
                                    // "Id|LineNumber|Company".
                                    _bsPosLines.EndEdit();
                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], icc, 0, false, "Id|LineNumber|Company");
                                    // statusAntal false prevents a second, new row for the same
                                    // entry. Getstatus true reports that the entry was stored.
                                    statusAntal = false;
                                    Getstatus = true;
                                    break;
                                }
                            }
                        }
                    }
                    // A new row is added only when no existing line took the quantity and all
                    // checks passed.
                    if (statusAntal && statusItemNo)
                    {
                        // A positive price stores a new row built from the entry fields, so
                        // quantity, price, discounts and total are taken as shown on the form. A
                        // negative price reaches neither branch: nothing is added and false is
                        // returned without a message.
                        if (tempPrice > 0.00M)
                        {
                            DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            // Id ties the line to the current sale through _guidId, and LineNumber
                            // uses the number derived from the grid above.
                            dr["Id"] = _guidId.ToString();
                            dr["LineNumber"] = tempID;
                            dr["ItemNumber"] = tbVareNo.Text;
                            dr["ItemDesc"] = tbBeskrivelse.Text;
                            dr["ItemQuantity"] = tbAntal.Value;
                            dr["ItemPrice"] = tbPris.Value;
                            dr["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr["ItemDicountAmount"] = tbRabatBelob.Value;
                            dr["ItemAmount"] = tbTotalBelob.Value;
                            dr["Valuta"] = GlobalVar.ActiveStdValuta;
                            // ValutaKurs is always 100.0 and the currency is ActiveStdValuta, so
                            // ItemAmountVal simply repeats tbTotalBelob.
                            dr["ValutaKurs"] = 100.0;
                            dr["ItemAmountVal"] = tbTotalBelob.Value;
                            // DiscountUsed defaults to true. It is changed below only when _dtVare
                            // holds a product row.
                            dr["DiscountUsed"] = true;
                            // Without a product row, the cost price, code, discount group and
                            // CalcMoms columns are not set here.
                            if (_dtVare.Rows.Count > 0)
                            {
                                decimal tempCostPrice = 0.00M;
                                decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out tempCostPrice);
                                dr["ItemCostPrice"] = tempCostPrice;
                                int tempVatCode = 0;
                                // Salgsmomskode is parsed as an integer, and an unparsable value
                                // is treated as code 0.
                                int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out tempVatCode);
                                dr["ItemVatCode"] = tempVatCode;
                                int tempDGroupId = 0;
                                int.TryParse(_dtVare.Rows[0]["DiscountGroupId"].ToString(), out tempDGroupId);
                                // A nonzero DiscountGroupId is stored and DiscountUsed is set to
                                // false. A zero or unparsable value stores DBNull and keeps
                                // DiscountUsed true.
                                if (tempDGroupId != 0)
                                {
                                    dr["DiscountGroupId"] = tempDGroupId;
                                    dr["DiscountUsed"] = false;
                                }
                                else
                                {
                                    dr["DiscountGroupId"] = DBNull.Value;
                                    dr["DiscountUsed"] = true;
                                }
                                // CalcMoms is false only for code 2. Codes 0 and 1 and any other
                                // value give true.
                                switch (tempVatCode)
                                {
                                    case 0:
                                        dr["CalcMoms"] = true;
                                        break;
                                    case 1:
                                        dr["CalcMoms"] = true;
                                        break;
                                    case 2:
                                        dr["CalcMoms"] = false;
                                        break;
                                    default:
                                        dr["CalcMoms"] = true;
                                        break;
                                }
                            }
                            // After the row is added, the grid's last row is activated and
                            // selected. DoInsertUpdateCancel is then called with "Save" for the
                            // PosLine table, with "Id" as its key list.
                            _dsPos.Tables["PosLine"].Rows.Add(dr);
                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                            // AllowZero is false after a normally priced line and true after the
                            // zero-priced first line.
                            AllowZero = false;
                            Getstatus = true;
                        }
                        else if (tempPrice == 0.00M && tbVareNo.Text == _PosSettings.AllowSalesPriceZero && _dsPos.Tables["PosLine"].Rows.Count == 0)
                        {
                            // This zero-price path mirrors the rule in the validation: only the
                            // AllowSalesPriceZero item, and only as the first line of the sale.
                            // Its cost price is forced to 0.00 and no discount group is stored.
                            DataRow dr1 = _dsPos.Tables["PosLine"].NewRow();
                            dr1["Company"] = GlobalVar.ActiveId;
                            dr1["Id"] = _guidId.ToString();
                            dr1["LineNumber"] = tempID;
                            dr1["ItemNumber"] = tbVareNo.Text;
                            dr1["ItemDesc"] = tbBeskrivelse.Text;
                            dr1["ItemQuantity"] = tbAntal.Value;
                            dr1["ItemPrice"] = tbPris.Value;
                            dr1["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr1["ItemDicountAmount"] = tbRabatBelob.Value;
                            dr1["ItemAmount"] = tbTotalBelob.Value;
                            dr1["Valuta"] = GlobalVar.ActiveStdValuta;
                            dr1["ValutaKurs"] = 100.0;
                            dr1["ItemAmountVal"] = tbTotalBelob.Value;
                            dr1["DiscountUsed"] = true;
                            if (_dtVare.Rows.Count > 0)
                            {
                                decimal tempCostPrice = 0.00M;
                                dr1["ItemCostPrice"] = tempCostPrice;
                                int tempVatCode = 0;
                                int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out tempVatCode);
                                dr1["ItemVatCode"] = tempVatCode;
                                dr1["DiscountGroupId"] = DBNull.Value;
                                switch (tempVatCode)
                                {
                                    case 0:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 1:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 2:
                                        dr1["CalcMoms"] = false;
                                        break;
                                    default:
                                        dr1["CalcMoms"] = true;
                                        break;
                                }
                            }
                            _dsPos.Tables["PosLine"].Rows.Add(dr1);
                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                            // buF3 is disabled after the zero-priced first line has been stored.
                            buF3.Enabled = false;
                            AllowZero = true;
                            Getstatus = true;
                        }
                    }
                    // _dtVare is cleared only after a line was stored. After a refused entry the
                    // product row remains in _dtVare.
                    if (Getstatus)
                    {
                        _dtVare.Rows.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is passed to Log_files.Error_log_email with the current time as
                // text, with '/' and ' ' replaced by '_' and ':' removed. Nothing is shown to the
                // user.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs InsertNewItem (#newrow)", ex, "");
            }
            return Getstatus;
        }
        /// <summary>
        /// Merges or inserts the entered item like InsertNewItem, but without the item, quantity or
        /// limit checks, and returns nothing. The merge ignores _calc_discount_to_procent, new rows
        /// always get DiscountUsed false, and a warning appears when no usable price or quantity is
        /// given.
        /// </summary>
        private void InsertNewItem_OK()
        {
            try
            {
                bool statusAntal = true;
                decimal tempPrice = 0.00M;
                decimal.TryParse(tbPris.Value.ToString(), out tempPrice);
                decimal tempAntal = 0.00M;
                decimal.TryParse(tbAntal.Value.ToString(), out tempAntal);
                // The line number is derived as in InsertNewItem: the last grid row's LineNumber
                // plus one, or 0 for an empty grid.
                int tempID = 0;
                //Make lineNumber
                if (GridItems.Rows.Count > 0)
                {
                    if (_TestRun) LandaroMessageBox.Show("Sidst brugte linjenummer: " + GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString());
                    string TempInt = GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString();
                    int.TryParse(TempInt, out tempID);
                    tempID = tempID + 1;
                    if (_TestRun) LandaroMessageBox.Show("Linenummer: " + TempInt + " næstenummer: " + tempID.ToString());
                    // Same merge conditions as InsertNewItem: rows already in the grid,
                    // _AfterCalcSameItem on, and a product row in _dtVare.
                    if (_AfterCalcSameItem && _dtVare.Rows.Count > 0)
                    {
                        foreach (DataRow row in _dsPos.Tables["PosLine"].Rows)
                        {
                            if (row["ItemNumber"].ToString() == tbVareNo.Text)
                            {
                                int i = _dsPos.Tables["PosLine"].Rows.IndexOf(row);
                                
                                decimal tempQtyPS = 0.00M;
                                decimal.TryParse(_dsPos.Tables["PosLine"].Rows[i]["ItemQuantity"].ToString(), out tempQtyPS);
                                decimal temp_Qty = 0.00M;
                                decimal.TryParse(tbAntal.Value.ToString(), out temp_Qty);
                                decimal tempSalesPrice = 0.00M;
                                decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out tempSalesPrice);
                                if (_vareInklMoms == false)
                                {
                                    tempSalesPrice = Math.Round((Convert.ToDecimal(tempSalesPrice) * 1.25M), 2, MidpointRounding.AwayFromZero);
                                }
                                _dsPos.Tables["PosLine"].Rows[i]["ItemQuantity"] = (tempQtyPS + temp_Qty);
                                decimal tempPrice2 = decimal.Zero;
                                decimal tempDiscountprocent = decimal.Zero;
                                decimal tempDiscountAmount = decimal.Zero;
                                decimal TempQty = tempQtyPS + temp_Qty;
                                decimal TempPrice = decimal.Zero;
                                
                                // In this branch a nonzero discount amount is always subtracted
                                // from a positive price, and a returned price always replaces the
                                // result. For example, 100 with amount 20 gives 80, and a returned
                                // price of 75 then gives 75. A percent from the lookup still
                                // applies to the total below.
                                if (LicenseUtils.PriceDiscount && _UsePriceDiscount && _dtVare.Rows.Count >= 1 && !_UsePriceDiscountGroupOnly)
                                {
                                    
                                    using (db_conn oCompanyConn = new db_conn(Name))
                                    {
                                        tempPrice2 = decimal.Zero;
                                        tempDiscountprocent = decimal.Zero;
                                        tempDiscountAmount = decimal.Zero;
                                        //CalcDiscountTable
                                        //Calculate discount for sales item
                                        TempQty = tempQtyPS + temp_Qty;
                                        TempPrice = tempSalesPrice;
                                        
                                        
                                        ItemCustDiscount.GetFromDiscount(_dsPos.Tables["PosLine"].Rows[i]["ItemNumber"].ToString(), _debitorToFak, TempQty, GlobalVar.ActiveStdValuta, ref tempPrice2, ref tempDiscountAmount, ref tempDiscountprocent, oCompanyConn.da);
                                        if (tempDiscountAmount != decimal.Zero && TempPrice > decimal.Zero)
                                        {
                                            tempSalesPrice = TempPrice - tempDiscountAmount;
                                            
                                        }
                                        if (tempPrice2 != decimal.Zero)
                                        {
                                            tempSalesPrice = tempPrice2;
                                            
                                        }
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            LandaroMessageBox.Show("Efterrabat = Pris:" + tempPrice2.ToString() + " Beløb:" + tempDiscountAmount.ToString() + " Procent:" + tempDiscountprocent.ToString());
                                        }
                                    }
                                }
                                // Same total calculation as in InsertNewItem: quantity × price
                                // rounded, minus a rounded percent discount. Exceptions are
                                // ignored here too.
                                try
                                {
                                    decimal TempTotalBelob = 0.00M;
                                    decimal TempRabatBelob = 0.00M;
                                    TempTotalBelob = Math.Round(TempQty * tempSalesPrice, 2, MidpointRounding.AwayFromZero);
                                    if (tempDiscountprocent > decimal.Zero)
                                    {
                                        TempRabatBelob = Math.Round((TempTotalBelob / 100 * tempDiscountprocent), 2, MidpointRounding.AwayFromZero);
                                        TempTotalBelob = Math.Round(TempTotalBelob - TempRabatBelob, 2, MidpointRounding.AwayFromZero);
                                    }
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemPrice"] = tempSalesPrice;
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemDicountProcent"] = tempDiscountprocent;
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemDicountAmount"] = TempRabatBelob;
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemAmount"] = TempTotalBelob;
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemAmountVal"] = TempTotalBelob;
                                }
                                catch
                                {
                                }
                                // The merged row is committed and written with the same sequence
                                // as in InsertNewItem.
                                _bsPosLines.EndEdit();
                                _dsPos.Tables["PosLine"].AcceptChanges();
                                DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], i, 0, false, "Id|LineNumber|Company");
                                // statusAntal false skips the insert paths below for this entry.
                                statusAntal = false;
                                break;
                            }
                        }
                    }
                }
                if (statusAntal)
                {
                    // A new row needs a nonzero price and a nonzero quantity. A negative price is
                    // accepted here, unlike in InsertNewItem.
                    if (tempPrice != 0.00M && tempAntal != 0.00M)
                    {
                        DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Id"] = _guidId.ToString();
                        dr["LineNumber"] = tempID;
                        dr["ItemNumber"] = tbVareNo.Text;
                        dr["ItemDesc"] = tbBeskrivelse.Text;
                        dr["ItemQuantity"] = tbAntal.Value;
                        dr["ItemPrice"] = tbPris.Value;
                        dr["ItemDicountProcent"] = tbRabatProcent.Value;
                        dr["ItemDicountAmount"] = tbRabatBelob.Value;
                        dr["ItemAmount"] = tbTotalBelob.Value;
                        dr["Valuta"] = GlobalVar.ActiveStdValuta;
                        dr["ValutaKurs"] = 100.0;
                        dr["ItemAmountVal"] = tbTotalBelob.Value;
                        // DiscountUsed is false for every new row on this path, whether or not a
                        // discount group is stored.
                        dr["DiscountUsed"] = false;
                        if (_dtVare.Rows.Count > 0)
                        {
                            decimal tempCostPrice = 0.00M;
                            decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out tempCostPrice);
                            dr["ItemCostPrice"] = tempCostPrice;
                            int tempVatCode = 0;
                            int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out tempVatCode);
                            dr["ItemVatCode"] = tempVatCode;
                            int tempDGroupId = 0;
                            // A nonzero DiscountGroupId is stored, otherwise DBNull. DiscountUsed
                            // is left unchanged either way.
                            int.TryParse(_dtVare.Rows[0]["DiscountGroupId"].ToString(), out tempDGroupId);
                            if (tempDGroupId != 0)
                            {
                                dr["DiscountGroupId"] = tempDGroupId;
                            }
                            else
                            {
                                dr["DiscountGroupId"] = DBNull.Value;
                            }
                            // CalcMoms is false only for code 2, as in InsertNewItem.
                            switch (tempVatCode)
                            {
                                case 0:
                                    dr["CalcMoms"] = true;
                                    break;
                                case 1:
                                    dr["CalcMoms"] = true;
                                    break;
                                case 2:
                                    dr["CalcMoms"] = false;
                                    break;
                                default:
                                    dr["CalcMoms"] = true;
                                    break;
                            }
                        }
                        _dsPos.Tables["PosLine"].Rows.Add(dr);
                        GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                        GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                        DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                        AllowZero = false;
                    }
                    else if (tempPrice == 0.00M && tbVareNo.Text == _PosSettings.AllowSalesPriceZero && _dsPos.Tables["PosLine"].Rows.Count == 0)
                    {
                        // Zero-price first line for the AllowSalesPriceZero item, with cost price
                        // 0.00 and no discount group.
                        DataRow dr1 = _dsPos.Tables["PosLine"].NewRow();
                        dr1["Company"] = GlobalVar.ActiveId;
                        dr1["Id"] = _guidId.ToString();
                        dr1["LineNumber"] = tempID;
                        dr1["ItemNumber"] = tbVareNo.Text;
                        dr1["ItemDesc"] = tbBeskrivelse.Text;
                        dr1["ItemQuantity"] = tbAntal.Value;
                        dr1["ItemPrice"] = tbPris.Value;
                        dr1["ItemDicountProcent"] = tbRabatProcent.Value;
                        dr1["ItemDicountAmount"] = tbRabatBelob.Value;
                        dr1["ItemAmount"] = tbTotalBelob.Value;
                        dr1["Valuta"] = GlobalVar.ActiveStdValuta;
                        dr1["ValutaKurs"] = 100.0;
                        dr1["ItemAmountVal"] = tbTotalBelob.Value;
                        dr1["DiscountUsed"] = false;
                        if (_dtVare.Rows.Count > 0)
                        {
                            decimal tempCostPrice = 0.00M;
                            dr1["ItemCostPrice"] = tempCostPrice;
                            int tempVatCode = 0;
                            int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out tempVatCode);
                            dr1["ItemVatCode"] = tempVatCode;
                            dr1["DiscountGroupId"] = DBNull.Value;
                            switch (tempVatCode)
                            {
                                case 0:
                                    dr1["CalcMoms"] = true;
                                    break;
                                case 1:
                                    dr1["CalcMoms"] = true;
                                    break;
                                case 2:
                                    dr1["CalcMoms"] = false;
                                    break;
                                default:
                                    dr1["CalcMoms"] = true;
                                    break;
                            }
                        }
                        _dsPos.Tables["PosLine"].Rows.Add(dr1);
                        GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                        GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;
                        DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                        // As in InsertNewItem, buF3 is disabled and AllowZero set after a
                        // zero-priced first line.
                        buF3.Enabled = false;
                        AllowZero = true;
                    }
                    else
                    {
                        // Reached when the quantity is 0, or when the price is 0 outside the
                        // zero-price rule. No row is added.
                        LandaroMessageBox.Show("Ingen priser angivet. salgspris <> 0", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // _dtVare is cleared whether or not a line was stored, as long as nothing threw
                // before this point.
                _dtVare.Rows.Clear();
            }
            catch (Exception ex)
            {
                // Logged the same way as in InsertNewItem, and nothing is shown to the user.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs InsertNewItem (#newrow)", ex, "");
            }

        }
        /// <summary>
        /// Resets the entry fields for the next item, sets _fieldFocus to 1 and puts focus on
        /// tbDisplay.
        /// </summary>
        private void ClearItem()
        {
            _fieldFocus = 1;
            tbDisplay.Text = "";
            tbVareNo.Text = "";
            tbBeskrivelse.Text = "";
            // The default quantity is -1 while pbReturSale on TouchKeyCashRegisterWhite1 is
            // visible, and 1 otherwise. In that mode the next line starts with a negative
            // quantity.
            if (TouchKeyCashRegisterWhite1.pbReturSale.Visible)
            {
                tbAntal.Value = -1;
            }
            else
            {
                tbAntal.Value = 1;
            }
            // Price, both discount fields and the total are reset to 0, so a new entry must set a
            // price before it can pass the zero-price rule.
            tbPris.Value = 0;
            tbRabatProcent.Value = 0;
            tbRabatBelob.Value = 0;
            tbTotalBelob.Value = 0;
            tbDisplay.Focus();
        }


    }
}
