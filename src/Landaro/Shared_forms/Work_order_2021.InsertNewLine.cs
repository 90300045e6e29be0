/*
 * Handles keyboard-driven edits on the work-order line grid, and adds and prunes temporary lines.
 * Each of the four dialog handlers reads the active row's is_sendt_to_invoice flag and refuses
 * changes to lines already sent to invoice. Otherwise it opens a text, note, cost-price or
 * calculator dialog and writes the result into grid cells or the ref message. InsertNewLine first
 * calls RemoveTmpLine to drop unsaved or blank lines. When a position is given it renumbers
 * LinieNr to open a slot, then builds an OPGLIN_TMP with defaults, adds it to both
 * CurrentWo_TmpLines and WorkOrdersContext, rebinds the grid and moves the cursor to a configured
 * cell. The EF context, the CurrentWo_Tmp* fields, bs_CurrentWo_Lines and GridLines are the state
 * these methods share.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {

        /// <summary>
        /// Handles the long-text key on a grid cell. The key press is always swallowed. The
        /// Betegnelse column then opens the long-text popup and the note column opens the line-note
        /// popup, and that popup's return value replaces message. Any other column does nothing.
        /// </summary>
        void Open_long_text_dialog(KeyEventArgs e, ref string message)
        {
            e.SuppressKeyPress = true;
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                bool locked = false;
                // A null flag leaves locked false, and so does any value whose text is not a bool,
                // so such lines count as editable.
                if (GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                {
                    bool.TryParse(GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out locked);
                }

                if (locked == false)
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
        }
        /// <summary>
        /// Only Ctrl+F on the Betegnelse column of a line not sent to invoice changes anything. The
        /// key press is still suppressed for every key that reaches this method, and message is
        /// never touched.
        /// </summary>
        void Open_fixed_text_dialog(KeyEventArgs e, ref string message)
        {
            e.SuppressKeyPress = true;
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                if (e.Control == true && e.KeyCode == Keys.F)
                {
                    bool locked = false;
                    bool.TryParse(GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out locked);
                    if (locked == false)
                    {
                        e.SuppressKeyPress = true;
                        if (GridLines.ActiveCell.Column.Key == "Betegnelse")
                        {
                            // A non-empty text from Ctrl_F is appended below the current
                            // description after a newline. A null description becomes an empty
                            // string, so the result then starts with the newline. An empty or null
                            // result leaves the cell as it was.
                            string linetext = Ctrl_F();
                            if (!string.IsNullOrEmpty(linetext))
                            {
                                GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                                GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + Environment.NewLine + linetext;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the cost-price dialog for a line of type Vare that is not sent to invoice. Unlike
        /// the two text handlers, it does not suppress the key press, and message is not used.
        /// </summary>
        void Open_change_cost_dialog(KeyEventArgs e, ref string message)
        {
            if (GridLines.ActiveRow != null)
            {
                bool locked = false;
                bool.TryParse(GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out locked);
                if (locked == false)
                {
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        // Editing any column other than Pris stops here with a warning, and no
                        // dialog opens.
                        if (GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key != "Pris" && GridLines.ActiveCell.IsInEditMode == true)
                        {
                            LandaroMessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1 || (GridLines.ActiveRow != null && GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key == "Pris"))
                        {
                            // The dialog is keyed by CurrentWo_TmpLine's item number and prefilled
                            // with the row's current cost and its PrisRV sales price. Cell text
                            // that does not parse gives 0.
                            CostPriceChange change_cost_form = new CostPriceChange(CurrentWo_TmpLine.VareNr);
                            decimal CurrentCostPrice = 0.00M;
                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out CurrentCostPrice);
                            change_cost_form.tbCostPrice.Value = CurrentCostPrice;

                            decimal CurrentSalesPrice = 0.00M;
                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out CurrentSalesPrice);
                            change_cost_form.tbNowSalesPrice.Value = CurrentSalesPrice;

                            if (change_cost_form.ShowDialog() == DialogResult.OK)
                            {
                                decimal newPrice = 0.00M;
                                decimal.TryParse(change_cost_form.tbCostPrice.Value.ToString(), out newPrice);

                                // Only a changed cost is written. The entity is updated and saved
                                // first, then the grid cell is set, then BeregnLinje recalculates
                                // the line with the UsePriceRV approach.
                                if (newPrice != CurrentCostPrice)
                                {
                                    CurrentWo_TmpLine.VareKøbsPris = newPrice;
                                    SaveWorkOrderContext();

                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = newPrice;
                                    BeregnLinje(cal_line_approach.UsePriceRV, true);
                                    // The F2 specifier has no effect on a string argument, so the
                                    // box shows the #,##0.00 form. For example, 1234.5 shows as
                                    // 1,234.50 under a culture that groups with commas.
                                    tbLinjeKostPris.Text = string.Format("{0:F2}", newPrice.ToString("#,##0.00"));

                                    tbLinjeVareType.Text = "";
                                    // Varetype 0 shows Vare and 1 shows Ydelse. An unparsable
                                    // value stays -1, and that or any other code leaves the box
                                    // blank.
                                    short wo_line_type = -1;
                                    short.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out wo_line_type);
                                    switch (wo_line_type)
                                    {
                                        case -1:
                                            tbLinjeVareType.Text = "";
                                            break;
                                        case 0:
                                            tbLinjeVareType.Text = "Vare"; // Vare
                                            break;
                                        case 1:
                                            tbLinjeVareType.Text = "Ydelse"; // Ydelse
                                            break;
                                        default:
                                            tbLinjeVareType.Text = "";
                                            break;
                                    }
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
        /// Opens the calculator on one of the price columns Pris, PrisRV, VareKøbsPris or
        /// list_price, matched case-insensitively, and writes the result back to the active row.
        /// message is not used.
        /// </summary>
        void Open_calculator_dialog(KeyEventArgs e, ref string message)
        {
            bool locked = false;
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                // Convert.ToString turns a null cell value into an empty string, which fails to
                // parse and leaves locked false.
                bool.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value), out locked);
            }
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && locked == false)
            {
                UltraGridCell cell = GridLines.ActiveCell;

                if (cell.Column.Key.ToLower() == "pris" || cell.Column.Key.ToLower() == "prisrv" ||
                    cell.Column.Key.ToLower() == "varekøbspris" || cell.Column.Key.ToLower() == "list_price")
                {
                    decimal CurrentValue = 0.00M;

                    decimal NewValue = 0.00M;

                    switch (cell.Column.Key.ToLower())
                    {
                        case "pris":
                        case "prisrv":
                            // Pris and PrisRV both start the calculator from the PrisRV cell, so
                            // editing either works on the same stored price.
                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out CurrentValue);
                            break;
                        case "varekøbspris":
                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out CurrentValue);
                            break;
                        case "list_price":
                            decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Value.ToString(), out CurrentValue);
                            break;
                        default:
                            break;
                    }

                    Landaro_calculator calc = new Landaro_calculator();
                    // A zero or unparsable value is not loaded, so the calculator opens at its own
                    // start value instead of at 0.
                    if (CurrentValue != 0.00m)
                    {
                        calc.ultraCalculator1.ParseString(CurrentValue.ToString());
                    }

                    calc.ShowDialog();
                    // Any result other than OK discards the calculator value. On OK, a display
                    // value that does not parse writes 0.
                    if (calc.DialogResult == DialogResult.OK)
                    {
                        decimal.TryParse(calc.ultraCalculator1.DisplayValue.ToString(), out NewValue);
                        switch (cell.Column.Key.ToLower())
                        {
                            case "pris":
                            case "prisrv":
                                GridLines.ActiveRow.Cells["PrisRV"].Value = NewValue;
                                // Pris is derived from PrisRV by dividing by
                                // CustomerCurrencyRate/100 and rounding to two decimals, with
                                // midpoints rounded away from zero. For example, 75 with a rate of
                                // 750 gives 75 / 7.5 = 10.00, and 100 with a rate of 800 gives
                                // 12.50.
                                GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(NewValue / (this.CustomerCurrencyRate / 100m), 2, MidpointRounding.AwayFromZero);
                                break;
                            case "varekøbspris":
                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = NewValue;
                                break;
                            case "list_price":
                                GridLines.ActiveRow.Cells["list_price"].Value = NewValue;
                                break;
                            default:
                                break;
                        }
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    calc.Dispose();
                }
            }
            else if (locked)
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
            }
        }

        /// <summary>
        /// Adds a blank line at the end, or just after the line whose LinieNr equals
        /// insert_at_line_no. Nothing happens without a current header or an active row in
        /// Grid_list.
        /// </summary>
        void InsertNewLine(int? insert_at_line_no = null)
        {
            // error_result is a progress marker that goes into the error log, so a logged failure
            // shows the last step reached.
            decimal error_result = 0.0m;
            int CreatedFrom = -1;
            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    // Blank lines from earlier calls are dropped first, so repeated inserts do not
                    // pile up empty lines. The line made below is itself a candidate for the next
                    // call.
                    RemoveTmpLine();
                    error_result = 0.1m;
                    if (Grid_list.ActiveRow != null)
                    {
                        error_result = 0.11m;
                        // CreatedFrom only feeds the error log; the branch below changes nothing
                        // but the marker.
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out CreatedFrom);
                        error_result = 0.111m;
                        if (CreatedFrom > -1)
                        {
                            error_result = 0.112m;
                        }

                        error_result = 0.12m;
                        decimal decim = 0.00M;
                        // The line detail boxes are reset to 0.00 to match the empty line.
                        tbAfgiftPrEnhed.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbLinjeSubtotal.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));

                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", decim.ToString("#,##0.00"));


                        error_result = 0.13m;

                        BilagsNr = CurrentWo_TmpHeader.BilagsNr;

                        error_result = 0.2m;
                        short MaxLinieNo = 0;
                        short NewLineLinieNo = 0;
                        // Renumbering, first pass: lines before the target are compacted to 0, 1,
                        // 2 and so on, and insert_at_line_no becomes the target's compacted
                        // position (a target of 0 stays 0). If no line matches, every line is
                        // compacted and the position stays as it was passed.
                        if (insert_at_line_no != null)
                        {
                            foreach (OPGLIN_TMP line in CurrentWo_TmpLines.OrderBy(o => o.LinieNr))
                            {
                                if (insert_at_line_no == line.LinieNr)
                                {
                                    if (insert_at_line_no == 0)
                                    { }
                                    else
                                    {
                                        insert_at_line_no = MaxLinieNo;
                                    }
                                    break;
                                }
                                line.LinieNr = MaxLinieNo;
                                MaxLinieNo++;
                            }

                            MaxLinieNo = 0;
                            NewLineLinieNo = (short)insert_at_line_no;
                            foreach (OPGLIN_TMP line in CurrentWo_TmpLines.OrderBy(o => o.LinieNr))
                            {
                                if (NewLineLinieNo == MaxLinieNo)
                                {
                                    line.LinieNr = MaxLinieNo++;
                                }
                                else
                                {
                                    line.LinieNr = MaxLinieNo;
                                }
                                MaxLinieNo++;
                            }
                            NewLineLinieNo += 1;
                        }
                        else
                        {
                            // Without a position, the new line takes the highest LinieNr plus one,
                            // or 0 when the list is empty.
                            if (CurrentWo_TmpLines.Count() != 0)
                            {
                                NewLineLinieNo = (short)(CurrentWo_TmpLines.OrderByDescending(o => o.LinieNr).FirstOrDefault().LinieNr + 1);
                            }
                        }

                        error_result = 0.3m;
                        // Create() builds the instance through EF so it can be a proxy type. The
                        // context does not track it until the Add call further down.
                        new_wo_tmp_line = WorkOrdersContext.OPGLIN_TMP.Create();
                        {
                            new_wo_tmp_line.Company = GlobalVar.ActiveId; //Company;
                            new_wo_tmp_line.BilagsType = bilagstype; //BilagsType;
                            new_wo_tmp_line.BilagsNr = BilagsNr; //BilagsNr;
                            new_wo_tmp_line.LinieNr = NewLineLinieNo; //LinieNr;
                            // LinieType 1 with an empty VareNr and Betegnelse is what
                            // RemoveTmpLine treats as a blank saved line. Unsaved lines are
                            // dropped regardless, so an untouched new line is removed on the next
                            // call.
                            new_wo_tmp_line.LinieType = 1; //LinieType;
                            new_wo_tmp_line.VareNr = ""; //VareNr;
                            new_wo_tmp_line.Betegnelse = ""; //Betegnelse;
                            new_wo_tmp_line.Antal = 1.00M; //Antal;
                            new_wo_tmp_line.Enhed = ""; //Enhed;
                            new_wo_tmp_line.RabatPct = 0.00M; //RabatPct;
                            new_wo_tmp_line.Ialt = 0.00M; //Ialt;
                            new_wo_tmp_line.IaltRV = 0.00M; //IaltRV;
                            new_wo_tmp_line.VareMomsKode = null; //VareMomsKode;
                            new_wo_tmp_line.VareGruppe = null; //VareGruppe;
                            new_wo_tmp_line.VareKøbsPris = 0.00M; //VareKøbsPris;
                            new_wo_tmp_line.VareSalgsFinansNr = null; //VareSalgsFinansNr;
                            new_wo_tmp_line.VareForbrugFinansNr = null; //VareForbrugFinansNr;
                            new_wo_tmp_line.LagerFinansNr = null; //LagerFinansNr;
                        }

                        error_result = 0.4m;
                        // With the setting on and rows in the grid, the last grid row's delivery
                        // date is copied. An unparsable value falls back to the sentinel, and any
                        // date in the sentinel's year is replaced by today. In every other case
                        // today's date is used.
                        if (GridLines.Rows.Count >= 1)
                        {
                            if (workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime linedate = new DateTime(2000, 1, 1);
                                if (!DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out linedate))
                                {
                                    linedate = new DateTime(2000, 1, 1);
                                }
                                if (linedate.Year != 2000)
                                {
                                    new_wo_tmp_line.LeveringsDato = (DateTime?)linedate.Date;
                                }
                                else
                                {
                                    new_wo_tmp_line.LeveringsDato = (DateTime?)DateTime.Now.Date;
                                }
                            }
                            else
                            {
                                new_wo_tmp_line.LeveringsDato = (DateTime?)DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            new_wo_tmp_line.LeveringsDato = (DateTime?)DateTime.Now.Date;
                        }

                        error_result = 0.5m;
                        new_wo_tmp_line.VægtPrEnhed = 0.00M; //VægtPrEnhed;  
                        new_wo_tmp_line.LagerKode = null; //LagerKode;
                        new_wo_tmp_line.Lokation = null; //Lokation;
                        new_wo_tmp_line.TransaktionsArt = "F"; //TransaktionsArt;
                        new_wo_tmp_line.TransportMåde = null; //TransportMåde;
                        new_wo_tmp_line.Lager = ""; //Lager;
                        new_wo_tmp_line.BatchNr = "0"; //BatchNr;
                        new_wo_tmp_line.SnBnKode = 0; //SnBnKode;
                        new_wo_tmp_line.IntrastatLøbeNr = 0; //IntrastatLøbeNr;
                        new_wo_tmp_line.Pris = 0.00M; //Pris;
                        new_wo_tmp_line.PrisRV = 0.00M; //PrisRV;
                        new_wo_tmp_line.Moms = 0.00M; //Moms;
                        new_wo_tmp_line.MomsRV = 0.00M; //MomsRV;
                        new_wo_tmp_line.Ialt = 0.00M; //Ialt;
                        new_wo_tmp_line.IaltRV = 0.00M; //IaltRV;
                        new_wo_tmp_line.MomsPct = 0.00M; //MomsPct;
                        new_wo_tmp_line.list_price = 0.00M; //list_price;
                        new_wo_tmp_line.avance = 0.00M; //avance;
                        new_wo_tmp_line.AfgiftPrEnhed = 0.00M; //AfgiftPrEnhed;
                        new_wo_tmp_line.AfgiftPrEnhedRV = 0.00M; //AfgiftPrEnhedRV;
                        new_wo_tmp_line.AfgiftPrLine = 0.00M; //AfgiftPrLine;
                        new_wo_tmp_line.AfgiftPrLineRV = 0.00M; //AfgiftPrLineRV;
                        new_wo_tmp_line.EkspNr = ""; //EkspNr;
                        new_wo_tmp_line.StrTab = 0; //StrTab;
                        new_wo_tmp_line.StrKod = 0; //StrKod;
                        new_wo_tmp_line.Varetype = 0; //Varetype;
                        new_wo_tmp_line.HovedVareNr = ""; //HovedVareNr;
                        new_wo_tmp_line.OrdreAntal = 0.00M; //OrdreAntal;
                        new_wo_tmp_line.LevAntal = 0.00M; //LevAntal;
                        new_wo_tmp_line.RestAntal = 0.00M; //RestAntal;
                        // New lines start as not sent to invoice, so the dialog handlers above
                        // allow editing them.
                        new_wo_tmp_line.is_sendt_to_invoice = false; // is_sendt_to_invoice;

                        error_result = 0.6m;
                        new_wo_tmp_line.note = "";
                        new_wo_tmp_line.came_from = ""; // came_from; 
                        new_wo_tmp_line.c_date = DateTime.Now; // c_date; 
                        new_wo_tmp_line.c_by = GlobalVar._CurrentUserId; // c_by;
                        string act_dim = "";
                        if (CbDimension.Value != null)
                        {
                            act_dim = CbDimension.Value.ToString();
                        }
                        // The line's dimension comes from the dimension box, or is empty when none
                        // is chosen.
                        new_wo_tmp_line.Dim = act_dim;
                        new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;
                        new_wo_tmp_line.remark = "";
                        new_wo_tmp_line.calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;

                        // The line becomes current and is added to both the in-memory list and the
                        // context. Its Added state is what lets the next RemoveTmpLine call go
                        // looking for lines to drop.
                        CurrentWo_TmpLine = new_wo_tmp_line;
                        CurrentWo_TmpLines.Add(new_wo_tmp_line);


                        WorkOrdersContext.OPGLIN_TMP.Add(new_wo_tmp_line);

                        error_result = 0.7m;
                        // Both data sources are cleared before rebinding, so the grid rebuilds
                        // from a fresh list filtered to the active company.
                        GridLines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = CurrentWo_TmpLines
                           .Where(wol => wol.Company == GlobalVar.ActiveId)
                           .ToList();
                        GridLines.SetDataBinding(bs_CurrentWo_Lines, "");

                        error_result = 0.8m;
                        if (GridLines.Rows.Count > 0)
                        {
                            UltraGridRow selected_row = null;
                            if (insert_at_line_no != null)
                            {
                                // With a position, row index position+1 is picked; that is where
                                // the new line sits when grid rows follow LinieNr order. Without a
                                // position the last row is picked, because Add appended the new
                                // line to the list.
                                selected_row = GridLines.Rows[(int)insert_at_line_no + 1];
                            }
                            else
                            {
                                selected_row = GridLines.Rows.Last();
                            }

                            selected_row.Activate();
                            selected_row.Selected = true;

                            if (selected_row != null)
                            {
                                // The starting cell follows the settings: delivery date first,
                                // then line type, otherwise item number. The grid then enters edit
                                // mode on that cell.
                                if (workorder_settings.linedate_field_tab == true)
                                {
                                    selected_row.Cells["LeveringsDato"].Activate();
                                    selected_row.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (workorder_settings.linetype_field_tab)
                                {
                                    selected_row.Cells["LinieType"].Activate();
                                    selected_row.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    selected_row.Cells["VareNr"].Activate();
                                    selected_row.Cells["VareNr"].Selected = true;
                                }
                            }

                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }

                        error_result = 0.9m;
                        tbLinjeVareType.Text = "";
                    }
                }
            }
            catch (Exception ee)
            {
                // A failure is logged with a timestamp whose slashes, spaces and colons are
                // replaced, plus the step reached and CreatedFrom. The exception is not rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Insert_new_line (#Full)", ee, Get_error_detail("error_step: " + error_result.ToString() + Environment.NewLine + CreatedFrom.ToString()));
            }
        }

        /// <summary>
        /// Fjerner nye og tomme linjer fra den midlertidige arbejdsordre
        /// </summary>
        bool RemoveTmpLine(bool DoNotCheckAddedCount = false)
        {
            // Returns true when at least one line was removed. It acts only when the context holds
            // Added entries or DoNotCheckAddedCount is true; otherwise it neither removes nor
            // saves.
            bool Chaned_found = false;
            string error_step = "0";

            // line_index is the active row's index, or the last row's index when no row is active.
            // It is used only in the error log.
            int line_index = 0;
            if (GridLines.ActiveRow != null)
            {
                line_index = GridLines.ActiveRow.Index;
            }
            else
            {
                line_index = GridLines.Rows.Count - 1;
            }

            error_step = "2";
            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    error_step = "3";
                    // Entities in the Added state come from InsertNewLine. Their count decides
                    // whether the cleanup runs.
                    List<DbEntityEntry> addeds = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                    List<DbEntityEntry> changeds = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                    error_step = "4";
                    if (DoNotCheckAddedCount == true || addeds.Count > 0)
                    {
                        error_step = "5";
                        // Unsaved lines (Id 0) are always dropped. Saved lines are dropped only
                        // when they are type 1 with an empty item number and description.
                        List<OPGLIN_TMP> wo_lines = CurrentWo_TmpLines.Where(x =>
                        {
                            if (x.Id != 0)
                            {
                                return (x.LinieType == (short)1 && string.IsNullOrEmpty(x.VareNr) && string.IsNullOrEmpty(x.Betegnelse));
                            }
                            else
                            {
                                return true;
                            }
                        }).ToList();

                        error_step = "6";
                        // Each line leaves the context, the list and the binding source together,
                        // so the grid and the data stay in step. The save afterwards runs even
                        // when no line matched.
                        foreach (OPGLIN_TMP line in wo_lines)
                        {
                            WorkOrdersContext.OPGLIN_TMP.Remove(line);
                            CurrentWo_TmpLines.Remove(line);
                            bs_CurrentWo_Lines.Remove(line);
                            Chaned_found = true;
                        }
                        error_step = "7";

                        SaveWorkOrderContext();
                        error_step = "8";
                    }

                    error_step = "9";
                }
            }
            catch (System.NullReferenceException)
            {
            }
            catch (Exception ee)
            {
                // A NullReferenceException is swallowed without logging. Any other exception is
                // logged with the row index and the step reached. Neither is rethrown, and the
                // flag is returned as it stands.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Remove_tmp_line (#Remove_tmp_line)", ee, Get_error_detail("") + Environment.NewLine + "row_index: " + line_index.ToString() + Environment.NewLine + "errorstep: " + error_step);
            }

            return Chaned_found;
        }
    }
}
