/*
 * Adds entered items to the open point-of-sale receipt, resets the entry fields, and writes the
 * receipt totals and payment lines back through DbFunctionsAll. InsertNewItem_OK either raises the
 * quantity on an existing PosLine row, when _AfterCalcSameItem is on and the item already appears,
 * or builds a new PosLine row from the entry controls and item data in _dtVare. UpdateFormTotal
 * and the two UpdatePayKart methods rebuild totals by summing PosLine and PosPayLine columns into
 * the single PosKart row. SelectVare and SelectBon open a searchable grid dialog and hand back the
 * chosen key through a ref string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ToolLib;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;

using Landaro.Reports;

using GlobalCacheAll;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSale2 : Form
    {
        /// <summary>
        /// Runs after an item number, quantity and price have been filled into the entry controls
        /// and _dtVare holds the looked-up item row. Any exception is logged and not rethrown, so a
        /// partly built line may be left behind.
        /// </summary>
        private void InsertNewItem_OK()
        {
            try
            {
                
                // Stays true unless an existing line is merged below; while true, the new-line
                // branches further down run.
                Boolean skipInser = true; //added if after_calc_same_item is true and item is already in list

                Decimal postAmount = new Decimal(0,0,0,false,2);
                // TryParse overwrites the scaled zero from the line above, and leaves zero if the
                // text does not parse. That zero then sends the code to the zero-price branch or
                // to the error message.
                Decimal.TryParse(tbPris.Value.ToString(), out postAmount);

                Decimal postQtyAmount = new Decimal(0, 0, 0, false, 2);
                Decimal.TryParse(tbAntal.Value.ToString(), out postQtyAmount);

                Int32 newRowNumber;
                newRowNumber = 0;

                // With an empty grid, newRowNumber stays 0, so the first line gets LineNumber 0.
                if (uGridItems.Rows.Count > 0)
                {
                    if (_TestRun) MessageBox.Show("Sidst brugte linjenummer: " + uGridItems.Rows[uGridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString());
                    
                    String sLinenumber;
                    sLinenumber = uGridItems.Rows[uGridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString();
                    // The next line number is the last grid row's LineNumber plus one, for example
                    // 4 becomes 5. An unparsable value gives 0, so the next number is 1.
                    Int32.TryParse(sLinenumber, out newRowNumber);
                    newRowNumber++;

                    if (_TestRun) MessageBox.Show("Linenummer: " + sLinenumber + " næstenummer: " + newRowNumber.ToString());

                    //find out if item is already in ordrelines
                    if (_AfterCalcSameItem && _dtVare.Rows.Count > 0)
                    {
                        // Matching is done on PosLine rows by exact item-number text, and only
                        // when the grid already has rows and an item was looked up.
                        foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                        {
                            if (dr["ItemNumber"].ToString() == tbVareNo.Text)
                            {
                                // The index is kept because the rows are then addressed by
                                // position, both here and in DoUpdate below.
                                Int32 _rowIndex = _dsPos.Tables["PosLine"].Rows.IndexOf(dr);
                                
                                Decimal _rowQty = new Decimal(0, 0, 0, false, 2); //raise the quantity instead of creating new line
                                Decimal.TryParse(_dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemQuantity"].ToString(), out _rowQty);

                                Decimal _tbAntal = new Decimal(0, 0, 0, false, 2);
                                Decimal.TryParse(tbAntal.Value.ToString(), out _tbAntal);

                                Decimal _stdSales = new Decimal(0, 0, 0, false, 2);
                                // The merged line is repriced from the item's StdSalg, not from
                                // the price shown in tbPris.
                                Decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out _stdSales);
                                
                                if (!_vareInklMoms) {
                                    // When item prices are stored without VAT, the standard price
                                    // is multiplied by 1.25 and rounded to two decimals, for
                                    // example 80.00 becomes 100.00.
                                    _stdSales = Math.Round(Convert.ToDecimal(_stdSales) * (new Decimal(125, 0, 0, false, 2)), 2, MidpointRounding.AwayFromZero);
                                }
                                
                                // The quantity is written before repricing, so it stays raised
                                // even if the price block below throws and its catch swallows the
                                // error.
                                _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemQuantity"] = _rowQty + _tbAntal;

                                Decimal ItemDiscountAmount = new Decimal(0, 0, 0, false, 2);
                                Decimal ItemDiscountAllocation = new Decimal(0, 0, 0, false, 2);
                                Decimal ItemDiscountPrice = new Decimal(0, 0, 0, false, 2);
                                // Without a price book discount, the totals below use this summed
                                // quantity and the standard price as they are.
                                Decimal _qtyNew = _rowQty + _tbAntal;
                                Decimal _priceNew = new Decimal(0, 0, 0, false, 2);

                                // The customer discount is looked up only when the price book
                                // module and price discounts are on, and group-only discounting is
                                // off.
                                if (LicenseUtils.ModPriceBook && _UsePriceDiscount && _dtVare.Rows.Count >= 1 && !_UsePriceDiscountGroupOnly)
                                {
                                    using (db_conn _sql = new db_conn(this.Name))
                                    {
                                        ItemDiscountAmount = new Decimal(0, 0, 0, false, 2);
                                        ItemDiscountAllocation = new Decimal(0, 0, 0, false, 2);
                                        ItemDiscountPrice = new Decimal(0, 0, 0, false, 2);

                                        _qtyNew = _rowQty + _tbAntal;
                                        _priceNew = _stdSales;

                                        // The discount is looked up for the summed quantity, so
                                        // quantity breaks apply to the whole merged line. The ref
                                        // values come back as a fixed price, an amount and a
                                        // percentage.
                                        Functions.ItemCustDiscount.GetFromDiscount(_dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemNumber"].ToString(), _debitorToFak, _qtyNew, GlobalVar.ActiveStdValuta, ref ItemDiscountPrice, ref ItemDiscountAmount, ref ItemDiscountAllocation, _sql.da);
                                        
                                        // An amount discount is taken off the standard price, for
                                        // example 100 less 10 gives 90.
                                        if (ItemDiscountAmount != new Decimal(0, 0, 0, false, 2) && _priceNew > new Decimal(0, 0, 0, false, 2))
                                            _stdSales = _priceNew - ItemDiscountAmount;

                                        // A fixed discount price wins over the amount result, for
                                        // example 85 replaces the 90 above.
                                        if (ItemDiscountPrice != new Decimal(0, 0, 0, false, 2))
                                            _stdSales = ItemDiscountPrice;

                                        // The discount values are shown only when MasterStatus is
                                        // set.
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                            MessageBox.Show("Efterrabat = Pris:" + ItemDiscountPrice.ToString() + " Beløb:" + ItemDiscountAmount.ToString() + " Procent:" + ItemDiscountAllocation.ToString());
                                    }
                                }

                                //update line totalamount
                                try
                                {
                                    Decimal _TotalAmount = new Decimal(0, 0, 0, false, 2);
                                    Decimal _DiscountAmount = new Decimal(0, 0, 0, false, 2);
                                    
                                    // Example: quantity 3 at 90.00 gives 270.00. A 10 percent
                                    // allocation then gives a discount of 27.00 and a line amount
                                    // of 243.00.
                                    _TotalAmount = Math.Round(_qtyNew * _stdSales, 2, MidpointRounding.AwayFromZero);

                                    if (ItemDiscountAllocation > decimal.Zero)
                                    {
                                        _DiscountAmount = Math.Round((_TotalAmount / 100) * ItemDiscountAllocation, 2, MidpointRounding.AwayFromZero);
                                        _TotalAmount = Math.Round(_TotalAmount - _DiscountAmount, 2, MidpointRounding.AwayFromZero);
                                    }

                                    // The percentage and the computed discount amount are stored
                                    // on the line. ItemAmountVal is given the same value as
                                    // ItemAmount.
                                    _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemPrice"] = _stdSales;
                                    _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemDicountProcent"] = ItemDiscountAllocation;
                                    _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemDicountAmount"] = _DiscountAmount;
                                    _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemAmount"] = _TotalAmount;
                                    _dsPos.Tables["PosLine"].Rows[_rowIndex]["ItemAmountVal"] = _TotalAmount;
                                }
                                catch { }

                                // The binding source edit is ended and the table changes are
                                // accepted before DoUpdate writes the row at _rowIndex, keyed by
                                // Id, LineNumber and Company.
                                _bsPosLines.EndEdit();
                                _dsPos.Tables["PosLine"].AcceptChanges();

                                DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], _rowIndex, 0, false, "Id|LineNumber|Company");

                                // The break means only the first matching line is merged, even if
                                // the item occurs on several lines.
                                skipInser = false;
                                break;
                            }
                        }
                    }
                }

                // Reached when no line was merged. Either a full line is inserted, or a zero-price
                // line is inserted when allowed, or an error is shown.
                if (skipInser)
                {
                    // A normal line needs both a nonzero price and a nonzero quantity. A negative
                    // quantity, as set up by ClearItem, passes this check.
                    if (postAmount != new Decimal(0, 0, 0, false, 2) && postQtyAmount != new Decimal(0, 0, 0, false, 2))
                    {
                        // Insert the new row into the dataset
                        DataRow dNew = _dsPos.Tables["PosLine"].NewRow();
                        dNew["Company"] = GlobalVar.ActiveId; // ID på firmaet der er logget ind
                        // Every line inserted through this method takes its Id from the form-level
                        // _guidId.
                        dNew["Id"] = _guidId.ToString();
                        dNew["LineNumber"] = newRowNumber;
                        dNew["ItemNumber"] = tbVareNo.Text;
                        dNew["ItemDesc"] = tbBeskrivelse.Text;
                        // The quantity, price, discount and total come straight from the entry
                        // controls. Unlike the merge path, no recalculation is done here.
                        dNew["ItemQuantity"] = tbAntal.Value;
                        dNew["ItemPrice"] = tbPris.Value;
                        dNew["ItemDicountProcent"] = tbRabatProcent.Value;
                        dNew["ItemDicountAmount"] = tbRabatBelob.Value;
                        dNew["ItemAmount"] = tbTotalBelob.Value;
                        dNew["Valuta"] = GlobalVar.ActiveStdValuta; // valuta id der skal bruges? den der er logget ind på landaro
                        dNew["ValutaKurs"] = 100.00; // valuta kurs? her vælger du den pt der skal bruges hele tiden
                        dNew["ItemAmountVal"] = tbTotalBelob.Value; // sum af vare beløbet andrer til valuta antal ?
                        dNew["DiscountUsed"] = false;

                        // Cost price, VAT code and discount group are filled only when the item
                        // lookup returned a row. Otherwise those columns keep the table's
                        // defaults.
                        if (_dtVare.Rows.Count > 0)
                        {
                            Decimal _cPrice = new Decimal(0, 0, 0, false, 2);
                            // An unparsable StdKost leaves the cost price at zero.
                            Decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out _cPrice);

                            dNew["ItemCostPrice"] = _cPrice;

                            Int32 _momsKode = 0;

                            Int32.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out _momsKode);

                            dNew["ItemVatCode"] = _momsKode; // Vare momskode
                            
                            Int32 discountId = 0;
                            Int32.TryParse(_dtVare.Rows[0]["DiscountGroupId"].ToString(), out discountId);
                            
                            // A discount group id of 0, or one that does not parse, is stored as
                            // DBNull rather than 0.
                            if (discountId != 0)
                            {
                                dNew["DiscountGroupId"] = discountId;
                            }
                            else
                            {
                                dNew["DiscountGroupId"] = DBNull.Value;
                            }

                            // CalcMoms is false only for VAT code 2. Codes 0, 1 and every other
                            // value mark the line as counted in the CalcMoms=1 sums used by
                            // UpdatePayKart.
                            switch (_momsKode)
                            {
                                case 0:
                                    dNew["CalcMoms"] = true;
                                    break;
                                case 1:
                                    dNew["CalcMoms"] = true;
                                    break;
                                case 2:
                                    dNew["CalcMoms"] = false;
                                    break;
                                default:
                                    dNew["CalcMoms"] = true;
                                    break;
                            }
                        }

                        // Adding the row makes it the last one, which the next two lines rely on
                        // to select it in uGridItems.
                        _dsPos.Tables["PosLine"].Rows.Add(dNew);

                        // Saet valgt linie / opdater grid med ny linie
                        uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                        uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;

                        // The new line is saved through the binding source with Id as the key.
                        DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                        // Marks that the receipt now holds a priced line, the opposite of the
                        // zero-price branch below.
                        AllowZero = false;
                    }
                    else if (postAmount == new Decimal(0, 0, 0, false, 2) && tbVareNo.Text== _PosSettings.AllowSalesPriceZero && _dsPos.Tables["PosLine"].Rows.Count == 0)
                    {
                        // A zero-price line is allowed only for the item number held in
                        // _PosSettings.AllowSalesPriceZero, and only as the first line of the
                        // receipt. The quantity is not checked here.
                        DataRow dNew = _dsPos.Tables["PosLine"].NewRow();
                        dNew["Company"] = GlobalVar.ActiveId; // ID på firmaet der er logget ind
                        dNew["Id"] = _guidId.ToString();
                        dNew["LineNumber"] = newRowNumber;
                        dNew["ItemNumber"] = tbVareNo.Text;
                        dNew["ItemDesc"] = tbBeskrivelse.Text;
                        dNew["ItemQuantity"] = tbAntal.Value;
                        dNew["ItemPrice"] = tbPris.Value;
                        dNew["ItemDicountProcent"] = tbRabatProcent.Value;
                        dNew["ItemDicountAmount"] = tbRabatBelob.Value;
                        dNew["ItemAmount"] = tbTotalBelob.Value;
                        dNew["Valuta"] = GlobalVar.ActiveStdValuta; // valuta id der skal bruges? den der er logget ind på landaro
                        dNew["ValutaKurs"] = 100.00; // valuta kurs? her vælger du den pt der skal bruges hele tiden
                        dNew["ItemAmountVal"] = tbTotalBelob.Value; // sum af vare beløbet andrer til valuta antal ?
                        dNew["DiscountUsed"] = false;

                        if (_dtVare.Rows.Count > 0)
                        {
                            Decimal _cPrice = new Decimal(0, 0, 0, false, 2);
                            // On this path the cost price is forced to zero and StdKost is not
                            // read.
                            dNew["ItemCostPrice"] = _cPrice;

                            Int32 _momsKode = 0;
                            Int32.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out _momsKode);
                            dNew["ItemVatCode"] = _momsKode; // Vare momskode
                            // The discount group is always left null for a zero-price line.
                            dNew["DiscountGroupId"] = DBNull.Value;

                            switch (_momsKode)
                            {
                                case 0:
                                    dNew["CalcMoms"] = true;
                                    break;
                                case 1:
                                    dNew["CalcMoms"] = true;
                                    break;
                                case 2:
                                    dNew["CalcMoms"] = false;
                                    break;
                                default:
                                    dNew["CalcMoms"] = true;
                                    break;
                            }
                        }

                        // As in the branch above, the added row becomes the last grid row and is
                        // activated and selected.
                        _dsPos.Tables["PosLine"].Rows.Add(dNew);

                        // Saet valgt linie / opdater grid med ny linie
                        uGridItems.Rows[uGridItems.Rows.Count - 1].Activate();
                        uGridItems.Rows[uGridItems.Rows.Count - 1].Selected = true;

                        DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");

                        // buF3 is disabled after a zero-price first line, and AllowZero is set so
                        // other code can tell this receipt apart.
                        buF3.Enabled = false;

                        AllowZero = true;
                    }
                    else
                    {
                        // Shown when the price is zero outside the allowed case, or when the price
                        // is set but the quantity is zero.
                        MessageBox.Show("Ingen priser angivet! salgspris <> 0", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Clearing _dtVare ensures the next call does not reuse this item's data. This is
                // skipped when an exception jumps to the catch.
                _dtVare.Rows.Clear();
            }
            catch (Exception _ex)
            {
                // The timestamp passed to the log has slashes and spaces turned into underscores
                // and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs InsertNewItem (#newrow)", _ex, "");
            }
        }


        /// <summary>
        /// Resets the entry controls for the next item and puts focus back on tbDisplay, with
        /// _fieldFocus set to 1.
        /// </summary>
        private void ClearItem()
        {
            _fieldFocus = 1;
            tbDisplay.Text = "";
            tbVareNo.Text = "";
            tbBeskrivelse.Text = "";
            // When pbReturSale on the keypad is visible, the default quantity is -1, so the next
            // inserted line carries a negative quantity and amount.
            if (touchKeyBoardNumBig1.pbReturSale.Visible)
                tbAntal.Value = -1;
            else
                tbAntal.Value = 1; ;
            tbPris.Value = 0;
            tbRabatProcent.Value = 0;
            tbRabatBelob.Value = 0;
            tbTotalBelob.Value = 0;
            tbDisplay.Focus();
        }


        /// <summary>
        /// Recomputes the on-screen receipt total and line and unit counts from PosLine only.
        /// _sumLinesPayed is computed but not shown.
        /// </summary>
        private void UpdateFormTotal()
        {
            Decimal _sumLines;
            _sumLines = SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);

            Decimal _sumLinesPayed;
            _sumLinesPayed = SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);

            Decimal _qty;
            _qty = SumCollunmInDataTable("ItemQuantity", _dsPos.Tables["PosLine"]);

            // The decimal sum is passed to the double-valued control by formatting it and
            // converting it back.
            tbTotalBelobSalg.Value = Convert.ToDouble(_sumLines.ToString());

            // Both counts use the "#,##0.00" format, so 3 lines show as "3.00" with the current
            // culture's separators.
            lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: " + _dsPos.Tables["PosLine"].Rows.Count.ToString("#,##0.00") + " ) ( Enheder: " + _qty.ToString("#,##0.00") + " )";
        }

        /// <summary>
        /// Copies the current totals into row 0 of PosKart and saves it. Row 0 must exist, or the
        /// exception is logged and nothing is saved.
        /// </summary>
        private void UpdatePayKart(Int32 _bonNumber)
        {
            try
            {
                _dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;
                // Only a positive bon number gets a timestamp. Zero or negative clears BonDate.
                if (_bonNumber > 0)
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                Decimal _modtagetBelob = new Decimal();
                Decimal _tilbagebetales = new Decimal();
                Decimal _sumLines = new Decimal();
                Decimal _sumLinesPayed = new Decimal();
                Decimal _byttePenge = new Decimal();

                Decimal _sumLinesWithoutVat = new Decimal();

                _sumLines = SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
                _sumLinesPayed = SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
                _tilbagebetales = SumCollunmInDataTable("AmountRounded", _dsPos.Tables["PosPayLine"]);
                // The fourth argument limits the sum to lines with CalcMoms set, so lines with VAT
                // code 2 are left out of Amount and AmountVat.
                _sumLinesWithoutVat = SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"], "CalcMoms=1");

                _modtagetBelob = _sumLinesPayed;
                if (_TestRun) MessageBox.Show("_sumLinesPayed:" + _sumLinesPayed.ToString() + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" + (_sumLines + _tilbagebetales - _bundrabatBelob).ToString());
                // Change is the amount paid minus the line total plus rounding, less the end
                // discount. Example: 250 paid, 200 of lines, 0 rounding and 10 discount gives 250
                // - 190 = 60.
                _byttePenge = _sumLinesPayed - ((_sumLines + _tilbagebetales) - _bundrabatBelob) ;

                _dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines;
                // The CalcMoms total is treated as including VAT at 1.25. For example, 125.00
                // gives an Amount of 100.00 and an AmountVat of 25.00. These figures are not
                // rounded here.
                _dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = _sumLinesWithoutVat - (_sumLinesWithoutVat / (new Decimal(125, 0, 0, false, 2)));
                _dsPos.Tables["PosKart"].Rows[0]["Amount"] = (_sumLinesWithoutVat / (new Decimal(125, 0, 0, false, 2)));
                _dsPos.Tables["PosKart"].Rows[0]["UserName"] = _medarbejderName;
                _dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _modtagetBelob;
                _dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _byttePenge;
                _dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _tilbagebetales;
                _dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = _kasseNummerUsedInt;
                _dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = _medarbejderId;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = _bundrabatProcent;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = _bundrabatBelob;

                // Unlike UpdatePayKartAll, this save uses Id alone as the key, does not touch
                // BonSalesType, and leaves the payment lines alone.
                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id");
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKart (#PosKart)", _ex, "");
            }
        }

        /// <summary>
        /// Works like UpdatePayKart, but takes the end discount off the totals, sets the sales
        /// type, and stamps every payment line with the bon number.
        /// </summary>
        private void UpdatePayKartAll(Int32 _bonNumber)
        {
            try
            {
                _dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;
                if (_bonNumber > 0)
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                Decimal _modtagetBelob = new Decimal();
                Decimal _tilbagebetales = new Decimal();
                Decimal _sumLines = new Decimal();
                Decimal _sumLinesPayed = new Decimal();
                Decimal _byttePenge = new Decimal();

                Decimal _sumLinesWithoutVat = new Decimal();

                _sumLines = SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
                _sumLinesPayed = SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
                _tilbagebetales = SumCollunmInDataTable("AmountRounded", _dsPos.Tables["PosPayLine"]);
                _sumLinesWithoutVat = SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"], "CalcMoms=1");

                _modtagetBelob = _sumLinesPayed;
                if (_TestRun) MessageBox.Show("_sumLinesPayed:" + _sumLinesPayed.ToString() + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" + (_sumLines + _tilbagebetales - _bundrabatBelob).ToString());
                _byttePenge = _sumLinesPayed - ((_sumLines + _tilbagebetales) - _bundrabatBelob);

                // The pre-discount total is kept separately, and AmountTotal is stored after the
                // end discount.
                _dsPos.Tables["PosKart"].Rows[0]["AmountTotalBeforeDiscount"] = _sumLines;
                _dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines - _bundrabatBelob;
                // The end discount is taken off the CalcMoms total before the VAT split. Example:
                // 200 less 20 gives 180, so Amount is 144 and AmountVat is 36.
                _dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = _sumLinesWithoutVat - _bundrabatBelob - ((_sumLinesWithoutVat - _bundrabatBelob) /  (new Decimal(125, 0, 0, false, 2)));
                _dsPos.Tables["PosKart"].Rows[0]["Amount"] = (_sumLinesWithoutVat - _bundrabatBelob) / (new Decimal(125, 0, 0, false, 2));
                _dsPos.Tables["PosKart"].Rows[0]["UserName"] = _medarbejderName;
                _dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _modtagetBelob;
                _dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _byttePenge;
                _dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _tilbagebetales;
                _dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = _kasseNummerUsedInt;
                _dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = _medarbejderId;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = _bundrabatProcent;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = _bundrabatBelob;

                // A pay-in or pay-out wins over a gift card, giving type 1, then 2, otherwise 0.
                // PayInOutCausesId is written in all three cases.
                if (_pay_in_or_out)
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 1;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }
                else if (_giftCard)
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 2;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }
                else
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 0;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }

                // PosKart is saved before the payment lines, keyed by Id and Company.
                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id|Company");

                if (_dsPos.Tables["PosPayLine"].Rows.Count > 0)
                {
                    // Each payment line gets BonId set to the bon number. Changes are accepted and
                    // the row is then written by index.
                    for (Int32 c = 0; c <= _dsPos.Tables["PosPayLine"].Rows.Count - 1; c++)
                    {
                        _dsPos.Tables["PosPayLine"].Rows[c]["BonId"] = _bonNumber;
                        _dsPos.Tables["PosPayLine"].AcceptChanges();
                        DbFunctionsAll.DoUpdate(_dsPos.Tables["PosPayLine"], c, 0, false, "Id|LineNumber|Company");
                    }
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKartAll (#_dsPos)", _ex, "");
            }
        }

        /// <summary>
        /// Lets the user pick an item from a searchable dialog. varenummer is changed only when OK
        /// is pressed and the chosen row has a non-empty VareNr.
        /// </summary>
        private void SelectVare(ref String varenummer)
        {
            String _varenummer = "";

            // The item list is loaded on first use and cached in _dtVareList. Later calls reuse it
            // until it is emptied.
            if (_dtVareList.Rows.Count == 0)
                _dtVareList = DBVareFunc.GetVareNewList(active_status.ALL);

            GlobalFormLib.SelectSearchFromGridForm_2 zoom = new GlobalFormLib.SelectSearchFromGridForm_2();
            // The dialog gets a copy, so filtering or edits in the dialog do not change the cached
            // list.
            zoom._dtValgFra = _dtVareList.Copy();

            // Number, name and barcode are the three columns shown and searched.
            zoom._field1_name = "VareNr";
            zoom._field1_title = "Nummer";
            zoom._field1_search = true;
            zoom._field1_convert = false;

            zoom._field2_name = "Navn";
            zoom._field2_title = "Varenavn";
            zoom._field2_search = true;
            zoom._field2_convert = false;

            zoom._field3_name = "Barcode";
            zoom._field3_title = "Stregkode";
            zoom._field3_search = true;
            zoom._field3_convert = false;

            zoom.tbSearchText.Focus();

            DialogResult _res = zoom.ShowDialog();

            if (_res == DialogResult.OK)
            {
                // The result is read from the dialog's active grid row after it closes, so that
                // row must still be reachable before Dispose.
                _varenummer = zoom.gridValgFrom.ActiveRow.Cells["VareNr"].Value.ToString();
            }

            if (_varenummer != "")
                varenummer = _varenummer;

            zoom.Dispose();
        }

        /// <summary>
        /// Lets the user pick a receipt from the given table, showing date, amount and till. bonId
        /// is set from the row's Id column, which must exist in _dtSearchId even though it is not
        /// one of the shown fields.
        /// </summary>
        private void SelectBon(ref String bonId, DataTable _dtSearchId)
        {
            String _id = "";

            GlobalFormLib.SelectSearchFromGridForm_2 zoom = new GlobalFormLib.SelectSearchFromGridForm_2();
            zoom._dtValgFra = _dtSearchId.Copy();

            zoom._field1_name = "BonDate";
            zoom._field1_title = "Dato";
            zoom._field1_search = true;
            zoom._field1_convert = false;

            zoom._field2_name = "AmountTotal";
            zoom._field2_title = "Beløb";
            zoom._field2_search = true;
            zoom._field2_convert = false;

            zoom._field3_name = "KasseNo";
            zoom._field3_title = "Kasse";
            zoom._field3_search = true;
            zoom._field3_convert = false;

            zoom.tbSearchText.Focus();

            DialogResult _res = zoom.ShowDialog();

            if (_res == DialogResult.OK)
            {
                _id = zoom.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
            }

            // When the dialog is cancelled, or the Id is empty, the caller's bonId is left
            // unchanged.
            if (_id != "")
                bonId = _id;

            zoom.Dispose();
        }


    }
}
