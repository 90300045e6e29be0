/*
 * Handles keystrokes in the work-order line grid (GridLines): it moves focus between cells after
 * checking the cell being left, and it opens the long-text, note, fixed-text, cost-price and
 * calculator dialogs for the active row. Every handler first reads the row's is_sendt_to_invoice
 * flag. When that flag parses as true, the handler changes nothing and shows a warning instead.
 * Line_next_cell sets numeric cells to defaults, validates, and then calls
 * GridFunction.select_next_cell or select_previous_cell, or hands the row to UpdateLine. Text
 * produced by validation or by the dialogs is passed back through the ref message parameter. The
 * cost and calculator dialogs write new values into the grid and into the shared
 * CurrentWo_TmpLine; for the cost dialog, the line is then recalculated with BeregnLinje.
 */
#region Using directives

using System;
using System.Data.Linq;
using System.Data.SqlTypes;
using System.Drawing;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.Linq.Expressions;
using System.Windows.Forms;
using LicensLib;
using ToolLib;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

#endregion //Using directives

#region.NET / Others - using


#endregion

namespace Landaro.Shared_forms
{
    public  partial class Work_order_2024 : Form
    {
        #region ON Key events for cells
        /// <summary>
        /// Moves focus one cell forward or back from the active cell, but only when the cell being
        /// left passes its column's checks; a failed check leaves focus where it is. When no cell
        /// is active but a row is, the focus goes instead to the first editable cell of that row,
        /// for a new line. The message parameter is filled by ValidateDataCellInGrid and is also
        /// shown to the user here.
        /// </summary>
        private void Line_next_cell(move_to_cell_direction move_direction, ref string message)
        {
            // The branch order matters: an active cell means the user is leaving a cell, while an
            // active row with no cell means a line is being started.
            if (GridLines.ActiveCell != null)
            {
                bool is_send_header_to_invoice = false;
                // Convert.ToString turns a null Value into an empty string, so TryParse fails and
                // the flag stays false; a row with no value is therefore treated as not yet
                // invoiced.
                bool.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value), out is_send_header_to_invoice);
                if (is_send_header_to_invoice == false)
                {

                    int line_type = 0;
                    // This reads the numeric Value of the line type, and any value that cannot be
                    // parsed gives 0. The later checks against "Tekst" and "Vare" compare the
                    // cell's displayed Text instead.
                    int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["LinieType"].Value), out line_type);
                    bool last_line = false;

                    // last_line marks the cell after which the row is finished: the column held in
                    // last_line_col, or Betegnelse when the line type is 0 or 4. For line type 2,
                    // Betegnelse is not last, so focus simply moves on.
                    if (GridLines.ActiveCell.Column.Key == last_line_col || (GridLines.ActiveCell.Column.Key == "Betegnelse" && line_type == 0) || (GridLines.ActiveCell.Column.Key == "Betegnelse" && line_type == 4))
                        last_line = true;

                    #region Strip 000

                    // The keys are compared lower-cased, so a difference in case in the column key
                    // still matches.
                    if (GridLines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower() ||
                        GridLines.ActiveCell.Column.Key.ToLower() == "VareKøbsPris".ToLower() ||
                        GridLines.ActiveCell.Column.Key.ToLower() == "list_price".ToLower() ||
                        GridLines.ActiveCell.Column.Key.ToLower() == "Avance".ToLower() ||
                        GridLines.ActiveCell.Column.Key.ToLower() == "Pris".ToLower() ||
                        GridLines.ActiveCell.Column.Key.ToLower() == "RabatPct".ToLower())
                    {
                        // The text counts as empty after trimming and removing every comma and
                        // dot, so an entry of "," or " . " is treated as blank. The cell then gets
                        // a default, so the checks further down never see an empty number.
                        if (GridLines.ActiveCell.Value == null || string.IsNullOrEmpty(GridLines.ActiveCell.Text.Trim().Replace(",", "").Replace(".", "")))
                        {
                            //Sæt til default
                            if (GridLines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower())
                            {
                                // A blank quantity becomes 1, while every other numeric column in
                                // the list becomes 0.
                                GridLines.ActiveCell.Value = 1;
                            }
                            else
                            {
                                GridLines.ActiveCell.Value = 0;
                            }
                        }

                    }
                    #endregion Strip 000


