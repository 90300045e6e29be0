/*
 * Part of the Subscriptions form: it binds the subscription card and subscription line controls to
 * their binding sources, builds a preview of an invoice line's text, and finds subscriptions in
 * the list grid. The binding methods take their values from _bsAbbCard, _bsDebitor, _bsDebKontakt
 * and _bsAbbLine. paint_line_description then reads the bound line controls (text, description,
 * interval, start date, direction and the print check boxes) and writes the composed lines into
 * tbx_line_description. refresh fills in missing row indices from the two grids before calling
 * getdata. SearchItem copies the list grid into a DataTable for a search dialog, then activates
 * the chosen row and calls ScrollRowToMiddle to centre it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;
using System.Data.SqlClient;
using Landaro.Parameters;
using Landaro.Functions;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.Reports;
using Infragistics.Win.UltraWinSchedule;
using FastReport.Data;
using Z.BulkOperations;
using Landaro.EDI;
using Newtonsoft.Json.Linq;
using Landaro.DAL.edi;
using ToolLib.TableDefinitions;
using ToolLib.Configuration;
using Landaro.ImportDef;
using FastReport;
using System.Xml.Serialization;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Shared_forms.edi;

namespace Landaro.Shared_forms
{
    public partial class Subscriptions : Form
    {
        /// <summary>
        /// Connects the subscription header controls and the customer fields to their binding
        /// sources, so moving the position of _bsAbbCard shows another card.
        /// </summary>
        private void BindingAbbCard()
        {
            // The group boxes go through ClearBindingInControl before any Add. WinForms throws
            // ArgumentException when a second binding targets the same control property, so this
            // method can only run more than once if the earlier bindings are gone.
            DbFunctionsAll.ClearBindingInControl(gbAbbCard);
            DbFunctionsAll.ClearBindingInControl(Gb_DebitorStamdata);

            // ReadValue pushes the current row's value into the control at once, so the controls
            // show data before the binding source raises any change event.
            tbAbbNr.DataBindings.Add("text", _bsAbbCard, "AbbNr").ReadValue();
            tbDebitorNr.DataBindings.Add("text", _bsAbbCard, "DebitorNr").ReadValue();

            // Status is bound to SelectedIndex, so the stored number is used directly as the
            // position in the drop-down list; a value outside the list's range cannot be shown as
            // an item.
            tbStatus.DataBindings.Add("SelectedIndex", _bsAbbCard, "Status").ReadValue();
            tbOprettet.DataBindings.Add("value", _bsAbbCard, "Oprettet").ReadValue();
            tbRettet.DataBindings.Add("value", _bsAbbCard, "Rettet").ReadValue();
            tbOprettetAf.DataBindings.Add("text", _bsAbbCard, "OprettetAf").ReadValue();
            tbRettetAf.DataBindings.Add("text", _bsAbbCard, "RettetAf").ReadValue();
            
            // The dimension and department combos bind through their Value property rather than
            // Text, so the stored key is matched against the combo's values.
            CbDimension.DataBindings.Add("Value", _bsAbbCard, "Dim").ReadValue();
            Cb_departments.DataBindings.Add("Value", _bsAbbCard, "department").ReadValue();
            // The customer name and contact name use their own binding sources, so they follow the
            // current positions of _bsDebitor and _bsDebKontakt, not _bsAbbCard.
            tbDebNavn.DataBindings.Add("text", _bsDebitor, "Navn").ReadValue();
            tbDebKontaktNavn.DataBindings.Add("text", _bsDebKontakt, "Att").ReadValue();

        }
        /// <summary>
        /// Connects every subscription line control to _bsAbbLine, so selecting another line in the
        /// binding source refreshes the line panel, the period group and the extra options.
        /// </summary>
        private void BindingAbbLines()
        {
            // The three line group boxes are cleared first for the same reason as in
            // BindingAbbCard: Add fails on a property that is already bound.
            DbFunctionsAll.ClearBindingInControl(gbAbbLine);
            DbFunctionsAll.ClearBindingInControl(gb_line);
            DbFunctionsAll.ClearBindingInControl(gb_extra);
           
            tbLAbbNr.DataBindings.Add("text", _bsAbbLine, "AbbNr").ReadValue();
            cbType.DataBindings.Add("Value", _bsAbbLine, "AbbType").ReadValue();
            tbTekst.DataBindings.Add("text", _bsAbbLine, "Tekst").ReadValue();
            tbNote.DataBindings.Add("text", _bsAbbLine, "Note").ReadValue();
            tbDesc.DataBindings.Add("text", _bsAbbLine, "Beskrivelse").ReadValue();
            // Quantity, price, cost price, discount and total bind to Text, so the values are
            // converted to and from strings by the binding's default conversion.
            tbAntal.DataBindings.Add("text", _bsAbbLine, "Antal").ReadValue();
            tbPris.DataBindings.Add("text", _bsAbbLine, "Pris").ReadValue();
            tbCostPrice.DataBindings.Add("text", _bsAbbLine, "CostPrice").ReadValue();
            tbRabat.DataBindings.Add("text", _bsAbbLine, "Rabat").ReadValue();
            tbIalt.DataBindings.Add("text", _bsAbbLine, "Ialt").ReadValue();
            tbLOprettet.DataBindings.Add("Value", _bsAbbLine, "Oprettet").ReadValue();
            tbLOprettetAf.DataBindings.Add("text", _bsAbbLine, "OprettetAf").ReadValue();
            tbLRettet.DataBindings.Add("Value", _bsAbbLine, "Rettet").ReadValue();
            tbLRettetAf.DataBindings.Add("text", _bsAbbLine, "RettetAf").ReadValue();

            // StartDato in tbStart is the date paint_line_description uses to compute the printed
            // period.
            tbStart.DataBindings.Add("Value", _bsAbbLine, "StartDato").ReadValue();
            tbSlut.DataBindings.Add("Value", _bsAbbLine, "SlutDato").ReadValue();
            // The interval value is read back as an integer code from 0 to 10 in
            // paint_line_description, which maps each code to a subscription length.
            cbInterval.DataBindings.Add("Value", _bsAbbLine, "Interval").ReadValue();
            // Betaling, like Status on the card, is stored as a list position and bound through
            // SelectedIndex.
            cbBetaling.DataBindings.Add("SelectedIndex", _bsAbbLine, "Betaling").ReadValue();
            tbLastInvoice.DataBindings.Add("Value", _bsAbbLine, "SidsteFaktura").ReadValue();
            tbNextInvoice.DataBindings.Add("Value", _bsAbbLine, "NextFaktura").ReadValue();
            tbSaldo.DataBindings.Add("text", _bsAbbLine, "Saldo").ReadValue();
            tbVareNummer.DataBindings.Add("text", _bsAbbLine, "VareNr").ReadValue();
            // The check boxes bind with formatting enabled and update on validation, so the row's
            // column changes only when the check box is validated, not on every click.
            cbPriceFromVare.DataBindings.Add("Checked", _bsAbbLine, "PriceFromVare", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintTextLine.DataBindings.Add("Checked", _bsAbbLine, "PrintTextLine", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintTypeText.DataBindings.Add("Checked", _bsAbbLine, "PrintTypeText", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cbPrintPeriodText.DataBindings.Add("Checked", _bsAbbLine, "PrintPeriodText", true, DataSourceUpdateMode.OnValidation).ReadValue();
            // The value of this option set is compared with the string "backward" in
            // paint_line_description to decide whether the period runs back or forward from the
            // start date.
            rdo_period_direction.DataBindings.Add("Value", _bsAbbLine, "period_direction").ReadValue();
        }

        /// <summary>
        /// Builds the preview text of the invoice line from the bound line controls and the
        /// abb_desc_as_text_line sales setting. Each part ends with Environment.NewLine. With the
        /// setting off, the order is item text, type text, period text, description. With it on,
        /// the order is type text, period text, description, item text. An empty text or
        /// description is replaced by a bracketed placeholder, so the preview always shows where
        /// that part would go.
        /// </summary>
        private void paint_line_description()
        {
            try
            {
                // This setting decides only whether the item text comes first or after the
                // description; the type and period parts sit in the same place either way.
                bool desc = sales_settings.abb_desc_as_text_line;
                string line_text = "";

                // With the setting off, the item text is written before everything else.
                if (!desc)
                {
                    if (!string.IsNullOrEmpty(tbTekst.Text))
                    {
                        line_text = line_text + tbTekst.Text + Environment.NewLine;
                    }
                    else
                    {
                        // The placeholder stands in for an empty item text so the layout stays
                        // visible in the preview.
                        line_text = line_text + "[Evt. Varelinje tekst]" + Environment.NewLine;
                    }
                }

                // The type and period lines are added only when "print text line" is checked;
                // otherwise the preview holds only the item text and description parts.
                if (cbPrintTextLine.Checked)
                {
                    // The interval starts at 0. TryParse writes 0 when parsing fails, and
                    // Convert.ToString turns a null Value into an empty string, so a missing or
                    // non-numeric interval is treated as code 0 (monthly) in both switches below.
                    int interval = 0;
                    Int32.TryParse(Convert.ToString(this.cbInterval.Value), out interval);
                    // The type line names the subscription length for the interval code.
                    if (cbPrintTypeText.Checked)
                    {
                        string abbtext = "";
                        // Codes 0 to 10 each map to one Danish length text. Any other code leaves
                        // abbtext empty, and the check below then adds nothing.
                        switch (interval)
                        {
                            case 0:
                                abbtext = "Måneds abonnement.";
                                break;
                            case 1:
                                abbtext = "Kvartalsvis abonnement.";
                                break;
                            case 2:
                                abbtext = "Halvårligt abonnement.";
                                break;
                            case 3:
                                abbtext = "Årligt abonnement.";
                                break;
                            case 4:
                                abbtext = "1 uges abonnement.";
                                break;
                            case 5:
                                abbtext = "2 ugers abonnement.";
                                break;
                            case 6:
                                abbtext = "3 ugers abonnement.";
                                break;
                            case 7:
                                abbtext = "2 måneders abonnement.";
                                break;
                            case 8:
                                abbtext = "4 måneders abonnement.";
                                break;
                            case 9:
                                abbtext = "2 års abonnement.";
                                break;
                            case 10:
                                abbtext = "3 års abonnement.";
                                break;
                        }
                        if (!string.IsNullOrEmpty(abbtext))
                        {
                            line_text = line_text + abbtext + Environment.NewLine;
                        }
                    }
                    // The period line shows the covered date span, computed from the start date
                    // and the interval in one of two directions.
                    if (cbPrintPeriodText.Checked)
                    {
                        // Both dates default to today, so when tbStart has no value the period is
                        // computed from today's date.
                        DateTime start_date = DateTime.Now.Date;
                        DateTime end_date = DateTime.Now.Date;
                        string periodetext = "";

                        // "backward" makes the start date the last day of the period. Any other
                        // value, including null, takes the forward branch, where the start date is
                        // the first day.
                        if (rdo_period_direction.Value != null && Convert.ToString(rdo_period_direction.Value) == "backward")
                        {
                            if (tbStart.Value != null)
                            {
                                // Both dates are parsed from the same start value; the switch then
                                // moves only one of them. A failed parse sets the out value to
                                // DateTime.MinValue, and subtracting from that date throws, which
                                // ends in the catch block below.
                                DateTime.TryParse(tbStart.Value.ToString(), out start_date);
                                DateTime.TryParse(tbStart.Value.ToString(), out end_date);
                            }
                            // The start date moves back one interval and then forward one day, so
                            // the span ends on the given date. For a start on the 15th with code
                            // 0, the period runs from the 16th of the previous month to the 15th.
                            // For code 4 (one week), a start on the 15th gives the 9th to the
                            // 15th.
                            switch (interval)
                            {
                                case 0:
                                    start_date = start_date.AddMonths(-1);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 1:
                                    start_date = start_date.AddMonths(-3);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 2:
                                    start_date = start_date.AddMonths(-6);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 3:
                                    start_date = start_date.AddYears(-1);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 4:
                                    start_date = start_date.AddDays(-7);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 5:
                                    start_date = start_date.AddDays(-14);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 6:
                                    start_date = start_date.AddDays(-21);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 7:
                                    start_date = start_date.AddMonths(-2);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 8:
                                    start_date = start_date.AddMonths(-4);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 9:
                                    start_date = start_date.AddYears(-2);
                                    start_date = start_date.AddDays(1);
                                    break;
                                case 10:
                                    start_date = start_date.AddYears(-3);
                                    start_date = start_date.AddDays(1);
                                    break;
                            }
                        }
                        else
                        {
                            // The forward branch uses the same parsing: the start date stays, and
                            // only the end date moves.
                            if (tbStart.Value != null)
                            {
                                DateTime.TryParse(tbStart.Value.ToString(), out start_date);
                                DateTime.TryParse(tbStart.Value.ToString(), out end_date);
                            }
                            // The end date moves forward one interval and then back one day, so
                            // the span ends the day before the next period would start. Code 0
                            // from the 15th ends on the 14th of the next month. Code 1 from the
                            // 1st of a month ends on the last day of the second month after it.
                            switch (interval)
                            {
                                case 0:
                                    end_date = end_date.AddMonths(1);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 1:
                                    end_date = end_date.AddMonths(3);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 2:
                                    end_date = end_date.AddMonths(6);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 3:
                                    end_date = end_date.AddYears(1);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 4:
                                    end_date = end_date.AddDays(7);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 5:
                                    end_date = end_date.AddDays(14);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 6:
                                    end_date = end_date.AddDays(21);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 7:
                                    end_date = end_date.AddMonths(2);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 8:
                                    end_date = end_date.AddMonths(4);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 9:
                                    end_date = end_date.AddYears(2);
                                    end_date = end_date.AddDays(-1);
                                    break;
                                case 10:
                                    end_date = end_date.AddYears(3);
                                    end_date = end_date.AddDays(-1);
                                    break;
                            }
                        }

                        // The dates are compared as short date strings. Equal strings mean no
                        // span, which happens for an interval code outside 0 to 10 because neither
                        // date was moved. No period line is then added.
                        if (start_date.ToShortDateString() != end_date.ToShortDateString())
                        {
                            // Dashes in the culture's short date format are replaced by dots, so a
                            // dash-separated format prints as, for example, 16.02 style dates.
                            periodetext = "Perioden " + start_date.ToShortDateString().Replace("-", ".") + " - " + end_date.ToShortDateString().Replace("-", ".");
                        }
                        else
                        {
                            periodetext = "";
                        }

                        if (!string.IsNullOrEmpty(periodetext))
                        {
                            line_text = line_text + periodetext + Environment.NewLine;
                        }
                    }
                }

                // With the setting on, the description is written first and the item text after
                // it, each with its own placeholder when empty.
                if (desc)
                {
                    if (!string.IsNullOrEmpty(tbDesc.Text))
                    {
                        line_text = line_text + tbDesc.Text + Environment.NewLine;
                    }
                    else
                    {
                        line_text = line_text + "[Evt. Ekstra beskrivelse]" + Environment.NewLine;
                    }
                    if (!string.IsNullOrEmpty(tbTekst.Text))
                    {
                        line_text = line_text + tbTekst.Text + Environment.NewLine;
                    }
                    else
                    {
                        line_text = line_text + "[Evt. Varelinje tekst]" + Environment.NewLine;
                    }
                }
                else if (!desc)
                {
                    // With the setting off, only the description is added here, because the item
                    // text was already written at the top.
                    if (!string.IsNullOrEmpty(tbDesc.Text))
                    {
                        line_text = line_text + tbDesc.Text + Environment.NewLine;
                    }
                    else
                    {
                        line_text = line_text + "[Evt. Ekstra beskrivelse]" + Environment.NewLine;
                    }
                }
                // The whole preview replaces the text box content in one assignment, so a failure
                // earlier in the method leaves the previous preview in place.
                tbx_line_description.Text = line_text;
            }
            catch (Exception e)
            {
                // Exceptions are logged with a timestamp that has slashes, spaces and colons
                // replaced or removed, plus a fixed marker naming the method. The preview is not
                // updated in that case.
                Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "AbbKart.cs paint_line_description (#FULL)", e, "");
            }
        }

        /// <summary>
        /// Passes the card and line row indices to getdata. -1 for either index means "take it from
        /// the grid". It is replaced by the active row's ListIndex only when that grid has an
        /// active row and exactly one selected row. Otherwise -1 is passed on. For example,
        /// refresh(-1, 3) keeps 3 for the line and reads the card index from gridAbbList.
        /// </summary>
        private void refresh(int AbbSelectedIndex, int AbbLineSelectedIndex)
        {
            if (AbbSelectedIndex == -1)
            {
                if (gridAbbList.ActiveRow != null)
                {
                    if (gridAbbList.Selected.Rows.Count == 1)
                    {
                        // ListIndex is the row's position in the bound list, not its visible
                        // position, so it stays the same when the grid is sorted or filtered.
                        AbbSelectedIndex = gridAbbList.ActiveRow.ListIndex;
                    }
                }
            }
            if (AbbLineSelectedIndex == -1)
            {
                if (gridLinjer.ActiveRow != null)
                {
                    if (gridLinjer.Selected.Rows.Count == 1)
                    {
                        AbbLineSelectedIndex = gridLinjer.ActiveRow.ListIndex;
                    }
                }
            }
            // Both indices go to getdata after resolution, so an index the caller gave explicitly
            // is never overridden by the grid.
            getdata(AbbSelectedIndex, AbbLineSelectedIndex);
        }

        /// <summary>
        /// Lets the user pick a subscription from a search dialog and moves the list grid to it.
        /// The grid's top band is copied into a DataTable for the dialog. The returned AbbNr is
        /// then looked up among the grid rows. A matching visible row is activated. A filtered-out
        /// or missing row leads to one of several fallbacks: keep the user near the previous
        /// position, or rebind the grid and search again.
        /// </summary>
        private void SearchItem()
        {
            var ab_tab_index = mcTab.SelectedTab.Index;
            gridAbbList.Focus();
            DataTable tb_grid = new DataTable();
            try
            {
                // The two relation columns (links to child bands) are left out, so the table holds
                // only the card's own fields.
                foreach (var column in gridAbbList.DisplayLayout.Bands[0].Columns)
                {
                    if (column.Key != "Rel_AbbCard_AbbLine" && column.Key != "Rel_AbbCard_Debitor")
                    {
                        tb_grid.Columns.Add(column.Key, column.DataType);
                    }
                }

                foreach (UltraGridRow row in this.gridAbbList.Rows)
                {
                    // The list capacity is the full cell count even though the relation cells are
                    // skipped; capacity does not affect the values stored.
                    List<object> result = new List<object>(row.Cells.Count);

                    foreach (UltraGridCell cell in row.Cells)
                    {
                        // The same two keys are skipped as for the columns, so each row's values
                        // line up with the table's columns in order.
                        if (cell.Column.Key != "Rel_AbbCard_AbbLine" && cell.Column.Key != "Rel_AbbCard_Debitor")
                        {
                            result.Add(cell.Value);
                        }
                    }
                    // Rows.Add matches the values by position, so a change to the column-skipping
                    // rules above must be made in both loops.
                    tb_grid.Rows.Add(result.ToArray());
                }
            }
            catch (Exception e)
            {
                // A failed copy is logged, and the partly filled table is still passed to the
                // search dialog below.
                Log_files.Error_log_email("TryCatch",
                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "AbbKart.cs SearchItem (#convert grid2datatable)", e, "");
            }

            DialogResult DialogResult = DialogResult.None;

            // The dialog receives the table and the key column name "AbbNr". It returns the chosen
            // AbbNr as a string and reports through the ref parameter whether the user confirmed.
            string search_select = F5_search.search_of_subscription(tb_grid, "", ref DialogResult, "AbbNr");
            gridAbbList.Focus();

            // Nothing changes in the grid unless the dialog returned OK with a non-empty
            // selection.
            if (DialogResult == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool userwarn = false;
                        // The current tab index is read again here, after the dialog has closed.
                        var ab_tab_cur_index = mcTab.SelectedTab.Index;
                        int AbbSelectedSelectedRowIndex = -1;
                        int AbbSelectedSelectedVisibleIndex = -1;
                        // The previous position is stored as both list index and visible index.
                        // The visible index is used later to return the user near where they were.
                        // It stays -1 when no row was active.
                        if (gridAbbList.ActiveRow != null)
                        {
                            AbbSelectedSelectedRowIndex = gridAbbList.ActiveRow.Index;
                            AbbSelectedSelectedVisibleIndex = gridAbbList.ActiveRow.VisibleIndex;
                        }
                        // For any tab other than the first, the current tab is set as both the
                        // selected and the active tab.
                        if (ab_tab_cur_index != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[ab_tab_cur_index];
                            mcTab.ActiveTab = mcTab.Tabs[ab_tab_cur_index];
                        }

                        // Rows are matched by the string form of the AbbNr cell, so the search
                        // result must equal the cell's ToString() exactly.
                        var row = this.gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);

                        if (row != null)
                        {
                            // A row the current filter hides cannot be shown, so only a visible
                            // match is activated directly.
                            if (row.IsFilteredOut == false)
                            {
                                row.Activate();
                                this.gridAbbList.ActiveRow.Selected = true;
                            }
                            else if (row.IsFilteredOut == true)
                            {
                                // result starts as No, so the position-keeping fallback below runs
                                // unless the prompt branch sets it to Yes.
                                DialogResult result = System.Windows.Forms.DialogResult.No;
                                if (userwarn == true)
                                {
                                    if (gridAbbList.Rows.VisibleRowCount > 0)
                                    {
                                        result = LandaroMessageBox.Show("Abonnement [" + search_select + "] er oprettet, men vises ikke i liste" +
                                            "\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                        if (result == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            // Setting DataSource to null and binding again
                                            // rebuilds the grid rows from _bsAbbCard. The AbbNr
                                            // lookup is then repeated on the new rows, and the
                                            // first row is used if it is still not found.
                                            this.gridAbbList.DataSource = null;
                                            this.gridAbbList.SetDataBinding(_bsAbbCard, "");
                                            row = this.gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                this.gridAbbList.ActiveRow.Selected = true;
                                            }
                                            else if (this.gridAbbList.Rows.Count > 0)
                                            {
                                                this.gridAbbList.Rows[0].Activate();
                                                this.gridAbbList.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                    userwarn = false;
                                }
                                // When no reset was chosen, the grid keeps its filter and the
                                // cursor moves back to a visible row instead of the hidden match.
                                if (result == System.Windows.Forms.DialogResult.No)
                                {
                                    if (this.gridAbbList.Rows.VisibleRowCount > 0)
                                    {
                                        // The row at the stored visible index is tried first; with
                                        // no earlier active row that index is -1.
                                        var row_first_visible = this.gridAbbList.Rows.GetRowAtVisibleIndex(AbbSelectedSelectedVisibleIndex);
                                        if (row_first_visible != null)
                                        {
                                            row_first_visible.Activate();
                                            this.gridAbbList.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // When no row exists at the old visible index, the
                                            // last visible row is used, so the grid still has an
                                            // active, selected row.
                                            row_first_visible = gridAbbList.Rows.GetRowAtVisibleIndex(gridAbbList.Rows.VisibleRowCount - 1);
                                            if (row_first_visible != null)
                                            {
                                                row_first_visible.Activate();
                                                this.gridAbbList.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the filter hides every row, the grid is rebound and
                                        // the lookup repeated, with the first row as a last
                                        // resort.
                                        this.gridAbbList.DataSource = null;
                                        this.gridAbbList.SetDataBinding(_bsAbbCard, "");
                                        row = this.gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                        if (row != null)
                                        {
                                            row.Activate();
                                            this.gridAbbList.ActiveRow.Selected = true;
                                        }
                                        else if (this.gridAbbList.Rows.Count > 0)
                                        {
                                            this.gridAbbList.Rows[0].Activate();
                                            this.gridAbbList.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            // The active row is scrolled toward the middle only on the path where
                            // the searched AbbNr was found in the grid.
                            ScrollRowToMiddle(gridAbbList.ActiveRow);
                        }
                        else if (gridAbbList.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                        {
                            // A missing match while column filters exist uses the same fallback as
                            // a filtered-out match: return to the previous visible position, or
                            // rebind when nothing is visible.
                            if (this.gridAbbList.Rows.VisibleRowCount > 0)
                            {
                                var row_first_visible = this.gridAbbList.Rows.GetRowAtVisibleIndex(AbbSelectedSelectedVisibleIndex);
                                if (row_first_visible != null)
                                {
                                    row_first_visible.Activate();
                                    this.gridAbbList.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    row_first_visible = gridAbbList.Rows.GetRowAtVisibleIndex(gridAbbList.Rows.VisibleRowCount - 1);
                                    if (row_first_visible != null)
                                    {
                                        row_first_visible.Activate();
                                        this.gridAbbList.ActiveRow.Selected = true;
                                    }
                                }
                            }
                            else
                            {
                                this.gridAbbList.DataSource = null;
                                this.gridAbbList.SetDataBinding(_bsAbbCard, "");
                                row = this.gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                if (row != null)
                                {
                                    row.Activate();
                                    this.gridAbbList.ActiveRow.Selected = true;
                                }
                                else if (this.gridAbbList.Rows.Count > 0)
                                {
                                    this.gridAbbList.Rows[0].Activate();
                                    this.gridAbbList.Rows[0].Selected = true;
                                }
                            }
                        }
                        else
                        {
                            // With no match and no column filters, the grid is rebound from
                            // _bsAbbCard and searched again, and the first row is selected if the
                            // AbbNr still is not there. Any exception in this selection block is
                            // caught, and the method ends without a message.
                            this.gridAbbList.DataSource = null;
                            this.gridAbbList.SetDataBinding(_bsAbbCard, "");
                            row = this.gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                            if (row != null)
                            {
                                row.Activate();
                                this.gridAbbList.ActiveRow.Selected = true;
                            }
                            else if (this.gridAbbList.Rows.Count > 0)
                            {
                                this.gridAbbList.Rows[0].Activate();
                                this.gridAbbList.Rows[0].Selected = true;
                            }
                        }

                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Scrolls the grid so the given row sits about halfway down the visible row area. It
        /// counts how many rows of this row's height fit in the area. It then walks back half that
        /// many visible siblings and makes the row reached the first row shown. Near the top of the
        /// list the walk stops at the first row, so the list simply starts at the top.
        /// </summary>
        private void ScrollRowToMiddle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            // The grid is reached through the row's band layout, so the method works for whichever
            // grid owns the row.
            Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)row.Band.Layout.Grid;

            // Get rows areas
            Infragistics.Win.UIElement gridMainElement = grid.DisplayLayout.UIElement;
            // The layout has no UI element before the grid is drawn, and then there is nothing to
            // measure.
            if (gridMainElement == null)
                return;

            // This intersection element is the area where the data rows are drawn; its height is
            // used as the visible height.
            Infragistics.Win.UIElement elemRegionCollection = gridMainElement.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement));
            if (elemRegionCollection == null)
            {
                return;
            }

            // Get number of rows per screen
            int noOfRows = elemRegionCollection.Rect.Height / row.Height;

            // tmp row is just used so not to affect "row"
            Infragistics.Win.UltraWinGrid.UltraGridRow tmpRow = row;
            // Integer division sets the offset. A 400-pixel area with 20-pixel rows fits 20 rows,
            // so the walk goes back 10 rows, leaving the target in the eleventh row shown.
            int offset = noOfRows / 2;
            for (int i = 0; i < offset; i++)
            {
                // The arguments make the walk stay within the band and skip hidden rows. Once no
                // earlier sibling remains, the rest of the loop leaves tmpRow unchanged.
                if (tmpRow.HasPrevSibling(false, true))
                {
                    tmpRow = tmpRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Previous, false, true);
                }
            }

            // Set the first row visible if at top else it scroll a little bit down.
            grid.ActiveRowScrollRegion.FirstRow = tmpRow;
        }
    }
}
