/*
 * Part of the point-of-sale form: it logs an employee in from the employee-number box, builds the
 * receipt data, lays out the item grid, works out line amounts and closes the register. A
 * successful Enter on the first tab loads the products, calls MakeNewBon and moves the user to the
 * second tab, where items are entered through tbDisplay. MakeNewBon, MakeNewParkBon and
 * MakeNewBonCommittee each replace the shared _dsPos and its tables, relate head, lines and pay
 * lines by "Id", and rebind GridItems through the binding sources. MakePayKart writes into the
 * "PosKart" table of that DataSet, so one of those three must have run first. The three Calculate
 * methods share ultraCalculator1 and clear it before and after use.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.DateTimeCalendar;
using Landaro.Utilities.Loader;
using Landaro.Utilities.PrintPageGdi;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TouchKeyBoard;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {
        /// <summary>
        /// Handles Enter in the employee box in two modes: when no one is logged in it looks up the
        /// typed number; when someone is, a non-empty entry only reopens the sale tab with a fresh
        /// receipt.
        /// </summary>
        private void TbxEmployeeNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter have the same value, so either test matches the one Enter
            // key.
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter))
            {
                // A touch "clear" action arrives as text ending in "actionbutton_clear": the
                // substring from the first "actionbutton_" to the end must equal it exactly. For
                // example, "12actionbutton_clear" empties the box, but "actionbutton_clearX" does
                // not.
                if ((TbxEmployeeNo.Text.Contains("actionbutton_") && (TbxEmployeeNo.Text.Substring(TbxEmployeeNo.Text.IndexOf("actionbutton_"), TbxEmployeeNo.Text.Length - TbxEmployeeNo.Text.IndexOf("actionbutton_"))) == "actionbutton_clear"))
                { TbxEmployeeNo.Text = ""; }
            }
            // A cleared box is empty here, so a clear action never goes on to a login.
            if (e.KeyCode == Keys.Return && TabControlMain.SelectedTab.Index == 0 && !string.IsNullOrEmpty(TbxEmployeeNo.Text))
            {
                if (_loggedIn == true)
                {
                    // lMedarbejderFindesIkke is the "employee not found" label; while it is shown,
                    // Enter resets the login instead of opening a receipt.
                    if (lMedarbejderFindesIkke.Visible == false)
                    {
                        if (TbxEmployeeNo.Text != "")
                        {
                            try
                            {
                                // The connection is only opened here; its adapter, conn.da, is
                                // passed to the product load and to MakeNewBon.
                                using (var conn = new db_conn(this.Name))
                                {
                                    // Suppressing the key stops the Enter from also reaching the
                                    // control that gets focus on the new tab.
                                    e.SuppressKeyPress = true;
                                    e.Handled = true;
                                    // The tab switch comes before the loads, so if a load throws,
                                    // the sale tab is already shown and tab 0 is disabled; the
                                    // catch below only logs.
                                    TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                                    TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                                    TabControlMain.Tabs[0].Enabled = false;
                                    TabControlMain.Tabs[1].Enabled = true;
                                    _dtVare = db_products_func.get_product_by_product_no("", false, conn.da);
                                    MakeNewBon(conn.da);
                                    ClearItem();
                                    // Focus passes through tbVareNo and ends on tbDisplay, where
                                    // item entry and touch-key input go.
                                    tbVareNo.Focus();
                                    tbDisplay.Focus();
                                }
                            }
                            catch (Exception ex)
                            {
                                // The error is logged with the current time, with "/", spaces and
                                // ":" replaced or removed, and with the global user; it is not
                                // rethrown.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FrmMenuLogin XQ (gBtnClick)", ex, Function_global_parameters.user_inf.created_by);
                            }
                        }
                        else
                        {
                            ResetMedarbejderLogin();
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            return;
                        }
                    }
                    else
                    {
                        if (lMedarbejderFindesIkke.Visible == true)
                        {
                            ResetMedarbejderLogin();
                            lMedarbejderFindesIkke.Visible = true;
                            tbDisplay.Text = "";
                            return;
                        }
                    }
                }
                else
                {
                    // Not logged in: clear the previous employee before the lookup, so a failed
                    // lookup leaves no old name behind.
                    lMedarbejderFindesIkke.Visible = false;
                    EmployeeNamePOS = "";
                    EmployeeIdPOS = -1;

                    // TryParse writes its out value in every case; text that is not an integer,
                    // such as "12a", makes EmployeeIdPOS 0, and that id is looked up.
                    int.TryParse(TbxEmployeeNo.Text, out EmployeeIdPOS);

                    _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(EmployeeIdPOS);
                    // Only exactly one matching row logs in; zero rows or several rows both take
                    // the failure path below.
                    if (_dtMedarbejderOne.Rows.Count == 1)
                    {
                        using (var conn = new db_conn(this.Name))
                        {
                            // _loggedIn is set first, so later Enters in this box take the
                            // logged-in branch above.
                            _loggedIn = true;
                            // The name shown in the status label and later stored on the receipt
                            // head by MakePayKart comes from the PosUserName column.
                            EmployeeNamePOS = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            lMedarbejderLoggedIn.Text = "Medarbejder: (" + EmployeeIdPOS.ToString() + ") " + EmployeeNamePOS;

                            e.SuppressKeyPress = true; //Blocks event from olv
                            e.Handled = true;
                            _dtVare = db_products_func.get_product_by_product_no("", false, conn.da);
                            MakeNewBon(conn.da);
                            ClearItem();


                            // Here the receipt is built before the tab switch, the reverse of the
                            // logged-in branch.
                            TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                            TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                            TabControlMain.Tabs[0].Enabled = false;
                            TabControlMain.Tabs[1].Enabled = true;

                            tbVareNo.Focus();
                            tbDisplay.Focus();
                        }
                    }
                    else
                    {
                        // Failure path: the box is emptied, the id goes back to -1 and the
                        // not-found label is shown, so the next Enter with a new number retries
                        // the lookup.
                        TbxEmployeeNo.Text = "";
                        _loggedIn = false;
                        EmployeeNamePOS = "";
                        EmployeeIdPOS = -1;
                        lMedarbejderFindesIkke.Visible = true;
                        lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                    }
                }
            }
        }
        private void buDagenSalg_Click(object sender, EventArgs e)
        {
            // The turnover window is modal; focus returns to the item entry box only after it
            // closes.
            PosTurnover loPrintVareEndDayTurn = new PosTurnover();
            loPrintVareEndDayTurn.ShowDialog();
            tbDisplay.Focus();


        }

        private void buLukKasse_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (this.DisplayMessage(this, "Ønsker du at lukke kasse " + CashRegister.ToString() + " ?", "", "Luk kasse", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (_useDisplay == true)
                {
                    // FindWindow returns 0 when no window has this exact title, and then the "0;"
                    // message is not sent.
                    int handle = Win32.FindWindow(null, "Landaro BIXOLON display");
                    if (handle != 0)
                    {
                        SendArgs((IntPtr)handle, "0;");
                    }
                }

                DBPosFunc loProdListLast = new DBPosFunc();

                // The register is unlocked for CashRegister before the form closes.
                loProdListLast.LockOnLockKasse(false, CashRegister);

                this.Close();
            }
        }

        private void BtnPrintLastBon_Click(object sender, EventArgs e)
        {
            // Same path as the print-last-receipt key handled from tbDisplay.
            TbDisplayKeyDown_printlastbon();
        }
        /// <summary>
        /// Sets up only the unbound delete column, at position 1 and 20 pixels wide;
        /// GridItems_InitializeLayout below sets the full layout with a 60-pixel version.
        /// </summary>
        private void _GridItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int ix = 0;
            ix++;
            UltraGridBand band = e.Layout.Bands[0];
            // The Exists test keeps a second layout pass from adding the column twice.
            if (!band.Columns.Exists("DeleteButton")) { band.Columns.Add("DeleteButton"); }
            band.Columns["DeleteButton"].Style = ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = ix;
            band.Columns["DeleteButton"].Header.Caption = "";
            band.Columns["DeleteButton"].Width = 20;
            band.Columns["DeleteButton"].CellActivation = Activation.Disabled;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
        }
        /// <summary>
        /// Lays out the receipt-line grid: it hides every bound column, then shows eight named
        /// columns in order, followed by the delete button.
        /// </summary>
        void GridItems_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ix = 0;

            UltraGridBand band = e.Layout.Bands[0];
            // The hidden columns get positions 1001, 1002 and so on, which keeps them behind
            // positions 1 to 9 given to the shown columns below.
            int iVisablePosition = 1000;
            // This loop must run before the named settings, because it hides every column,
            // including the ones shown below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.ApplyFilter(band.Columns[i]);
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                // The assignment both increases iVisablePosition and uses the new value; the first
                // column gets 1001.
                band.Columns[i].Header.VisiblePosition = iVisablePosition = iVisablePosition + 1;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
            }
            // ix counts the shown columns: LineNumber 1, ItemDesc 2, ItemQuantity 3, ItemPrice 4,
            // ItemDicountProcent 5, ItemDicountAmount 6, ItemAmount 7, Valuta 8 and DeleteButton
            // 9.
            ix++;
            band.Columns["LineNumber"].Header.Caption = "#";
            band.Columns["LineNumber"].Width = 50;
            band.Columns["LineNumber"].Hidden = false;
            band.Columns["LineNumber"].Header.VisiblePosition = ix;
            // LineNumber is the only column given an ascending sort indicator; every other column
            // was set to Disabled in the loop.
            band.Columns["LineNumber"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["LineNumber"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            ix++;
            band.Columns["ItemDesc"].Header.Caption = "Beskrivelse";
            band.Columns["ItemDesc"].Width = 200;
            band.Columns["ItemDesc"].Header.VisiblePosition = ix;

            band.Columns["ItemDesc"].Hidden = false;
            band.Columns["ItemDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            ix++;
            band.Columns["ItemQuantity"].Header.Caption = "Antal";
            band.Columns["ItemQuantity"].Width = 100;
            band.Columns["ItemQuantity"].Header.VisiblePosition = ix;
            band.Columns["ItemQuantity"].Hidden = false;


            band.Columns["ItemQuantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemQuantity"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.NumericSpinner;
            // The format shows thousands separators and two decimals, for example 1234.5 as
            // 1,234.50 in an invariant-style culture.
            band.Columns["ItemQuantity"].Format = "#,##0.00";



            ix++;
            band.Columns["ItemPrice"].Header.Caption = "Pris";
            band.Columns["ItemPrice"].Width = 100;
            band.Columns["ItemPrice"].Header.VisiblePosition = ix;
            band.Columns["ItemPrice"].Hidden = false;





            band.Columns["ItemPrice"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemPrice"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.NumericSpinner;
            band.Columns["ItemPrice"].Format = "#,##0.00";

            ix++;
            band.Columns["ItemDicountProcent"].Header.Caption = "%";
            band.Columns["ItemDicountProcent"].Width = 75;
            band.Columns["ItemDicountProcent"].Header.VisiblePosition = ix;
            band.Columns["ItemDicountProcent"].Hidden = false;

            band.Columns["ItemDicountProcent"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemDicountProcent"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.NumericSpinner;
            band.Columns["ItemDicountProcent"].Format = "#,##0.00";

            ix++;
            band.Columns["ItemDicountAmount"].Header.Caption = "Rabat";
            band.Columns["ItemDicountAmount"].Width = 100;
            band.Columns["ItemDicountAmount"].Header.VisiblePosition = ix;
            band.Columns["ItemDicountAmount"].Hidden = false;


            band.Columns["ItemDicountAmount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemDicountAmount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.NumericSpinner;
            band.Columns["ItemDicountAmount"].Format = "#,##0.00";


            ix++;
            band.Columns["ItemAmount"].Header.Caption = "Beløb";
            band.Columns["ItemAmount"].Width = 150;
            band.Columns["ItemAmount"].Header.VisiblePosition = ix;
            band.Columns["ItemAmount"].Hidden = false;


            band.Columns["ItemAmount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["ItemAmount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.NumericSpinner;
            band.Columns["ItemAmount"].Format = "#,##0.00";


            ix++;
            band.Columns["Valuta"].Header.Caption = "Val";
            band.Columns["Valuta"].Width = 75;
            band.Columns["Valuta"].Header.VisiblePosition = ix;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ix++;
            // DeleteButton is not a data column; it is added as an unbound column if the bound
            // table has none.
            if (!band.Columns.Exists("DeleteButton")) { band.Columns.Add("DeleteButton"); }
            band.Columns["DeleteButton"].Style = ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = ix;
            band.Columns["DeleteButton"].Header.Caption = "";
            band.Columns["DeleteButton"].Width = 60;
            band.Columns["DeleteButton"].CellActivation = Activation.Disabled;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].MinWidth = 60;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.ImageHAlign = HAlign.Center;
            band.Columns["DeleteButton"].CellAppearance.ImageVAlign = VAlign.Middle;
            band.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;

            // With single row selection and row-select on click, a click selects one whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(GridItems, true, true, true, false, null, null, null, null, RowSelectorNumberStyle.RowIndex, null);

        }
        /// <summary>
        /// Makes the row of the clicked button the active, selected row before DeleteKey_Pressed
        /// runs, so the delete acts on the row the user clicked.
        /// </summary>
        private void GridItems_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            ((UltraGridBase)GridItems).Rows[e.Cell.Row.Index].Activate();
            ((UltraGridBase)GridItems).ActiveRow.Selected = true;
            if (e.Cell.Column.Key == "DeleteButton")
            {
                DeleteKey_Pressed();

            }

        }

        private void GridItems_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

        }
        /// <summary>
        /// Shows a small wait form while it loads the active pay types and builds a new receipt
        /// with MakeNewBon; _rowNo is not read.
        /// </summary>
        private void GetData(int _rowNo, SqlDataAdapter da)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {
                this._runWaitForm.SetLoaderText("Loading.. [ Produktkartotek ]..", 500);

                _dtPosPayTypes = db_pos_func.GetPosPayTypesIsActive(da);

                MakeNewBon(da);
                this._runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            }
            finally
            {
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Passes each on-screen register key to tbDisplay as a typed key.
        /// </summary>
        private void TouchKeyCashRegisterWhite1_UserKeyPressedCashRegister(object sender, KeyboardEventArgsCashRegister e)
        {
            // SendKeys types into whichever control has focus, so focus and a caret at the end of
            // the text must be set first; otherwise the key could land elsewhere or replace
            // selected text.
            tbDisplay.Focus();
            tbDisplay.SelectionStart = tbDisplay.Text.Length;
            tbDisplay.SelectionLength = 0;
            // The key string uses SendKeys syntax, so characters such as "+", "^", "%", "~" and
            // braces have special meaning there.
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

        #region Calculator
        /// <summary>
        /// Computes the line shown in the entry boxes: gross = quantity × price, then the discount
        /// from tbRabatProcent, and writes tbRabatBelob and tbTotalBelob.
        /// </summary>
        private void CalculateItem()
        {
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" + tbPris.Value);
                ultraCalculator1.PushButton("=");
                // For a negative quantity the product is negative, and "+/-" turns it positive, so
                // the discount is worked out on the size of the amount. For example, -2 × 10 gives
                // -20 on the display and 20 after the flip.
                if (System.Convert.ToDouble(tbAntal.Value) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }
                // Each amount is rounded to two decimals with halves away from zero; for example,
                // 2.125 becomes 2.13.
                string Count = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();

                // This value is only a first write; tbTotalBelob is overwritten with the net
                // amount further down.
                tbTotalBelob.Value = Convert.ToDouble(Count).ToString();

                ultraCalculator1.Clear();
                // The code takes the display after "%" as the discount amount and the display
                // after the following "=" as the net amount.
                ultraCalculator1.ParseString(Count + "-" + tbRabatProcent.Value);
                ultraCalculator1.PushButton("%");
                tbRabatBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.PushButton("=");
                // The second flip makes the net amount negative again for a negative quantity,
                // while tbRabatBelob keeps its positive value.
                if (System.Convert.ToDouble(tbAntal.Value) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }
                tbTotalBelob.Value = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.Clear();
            }
            catch
            {
                ultraCalculator1.Clear();
                tbTotalBelob.Value = "0";
                tbRabatBelob.Value = "0";
            }
        }
        /// <summary>
        /// Does the same two-step calculation as CalculateItem, but reads ItemQuantity, ItemPrice
        /// and ItemDicountProcent from a receipt line and writes ItemAmount and ItemDicountAmount
        /// back to it.
        /// </summary>
        private void CalculateItemDataRow(System.Data.DataRow _drCalc)
        {
            try
            {
                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(_drCalc["ItemQuantity"].ToString() + "*" + _drCalc["ItemPrice"]);
                ultraCalculator1.PushButton("=");
                if (System.Convert.ToDouble(_drCalc["ItemQuantity"].ToString()) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }
                string Count = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();

                // ItemAmount first holds the gross amount and is replaced by the net amount below.
                _drCalc["ItemAmount"] = Convert.ToDouble(Count).ToString();

                ultraCalculator1.Clear();
                ultraCalculator1.ParseString(Count + "-" + _drCalc["ItemDicountProcent"]);
                ultraCalculator1.PushButton("%");
                _drCalc["ItemDicountAmount"] = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();
                ultraCalculator1.PushButton("=");
                // This sign test reads the row's ItemQuantity, so the flip on the net amount
                // follows the row being calculated.
                if (System.Convert.ToDouble(_drCalc["ItemQuantity"].ToString()) < 0)
                {
                    ultraCalculator1.PushButton("+/-");
                }
                _drCalc["ItemAmount"] = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();

                ultraCalculator1.Clear();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs CalculateItemDataRow (#row)", ex, "");
                throw;
            }
        }
        /// <summary>
        /// Works backwards from a discount amount to a percentage, then lets CalculateItem
        /// recompute the line from that percentage. For example, quantity 2 at price 50 gives 100;
        /// a discount of 15 gives 15 / 100 = 0.15, and × 100 makes tbRabatProcent 15.
        /// </summary>
        private void CalculateItemDicountAmount()
        {
            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(tbAntal.Value.ToString() + "*" + tbPris.Value);
            ultraCalculator1.PushButton("=");
            // The same flip as in CalculateItem, so the percentage is based on the size of the
            // gross amount even for a negative quantity.
            if (System.Convert.ToDouble(tbAntal.Value) < 0)
            {
                ultraCalculator1.PushButton("+/-");
            }
            string loSum = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue), 2, MidpointRounding.AwayFromZero).ToString();

            ultraCalculator1.Clear();
            // The discount amount is rounded to two decimals before the division.
            ultraCalculator1.ParseString(Math.Round(Convert.ToDouble(tbRabatBelob.Value), 2, MidpointRounding.AwayFromZero).ToString() + "/" + loSum);
            ultraCalculator1.PushButton("=");
            string loldrabat = Convert.ToDouble(ultraCalculator1.DisplayValue).ToString();
            ultraCalculator1.Clear();
            ultraCalculator1.ParseString(loldrabat + "*100");
            ultraCalculator1.PushButton("=");

            tbRabatProcent.Value = Convert.ToDouble(ultraCalculator1.DisplayValue);
            // This method has no try/catch, so a conversion failure here reaches the caller before
            // CalculateItem runs.
            CalculateItem();


        }
        

        #endregion

        /// <summary>
        /// Starts a receipt for the current _guidId: it loads head, lines and pay lines into a
        /// fresh DataSet, relates them and binds the grid to the lines.
        /// </summary>
        private void MakeNewBon(SqlDataAdapter da)
        {
            _dsPos = new DataSet();
            // These tables are not renamed here, unlike in the park and committee versions, so the
            // relations below need the loader to return them named PosKart, PosLine and
            // PosPayLine.
            _dtPosKart = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
            _dtPosLines = db_pos_func.GetPosLineForId(_guidId.ToString(), da);
            _dtPosPayLines = db_pos_func.get_pos_pay_line_for_id(_guidId.ToString(), da);
            // Copy and then Clear give empty park tables with the same columns as the live ones.
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();
            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();
            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);
            // The relations join on the "Id" column at both levels; with false no constraints are
            // created, so lines need no matching head row.
            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);
            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);
            // The binding sources are chained head to lines to pay lines through the relation
            // names; these must match the names given to the relations above. While the head has
            // no row, the pay lines are the table's own: those of this receipt, none yet.
            _bsPosKart.DataSource = _dsPos;
            _bsPosKart.DataMember = "PosKart";
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            RelationBinding.Chain(_bsPosPayLines, _bsPosLines, "Rel_PosLine_PosPayLine", _dsPos.Tables["PosPayLine"]);

            // The grid shows the line source, so it lists only the lines of the current head row.
            GridItems.SetDataBinding(_bsPosLines, "");
        }
        /// <summary>
        /// Loads the parked receipt with id _guidId_parm in place of the current data, with the
        /// same tables, relations and binding chain as MakeNewBon.
        /// </summary>
        private void MakeNewParkBon(string _guidId_parm, SqlDataAdapter da)
        {
            _dsPos = new DataSet();
            _dtPosKart = db_pos_func.GetPosKartParkForId(_guidId_parm.ToString(), da);
            // The tables are renamed so the lookups by name in the relations and binding below
            // resolve.
            _dtPosKart.TableName = "PosKart";
            // AcceptChanges sets every loaded row to Unchanged, so a later save sees only edits
            // made after loading.
            _dtPosKart.AcceptChanges();
            _dtPosLines = db_pos_func.GetPosLineParkForId(_guidId_parm.ToString(), da);
            _dtPosLines.TableName = "PosLine";
            _dtPosLines.AcceptChanges();
            // Pay lines come from the same loader MakeNewBon uses, with the parked id.
            _dtPosPayLines = db_pos_func.get_pos_pay_line_for_id(_guidId_parm.ToString(), da);
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();
            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();
            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);
            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);
            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);
            // A new head source: Mono's line source, chained to the old one, asks it for its current row at the old
            // position while it moves from an empty list to the parked head, where .NET gives the parked head's lines.
            _bsPosKart = new BindingSource(_dsPos, "PosKart");
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            RelationBinding.Chain(_bsPosPayLines, _bsPosLines, "Rel_PosLine_PosPayLine", _dsPos.Tables["PosPayLine"]);
            GridItems.SetDataBinding(_bsPosLines, "");
        }
        /// <summary>
        /// Loads a receipt for _guidId through the static DBPosFunc loaders, without an adapter,
        /// and then sets up the data in the same way as MakeNewParkBon.
        /// </summary>
        private void MakeNewBonCommittee(string _guidId)
        {
            // The parameter _guidId hides the field of the same name, so every load here uses the
            // passed id.
            _dsPos = new DataSet();
            _dtPosKart = DBPosFunc.GetPosKartCommitteeForId(_guidId);
            _dtPosKart.TableName = "PosKart";
            _dtPosKart.AcceptChanges();
            _dtPosLines = DBPosFunc.GetPosLineCommitteeForId(_guidId);
            _dtPosLines.TableName = "PosLine";
            _dtPosLines.AcceptChanges();
            _dtPosPayLines = DBPosFunc.GetPosPayLineForId(_guidId);
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();
            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();
            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);
            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);
            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);
            // A new head source, as in MakeNewParkBon.
            _bsPosKart = new BindingSource(_dsPos, "PosKart");
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            RelationBinding.Chain(_bsPosPayLines, _bsPosLines, "Rel_PosLine_PosPayLine", _dsPos.Tables["PosPayLine"]);
            GridItems.SetDataBinding(_bsPosLines, "");
        }
        /// <summary>
        /// Adds the head row of the current receipt to PosKart and saves it: the key is _guidId,
        /// bon number and amounts start at 0, the date is empty, and the register and employee come
        /// from the form.
        /// </summary>
        private void MakePayKart()
        {
            try
            {
                DataRow drTotal = _dsPos.Tables["PosKart"].NewRow();
                drTotal["Company"] = GlobalVar.ActiveId;
                // Lines and pay lines whose "Id" equals this value become this head's children
                // through the relations built in MakeNewBon.
                drTotal["Id"] = _guidId.ToString();
                drTotal["BonNo"] = 0;
                drTotal["BonDate"] = DBNull.Value;
                drTotal["AmountTotal"] = 0;
                drTotal["AmountVat"] = 0;
                drTotal["Amount"] = 0;
                drTotal["UserName"] = EmployeeNamePOS;
                drTotal["KasseNo"] = CashRegister;
                drTotal["UserPosId"] = EmployeeIdPOS;
                _dsPos.Tables["PosKart"].Rows.Add(drTotal);

                // The save goes through _bsPosKart and the "PosKart" table, keyed on "Id"; its
                // remaining arguments are passed through as they stand.
                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id");
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs MakePayKart (#row)", ex, "");
            }
        }
    }
}
