/*
 * Drives a grid of ledger entries that the user marks for settlement, keeping per-line settled and
 * remaining amounts in local (RV) and foreign (VAL) currency. NulstilUdligninger_2 zeroes the
 * shared totals fields and their text boxes, and InitializeLayout decides which columns show and
 * which can be edited. A double-click runs DoubleClickRow, which moves a line between unmarked
 * (""), marked ("=>") and partly settled ("<=del=>") by shifting amounts between the Rest and
 * Udlign columns. It then commits the edit and recomputes the line count and the two totals.
 * InitializeRow colours each row from its Closed and LineMark values, and AfterRowActivate enables
 * the undo-settlement tool and the extra "belonging" filter option for the active row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Brings the settlement totals back to their empty state. -1 serves as the "no new
        /// TransAkt id" value. _beløbTilKasseKladde is zeroed here but has no text box, so only the
        /// other three values are redrawn.
        /// </summary>
        private void NulstilUdligninger_2()
        {
            _newTransAktId = -1;
            _linesMarkedCount = 0;
            _belobTilUdligningRV = 0.00M;
            _belobTilUdligningVAL = 0.00M;
            _beløbTilKasseKladde = 0.00M;

            // The "###,###,###,##0" pattern shows zero as "0" instead of an empty string and
            // groups thousands, so 1234567 displays as 1,234,567 with the culture's group
            // separator.
            tbLineCount.Text = _linesMarkedCount.ToString("###,###,###,##0");
            tbBelobTilUdligningRV.Text = _belobTilUdligningRV.ToString("###,###,###,##0.00");
            tbBelobTilUdligningVAL.Text = _belobTilUdligningVAL.ToString("###,###,###,##0.00");
        }

        /// <summary>
        /// Hides every column, then reveals only a fixed list in order, so columns added to the
        /// data source stay invisible until they are listed here. Only UdlignBelobVAL can be
        /// edited; all other shown cells are ActivateOnly, so the amounts change only through
        /// DoubleClickRow or that one column.
        /// </summary>
        private void gridUdligninger_2_InitializeLayout(Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Counts up once per column that is shown, so the visible positions run 1, 2, 3, …
            // with no gaps, in the order the blocks below appear.
            int visiblePos = 0;

            gridUdligninger_2.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateUdligning;
            gridUdligninger_2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridUdligninger_2.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridUdligninger_2.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.Default;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding everything first means a column left out of the blocks below stays hidden,
            // including key columns such as Id and BelobRV that DoubleClickRow still reads.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            visiblePos++;
            band.Columns["LineMark"].Header.Caption = "Afmærk";
            band.Columns["LineMark"].Width = 60;
            band.Columns["LineMark"].Header.VisiblePosition = visiblePos;
            band.Columns["LineMark"].Hidden = false;
            band.Columns["LineMark"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LineMark"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 60;
            band.Columns["Dato"].Header.VisiblePosition = visiblePos;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Dato"].CellActivation = Activation.ActivateOnly;
            // Clearing first makes Dato the only sort key, replacing any sort the grid had before.
            band.SortedColumns.Clear();
            band.SortedColumns.Add("Dato", true);

            visiblePos++;
            band.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            band.Columns["BilagsNr"].Width = 60;
            band.Columns["BilagsNr"].Header.VisiblePosition = visiblePos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["BilagsNr"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 100;
            band.Columns["Tekst"].Header.VisiblePosition = visiblePos;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Tekst"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 40;
            band.Columns["Valuta"].Header.VisiblePosition = visiblePos;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Valuta"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 40;
            band.Columns["Kurs"].Header.VisiblePosition = visiblePos;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Kurs"].CellActivation = Activation.ActivateOnly;
            GridValues.amount_decimal_column(band.Columns["Kurs"], true);

            visiblePos++;
            band.Columns["BelobVAL"].Header.Caption = "Beløb VAL.";
            band.Columns["BelobVAL"].Width = 70;
            band.Columns["BelobVAL"].Header.VisiblePosition = visiblePos;
            band.Columns["BelobVAL"].Hidden = false;
            band.Columns["BelobVAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["BelobVAL"].CellActivation = Activation.ActivateOnly;
            GridValues.amount_decimal_column(band.Columns["BelobVAL"], false);

            visiblePos++;
            band.Columns["RestBelobVAL"].Header.Caption = "Rest VAL.";
            band.Columns["RestBelobVAL"].Width = 70;
            band.Columns["RestBelobVAL"].Header.VisiblePosition = visiblePos;
            band.Columns["RestBelobVAL"].Hidden = false;
            band.Columns["RestBelobVAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["RestBelobVAL"].CellActivation = Activation.ActivateOnly;
            GridValues.amount_decimal_column(band.Columns["RestBelobVAL"], false);

            visiblePos++;
            band.Columns["UdlignBelobVAL"].Header.Caption = "Udlign VAL.";
            band.Columns["UdlignBelobVAL"].Width = 70;
            band.Columns["UdlignBelobVAL"].Header.VisiblePosition = visiblePos;
            band.Columns["UdlignBelobVAL"].Hidden = false;
            band.Columns["UdlignBelobVAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The only editable amount. The user can lower the foreign-currency settlement on a
            // marked line here, and the unmark path in DoubleClickRow adds whatever value is here
            // back into RestBelobVAL.
            band.Columns["UdlignBelobVAL"].CellActivation = Activation.AllowEdit;
            // The yellow cell style marks the editable column; the filter row's style is emptied
            // so that filter cells do not turn yellow as well.
            band.Columns["UdlignBelobVAL"].CellAppearance.StyleResourceName = "Rainbow 15 Light Yellow";
            band.Columns["UdlignBelobVAL"].FilterCellAppearance.StyleResourceName = string.Empty;
            GridValues.amount_decimal_column(band.Columns["UdlignBelobVAL"], false);

            visiblePos++;
            band.Columns["RestBelobRV"].Header.Caption = "Rest RV.";
            band.Columns["RestBelobRV"].Width = 70;
            band.Columns["RestBelobRV"].Header.VisiblePosition = visiblePos;
            band.Columns["RestBelobRV"].Hidden = false;
            band.Columns["RestBelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["RestBelobRV"].CellActivation = Activation.ActivateOnly;
            GridValues.amount_decimal_column(band.Columns["RestBelobRV"], false);

            visiblePos++;
            band.Columns["UdlignBelobRV"].Header.Caption = "Udlign RV.";
            band.Columns["UdlignBelobRV"].Width = 70;
            band.Columns["UdlignBelobRV"].Header.VisiblePosition = visiblePos;
            band.Columns["UdlignBelobRV"].Hidden = false;
            band.Columns["UdlignBelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["UdlignBelobRV"].CellActivation = Activation.ActivateOnly;
            GridValues.amount_decimal_column(band.Columns["UdlignBelobRV"], false);

            visiblePos++;
            band.Columns["LineMarkKladde"].Header.Caption = "Kladde";
            band.Columns["LineMarkKladde"].Width = 70;
            band.Columns["LineMarkKladde"].Header.VisiblePosition = visiblePos;
            band.Columns["LineMarkKladde"].Hidden = false;
            band.Columns["LineMarkKladde"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LineMarkKladde"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["Closed"].Header.Caption = "Udlign";
            band.Columns["Closed"].Width = 50;
            band.Columns["Closed"].Header.VisiblePosition = visiblePos;
            band.Columns["Closed"].Hidden = false;
            band.Columns["Closed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Closed"].CellActivation = Activation.ActivateOnly;

            visiblePos++;
            band.Columns["TransAkt"].Header.Caption = "TransAkt";
            band.Columns["TransAkt"].Width = 50;
            band.Columns["TransAkt"].Header.VisiblePosition = visiblePos;
            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["TransAkt"].CellActivation = Activation.ActivateOnly;

            // This column appears only when the data source supplies it. visiblePos is raised
            // inside the check, so its absence leaves no gap in the ordering.
            if (band.Columns.Exists("Eksternt_BilagsNr"))
            {
                visiblePos++;
                band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eksternt BilagsNr";
                band.Columns["Eksternt_BilagsNr"].Width = 50;
                band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = visiblePos;
                band.Columns["Eksternt_BilagsNr"].Hidden = false;
                band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["Eksternt_BilagsNr"].CellActivation = Activation.ActivateOnly;
            }
            
            // With single-row selection and row-select on click, clicking any of the read-only
            // cells selects the whole row, which the double-click and row-activate handlers then
            // work on.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridUdligninger_2, true, true, false, false);
        }

        /// <summary>
        /// Toggles one row's settlement mark and returns false only when the row is closed or
        /// already marked from a cash journal (kladde); every other path, including ignored rows,
        /// returns true. Example: a row with RestBelobRV 1000 and mark "" becomes "=&gt;" with
        /// UdlignBelobRV 1000 and RestBelobRV 0. Double-clicking it again with no earlier
        /// settlements returns it to "" with RestBelobRV 1000.
        /// </summary>
        private bool DoubleClickRow(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow)
        {
            bool isOk = true;
            // Rows with index -1 are not data rows and are skipped without a message.
            if (Convert.ToInt32(_thisRow.Index) > -1)
            {
                // When tjekActiveCell returns true, the row is left untouched and the method still
                // returns true.
                if (!tjekActiveCell(_thisRow))
                {
                    if (!Convert.ToBoolean(_thisRow.Cells["Closed"].Value) && !Convert.ToBoolean(_thisRow.Cells["LineMarkKladde"].Value))
                    {
                        if (_thisRow.Cells["LineMark"].Value.ToString() != "")
                        {
                            // A partly settled line is marked in full: whatever remains moves into
                            // the Udlign columns and the Rest columns become zero.
                            if (_thisRow.Cells["LineMark"].Value.ToString() == "<=del=>")
                            {
                                _thisRow.Cells["LineMark"].Value = "=>";
                                _thisRow.Cells["UdlignBelobRV"].Value = _thisRow.Cells["RestBelobRV"].Value;
                                _thisRow.Cells["UdlignBelobVAL"].Value = _thisRow.Cells["RestBelobVAL"].Value;
                                _thisRow.Cells["RestBelobRV"].Value = 0.00M;
                                _thisRow.Cells["RestBelobVAL"].Value = 0.00M;
                                // Leaving edit mode commits any pending cell edit. EndEdit then
                                // pushes the row into the bound data, and AcceptChanges clears its
                                // changed state before the count and totals are recomputed from
                                // the new values.
                                gridUdligninger_2.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                _bsKartotekPost.EndEdit();
                                _dsKartotekPost.AcceptChanges();
                                tbLineCount.Text = CountMarkedLines();
                                tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                                tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                            }
                            else
                            {
                                // Any failure while reading earlier settlements, or in a cast
                                // below, is shown to the user. The line then keeps whatever values
                                // were already written.
                                try
                                {
                                    // Reads the earlier settlements for this entry by its Id and
                                    // the current settlement type, so unmarking can rebuild the
                                    // remaining amount from stored history instead of the current
                                    // cells.
                                    DataTable udlignetPostDetails = DBUdlignFunc.GetUdligningerByPostRef(Convert.ToInt64(_thisRow.Cells["Id"].Value.ToString()), (int)_UdligningsType);
                                    if (udlignetPostDetails.Rows.Count > 0)
                                    {
                                        decimal udlagtBelob = 0.00M;
                                        decimal udlagtBelobVAL = 0.00M;
                                        if (udlignetPostDetails.Rows.Count > 0)
                                        {
                                            udlagtBelob = SumUdlignetPostId("BelobRV", udlignetPostDetails);
                                            udlagtBelobVAL = SumUdlignetPostId("BelobVAL", udlignetPostDetails);
                                        }
                                        // A line goes back to "<=del=>" when either the local or
                                        // the foreign sum of earlier settlements is nonzero. Only
                                        // when both are zero is the mark cleared.
                                        _thisRow.Cells["LineMark"].Value = (((udlagtBelobVAL != 0.00M) || (udlagtBelob != 0.00M))) ? "<=del=>" : "";
                                        // Remaining = original amount minus what was already
                                        // settled. Example: BelobRV 1000 with earlier settlements
                                        // summing 400 gives RestBelobRV 600, and the line returns
                                        // to "<=del=>".
                                        _thisRow.Cells["RestBelobRV"].Value = ((decimal)_thisRow.Cells["BelobRV"].Value - udlagtBelob);
                                        _thisRow.Cells["RestBelobVAL"].Value = ((decimal) _thisRow.Cells["BelobVAL"].Value - udlagtBelobVAL);
                                        _thisRow.Cells["UdlignBelobRV"].Value = 0.00M;
                                        _thisRow.Cells["UdlignBelobVAL"].Value = 0.00M;
                                        gridUdligninger_2.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                        _bsKartotekPost.EndEdit();
                                        _dsKartotekPost.AcceptChanges();
                                        tbLineCount.Text = CountMarkedLines();
                                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                                    }
                                    else
                                    {
                                        // With no earlier settlements, the line goes back to
                                        // unmarked and the Rest columns get their current value
                                        // plus the Udlign amount. For instance, rest 0 and udlign
                                        // 800 give rest 800, so a user-edited UdlignBelobVAL is
                                        // returned exactly as entered.
                                        _thisRow.Cells["LineMark"].Value = "";
                                        // The (decimal) casts require these cells to hold decimal
                                        // values; a DBNull or other type throws and ends up in the
                                        // catch below.
                                        _thisRow.Cells["RestBelobRV"].Value = (decimal)_thisRow.Cells["RestBelobRV"].Value + (decimal)_thisRow.Cells["UdlignBelobRV"].Value;
                                        _thisRow.Cells["RestBelobVAL"].Value = (decimal)_thisRow.Cells["RestBelobVAL"].Value + (decimal)_thisRow.Cells["UdlignBelobVAL"].Value;
                                        _thisRow.Cells["UdlignBelobRV"].Value = 0.00M;
                                        _thisRow.Cells["UdlignBelobVAL"].Value = 0.00M;

                                        gridUdligninger_2.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                        _bsKartotekPost.EndEdit();
                                        _dsKartotekPost.AcceptChanges();
                                        tbLineCount.Text = CountMarkedLines();
                                        tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                                        tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The totals are still redrawn after a failure, so the text
                                    // boxes match whatever cell values were already changed before
                                    // the exception.
                                    tbLineCount.Text = CountMarkedLines();
                                    tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                                    tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                                    MessageBox.Show(ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (_thisRow.Cells["LineMark"].Value.ToString() == "")
                        {
                            // An unmarked line is marked for its whole remaining amount in both
                            // currencies, and the Rest columns are set to zero.
                            _thisRow.Cells["LineMark"].Value = "=>";
                            _thisRow.Cells["UdlignBelobRV"].Value = _thisRow.Cells["RestBelobRV"].Value;
                            _thisRow.Cells["UdlignBelobVAL"].Value = _thisRow.Cells["RestBelobVAL"].Value;
                            _thisRow.Cells["RestBelobRV"].Value = 0.00M;
                            _thisRow.Cells["RestBelobVAL"].Value = 0.00M;
                            gridUdligninger_2.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            _bsKartotekPost.EndEdit();
                            _dsKartotekPost.AcceptChanges();
                            tbLineCount.Text = CountMarkedLines();
                            tbBelobTilUdligningRV.Text = SumBelob("UdlignBelobRV");
                            tbBelobTilUdligningVAL.Text = SumBelob("UdlignBelobVAL");
                        }
                    }
                    else if (Convert.ToBoolean(_thisRow.Cells["Closed"].Value))
                    {
                        // Closed lines are refused with a message, and isOk is set to false so a
                        // caller can tell that nothing was changed.
                        MessageBox.Show("Post er udlignet, og kan ikke udlignes yderligere på denne post!",
                            "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        isOk = false;
                    }
                    else if (Convert.ToBoolean(_thisRow.Cells["LineMarkKladde"].Value))
                    {
                        // A line already marked from a cash journal cannot be marked here as well;
                        // this is the second of the two cases that return false.
                        MessageBox.Show(
                            "Post er afmærket til udligning fra en kassekaldde, så der kan ikke udlignes yderlige på denne post, som er afmærket til udligning fra en kassekladde!",
                            "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        isOk = false;
                    }
                }
            }
            return isOk;
        }

        /// <summary>
        /// The return value of DoubleClickRow is not used here; the messages it shows are the only
        /// feedback.
        /// </summary>
        private void gridUdligninger_2_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            DoubleClickRow(e.Row);
        }

        /// <summary>
        /// Picks row colours from the state that DoubleClickRow writes: closed rows are light green
        /// with a green BilagsNr cell, "=&gt;" rows are light yellow with an amber BilagsNr cell,
        /// and "&lt;=del=&gt;" rows are light green with the BilagsNr style left unchanged. All
        /// other rows are white. The (bool) cast requires Closed to hold a bool; a DBNull value
        /// throws.
        /// </summary>
        private void gridUdligninger_2_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if ((bool) e.Row.Cells["Closed"].Value)
            {
                e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
            else if (!(bool) e.Row.Cells["Closed"].Value)
            {
                if (e.Row.Cells["LineMark"].Value.ToString() == "=>")
                {
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "Rainbow 16 Amber";
                }
                else if (e.Row.Cells["LineMark"].Value.ToString() == "<=del=>")
                {
                    e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                }
                else
                {
                    e.Row.Appearance.StyleResourceName = "Rainbow 01 White";
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
            }
        }

        /// <summary>
        /// Enables the undo-settlement tool only for closed or partly settled rows, and only when
        /// the form was not opened from a cash journal (_FromKladde).
        /// </summary>
        private void gridUdligninger_2_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                if (gridUdligninger_2.ActiveRow != null)
                {
                    if (!_FromKladde)
                    {
                        if ((bool)gridUdligninger_2.ActiveRow.Cells["Closed"].Value || gridUdligninger_2.ActiveRow.Cells["LineMark"].Value.ToString() == "<=del=>")
                        {
                            ultraToolbarsManager1.Tools["ophaevudligning"].SharedProps.Enabled = true;
                            // The Count check keeps the "belonging" option from being added twice
                            // when several qualifying rows are activated in a row. The option is
                            // expected as the fourth item, which RemoveAt(3) below removes.
                            if (rbShowOpenAll.Items.Count < 4)
                                rbShowOpenAll.Items.Add("belonging", "Vis tilhørende poster");
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools["ophaevudligning"].SharedProps.Enabled = false;
                            // When only three items exist, RemoveAt(3) throws and the empty catch
                            // absorbs it. By that point the tool has already been disabled, so
                            // that setting still takes effect.
                            rbShowOpenAll.Items.RemoveAt(3);
                        }
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["ophaevudligning"].SharedProps.Enabled = false;
                        rbShowOpenAll.Items.RemoveAt(3);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
