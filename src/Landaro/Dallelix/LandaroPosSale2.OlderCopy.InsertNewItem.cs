/*
 * Configures the sales-line grid, passes touch-keyboard keys into a text box, and calculates,
 * checks and stores the lines of a point-of-sale sale. All line arithmetic goes through the shared
 * ultraCalculator1 control, and each calculation clears that control before and after use.
 * CalculateItem works on the quantity, price and discount text boxes, and CalculateItemDataRow
 * works on a PosLine row. CalculateItemDicountAmount turns a discount amount back into a percent
 * and then calls CalculateItem. MakePayKart saves a PosKart header row and InsertNewItem saves
 * PosLine rows, both carrying _guidId as Id, through ToolLib.DbFunctionsAll. InsertNewItem checks
 * the entry against _PosSettings, then either merges it into an existing line for the same item
 * number or appends a new line, and clears _dtVare after a successful insert.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;

using TouchKeyBoard;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;

using GlobalFormLib;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSale2 : Form
    {
        //Forming screen	
        private void uGridItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Each shown column increments visPos before taking it as its position, so the columns
            // below appear in positions 1 to 9 in the order they are written, with the delete
            // button last.
            int visPos = 0;

            //hide unhide all columns		
            uGridItems.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            // Caption is hidden and row selectors are shown; the header of the selector column is
            // drawn transparent.
            uGridItems.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            uGridItems.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            uGridItems.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            //set style, columns etc. on layout
            UltraGridBand uGridBand = e.Layout.Bands[0];

            // Every column is first hidden and made unsortable, so only the columns unhidden by
            // name below are shown; any new column in the bound table stays hidden until it is
            // added here.
            for (int i = 0; i <= uGridBand.Columns.Count - 1; i++)
            {
                uGridBand.Columns[i].Hidden = true;
                GridFilter.@default = uGridBand.Columns[i];
                uGridBand.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            // InitializeLayout can run again when the grid is rebound, and this check keeps a
            // second DeleteButton column from being added. The column is unbound and draws the
            // Delete resource image as a button.
            if (!uGridBand.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn buttonColumn = uGridBand.Columns.Add("DeleteButton");
                buttonColumn.Width = 20;
                buttonColumn.Header.Caption = "-";
                buttonColumn.CellAppearance.Image = Properties.Resources.Delete;
                buttonColumn.CellButtonAppearance.ImageBackground = Properties.Resources.Delete;
                buttonColumn.Style = ColumnStyle.Button;
            }


            //enable wanted columns
            visPos += 1;
            // Rows are sorted ascending by LineNumber. InsertNewItem takes the next line number
            // from the last grid row, and with this sort that row holds the highest LineNumber.
            uGridBand.Columns["LineNumber"].Header.Caption = "#";
            uGridBand.Columns["LineNumber"].Width = 50;
            uGridBand.Columns["LineNumber"].Hidden = false;
            uGridBand.Columns["LineNumber"].Header.VisiblePosition = visPos;
            uGridBand.Columns["LineNumber"].SortIndicator = SortIndicator.Ascending;
            uGridBand.Columns["LineNumber"].CellAppearance.TextHAlign = HAlign.Center;

            visPos += 1;
            // The column keys must match the PosLine table exactly, including the spellings
            // ItemDicountProcent and ItemDicountAmount used further down.
            uGridBand.Columns["ItemDesc"].Header.Caption = "Beskrivelse";
            uGridBand.Columns["ItemDesc"].Width = 200;
            uGridBand.Columns["ItemDesc"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemDesc"].Hidden = false;
            uGridBand.Columns["ItemDesc"].CellAppearance.TextHAlign = HAlign.Left;

            visPos += 1;
            uGridBand.Columns["ItemQuantity"].Header.Caption = "Antal";
            uGridBand.Columns["ItemQuantity"].Width = 100;
            uGridBand.Columns["ItemQuantity"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemQuantity"].Hidden = false;
            uGridBand.Columns["ItemQuantity"].CellAppearance.TextHAlign = HAlign.Center;
            // The format shows thousands separators and two decimals; for example 1234.5 is shown
            // as 1,234.50, with separators taken from the current culture.
            uGridBand.Columns["ItemQuantity"].Style = ColumnStyle.DoubleNonNegative;
            uGridBand.Columns["ItemQuantity"].Format = "#,##0.00";

            visPos += 1;
            uGridBand.Columns["ItemPrice"].Header.Caption = "Pris";
            uGridBand.Columns["ItemPrice"].Width = 100;
            uGridBand.Columns["ItemPrice"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemPrice"].Hidden = false;
            uGridBand.Columns["ItemPrice"].CellAppearance.TextHAlign = HAlign.Center;
            uGridBand.Columns["ItemPrice"].Style = ColumnStyle.DoubleNonNegative;
            uGridBand.Columns["ItemPrice"].Format = "#,##0.00";
   
            visPos += 1;
            // The discount percent shares the numeric style and format of the amount columns, so
            // 12.5 percent is shown as 12.50.
            uGridBand.Columns["ItemDicountProcent"].Header.Caption = "%";
            uGridBand.Columns["ItemDicountProcent"].Width = 75;
            uGridBand.Columns["ItemDicountProcent"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemDicountProcent"].Hidden = false;
            uGridBand.Columns["ItemDicountProcent"].CellAppearance.TextHAlign = HAlign.Center;
            uGridBand.Columns["ItemDicountProcent"].Style = ColumnStyle.DoubleNonNegative;
            uGridBand.Columns["ItemDicountProcent"].Format = "#,##0.00";

            visPos += 1;
            uGridBand.Columns["ItemDicountAmount"].Header.Caption = "Rabat";
            uGridBand.Columns["ItemDicountAmount"].Width = 100;
            uGridBand.Columns["ItemDicountAmount"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemDicountAmount"].Hidden = false;
            uGridBand.Columns["ItemDicountAmount"].CellAppearance.TextHAlign = HAlign.Center;
            uGridBand.Columns["ItemDicountAmount"].Style = ColumnStyle.DoubleNonNegative;
            uGridBand.Columns["ItemDicountAmount"].Format = "#,##0.00";

            visPos += 1;
            // ItemAmount holds the line total after discount, as written by CalculateItem and by
            // the merge path of InsertNewItem.
            uGridBand.Columns["ItemAmount"].Header.Caption = "Beløb";
            uGridBand.Columns["ItemAmount"].Width = 150;
            uGridBand.Columns["ItemAmount"].Header.VisiblePosition = visPos;
            uGridBand.Columns["ItemAmount"].Hidden = false;
            uGridBand.Columns["ItemAmount"].CellAppearance.TextHAlign = HAlign.Center;
            uGridBand.Columns["ItemAmount"].Style = ColumnStyle.DoubleNonNegative;
            uGridBand.Columns["ItemAmount"].Format = "#,##0.00";

            visPos += 1;
            uGridBand.Columns["Valuta"].Header.Caption = "Val";
            uGridBand.Columns["Valuta"].Width = 75;
            uGridBand.Columns["Valuta"].Header.VisiblePosition = visPos;
            uGridBand.Columns["Valuta"].Hidden = false;
            uGridBand.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            visPos += 1;
            // The delete button column is placed after all data columns and is never sortable.
            uGridBand.Columns["DeleteButton"].Header.VisiblePosition = visPos;
            uGridBand.Columns["DeleteButton"].Hidden = false;
            uGridBand.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
   
            // A click selects the whole row instead of entering cell edit, and only one row can be
            // selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared override helper runs after the local settings above, so where it sets the
            // same properties its values take effect.
            ultragrid.set_grid_override_settings(uGridItems, true, true, true);
        }

        /// <summary>
        /// Focus moves to tbDisplay first so the simulated keystrokes land there and not on the
        /// keyboard control.
        /// </summary>
        private void touchKeyBoardNumBig1_UserKeyPressedBig(object sender, KeyboardEventArgsBig e)
        {
            tbDisplay.Focus();
            // SendWait blocks until the keys are processed. The key text is read as a SendKeys
            // string, so characters such as +, ^, % and braces are treated as SendKeys codes, not
            // as literal text.
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

        //calculate antal x pris = beløb (total)
        private void CalculateItem()
        {
            // Computes the line total from tbAntal times tbPris, then applies the percent in
            // tbRabatProcent. The discount amount goes to tbRabatBelob and the total after
            // discount to tbTotalBelob. Any conversion or calculator failure is swallowed, which
            // can leave the boxes partly updated.
            try
            {
                // The calculator is shared by all calculation methods, so it is cleared first to
                // drop any pending operation or value.
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" +
                    tbPris.Value.ToString());
                ultraCalculator1.PushButton("=");
                // For a negative quantity the product is negated, so the discount is worked on the
                // positive amount. The second +/- below restores the sign: -3 × 10.00 gives -30,
                // flipped to 30, 10 percent off gives 27, flipped back to -27.
                if (Convert.ToDouble(tbAntal.Value.ToString()) < 0) ultraCalculator1.PushButton("+/-");

                // Rounding is away from zero, so 2.345 becomes 2.35 and not the banker's 2.34. The
                // text is parsed with the current culture.
                string _sumvarelinie = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                // This undiscounted total is only an intermediate value and is overwritten by the
                // discounted total at the end.
                tbTotalBelob.Value = Convert.ToDouble(_sumvarelinie).ToString();
                ultraCalculator1.Clear();

                //rabat b
                ultraCalculator1.ParseString(_sumvarelinie + "-" + tbRabatProcent.Value.ToString());
                // The code relies on the percent key: with "sum - percent" entered, % shows that
                // percent of the sum. For 30 - 10, % shows 3, which is stored as the discount
                // amount 3.00.
                ultraCalculator1.PushButton("%");
                tbRabatBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                // Pressing = completes the pending subtraction, for example 30 - 3 = 27, giving
                // the total after discount.
                ultraCalculator1.PushButton("=");
                if (Convert.ToDouble(tbAntal.Value.ToString()) < 0) ultraCalculator1.PushButton("+/-");

                // The final total replaces the undiscounted value written earlier, for example
                // 27.00.
                tbTotalBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.Clear();
            }
            catch
            {
            }
        }

        //calculate antal x pris = beløb (total)
        private void CalculateItemDataRow(DataRow _drCalc)
        {
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(_drCalc["ItemQuantity"].ToString() + "*" +
                    _drCalc["ItemPrice"].ToString());
                ultraCalculator1.PushButton("=");
                // As in CalculateItem, a negative quantity is flipped positive here so the
                // discount is taken on the positive amount, and flipped back after =.
                if (Convert.ToDouble(_drCalc["ItemQuantity"].ToString()) < 0) ultraCalculator1.PushButton("+/-");
                string _sumvarelinie = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                // ItemAmount first receives the undiscounted total; it is overwritten below with
                // the amount after discount.
                _drCalc["ItemAmount"] = Convert.ToDouble(_sumvarelinie).ToString();

                ultraCalculator1.Clear();
                //rabat b
                ultraCalculator1.ParseString(_sumvarelinie + "-" + 
                    _drCalc["ItemDicountProcent"].ToString());
                // The percent key turns "sum - percent" into the discount amount, for example 200
                // - 5 % gives 10.
                ultraCalculator1.PushButton("%");
                _drCalc["ItemDicountAmount"] = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                ultraCalculator1.PushButton("=");
                if (Convert.ToDouble(_drCalc["ItemQuantity"].ToString()) < 0) ultraCalculator1.PushButton("+/-");
                // Final discounted total, for example 200 - 10 = 190.00, with the sign restored
                // for negative quantities.
                _drCalc["ItemAmount"] = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.Clear();
            }
            catch
            {
            }
        }

        //calculate amount x price = discount amount
        private void CalculateItemDicountAmount()
        {
            //-----------------------------------------------------------------
            //calculate discount amount as procent
            ultraCalculator1.Clear();
            // Works backwards from the discount amount in tbRabatBelob to a percent in
            // tbRabatProcent, then calls CalculateItem to recalculate from that percent. There is
            // no try block here, so a non-numeric text box value throws to the caller.
            ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" +
                tbPris.Value.ToString());
            ultraCalculator1.PushButton("=");
            // The gross amount is made positive for negative quantities, matching CalculateItem,
            // so the percent comes out positive.
            if (Convert.ToDouble(tbAntal.Value.ToString()) < 0) ultraCalculator1.PushButton("+/-");
            string _sumvarelinie = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
            ultraCalculator1.Clear();

            //calculate dicount in kroner as procentage
            ultraCalculator1.ParseString(Math.Round(Convert.ToDouble(tbRabatBelob.Value.ToString()), 2, MidpointRounding.AwayFromZero).ToString() + "/" +
                                         _sumvarelinie);
            ultraCalculator1.PushButton("=");
            string _discountProcent = Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()).ToString();
            ultraCalculator1.Clear();

            // The fraction is scaled to a percent in a second calculator pass, so 0.15 becomes 15.
            ultraCalculator1.ParseString(_discountProcent + "*100");
            ultraCalculator1.PushButton("=");
            
            tbRabatProcent.Value = Convert.ToDouble(ultraCalculator1.DisplayValue.ToString());
            
            // CalculateItem turns the new percent back into amounts. For 15 percent of 100.00 this
            // gives a discount of 15.00 and a total of 85.00.
            CalculateItem();
        }


        //sum datatable column
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum)
        {
            // Sums one column over all rows. An empty table gives DBNull, whose empty text fails
            // TryParse, so the result is 0.
            decimal d = 0.00m;
            try
            {
                object sumObject;
                // The column name is inserted into the expression unquoted, so it must be a valid
                // DataColumn expression identifier. An unknown column throws and is caught,
                // returning 0.
                sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                d = 0.00m;
                // TryParse uses the current culture and sets d to 0 when parsing fails.
                decimal.TryParse(sumObject.ToString(), out d);

            }
            catch
            {
                d = 0.00m;
            }
            return d;
        }

        //sum datatable column with filter
        public decimal SumCollunmInDataTable(string _collunmName, DataTable _dtSum, string _where)
        {
            // Same as the overload above, but only rows matching the DataTable filter expression
            // _where are summed, for example "ItemQuantity > 0". A filter that matches no rows
            // gives 0.
            decimal d = 0.00m;
            try
            {
                object sumObject;
                // An invalid filter expression throws inside Compute; the catch then returns 0.
                sumObject = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                d = 0.00m;
                decimal.TryParse(sumObject.ToString(), out d);
            }
            catch
            {
                d = 0.00m;
            }
            return d;
        }



        //insert/update
        private void MakePayKart()
        {
            // Creates the sale header row in PosKart with zero totals, no BonDate and BonNo 0. It
            // uses _guidId as Id, the same value InsertNewItem writes to each PosLine row, and
            // saves it at once. Failures are logged only; the method returns nothing, so the
            // caller cannot tell whether the save happened.
            try
            {
                DataRow dr = _dsPos.Tables["PosKart"].NewRow();
                dr["Company"] = GlobalVar.ActiveId;
                dr["Id"] = _guidId.ToString();
                dr["BonNo"] = 0;
                dr["BonDate"] = DBNull.Value;
                dr["AmountTotal"] = 0;
                dr["AmountVat"] = 0;
                dr["Amount"] = 0;
                dr["UserName"] = _medarbejderName;
                dr["KasseNo"] = _kasseNummerUsedInt;
                dr["UserPosId"] = _medarbejderId;

                // The row must be in the table before the save call, which works on the PosKart
                // table through _bsPosKart.
                _dsPos.Tables["PosKart"].Rows.Add(dr);

                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos,
                                                 "PosKart", 0, false, "Id");
            }
            catch (Exception ex)
            {
                // The second argument is the current time with slashes and spaces replaced by
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "LandaroPosSale.cs MakePayKart (#row)", ex, "");
            }
        }

       /// <summary>
       /// Insert new salgslinie
       /// </summary>
       /// <returns>true if inserted, else false</returns>
        private bool InsertNewItem() 
        {
            // le_TransInsert is the return value and becomes true only after a line has been
            // merged or saved. The flag insert records whether all checks passed.
            bool le_TransInsert = false;
            try
            {
                bool insert = true;
                bool krnew = true;

                decimal _pris = 0;
                // A price or quantity that does not parse stays 0. A quantity of 0 is then
                // rejected by the zero-quantity check.
                decimal.TryParse(tbPris.Value.ToString(), out _pris);
                decimal _antal = 0;
                decimal.TryParse(tbAntal.Value.ToString(), out _antal);


                // Absolute quantity, so negative return lines are checked against the same limits
                // as sales; -5 and 5 both give 5.
                decimal quantityAbsoluteMax = new decimal(0.00);
                if (_antal < new decimal(0.00))
                {
                    quantityAbsoluteMax = _antal * -1.00m;
                }
                else
                {
                    quantityAbsoluteMax = _antal;
                }

                //check antal not zero
                if (insert && quantityAbsoluteMax == new decimal(0.00))
                {
                    insert = false;
                    le_TransInsert = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    MessageBoxLandaro.Show("Advarsel: Ulovlig antal!!", "Antal skal være <> 0,00.\nAngiv en antal!", "www.shop-support.example",
                          "Antal på alle salgslinjer skal være angivet i (+) eller (-) tal",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                //check antal max
                if (quantityAbsoluteMax > _PosSettings.QuantityMax && _PosSettings.QuantityCheckOut)
                {
                    insert = false;
                    le_TransInsert = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    MessageBoxLandaro.Show("Advarsel: Ulovlig antal!!", "Antal må ikke overstige " + _PosSettings.QuantityMax.ToString("#,##0.00"), "www.shop-support.example",
                          "Se evt. Dallelix/Tilpasning/Butiks opsætning/Max. antal pr. salgslinje!",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //check salgspris max
                if (insert && (_pris > _PosSettings.MaxSalesPrice && _PosSettings.SalesPriceCheckOut))
                {
                    insert = false;
                    le_TransInsert = false;
                    tbPris.Focus();
                    tbPris.SelectAll();
                    MessageBoxLandaro.Show("Advarsel: Ulovlig salgspris!!", "Salgspris må ikke overstige " + _PosSettings.MaxSalesPrice.ToString("#,##0.00"), "www.shop-support.example",
                          "Se evt. Dallelix/Tilpasning/Butiks opsætning/Max. salgspris pr. varenr.!",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                //check salgspris not zero
                if (insert && _pris == new decimal(0.00) && (tbVareNo.Text != _PosSettings.AllowSalesPriceZero || _dsPos.Tables["PosLine"].Rows.Count > 0))
                {
                    insert = false;
                    le_TransInsert = false;
                    tbPris.Focus();
                    tbPris.SelectAll();
                    MessageBoxLandaro.Show("Advarsel: Ulovlig salgspris!!", "Salgspris på denne vare vare skal være > 0,00.\nAngiv en salgspris!", "www.shop-support.example",
                          "Se evt. Dallelix/Tilpasning/Butiks opsætning/Varenr. 0,00 i salgspris!",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The checks focus and select the offending box and show a message; when any check
                // fails, nothing below runs and false is returned.
                if (insert)
                {

                    // With an empty grid newKr stays 0, so the first line gets LineNumber 0 and
                    // the next one 1.
                    int newKr = 0;

                    //get latest Linierzufuegefunden,
                    if (uGridItems.Rows.Count > 0 & insert)
                    {
                        // Diagnostic messages appear only when _TestRun is set.
                        if (_TestRun) MessageBox.Show("Sidst brugte linjenummer: " + uGridItems.Rows[(uGridItems.Rows.Count - 1)].Cells["LineNumber"].Value.ToString());
                        string _temp = uGridItems.Rows[(uGridItems.Rows.Count - 1)].Cells["LineNumber"].Value.ToString();

                        // The next number is one more than the last grid row's LineNumber; if that
                        // value does not parse, newKr becomes 1.
                        Int32.TryParse(_temp, out newKr);
                        newKr += 1;
                        if (_TestRun) MessageBox.Show("Linenummer: " + _temp + " næstenummer: " + newKr.ToString());

                        //check if same item_no, then do some calculation

                        if (_AfterCalcSameItem && _dtVare.Rows.Count > 0)
                        {
                            foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                            {
                                if (dr["ItemNumber"].ToString() == tbVareNo.Text)
                                {
                                    //totalQuanity + pos quantiy => sum and calc

                                    int drPos = _dsPos.Tables["PosLine"].Rows.IndexOf(dr);
                                    decimal _quantityDb = 0.00m;
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[drPos]["ItemQuantity"].ToString(), out _quantityDb);
                                    decimal _quantityUser = 0.00m;
                                    decimal.TryParse(tbAntal.Value.ToString(), out _quantityUser);
                                    decimal _salesPriceDb = 0.00m;
                                    // The merged line is repriced from StdSalg in _dtVare, not
                                    // from tbPris. Any price or discount typed in the text boxes
                                    // is not used on this path.
                                    decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out _salesPriceDb);
                                    if (!_vareInklMoms)
                                    {
                                        // When the stored price excludes VAT it is raised by 25
                                        // percent and rounded, so 80.00 becomes 100.00.
                                        _salesPriceDb = Math.Round(Convert.ToDecimal(_salesPriceDb) * 1.25m, 2, MidpointRounding.AwayFromZero);
                                    }

                                    // The quantities are added, so 2 on the line plus 3 entered
                                    // gives 5, while a negative entry lowers the line quantity.
                                    _dsPos.Tables["PosLine"].Rows[drPos]["ItemQuantity"] = (_quantityDb + _quantityUser);
                                    //re-calc sales sold item to post calc rules like discount
                                    decimal _afterCalcAmount = 0.00m;
                                    decimal _afterCalcPrice = 0.00m;
                                    decimal _quanitySell = _quantityDb + _quantityUser;
                                    decimal _salesPrice = 0.00m;
                                    decimal _afterCalcDiscountPercent = 0.00m;

                                    // The price-book lookup runs only with the ModPriceBook
                                    // license, _UsePriceDiscount on and _UsePriceDiscountGroupOnly
                                    // off. Otherwise the line keeps StdSalg with no discount
                                    // percent.
                                    if (LicenseUtils.ModPriceBook && _UsePriceDiscount && _dtVare.Rows.Count >= 1 && !_UsePriceDiscountGroupOnly)
                                    {
                                        _afterCalcPrice = new decimal(0.00);
                                        _afterCalcAmount = new decimal(0.00);
                                        _afterCalcDiscountPercent = new decimal(0.00);

                                        _quanitySell = _quantityDb + _quantityUser;
                                        _salesPrice = _salesPriceDb;

                                        using (db_conn db = new db_conn(this.Name))
                                        {
                                            // The lookup uses the item, the customer in
                                            // _debitorToFak, the summed quantity and the active
                                            // currency. It fills price, amount and percent through
                                            // ref parameters; values left at zero are treated
                                            // below as not set.
                                            ItemCustDiscount.GetFromDiscount(
                                                _dsPos.Tables["PosLine"].Rows[drPos]["ItemNumber"].ToString(),
                                                _debitorToFak, _quanitySell, GlobalVar.ActiveStdValuta,
                                                ref _afterCalcPrice, ref _afterCalcAmount, ref _afterCalcDiscountPercent, db.da);
                                        }

                                        // An amount discount on a positive price passes the inner
                                        // test only when the amount is above zero. With
                                        // _calc_discount_to_procent on it is added as a percent:
                                        // an amount of 10 on a price of 100 adds 10 percent.
                                        // Otherwise the price itself is lowered, here to 90.
                                        if (_afterCalcAmount != new decimal(0.00) && _salesPrice > new decimal(0.00))
                                        {
                                            if (_salesPrice > (_salesPrice - _afterCalcAmount) && _calc_discount_to_procent)
                                            {
                                                decimal _newDiscountPercent = new decimal(0.00);
                                                _newDiscountPercent = (_afterCalcAmount / _salesPrice) * 100;

                                                _afterCalcDiscountPercent = _afterCalcDiscountPercent + _newDiscountPercent;
                                            }
                                            else
                                            {
                                                _salesPriceDb = _salesPrice - _afterCalcAmount;
                                            }
                                        }

                                        // A fixed rule price below the base price becomes an added
                                        // percent when converting: a rule price of 80 against 100
                                        // adds 20 percent. In every other case, including a rule
                                        // price above the base, the rule price replaces the price.
                                        if (_afterCalcPrice != new decimal(0.00))
                                        {
                                            decimal _newDiscountAmount = new decimal(0.00);
                                            decimal _newDiscountPercent = new decimal(0.00);
                                            if (_afterCalcPrice < _salesPrice && _calc_discount_to_procent)
                                            {
                                                _newDiscountAmount = _salesPrice - _afterCalcPrice;
                                                // Both rules measure against the unchanged
                                                // _salesPrice, and their percents add: 5 percent
                                                // from the lookup plus 10 from the amount gives 15.
                                                _newDiscountPercent = (_newDiscountAmount / _salesPrice) * 100;
                                                _afterCalcDiscountPercent = _afterCalcDiscountPercent + _newDiscountPercent;
                                            }
                                            else
                                            {
                                                _salesPriceDb = _afterCalcPrice;
                                            }


                                        }

                                        // Shows the lookup result for diagnosis only when the
                                        // master status flag is set.
                                        if (GlobalVar.MasterInfo.MasterStatus) MessageBox.Show("Efterrabat = Pris:" + _afterCalcPrice.ToString() + " Beløb:" + _afterCalcAmount.ToString() + " Procent:" + _afterCalcDiscountPercent.ToString());
                                    }

                                    try
                                    {
                                        decimal _itemAmountUnDiscounted = 0.00m;
                                        decimal _itemDiscountAmount = 0.00m;

                                        // The line total is quantity times the final price,
                                        // rounded. For example, 5 × 90.00 = 450.00; 15 percent
                                        // then gives a discount of 67.50 and a total of 382.50.
                                        _itemAmountUnDiscounted = Math.Round(_quanitySell * _salesPriceDb, 2, MidpointRounding.AwayFromZero);

                                        if (_afterCalcDiscountPercent > decimal.Zero)
                                        {
                                            _itemDiscountAmount = Math.Round(_itemAmountUnDiscounted / 100 * _afterCalcDiscountPercent, 2, MidpointRounding.AwayFromZero);
                                            _itemAmountUnDiscounted = Math.Round(_itemAmountUnDiscounted - _itemDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                        }

                                        // ItemAmountVal is set equal to ItemAmount. A failure
                                        // inside this block is swallowed, leaving the summed
                                        // quantity with the old amounts.
                                        _dsPos.Tables["PosLine"].Rows[drPos]["ItemPrice"] = _salesPriceDb;
                                        _dsPos.Tables["PosLine"].Rows[drPos]["ItemDicountProcent"] = _afterCalcDiscountPercent;
                                        _dsPos.Tables["PosLine"].Rows[drPos]["ItemDicountAmount"] = _itemDiscountAmount;
                                        _dsPos.Tables["PosLine"].Rows[drPos]["ItemAmount"] = _itemAmountUnDiscounted;
                                        _dsPos.Tables["PosLine"].Rows[drPos]["ItemAmountVal"] = _itemAmountUnDiscounted;

                                    }
                                    catch
                                    {
                                    }

                                    // The pending edit is ended and the table's changes are
                                    // accepted. The row is then written with DoUpdate using its
                                    // index and the key columns Id, LineNumber and Company.
                                    _bsPosLines.EndEdit();
                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                    ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], drPos, 0, false, "Id|LineNumber|Company");

                                    // Clearing krnew keeps the new-row path from running, so a
                                    // merge never also adds a line. The break ensures that only
                                    // one matching line is changed.
                                    krnew = false;
                                    le_TransInsert = true;


                                    break;
                                }
                            }
                        }
                    }

                    // Runs when nothing was merged: an empty grid, merging off, or no line with
                    // the same item number.
                    if (krnew & insert)
                    {
                        // A positive price adds a normal line. Its quantity, price, discount and
                        // total come straight from the text boxes, which CalculateItem is expected
                        // to have filled.
                        if (_pris > new decimal(0.00))
                        {
                            DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["Id"] = _guidId.ToString();
                            // newKr is the number worked out above; with an empty grid it is still
                            // 0.
                            dr["LineNumber"] = newKr;
                            dr["ItemNumber"] = tbVareNo.Text;
                            dr["ItemDesc"] = tbBeskrivelse.Text;

                            dr["ItemQuantity"] = tbAntal.Value;
                            dr["ItemPrice"] = tbPris.Value;

                            dr["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr["ItemDicountAmount"] = tbRabatBelob.Value;

                            dr["ItemAmount"] = tbTotalBelob.Value;
                            dr["Valuta"] = GlobalVar.ActiveStdValuta;
                            // The exchange rate is fixed at 100.00, and the currency amount equals
                            // the line amount.
                            dr["ValutaKurs"] = 100.00;

                            dr["ItemAmountVal"] = tbTotalBelob.Value;
                            // DiscountUsed defaults to true; when item data exists it is reset
                            // below from the discount group.
                            dr["DiscountUsed"] = true;

                            //handle moms, 0 = salg + moms, 1 = salg + eu-salg, 2 = salg eksl moms
                            if (_dtVare.Rows.Count > 0)
                            {
                                decimal stdKost = 0.00m;
                                decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out stdKost);
                                dr["ItemCostPrice"] = stdKost;
                                int salesVatCode = 0;
                                Int32.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out salesVatCode);
                                dr["ItemVatCode"] = salesVatCode;
                                int discountGroupId = 0;
                                Int32.TryParse(_dtVare.Rows[0]["DiscountGroupId"].ToString(), out discountGroupId);
                                // A line in a discount group gets DiscountUsed false; a group id
                                // of 0 or one that does not parse stores DBNull and true.
                                if (discountGroupId != 0)
                                {
                                    dr["DiscountGroupId"] = discountGroupId;
                                    dr["DiscountUsed"] = false;
                                }
                                else
                                {
                                    dr["DiscountGroupId"] = DBNull.Value;
                                    dr["DiscountUsed"] = true;
                                }

                                // Only VAT code 2 turns CalcMoms off; codes 0 and 1 and any other
                                // value keep it on.
                                switch (salesVatCode)
                                {
                                    case 0: dr["CalcMoms"] = true;
                                        break;
                                    case 1: dr["CalcMoms"] = true;
                                        break;
                                    case 2: dr["CalcMoms"] = false;
                                        break;
                                    default: dr["CalcMoms"] = true;
                                        break;
                                }
                            }

                            // The row is added before the grid rows are read, because the grid
                            // shows it through the binding. With the ascending LineNumber sort,
                            // the new highest number is the last grid row, which is activated and
                            // selected.
                            _dsPos.Tables["PosLine"].Rows.Add(dr);

                            uGridItems.Rows[(uGridItems.Rows.Count - 1)].Activate();
                            uGridItems.Rows[(uGridItems.Rows.Count - 1)].Selected = true;

                            // The new row is saved through _bsPosLines with Id passed as the key
                            // column name.
                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos,
                                                             "PosLine", 0, false, "Id");

                            // AllowZero is cleared after a priced line and set after the
                            // zero-price line below.
                            AllowZero = false;

                            le_TransInsert = true;
                        }
                        else if (_pris == new decimal(0.00) && tbVareNo.Text == _PosSettings.AllowSalesPriceZero && _dsPos.Tables["PosLine"].Rows.Count == 0)
                        {
                            DataRow dr = _dsPos.Tables["PosLine"].NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["Id"] = _guidId.ToString();
                            dr["LineNumber"] = newKr;
                            dr["ItemNumber"] = tbVareNo.Text;
                            dr["ItemDesc"] = tbBeskrivelse.Text;

                            dr["ItemQuantity"] = tbAntal.Value;
                            dr["ItemPrice"] = tbPris.Value;

                            dr["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr["ItemDicountAmount"] = tbRabatBelob.Value;

                            dr["ItemAmount"] = tbTotalBelob.Value;
                            dr["Valuta"] = GlobalVar.ActiveStdValuta;
                            dr["ValutaKurs"] = 100.00;

                            dr["ItemAmountVal"] = tbTotalBelob.Value;
                            dr["DiscountUsed"] = true;

                            //handle moms, 0 = salg + moms, 1 = salg + eu-salg, 2 = salg eksl moms
                            if (_dtVare.Rows.Count > 0)
                            {
                                // On this path the cost price is written as 0 and no discount
                                // group is stored, whatever _dtVare contains.
                                decimal stdKost = 0.00m;

                                dr["ItemCostPrice"] = stdKost;
                                int salesVatCode = 0;
                                Int32.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out salesVatCode);
                                dr["ItemVatCode"] = salesVatCode;
                                dr["DiscountGroupId"] = DBNull.Value;
                                switch (salesVatCode)
                                {
                                    case 0: dr["CalcMoms"] = true;
                                        break;
                                    case 1: dr["CalcMoms"] = true;
                                        break;
                                    case 2: dr["CalcMoms"] = false;
                                        break;
                                    default: dr["CalcMoms"] = true;
                                        break;
                                }
                            }


                            _dsPos.Tables["PosLine"].Rows.Add(dr);

                            uGridItems.Rows[(uGridItems.Rows.Count - 1)].Activate();
                            uGridItems.Rows[(uGridItems.Rows.Count - 1)].Selected = true;

                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos,
                                                             "PosLine", 0, false, "Id");

                            // After the zero-price first line, buF3 is disabled and AllowZero is
                            // set.
                            buF3.Enabled = false;
                            AllowZero = true;

                            le_TransInsert = true;
                        }
                    }

                    // _dtVare is cleared only after a merge or insert, so a rejected entry keeps
                    // the looked-up item for correction.
                    if (le_TransInsert)
                    {
                        _dtVare.Rows.Clear();
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the method returns the flag as it stood when the
                // exception was thrown.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "LandaroPosSale.cs InsertNewItem (#newrow)", ex, "");
            }
            return le_TransInsert;
        }
    }
}
