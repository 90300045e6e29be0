/*
 * Handles events for a creditor payment form that has two grids. gridDebitor lists creditors; its
 * layout handler picks and formats the visible columns, and its row handler colours the overdue
 * balance. Activating a creditor row reads that creditor's entries through the
 * "Rel_Kreditor_Poster" relation of _dsCreditor, sorts the open, due amounts into five age buckets
 * and sums the payment amounts into the form's text boxes. Double-clicking a creditor row, or
 * clicking its check box, goes through DoubleClickRow, which toggles MakeThisDebitor and enables
 * or disables gridPoster. gridPoster_InitializeRow colours each entry row by payment form and by
 * the sign of its amount.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Landaro;
using Landaro.DAL;
using Landaro.Bank;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Functions;

namespace Landaro.Bank
{
    public partial class CreditorPayments : Form
    {

        /// <summary>
        /// Colours one gridPoster entry row. For Overforsel, Dankort or Mobilepay with a negative
        /// BelobVAL, only the Betalingsform cell is coloured, in a colour for that method. A zero
        /// or positive amount, or any other payment form, turns the whole row light red and the
        /// cell deep red. Example: Dankort with -250 gives a Light Orange cell, while Dankort with
        /// 250 gives a red row.
        /// </summary>
        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            DateTime dtDateValue1 = System.DateTime.Today;
            DateTime dtDateValue2;

            // An empty or unreadable Forfaldsdato leaves DateTime.MinValue (year 1), which the
            // next check replaces with the fixed 2001 date.
            DateTime.TryParse(e.Row.Cells["Forfaldsdato"].Value.ToString(), out dtDateValue2);
            if (dtDateValue2 == new DateTime(01, 01, 01, 00, 00, 00, 000))
                dtDateValue2 = new DateTime(2001, 01, 01, 00, 00, 00, 000);

            decimal deValue = new decimal(0.00);
            // An unreadable amount leaves deValue at 0, so that row falls into the red
            // zero-or-positive branch.
            decimal.TryParse(e.Row.Cells["BelobVAL"].Value.ToString(), out deValue);
            string BilagsType = e.Row.Cells["BilagsType"].Value.ToString();
            int BilagsNr = 0;
            int.TryParse(e.Row.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
            string Kontonr = e.Row.Cells["KontoNr"].Value.ToString();

            int Betalingsform = 0;
            int.TryParse(e.Row.Cells["Betalingsform"].Value.ToString(), out Betalingsform);
            if (Betalingsform == (int)betalingsform.Overforsel || Betalingsform == (int)betalingsform.Dankort || Betalingsform == (int)betalingsform.Mobilepay)
            {
                if (deValue < new decimal(0.00))
                {
                    if (Betalingsform == (int)betalingsform.Overforsel)
                        e.Row.Cells["Betalingsform"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    else if (Betalingsform == (int)betalingsform.Dankort)
                        e.Row.Cells["Betalingsform"].Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                    else if (Betalingsform == (int)betalingsform.Mobilepay)
                        e.Row.Cells["Betalingsform"].Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                }
                else if (deValue >= new decimal(0.00))
                {

                    e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    e.Row.Cells["Betalingsform"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                }
            }
            else
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                e.Row.Cells["Betalingsform"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
            }



            bool MakeThisCreditorLine = false;
            // bool.TryParse accepts "True" or "False" in any case; any other text leaves false, so
            // those cells are not coloured green.
            bool.TryParse(e.Row.Cells["MakeThisCreditorLine"].Value.ToString(), out MakeThisCreditorLine);
            if (MakeThisCreditorLine)
            {
                e.Row.Cells["MakeThisCreditorLine"].Appearance.StyleResourceName = "Rainbow 12 Green";
                e.Row.Cells["PayBelobVAL"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }


            // Commits any pending cell edits in gridPoster to its data source. This runs again for
            // every row the grid initializes.
            gridPoster.UpdateData();

            if (dtDateValue2 <= dtDateValue1) // IT´s Expired
            {
            }


        }
        /// <summary>
        /// Toggles MakeThisDebitor on a creditor row, but only while buBeregn is enabled and
        /// buDanKladde is disabled; otherwise it shows a message and changes nothing. Selecting
        /// sets the cell green, enables gridPoster and moves its selection to the first entry.
        /// Deselecting resets the colours to black on white and disables gridPoster. The method
        /// returns true in every case.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool ret = true;

            if (buBeregn.Enabled == true && buDanKladde.Enabled == false)
            {

                // The direct cast requires the cell to hold a bool; a DBNull value makes it throw
                // InvalidCastException.
                if ((bool)_thisRow.Cells["MakeThisDebitor"].Value == false)
                {

                    gridPoster.Enabled = true;
                    _thisRow.Cells["MakeThisDebitor"].Value = true;


                    _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = "Rainbow 12 Green";
                    _thisRow.Refresh();

                    // The selection is cleared before the first entry is activated, so exactly one
                    // gridPoster row ends up selected. With no entries, no row is activated.
                    gridPoster.Selected.Rows.Clear();
                    gridPoster.ActiveRow = null;
                    if (gridPoster.Rows.Count > 0)
                    {
                        gridPoster.Rows[0].Activate();
                        gridPoster.Rows[0].Selected = true;
                    }


                }
                else
                {
                    gridPoster.Enabled = false;

                    _thisRow.Cells["MakeThisDebitor"].Value = false;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = System.Drawing.Color.Black;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = System.Drawing.Color.White;
                    _thisRow.Refresh();
                }



                // The order matters. Leaving edit mode pushes the check box value into the grid's
                // binding. EndEdit then writes it into the current DataRow. AcceptChanges then
                // marks every row in _dsCreditor as unchanged, so the toggle does not show up as a
                // pending change.
                gridDebitor.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                _bsCreditor.EndEdit();
                _dsCreditor.AcceptChanges();
            }
            else
            {
                MessageBox.Show("Nulstil betalinger hvis der skal til- fra- vælges kreditor!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            return ret;
        }
        /// <summary>
        /// Builds the creditor grid's layout: one row selected at a time, and a click on any cell
        /// selects the whole row. Every column is hidden first; then the listed columns are shown
        /// with a caption, width and position taken from visible_pos. Because visible_pos is
        /// incremented before each block, the on-screen order follows the order of the blocks in
        /// the code. Only MakeThisDebitor, shown as a check box, is editable.
        /// </summary>
        private void gridDebitor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_pos = 0;
            gridDebitor.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridDebitor.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent; // BackgroundImage not showing on RowSelectors!!!

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = gridDebitor.DisplayLayout.Bands[0];

            // Hides every column and passes it to GridFilter.gridFilterHiddenColumns. A column the
            // data source adds later stays hidden unless a block below shows it.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.gridFilterHiddenColumns(band.Columns[i]);
            }


            /// set the columes /// 

            /// MakeThisDebitor
            visible_pos++;
            band.Columns["MakeThisDebitor"].Header.Caption = "Valgt";
            band.Columns["MakeThisDebitor"].Width = 100;
            band.Columns["MakeThisDebitor"].Header.VisiblePosition = visible_pos;
            band.Columns["MakeThisDebitor"].Hidden = false;
            band.Columns["MakeThisDebitor"].CellDisplayStyle = CellDisplayStyle.CheckBox;
            band.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["MakeThisDebitor"].CellActivation = Activation.AllowEdit;


            visible_pos++;
            band.Columns["KreditorNr"].Header.Caption = "KreditorNr.";
            band.Columns["KreditorNr"].Width = 125;
            band.Columns["KreditorNr"].Header.VisiblePosition = visible_pos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KreditorNr"].CellActivation = Activation.NoEdit;


            visible_pos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = visible_pos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;
            
            visible_pos++;
            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = visible_pos;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Adresse1"].CellActivation = Activation.NoEdit;

            visible_pos++;
            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = visible_pos;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Adresse2"].CellActivation = Activation.NoEdit;

            visible_pos++;
            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = visible_pos;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PostNr"].CellActivation = Activation.NoEdit;

            visible_pos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = visible_pos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Bynavn"].CellActivation = Activation.NoEdit;
               
            visible_pos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = visible_pos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Bynavn"].CellActivation = Activation.NoEdit;

            visible_pos++;
            // The balance is displayed as a double with the format "#,##0.00". For example, 1234.5
            // shows as 1,234.50, using the separators of the current culture.
            band.Columns["DebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            band.Columns["DebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["DebSaldo"].Header.Caption = "Saldo";
            band.Columns["DebSaldo"].CellActivation = Activation.NoEdit;
            band.Columns["DebSaldo"].Width = 100;
            band.Columns["DebSaldo"].Header.VisiblePosition = visible_pos;
            band.Columns["DebSaldo"].Hidden = false;
            band.Columns["DebSaldo"].Format = "#,##0.00";
            band.Columns["DebSaldo"].CellAppearance.TextHAlign = HAlign.Right;

            visible_pos++;
            band.Columns["ForfaldenDebSaldo"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            band.Columns["ForfaldenDebSaldo"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["ForfaldenDebSaldo"].Header.Caption = "Forfalden";
            band.Columns["ForfaldenDebSaldo"].CellActivation = Activation.NoEdit;
            band.Columns["ForfaldenDebSaldo"].Width = 100;
            band.Columns["ForfaldenDebSaldo"].Header.VisiblePosition = visible_pos;
            band.Columns["ForfaldenDebSaldo"].Hidden = false;
            band.Columns["ForfaldenDebSaldo"].Format = "#,##0.00";
            band.Columns["ForfaldenDebSaldo"].CellAppearance.TextHAlign = HAlign.Right;


            ultragrid.set_grid_override_settings(gridDebitor, true, true, true, false, null, null);
        }
        /// <summary>
        /// Makes sure the DebSaldo and ForfaldenDebSaldo columns exist, adding unbound ones if the
        /// data lacks them, so the cell lookups below can find them. The overdue cell is shown red
        /// only when both balances are non-zero. Otherwise its colours are reset and its value is
        /// overwritten with 0. Example: DebSaldo 0 and ForfaldenDebSaldo 200 displays 0.
        /// </summary>
        private void gridDebitor_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("ForfaldenDebSaldo"))
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("ForfaldenDebSaldo");
            if (!gridDebitor.DisplayLayout.Bands[0].Columns.Exists("DebSaldo"))
                gridDebitor.DisplayLayout.Bands[0].Columns.Add("DebSaldo");

            decimal deSaldo = new decimal(0.00);
            decimal.TryParse(e.Row.Cells["DebSaldo"].Value.ToString(), out deSaldo);
            decimal deForSaldo = new decimal(0.00);
            // An unreadable value leaves 0, which sends the row to the reset branch.
            decimal.TryParse(e.Row.Cells["ForfaldenDebSaldo"].Value.ToString(), out deForSaldo);

            /// if debet saldo have value and Forfaldensaldo have value -- red 
            if(deForSaldo != new decimal(0.00) && deSaldo != new decimal(0.00))
            {
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Red;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
            }
            else
            {
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.ForeColor = System.Drawing.Color.Black;
                e.Row.Cells["ForfaldenDebSaldo"].Appearance.BackColor = System.Drawing.Color.White;
                e.Row.Cells["ForfaldenDebSaldo"].Value = new decimal(0.00);
            }
        }
        /// <summary>
        /// Recalculates the aging and payment boxes for the creditor that just became active. The
        /// creditor's DataRow comes from _bsCreditor.Current, so the binding source must point at
        /// the same record as gridDebitor.ActiveRow. gridPoster is disabled first and re-enabled
        /// only when this creditor is marked MakeThisDebitor and has at least one entry. The totals
        /// start at 0 on every call, so a creditor without entries shows zeros.
        /// </summary>
        private void gridDebitor_AfterRowActivate(object sender, EventArgs e)
        {
            gridPoster.Enabled = false;

            DateTime date1, date2, date3, date4, date5;
            decimal dtble12 = new decimal(0.00);
            decimal dtble11 = new decimal(0.00);
            decimal dtble10 = new decimal(0.00);
            decimal dtble09 = new decimal(0.00);
            decimal dtble08 = new decimal(0.00);

            decimal dtblePaymentSaldo = new decimal(0.00);

            tbCreditorPayAll.Value = new decimal(0.00);

            DataRow dataRow = ((DataRowView)_bsCreditor.Current).Row;
            int rowPosition = _dsCreditor.Tables["Kreditor"].Rows.IndexOf(((DataRowView)_bsCreditor.Current).Row);

            // GetChildRows throws if _dsCreditor has no relation named "Rel_Kreditor_Poster".
            DataRow[] debitorChildRow = dataRow.GetChildRows("Rel_Kreditor_Poster");

            bool IsThisGridRowActivePay = false;
            // gridDebitor.ActiveRow is read directly, so this handler relies on there being an
            // active row. Valuta is read here and shown in lValuta at the end.
            bool.TryParse(gridDebitor.ActiveRow.Cells["MakeThisDebitor"].Value.ToString(), out IsThisGridRowActivePay);
            string IsThisGridrowActiveDebtor = gridDebitor.ActiveRow.Cells["KreditorNr"].Value.ToString();
            string IsThisGridrowValuta = gridDebitor.ActiveRow.Cells["Valuta"].Value.ToString();
            DateTime dateToday = System.DateTime.Today;

            // When the creditor has entries, _dtPurchTable is reloaded for its KreditorNr. When it
            // has none, _dtPurchTable keeps whatever table it held before.
            if (debitorChildRow.Length > 0)
            {
                /// get the purchTable // 
                _dtPurchTable = DBPurchFunc.GetPurchTable_ByKreditorNo(IsThisGridrowActiveDebtor);
                DataTable newTable = new DataTable();
                    
                newTable = debitorChildRow.CopyToDataTable<DataRow>();

                foreach (DataRow row in debitorChildRow)
                {
                    decimal deValue = new decimal(0.00);

                    DateTime aDate;
                    // An unreadable due date leaves DateTime.MinValue. That date is before today,
                    // so an open row with such a date lands in the oldest bucket, dtble08.
                    DateTime.TryParse(row["Forfaldsdato"].ToString(), out aDate);
                    // The bucket boundaries are measured in days after the due date. Up to 30 days
                    // goes to dtble12, up to 60 to dtble11, up to 90 to dtble10, up to 120 to
                    // dtble09, and anything later to dtble08. Example: a row due 45 days ago is
                    // past due+30 but within due+60, so it goes to dtble11 and is shown in
                    // tbSaldo31.
                    date1 = aDate.AddDays(30.00);
                    date2 = aDate.AddDays(60.00);
                    date3 = aDate.AddDays(90.00);
                    date4 = aDate.AddDays(120.00);
                    date5 = aDate.AddDays(121.00);

                    bool Closed = false;
                    bool.TryParse(row["Closed"].ToString(), out Closed);

                    decimal decPayValut = new decimal(0.00);
                    decimal.TryParse(row["PayBelobVAL"].ToString(), out decPayValut);
                    // Each row first adds PayBelobVAL. The branch below then adds PayBelobRV when
                    // the two values differ, or PayBelobVAL again when they are equal. Example:
                    // VAL 100 and RV 750 add 850; VAL 100 and RV 100 add 200.
                    dtblePaymentSaldo += decPayValut;


                    decimal decPayValut_Rv = new decimal(0.00);
                    decimal.TryParse(row["PayBelobRV"].ToString(), out decPayValut_Rv);
                    if (decPayValut != decPayValut_Rv)
                        dtblePaymentSaldo += decPayValut_Rv;
                    else
                        dtblePaymentSaldo += decPayValut;
                    

                    if (IsThisGridRowActivePay)
                    {
                        gridPoster.Enabled = true;
                    }


                    // Only rows that are due today or earlier and are not Closed count toward
                    // aging. Rows due in the future still add to the payment sum above.
                    if (aDate <= System.DateTime.Today && Closed == false)
                    {
                        decimal DebetBelob = new decimal(0.00);
                        decimal.TryParse(row["BelobRV"].ToString(), out DebetBelob);
                        decimal UdlignetBelobRV = new decimal(0.00);
                        decimal.TryParse(row["UdlignetBelobRV"].ToString(), out UdlignetBelobRV);
                        UdlignetBelobRV *= -1.00M; // need to take out the udlignet belob

                        deValue = DebetBelob + UdlignetBelobRV;
                       

                        if (System.DateTime.Today <= date1)
                        {
                            dtble12 += deValue;
                        }
                        else if (System.DateTime.Today <= date2)
                        {
                            dtble11 += deValue;
                        }
                        else if (System.DateTime.Today <= date3)
                        {
                            dtble10 += deValue;
                        }
                        else if (System.DateTime.Today <= date4)
                        {
                            dtble09 += deValue;
                        }
                        else
                        {
                            dtble08 += deValue;
                        }
                    }



                }
            }

            // Each bucket is negated for display, so negative open amounts appear as positive
            // balances. tbSaldoTotal shows the negated sum of all five buckets.
            tbSaldo30.Value = dtble12 * -1.00M;
            tbSaldo31.Value = dtble11 * -1.00M;
            tbSaldo61.Value = dtble10 * -1.00M;
            tbSaldo91.Value = dtble09 * -1.00M;
            tbSaldo120.Value = dtble08 * -1.00M;
            tbSaldoTotal.Value = (dtble12 + dtble11 + dtble10 + dtble09 + dtble08) * -1.00M;

            tbCreditorPayAll.Value = dtblePaymentSaldo;
            lValuta.Text = IsThisGridrowValuta;
        }
        /// <summary>
        /// The row is toggled only when the grid has an active row with a non-negative index. The
        /// grid is then redrawn to show the new colours.
        /// </summary>
        private void gridDebitor_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (((UltraGrid)sender).ActiveRow != null && ((UltraGrid)sender).ActiveRow.Index != -1)
            {
                DoubleClickRow(e.Row);
                gridDebitor.Refresh();
            }
        }
        private void gridDebitor_ClickCell(object sender, ClickCellEventArgs e)
        {

        }
        private void gridDebitor_ClickCellButton(object sender, CellEventArgs e)
        {

        }
        /// <summary>
        /// Toggles the active creditor row when the mouse is released over a check box indicator
        /// that belongs to a cell. LastElementEntered identifies the element under the pointer. The
        /// row that gets toggled is gridDebitor.ActiveRow, not necessarily the row that owns the
        /// clicked cell.
        /// </summary>
        private void gridDebitor_MouseUp(object sender, MouseEventArgs e)
        {
            // Check if there is an activerow
            if (((UltraGrid)sender).ActiveRow != null && ((UltraGrid)sender).ActiveRow.Index != -1)
            {

                UltraGrid gridview = (UltraGrid)sender;
                UIElement element = gridview.DisplayLayout.UIElement.LastElementEntered;

                if (element is CheckIndicatorUIElement)
                {
                    UltraGridCell cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
                    if (cell != null)
                    {
                        DoubleClickRow(gridDebitor.ActiveRow);
                        gridDebitor.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Selects all of the editor's text when it gains focus, so typing replaces the value. The
        /// handler must be attached only to UltraNumericEditor controls; any other sender yields
        /// null from the as cast.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            UltraNumericEditor tbx = sender as UltraNumericEditor;
            tbx.SelectionStart = 0;
            tbx.SelectionLength = tbx.Text.Length;
        }

        private void calculate_total_to_pay()
        {



        }

    }
}