                    // The date branch is tested before last_line. If last_line_col names
                    // LeveringsDato, this branch wins and the row is not handed to UpdateLine.
                    if (GridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        //Validering 
                        #region Validering

                        if (!ValidateDataCellInGrid(this.GridLines.ActiveCell, ref message))
                        {
                            if (!string.IsNullOrEmpty(message))
                            {
                                // The alert appears only when the validator put text into message.
                                // A failed check with an empty message leaves the cell silently.
                                LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            //blive i cellen
                            GridLines.ActiveCell.SelectAll();
                            // Returning here skips every move below, so the user stays in the
                            // invalid date cell with its text selected, ready to be overwritten.
                            return;
                        }
                        #endregion

                        if (move_direction == move_to_cell_direction.next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.previous)
                        {
                            GridFunction.select_previous_cell(GridLines);
                        }
                    }
                    else if (last_line)
                    {
                        if (move_direction == move_to_cell_direction.next)
                        {
                            // Going forward from the last cell of the row hands the row to
                            // UpdateLine with Keys.Down and the date column key, instead of moving
                            // to the next cell. Going backward still moves only one cell.
                            this.UpdateLine(Keys.Down, ref message, "LeveringsDato");
                        }
                        else if (move_direction == move_to_cell_direction.previous)
                        {
                            GridFunction.select_previous_cell(GridLines);
                        }

                    }
                    else if (GridLines.ActiveCell.Column.Key == "LinieType")
                    {
                        #region Validering
                        // The value list on the item-number cell is cleared each time the
                        // line-type cell is left, whatever type was chosen.
                        this.GridLines.ActiveRow.Cells["VareNr"].ValueList = null;

                        #endregion Validering

                        // A text line jumps straight to Betegnelse in either direction and skips
                        // the cells in between.
                        if (GridLines.ActiveCell.Text == "Tekst")
                        {
                            this.GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                        }
                        else if (move_direction == move_to_cell_direction.next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.previous)
                        {
                            GridFunction.select_previous_cell(GridLines);
                        }

                    }
                    else if (GridLines.ActiveCell.Column.Key == "VareNr")
                    {
                        //Validering 
                        #region Validering

                        if (!ValidateDataCellInGrid(this.GridLines.ActiveCell, ref message))
                        {
                            // As in the date branch, a failed check keeps focus in the item-number
                            // cell, and an alert is shown only when there is a message.
                            if (!string.IsNullOrEmpty(message))
                            {
                                LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            //blive i cellen
                            GridLines.ActiveCell.SelectAll();
                            return;
                        }
                        #endregion

                        // Here the Text of the active item-number cell is compared with "Tekst",
                        // not the LinieType cell.
                        if (GridLines.ActiveCell.Text == "Tekst")
                        {
                            this.GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                        }
                        else if (move_direction == move_to_cell_direction.next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.previous)
                        {
                            GridFunction.select_previous_cell(GridLines);
                        }

                    }
                    else if (GridLines.ActiveCell.Column.Key == "Pris")
                    {
                        //Validering 
                        #region Validering Pris

                        if (line_type != 0)
                        {
                            // When line_type is not 0 the price must be numeric and at least zero.
                            // For example, -5 shows the "positive number" alert, 0 asks for
                            // confirmation, and 12,50 passes and moves on.
                            bool validate = true;
                            if (GridLines.ActiveCell.Text.IsNumeric())
                            {
                                if (Convert.ToDecimal(GridLines.ActiveCell.Text) < 0)
                                {
                                    validate = false;
                                    LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " skal være et positivt tal");
                                }
                                else if (Convert.ToDecimal(GridLines.ActiveCell.Text) == 0)
                                {
                                    // Answering Yes to the zero-price question accepts 0 and lets
                                    // focus move; No keeps validate false.
                                    if (LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                    {
                                        validate = true;
                                    }
                                    else
                                    {
                                        validate = false;
                                    }
                                }
                            }
                            else
                            {
                                validate = false;
                                LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                            }


                            // No return follows a failed price check. Skipping the move alone
                            // leaves focus in the price cell.
                            if (validate)
                            {
                                #region -- NEW/UPDATE line

                                if (move_direction == move_to_cell_direction.next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.previous)
                                {
                                    GridFunction.select_previous_cell(GridLines);
                                }

                                #endregion
                            }
                        }
                        else if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            bool validate = true;
                            if (GridLines.ActiveCell.Text.IsNumeric())
                            {
                                // A text line accepts only a numeric price equal to 0. For
                                // example, 0 moves on, while 10 or "abc" shows the alert and
                                // returns.
                                if (GridLines.ActiveCell.Column.Key == "Pris" && Convert.ToDecimal(GridLines.ActiveCell.Text) != 0)
                                {
                                    validate = false;
                                }
                            }
                            else
                            {
                                validate = false;
                            }

                            if (!validate)
                            {
                                LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                return;
                            }
                            if (move_direction == move_to_cell_direction.next)
                            {
                                GridFunction.select_next_cell(this.GridLines);
                            }
                            else if (move_direction == move_to_cell_direction.previous)
                            {
                                GridFunction.select_previous_cell(GridLines);
                            }
                        }
                        #endregion Validering Pris
                    }
                    else if (GridLines.ActiveCell.Column.Key == "Antal")
                    {
                        #region Validering Antal

                        if (line_type != 0)
                        {
                            // new_antal comes from the edited Text, while current_antal comes from
                            // the cell Value as it was before this edit. That earlier value is
                            // what gets written back when the new one is rejected. Text that
                            // cannot be parsed becomes 0.
                            decimal new_antal = 0;
                            decimal.TryParse(GridLines.ActiveCell.Text, out new_antal);
                            decimal current_antal = 0;
                            decimal.TryParse(Convert.ToString(GridLines.ActiveCell.Value), out current_antal);

                            bool validate = true;


                            // The batch and serial numbers are read from the shared
                            // CurrentWo_TmpLine, not from the grid row. When either is set, a
                            // quantity of 0 or below is refused and the old quantity is restored.
                            if (new_antal <= 0 && (!string.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) || !string.IsNullOrEmpty(CurrentWo_TmpLine.serial_number)))
                            {
                                LandaroMessageBox.Show("Antal på linjer med batch/serie -nr. skal være større end 0.", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.GridLines.ActiveRow.Cells["Antal"].Value = current_antal;
                                validate = false;
                            }
                            else
                            {
                                validate = true;
                            }

                            if (validate)
                            {
                                // Without a batch or serial number only exactly 0 is refused. A
                                // negative quantity such as -2 passes this check and focus moves
                                // on.
                                if (new_antal == 0)
                                {
                                    validate = false;
                                }
                                if (!validate)
                                {
                                    LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " kan ikke være 0");
                                    // The earlier quantity is written back before the early
                                    // return, so the rejected entry never stays in the cell.
                                    this.GridLines.ActiveRow.Cells["Antal"].Value = current_antal;
                                    return;
                                }

                                if (move_direction == move_to_cell_direction.next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.previous)
                                {
                                    GridFunction.select_previous_cell(GridLines);
                                }
                            }
                        }
                        else if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            bool validate = true;
                            if (GridLines.ActiveCell.Text.IsNumeric())
                            {
                                // On text lines the quantity must be numeric and exactly 1. For
                                // example, 1 moves on, while 2 or 0 shows the alert and returns.
                                if (GridLines.ActiveCell.Column.Key == "Antal" && Convert.ToDecimal(GridLines.ActiveCell.Text) != 1)
                                {
                                    validate = false;
                                }
                            }
                            else
                            {
                                validate = false;
                            }

                            if (!validate)
                            {
                                LandaroMessageBox.Show(GridLines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                return;
                            }
                            if (move_direction == move_to_cell_direction.next)
                            {
                                GridFunction.select_next_cell(this.GridLines);
                            }
                            else if (move_direction == move_to_cell_direction.previous)
                            {
                                GridFunction.select_previous_cell(GridLines);
                            }
                        }


                        #endregion Validering Antal
                    }
                    else
                    {
                        // Columns with no rule of their own only move focus. The numeric defaults
                        // above have already been applied to them if needed.
                        if (move_direction == move_to_cell_direction.next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.previous)
                        {
                            GridFunction.select_previous_cell(GridLines);
                        }
                    }
                }
                else
                {
                    // An invoiced row blocks all movement and shows a warning; focus stays where
                    // it was.
                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (GridLines.ActiveRow != null)
            {
                #region  Start ny linje

                bool is_send_header_to_invoice = false;
                // The flag is checked again here because the row is known but no cell is active
                // yet.
                bool.TryParse(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_send_header_to_invoice);
                if (is_send_header_to_invoice == false)
                {
                    // The first cell of a new line depends on the work-order settings. The date is
                    // preferred when linedate_field_tab is set, then the line type, and otherwise
                    // the item number.
                    if (Landaro.Parameters.workorder_settings.linedate_field_tab)
                    {
                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                    }
                    else if (Landaro.Parameters.workorder_settings.linetype_field_tab)
                    {
                        this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                        this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                    }
                    else
                    {
                        this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                        this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                    }

                    // Edit mode is entered only after the start cell has been activated and
                    // selected, so typing goes straight into that cell.
                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    #region Found in invoice

                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    #endregion Found in invoice
                }
                #endregion Start ny linje
            }



        }

        /// <summary>
        /// Opens the long-text dialog for Betegnelse or the note dialog for note, depending on the
        /// active cell. The dialog's return value is stored in message; other columns do nothing.
        /// </summary>
        private void Open_long_text_dialog(KeyEventArgs e, ref string message)
        {
            // The key press is suppressed before any check, so the key never reaches the grid
            // cell, even when no dialog opens.
            e.SuppressKeyPress = true;

            #region Audoklik dialog 

            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                bool is_send_header_to_invoice = false;
                // Here a null flag value is skipped explicitly before ToString is called, so a
                // missing value counts as not invoiced.
                if (this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                {
                    bool.TryParse(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_send_header_to_invoice);
                }
                if (is_send_header_to_invoice == false)
                {

                    if (GridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        message = Longtext_dialog_popup();
                    }
                    else if (GridLines.ActiveCell.Column.Key == "note")
                    {
                        message = Line_note_dialog_popup();
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #endregion Audoklik dialog 
        }
        /// <summary>
        /// Adds text chosen through Ctrl_F to the item description on Ctrl+F, but only while the
        /// Betegnelse cell is active on a row that has not been invoiced.
        /// </summary>
        private void Open_fixed_text_dialog(KeyEventArgs e, ref string message)
        {
            // The key press is suppressed for every key passed in, not only for Ctrl+F.
            e.SuppressKeyPress = true;

            // The handler acts only on Ctrl+F; any other key passed to it returns after the key
            // press has been suppressed.
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && e.Control && e.KeyCode == Keys.F)
            {
                bool is_send_header_to_invoice = false;
                bool.TryParse(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_send_header_to_invoice);
                if (is_send_header_to_invoice == false)
                {
                    e.SuppressKeyPress = true;
                    if (GridLines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        string strBetegnelse = Ctrl_F();
                        // An empty or null result from Ctrl_F leaves the description as it was.
                        if (!string.IsNullOrEmpty(strBetegnelse))
                        {
                            GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                            // The new text is added after a line break, below the existing
                            // description. For example, "Pump" plus "Installed" gives "Pump", a
                            // new line, then "Installed". A null value gives an empty string, so
                            // the result then starts with the line break.
                            GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + Environment.NewLine + strBetegnelse;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user change the cost price of a goods line through the CostPriceChange dialog.
        /// The new cost is stored on CurrentWo_TmpLine and in the grid row, and then the line is
        /// recalculated.
        /// </summary>
        private void Open_change_cost_dialog(KeyEventArgs e, ref string message)
        {
            if (GridLines.ActiveRow != null)
            {
                bool is_send_header_to_invoice = false;
                bool.TryParse(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_send_header_to_invoice);
                if (is_send_header_to_invoice == false)
                {
                    int line_type = 0;
                    int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["LinieType"].Value), out line_type);

                    // Only rows whose LinieType text is "Vare" may get a cost price. Any other
                    // type gets a popup.
                    if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {

                        // An editor open in a cell other than Pris stops the action, so the dialog
                        // opens only from a fully selected row or from the price field.
                        if (GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key != "Pris" && GridLines.ActiveCell.IsInEditMode)
                        {
                            LandaroMessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // Either exactly one selected row or an active Pris cell is enough to
                        // continue.
                        if ((GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1) || (GridLines.ActiveRow != null && GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key == "Pris"))
                        {
                            // The dialog is built for the item number held in CurrentWo_TmpLine.
                            // The current cost comes from VareKøbsPris and the current sales price
                            // from PrisRV.
                            CostPriceChange frm_cost = new CostPriceChange(CurrentWo_TmpLine.VareNr);
                            // new decimal(0,0,0,false,2) is 0.00, which is zero with two decimal
                            // places; TryParse overwrites it, and a failed parse leaves 0.
                            decimal CurrentCostPrice = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out CurrentCostPrice);
                            frm_cost.tbCostPrice.Value = CurrentCostPrice;
                            decimal CurrentSalesPrice = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out CurrentSalesPrice);
                            frm_cost.tbNowSalesPrice.Value = CurrentSalesPrice;

                            if (frm_cost.ShowDialog() != DialogResult.OK)
                            {
                                // Closing the dialog any way other than OK leaves the line
                                // unchanged.
                                return;
                            }

                            decimal CostPriceNew = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(frm_cost.tbCostPrice.Value.ToString(), out CostPriceNew);

                            // Nothing is saved or recalculated when the cost entered equals the
                            // old one, so reopening and confirming without a change has no side
                            // effects.
                            if (CostPriceNew != CurrentCostPrice)
                            {
                                // The shared temp line is updated and the work-order context saved
                                // before the grid cell is set and BeregnLinje recalculates the
                                // row.
                                CurrentWo_TmpLine.VareKøbsPris = CostPriceNew;
                                SaveWorkOrderContext();

                                if (GridLines.ActiveRow != null)
                                {
                                    bool IsAddRow = this.GridLines.ActiveRow.IsAddRow;
                                }

                                this.GridLines.ActiveRow.Cells["VareKøbsPris"].Value = CostPriceNew;
                                BeregnLinje(cal_line_approach.on_cash, true);
                                // The "#,##0.00" format follows the current culture. For example,
                                // 1234.5 becomes 1,234.50 under en-US and 1.234,50 under da-DK.
                                tbLinjeKostPris.Text = string.Format("{0:F2}",CostPriceNew.ToString("#,##0.00"));
                                this.tbLinjeVareType.Text = "";
                                // The starting value of -1 stays only when parsing fails, so the
                                // switch shows a blank label for both a failed parse and an
                                // unknown type.
                                short itemType = -1;
                                if (!short.TryParse(this.GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out itemType))
                                    itemType = -1;

                                // -1 also means parsing failed.
                                // 0 is shown as goods ("Vare"), 1 as a service ("Ydelse"), and any
                                // other value as blank.
                                switch (itemType)
                                {
                                    case -1: //-Not Initialized
                                        this.tbLinjeVareType.Text = "";
                                        break;
                                    case 0: //-Goods
                                        this.tbLinjeVareType.Text = "Vare";
                                        break;
                                    case 1: //-Service type item
                                        this.tbLinjeVareType.Text = "Ydelse";
                                        break;
                                    default:
                                        this.tbLinjeVareType.Text = "";
                                        break;
                                }
                            }
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ændre kostpris", "Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                        }

                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ændre kostpris", "Kun linjer af type Vare, kan have en kostpris!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                    }
                }
                else
                {
                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                }
            }
        }
        /// <summary>
        /// Opens a calculator, pre-filled with the row's current sales, cost or list price, for the
        /// matching price cell. The result confirmed with OK is written back to that column.
        /// </summary>
        private void Open_calculator_dialog(KeyEventArgs e, ref string message)
        {
            bool is_send_header_to_invoice = false;
            // The invoiced flag is read only when both a row and a cell are active. Otherwise it
            // stays false and the method does nothing, without showing a warning.
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                bool.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value), out is_send_header_to_invoice);
            }
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && is_send_header_to_invoice == false)
            {
                UltraGridCell grid_cell = GridLines.ActiveCell;

                // Only these four price columns open the calculator; the keys are compared
                // lower-cased.
                if (grid_cell.Column.Key.ToLower() == "pris"
                    || grid_cell.Column.Key.ToLower() == "prisrv"
                    || grid_cell.Column.Key.ToLower() == "varekøbspris"
                    || grid_cell.Column.Key.ToLower() == "list_price")
                {
                    decimal start_value = new decimal(0, 0, 0, false, 2);

                    switch (grid_cell.Column.Key.ToLower())
                    {
                        case "pris":
                        case "prisrv":
                            // Both Pris and PrisRV start from the PrisRV value, so the calculator
                            // always shows the PrisRV amount for either cell.
                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out start_value);
                            break;
                        case "varekøbspris":
                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out start_value);
                            break;
                        case "list_price":
                            decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Value.ToString(), out start_value);
                            break;
                    }

                    Landaro_calculator frm_calculator = new Landaro_calculator();
                    // Decimal equality ignores scale, so 0 and 0.00 are equal. A zero start value
                    // leaves the calculator blank instead of pre-filling 0.
                    if (start_value != new decimal(0, 0, 0, false, 2))
                    {
                        frm_calculator.ultraCalculator1.ParseString(start_value.ToString());
                    }
                    frm_calculator.ShowDialog();
                    // The grid is changed only when the calculator closes with OK.
                    if (frm_calculator.DialogResult == DialogResult.OK)
                    {
                        decimal new_value = new decimal(0, 0, 0, false, 2);

                        decimal.TryParse(frm_calculator.ultraCalculator1.DisplayValue.ToString(), out new_value);

                        switch (grid_cell.Column.Key.ToLower())
                        {
                            case "pris":
                            case "prisrv":
                                GridLines.ActiveRow.Cells["PrisRV"].Value = new_value;
                                // PrisRV takes the entered amount, and Pris is derived by dividing
                                // it by the rate divided by 100, then rounding half away from
                                // zero. For example, 375 with CustomerCurrencyRate 750 gives 375 /
                                // 7.5 = 50.00.
                                this.GridLines.ActiveRow.Cells["Pris"].Value = Math.Round((new_value / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                break;
                            case "varekøbspris":
                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = new_value;
                                break;
                            case "list_price":
                                GridLines.ActiveRow.Cells["list_price"].Value = new_value;
                                break;
                        }
                    }
                    // The calculator form is disposed after use, whichever button closed it.
                    frm_calculator.Dispose();
                }
            }
            else if (is_send_header_to_invoice)
            {
                // The invoiced warning appears only when the flag was actually read as true.
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
            }
        }

        #endregion ON Key events for cells
    }
}
