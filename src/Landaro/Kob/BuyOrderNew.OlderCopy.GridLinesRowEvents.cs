/*
 * Handles the events of the gridLines order-line grid on the BuyOrderNew form and of its row edit
 * template, rowEditTemplateLine. When the template opens while addedRow is set, the new row is
 * filled with defaults taken from the previous line and from the active gridBilag row. Focus then
 * moves to the template control that matches the active cell. Closing the template locks the
 * columns back to ActivateOnly and recolours the row. Activating or leaving a row cancels an open
 * template through buCancel, and row activation also refreshes the discount and total text boxes.
 * The remaining handlers route the delete button, reject bad decimal input and show the active
 * column key.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        #region grid lines

        /// <summary>
        /// Runs each time the row edit template is shown. addedRow works as a one-shot flag:
        /// defaults are written only when it is set, and it is cleared at the end of that block.
        /// Reopening the template on the same row therefore keeps the user's edits. After that,
        /// focus is routed by the active cell's column and the row's LinieType text.
        /// </summary>
        private void gridLines_AfterRowEditTemplateDisplayed(object sender, AfterRowEditTemplateDisplayedEventArgs e)
        {
            // Moves the template's parent container 28 pixels up from where the grid placed it,
            // and drops the template border.
            rowEditTemplateLine.Parent.Location = new System.Drawing.Point(rowEditTemplateLine.Parent.Location.X, rowEditTemplateLine.Parent.Location.Y - 28);
            rowEditTemplateLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridLines.Selected.Rows.Clear(); gridLines.Refresh();
            if (addedRow != null)
            {
                #region InitialisePaa_LinjeNr_dato
                DateTime _dato = DateTime.Today;
                int _lineNr = 0;
                // Rows.Count - 2 reads the row just before the new one, taken as the last row.
                // With three rows and a LinieNr of 4 on index 1, the new line gets 5. If that cell
                // does not parse, TryParse yields 0 and the line gets 1. With only the new row
                // present, the line number is 0 and the date stays today.
                if (gridLines.Rows.Count > 1)
                {
                    int _lineNr_next = 0;
                    int.TryParse(gridLines.Rows[gridLines.Rows.Count - 2].Cells["LinieNr"].Value.ToString(), out _lineNr_next);
                    _lineNr = _lineNr_next + 1;
                    // If the previous delivery date does not parse, _dato keeps today's date.
                    DateTime _prevDato;
                    if (DateTime.TryParse(gridLines.Rows[gridLines.Rows.Count - 2].Cells["LeveringsDato"].Value.ToString(), out _prevDato)) { _dato = _prevDato; }
                }
                else { _lineNr = 0; }
                #endregion

                #region paramethers to line
                // The header values are copied from the active gridBilag row. A DBNull cell
                // becomes an empty string through ToString, so TryParse leaves 0.
                int _id = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _id);

                int _bilagsType = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out _bilagsType);

                int _bilagsNr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _bilagsNr);
                #endregion

                // Company and the three header keys tie the line to the selected header. LinieNr
                // and LeveringsDato come from the previous-line lookup above.
                gridLines.ActiveRow.Cells["Company"].Value = GlobalVar.ActiveId;
                gridLines.ActiveRow.Cells["Hvd_id"].Value = _id;
                gridLines.ActiveRow.Cells["BilagsType"].Value = _bilagsType;
                gridLines.ActiveRow.Cells["BilagsNr"].Value = _bilagsNr;
                gridLines.ActiveRow.Cells["LinieNr"].Value = _lineNr;
                gridLines.ActiveRow.Cells["LeveringsDato"].Value = _dato;

                // All other cells get fixed starting values. LinieType is 1 and the quantity is 1.
                // Amounts and percentages are 0, text is empty, and optional lookups are DBNull.
                // c_date takes the current date and time, and c_by and Employee_id come from
                // GlobalVar.
                gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                gridLines.ActiveRow.Cells["VareNr"].Value = "";
                gridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                gridLines.ActiveRow.Cells["Antal"].Value = 1.00M;
                gridLines.ActiveRow.Cells["Enhed"].Value = "";
                gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Pris"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Ialt"].Value = 0.00M;
                gridLines.ActiveRow.Cells["VareMomsKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareGruppe"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00M;
                gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["LagerFinansNr"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["LagerKode"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lokation"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;
                gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                gridLines.ActiveRow.Cells["TransportMaade"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Lager"].Value = "";
                gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                gridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00M;
                gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                gridLines.ActiveRow.Cells["Varetype"].Value = 0;
                gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";
                gridLines.ActiveRow.Cells["OrdreAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["LevAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["RestAntal"].Value = 0.00M;
                gridLines.ActiveRow.Cells["InColli"].Value = false;
                gridLines.ActiveRow.Cells["Employee_id"].Value = GlobalVar._CurrentMedarbejderId;
                gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                gridLines.ActiveRow.Cells["Avance"].Value = 0.00M;
                gridLines.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                gridLines.ActiveRow.Cells["c_by"].Value = GlobalVar._CurrentUserId;
                gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;
                gridLines.ActiveRow.Cells["sales_price"].Value = 0.00M;
                // The template editors mirror the row defaults. They are enabled with TabStop set,
                // so each one can be reached by keyboard from the first field.
                tbLevDato_line.Value = _dato;
                tbVareNrEdit.Value = "";
                tbVareNrEdit.TabStop = true;
                tbVareNrEdit.Enabled = true;
                tbAntal_line.Value = 1.0;
                tbAntal_line.TabStop = true;
                tbAntal_line.Enabled = true;
                tbPris_line.Value = 0.00M;
                tbPris_line.TabStop = true;
                tbPris_line.Enabled = true;
                tbRabatPct_line.Value = 0.00M;
                tbRabatPct_line.TabStop = true;
                tbRabatPct_line.Enabled = true;
                tblistprice_line.Value = 0.00M;
                tb_sales_price_line.Value = 0.00M;
                tbIalt_line.Value = 0.00M;
                cb_arbj_proj_type_line.Value = 0;
                cbMedarIni_line.Value = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                // cbLinjeType matches the LinieType cell value of 1 and gets initial focus. Focus
                // may later move again through the column routing below.
                cbLinjeType.Value = 1;
                cbLinjeType.Focus();
                // Clearing the flag here is what keeps the default block from running again for
                // this row.
                addedRow = null;
            }
            // Highlights the row with the editing style while the template is open. The close
            // handler replaces this style.
            gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
            if ((gridLines.ActiveRow != null) && (gridLines.ActiveCell != null))
            {
                UltraGridCell _ac = gridLines.ActiveCell;
                // The check uses the displayed Text of LinieType, not its Value. For a Tekst line,
                // starting on VareNr or a quantity or price column sends focus to tbBetegnelse
                // instead.
                if ((gridLines.ActiveRow.Cells["LinieType"].Text == "Tekst") && ((_ac.Column.Key == "VareNr") ||
                                                                                 (_ac.Column.Key == "Antal") ||
                                                                                 (_ac.Column.Key == "RabatPct") ||
                                                                                 (_ac.Column.Key == "Pris") ||
                                                                                 (_ac.Column.Key == "Avance") ||
                                                                                 (_ac.Column.Key == "list_price") ||
                                                                                 (_ac.Column.Key == "ItemPrics")))
                {
                    tbBetegnelse.Focus();
                }
                else if ((gridLines.ActiveRow.Cells["LinieType"].Text == "Vare") || (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans"))
                {
                    // Both codes are reset to NoCode and then overwritten from the BatchNr and
                    // SnBnKode cells. An unparsed cell gives 0, which is cast to the enum like any
                    // other integer.
                    _item_batch_no_code = LagerBatch_SerieNrkoder.NoCode;
                    _item_serie_no_code = LagerBatch_SerieNrkoder.NoCode;

                    int _batchNrCode = 0;
                    int.TryParse(gridLines.ActiveRow.Cells["BatchNr"].Value.ToString(), out _batchNrCode);
                    _item_batch_no_code = (LagerBatch_SerieNrkoder)_batchNrCode;

                    int _snBnNrCode = 0;
                    int.TryParse(gridLines.ActiveRow.Cells["SnBnKode"].Value.ToString(), out _snBnNrCode);
                    _item_serie_no_code = (LagerBatch_SerieNrkoder)_snBnNrCode;

                    #region DoAsActive
                    // Maps the active column key to its template editor. A column with no branch
                    // here leaves focus wherever the template put it. Both Proj_hvd_id and art_id
                    // lead to cbProj_hvd_id.
                    if (_ac.Column.Key == "LeveringsDato")
                    {
                        tbLevDato_line.Focus();
                    }
                    else if (_ac.Column.Key == "LinieType")
                    {
                        cbLinjeType.Focus();
                    }
                    else if (_ac.Column.Key == "VareNr")
                    {
                        // Select(0, 0) places the caret at the start without selecting the
                        // existing text.
                        tbVareNrEdit.Focus(); tbVareNrEdit.Select(0, 0);
                    }
                    else if (_ac.Column.Key == "Betegnelse")
                    {
                        tbBetegnelse_line.Focus(); tbBetegnelse_line.Select(0, 0);
                    }
                    else if (_ac.Column.Key == "Antal")
                    {
                        tbAntal_line.Focus();
                    }
                    else if (_ac.Column.Key == "Pris")
                    {
                        tbPris_line.Focus();
                    }
                    else if (_ac.Column.Key == "RabatPct")
                    {
                        tbRabatPct_line.Focus();
                    }
                    else if (_ac.Column.Key == "Ialt")
                    {
                        tbIalt_line.Focus();
                    }
                    else if (_ac.Column.Key == "Proj_hvd_id")
                    {
                        cbProj_hvd_id.Focus();
                    }
                    else if (_ac.Column.Key == "art_id")
                    {
                        cbProj_hvd_id.Focus();
                    }
                    else if (_ac.Column.Key == "Employee_id")
                    {
                        cbMedarIni_line.Focus();
                    }
                    else if (_ac.Column.Key == "arbj_proj_type")
                    {
                        cb_arbj_proj_type_line.Focus();
                    }
                    else if (_ac.Column.Key == "sales_price")
                    {
                        tb_sales_price_line.Focus();
                    }
                    else if (_ac.Column.Key == "Dim")
                    {
                        cbDimension.Focus();
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Runs after the template closes. It clears the error display and sets every listed column
        /// back to ActivateOnly, so cells can take focus but cannot be edited in the grid. Row
        /// selection returns to single.
        /// </summary>
        private void gridLines_AfterRowEditTemplateClosed(object sender, AfterRowEditTemplateClosedEventArgs e)
        {
            ShowError(false, "");
            gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Activation.ActivateOnly;
            gridLines.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            #region Set Default Rowcolor
            // Restores the normal row colour. A LinieType value of 0, or one that does not parse,
            // gets the orange styles. Other rows alternate by index: index 3 turns gray and index
            // 4 turns white.
            int _linjeType = 0;
            try
            {
                if (gridLines.ActiveRow != null)
                {
                    int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out _linjeType);
                    if (_linjeType == 0)
                    {
                        gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 17 Light Orange";
                        gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                    }
                    else
                    {
                        if ((gridLines.ActiveRow.Index % 2) != 0)
                        {
                            gridLines.ActiveRow.Appearance.StyleResourceName = "color gray light 1";
                            gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "color gray light 1";
                        }
                        else
                        {
                            gridLines.ActiveRow.Appearance.StyleResourceName = "Rainbow 01 White";
                            gridLines.ActiveRow.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 01 White";
                        }
                    }
                }
            }
            catch (Exception ErrorAt)
            {
                // The log name is the current time with '/' and spaces turned into '_' and ':'
                // removed. Its exact form depends on the culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs gridLines_AfterRowEditTemplateClosed (#RowColor)", ErrorAt, "_linjeType: " + _linjeType.ToString() + Environment.NewLine + "gridLines.ActiveRow.Index: " + gridLines.ActiveRow.Index.ToString());
            }
            #endregion
        }

        /// <summary>
        /// Cancels an open template through buCancel before the grid leaves the row, so the edit
        /// never carries over to another row.
        /// </summary>
        private void gridLines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Cancels any open template, then puts the active cell on LeveringsDato. For Vare and
        /// Finans lines it recomputes the line discount amount and the total text boxes.
        /// </summary>
        private void gridLines_AfterRowActivate(object sender, EventArgs e)
        {
            #region DClose Søgebilag_Edit_frm
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }
            #endregion

            decimal _rabatPct = 0.0M, _rabatBel = 0.0M, _antal = 0.0M, _pris = 0.0M, _moms = 0.0M;
            gridLines.Selected.Rows.Clear();
            // This reads DisplayLayout.ActiveRow rather than gridLines.ActiveRow. Any later
            // edit-template focus routing then starts from the LeveringsDato column.
            gridLines.ActiveCell = gridLines.DisplayLayout.ActiveRow.Cells["LeveringsDato"];
            if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
            {
                try
                {
                    try
                    {
                        _rabatPct = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _rabatPct);
                        _antal = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _antal);
                        _pris = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _pris);
                        // The discount is quantity × price / 100 × percent, and only a positive
                        // percent is used. For 2 × 50.00 at 10%, that is 100 / 100 × 10 = 10.00.
                        // Otherwise _rabatBel stays 0.
                        if (_rabatPct > 0.0M)
                        {
                            _rabatBel = (_antal * _pris / 100.0M) * _rabatPct;
                        }
                    }
                    catch (Exception ExceptRab)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs gridLines_AfterRowActivate (#Vare)", ExceptRab, "");
                    }

                    // The shown text comes from ToString("#,##0.00"), so separators follow the
                    // current culture. The outer "{0:F2}" receives that already formatted string.
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBel.ToString("#,##0.00"));
                    // The total including moms is the sum of the texts in tbLinjeMomsPligtigBelob
                    // and tbLinjeMomsBelob. If either fails Convert.ToDecimal, the outer catch
                    // shows the computed discount and a literal "0,00" total.
                    tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                }
                catch
                {
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBel.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }

            }
            else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
            {
                try
                {
                    try
                    {
                        // This is the same calculation as the Vare branch. Only the label passed
                        // to the error log differs.
                        _rabatPct = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _rabatPct);
                        _antal = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _antal);
                        _pris = 0.0M;
                        decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _pris);
                        if (_rabatPct > 0.0M)
                        {
                            _rabatBel = (_antal * _pris / 100.0M) * _rabatPct;
                        }
                    }
                    catch (Exception ExceptRab)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs gridLines_AfterRowActivate (#Finans)", ExceptRab, "");
                    }

                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBel.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (Convert.ToDecimal(tbLinjeMomsPligtigBelob.Text) + Convert.ToDecimal(tbLinjeMomsBelob.Text)).ToString("#,##0.00"));
                }
                catch
                {
                    tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBel.ToString("#,##0.00"));
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
                }

            }
            else
            {
                // For any other line type, such as Tekst, _rabatBel is still 0. Both boxes
                // therefore show zero amounts.
                tbLinjeRabatBelob.Text = string.Format("{0:F2}", _rabatBel.ToString("#,##0.00"));
                tbLinjeTotalBelobInklMoms.Text = "0,00";
            }
        }

        /// <summary>
        /// Activating and selecting the clicked row first makes that row the grid's active,
        /// selected row when DeleteKey_Pressed runs. The handler does nothing for buttons in other
        /// columns.
        /// </summary>
        private void gridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            // ClickCellButton is generated for both mouseclick and keystrokes GridKey.Space / GridKey.Enter
            gridLines.Rows[e.Cell.Row.Index].Activate();
            gridLines.ActiveRow.Selected = true;

            if (e.Cell.Column.Key == "DeleteButton")
                DeleteKey_Pressed();
        }

        private void gridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // RaiseErrorEvent signifies whether the CellDataError event should be reaised or not.
            // Lets be default not to raise the event as we plan to handle whatever need to be response
            // here and stay in the cell
            e.RaiseErrorEvent = false;

            // Only Decimal columns get a message. The message names the column key in upper case
            // and shows the rejected text. The old value is restored and the cell stays in edit
            // mode. For columns of any other type, the error is only suppressed.
            UltraGridCell _ac = gridLines.ActiveCell;
            if (_ac.Column.DataType == typeof(System.Decimal))
            {
                System.Windows.Forms.MessageBox.Show("Værdien i feltet ( " + _ac.Column.Key.ToUpper() + " ) skal være nummerisk værdi!" +
                        "\n\n" +
                        "Følgende værdi er ulovlig ( " + _ac.Text + " )", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.RestoreOriginalValue = true;
                e.StayInEditMode = true;

            }
        }

        /// <summary>
        /// This shows the column Key, not its caption, and updates on each cell activation.
        /// </summary>
        private void gridLines_AfterCellActivate(object sender, EventArgs e)
        {
            // Used to show key pressed
            lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
        }
        #endregion

    }
}
