/*
 * Handles the line grid of a work order form. Key handlers open dialogs for long text, notes,
 * fixed text, cost price and a calculator, and the text and cost handlers refuse to change a line
 * whose is_sendt_to_invoice flag parses as true. Insert_new_line first calls Remove_tmp_line to
 * drop blank or unsaved lines, renumbers the header's lines and builds a new line with default
 * values. It then adds the line to current_wo_tmp_header.Work_order_tmp_lines and rebinds
 * grid_lines through bs_current_wo_lines so the new row can be activated for editing. The methods
 * share form state: the grid's active row and cell, current_wo_tmp_line, current_wo_tmp_header,
 * and the wo_detail data context, whose change set decides whether Remove_tmp_line deletes
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Util = Landaro.Utilities;
using fn = Landaro.Functions;
using Landaro.DAL;
using Landaro.ThirdParty.Resize;
using Functions;
using Landaro.Functions;
using cal_line_approach = Landaro.Utilities.cal_line_approach;
using GlobalCacheAll;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        /// <summary>
        /// Opens the long text editor for the Betegnelse column or the note editor for the note
        /// column, and returns the dialog's text through message; any other column leaves message
        /// as passed in. The key is suppressed first, so the keystroke never reaches the grid cell,
        /// even when no dialog opens.
        /// </summary>
        private void open_long_text_dialog(KeyEventArgs e, ref string message)
        {
            e.SuppressKeyPress = true;
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                bool invoice = false;
                // A null flag is read as not invoiced, and a value that does not parse as a
                // boolean also leaves invoice false.
                if (grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out invoice);
                if (!invoice)
                {
                    if (grid_lines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        message = longtext_dialog_popup();
                    }
                    else if (grid_lines.ActiveCell.Column.Key == "note")
                    {
                        message = line_note_dialog_popup();
                    }
                }
                else
                {
                    Util.MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Handles Ctrl+F on the Betegnelse cell. The text picked in Ctrl_F() is appended on a new
        /// line after the cell's current text, and an empty or null pick changes nothing.
        /// </summary>
        private void open_fixed_text_dialog(KeyEventArgs e, ref string message)
        {
            // The keystroke is suppressed before the Ctrl+F test, so every key routed here is
            // swallowed, not only Ctrl+F.
            e.SuppressKeyPress = true;
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                if (e.Control && e.KeyCode == System.Windows.Forms.Keys.F)
                {
                    bool invoice = false;
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out invoice);
                    if (!invoice)
                    {
                        e.SuppressKeyPress = true;

                        if (grid_lines.ActiveCell.Column.Key == "Betegnelse")
                        {
                            string shortcut_text = Ctrl_F();

                            if (!string.IsNullOrEmpty(shortcut_text))
                            {
                                // The Betegnelse cell is activated before it is written, which
                                // moves the grid's focus to it. The value is joined as text, so an
                                // empty or null cell ends up starting with a line break.
                                grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = grid_lines.ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + shortcut_text;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user change the cost price of a product line (LinieType text "Vare") through
        /// the CostPriceChange dialog. If another cell is active and in edit mode, a warning box is
        /// shown instead. Any other selection state or line type, and an invoiced line, gets a
        /// desktop alert. Unlike the text handlers, this one does not suppress the key press.
        /// </summary>
        private void open_change_cost_dialog(KeyEventArgs e, ref string message)
        {
            if (grid_lines.ActiveRow != null)
            {
                bool invoice = false;
                bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out invoice);
                if (!invoice)
                {
                    //if linie type is product
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        //if cell in edit mode then warning
                        if (grid_lines.ActiveCell != null && grid_lines.ActiveCell.Column.Key != "Pris" && grid_lines.ActiveCell.IsInEditMode)
                        {
                            MessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!"
                                , "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (grid_lines.ActiveRow != null && grid_lines.Selected.Rows.Count == 1 || grid_lines.ActiveRow != null && grid_lines.ActiveCell.Column.Key == "Pris")
                        {
                            // Reached when one row is selected or the active cell is Pris; the
                            // condition groups that way because && binds tighter than ||. The
                            // dialog is created with the VareNr of current_wo_tmp_line and
                            // prefilled with the row's VareKøbsPris and Pris, and a cell that does
                            // not parse gives 0.
                            fn.CostPriceChange cpc = new fn.CostPriceChange(current_wo_tmp_line.VareNr);
                            decimal old_cost_price = 0.00M;
                            decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out old_cost_price);
                            cpc.tbCostPrice.Value = old_cost_price;
                            decimal sales_price = 0.00M;
                            decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out sales_price);
                            cpc.tbNowSalesPrice.Value = sales_price;


                            if (cpc.ShowDialog() == DialogResult.OK)
                            {
                                decimal new_cost_price = 0.00M;
                                // The cost is read back from the dialog field after OK. When it
                                // equals the old cost, nothing is written or submitted.
                                decimal.TryParse(cpc.tbCostPrice.Value.ToString(), out new_cost_price);

                                if (new_cost_price != old_cost_price)
                                {
                                    //Celle change and then submit
                                    current_wo_tmp_line.VareKøbsPris = new_cost_price;

                                    // The entity already holds the new cost when
                                    // submit_changes(wo_detail) runs. The grid cell is then set to
                                    // the same value, and BeregnLinje recalculates the line with
                                    // the total approach.
                                    submit_changes(wo_detail);

                                    //Databind new cost
                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = new_cost_price;

                                    BeregnLinje(cal_line_approach.total);
                                    // The {0:F2} format has no effect on a string argument, so the
                                    // box shows the "#,##0.00" result; for example, 1234.5 becomes
                                    // 1,234.50 under a culture with comma grouping and a period
                                    // decimal.
                                    tbLinjeKostPris.Text = string.Format("{0:F2}", new_cost_price.ToString("#,##0.00"));

                                    //Varetype felt i cost boksen (sat til blankt)
                                    tbLinjeVareType.Text = "";
                                    // short.TryParse sets varetype to 0 when the cell does not
                                    // parse, which displays Vare. Numbers other than 0 and 1 leave
                                    // the box blank.
                                    short varetype = -1; short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out varetype);
                                    switch (varetype)
                                    {
                                        case -1:
                                            tbLinjeVareType.Text = "";
                                            break;
                                        case 0:
                                            tbLinjeVareType.Text = "Vare";
                                            break;
                                        case 1:
                                            tbLinjeVareType.Text = "Ydelse";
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
                            Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre kostpris", "Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                        }
                    }
                    else
                    {
                        Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre kostpris", "Kun linjer af type Vare, kan have en kostpris!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                    }
                }
                else
                {
                    Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                }
            }
        }

        /// <summary>
        /// Opens the calculator on the Pris cell, preloaded with the current price unless that
        /// price is 0. On OK it writes the calculator's display value back to Pris, and a display
        /// value that does not parse as decimal writes 0. The form is disposed explicitly because a
        /// form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void open_calculator_dialog(KeyEventArgs e, ref string message)
        {
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                UltraGridCell active_cell = grid_lines.ActiveCell;
                if (active_cell.Column.Key == "Pris")
                {
                    decimal api = 0.00M; decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out api);

                    string output = "";
                    decimal result = 0.00M;
                    Functions.Landaro_calculator ac = new fn.Landaro_calculator();
                    if (api != 0.00M)
                        ac.ultraCalculator1.ParseString(api.ToString());
                    ac.ShowDialog();
                    if (ac.DialogResult == DialogResult.OK)
                    {
                        output = ac.ultraCalculator1.DisplayValue.ToString();
                        decimal.TryParse(output, out result);
                        grid_lines.ActiveRow.Cells["Pris"].Value = result;
                    }
                    ac.Dispose();
                }
            }
            else
            {
                Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }

        /// <summary>
        /// Adds a blank line to the current work order, after the line whose LinieNr equals
        /// insert_at_line_no, or at the end when that is null. Nothing happens for an archived
        /// order or when grid_list has no active row. error_step records how far the method got and
        /// is sent, together with created_from_int, to the error log if an exception is thrown.
        /// </summary>
        private void Insert_new_line(int? insert_at_line_no = null)
        {
            decimal error_step = 0M;
            int created_from_int = -1;
            try
            {
                if (!is_archive)
                {
                    //remove empty linier (both headers has read only, no borders - so no way to see if lines belong to header, therefore remove any empty lines)
                    Remove_tmp_line();

                    error_step = 1M;

                    //start_call
                    if (grid_list.ActiveRow != null)
                    {
                        error_step = 1.1M;

                        // int.TryParse writes 0 when CreatedFrom does not parse, so a non-numeric
                        // value gives 0 rather than the -1 start value. Enum.Parse accepts the
                        // numeric string even for a number that has no named member.
                        int.TryParse(Convert.ToString(current_wo_tmp_header.CreatedFrom), out created_from_int);

                        error_step = 1.2M;
                        Landaro.Utilities.WorkOrdreCreatedFrom created_from_enum = Landaro.Utilities.WorkOrdreCreatedFrom.Fri;
                        created_from_enum = (Landaro.Utilities.WorkOrdreCreatedFrom)Enum.Parse(typeof(Landaro.Utilities.WorkOrdreCreatedFrom), created_from_int.ToString());

                        error_step = 1.3M;
                        if (created_from_int > -1)
                        {
                            created_from_enum = (Landaro.Utilities.WorkOrdreCreatedFrom)created_from_int;
                        }

                        error_step = 1.4M;
                        //add new_wo_line.
                        decimal reset_cost = 0.00M;
                        // The line figure boxes are cleared to 0.00 so that amounts from the
                        // previously active line are not shown for the new one.
                        tbAfgiftPrEnhed.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeSubtotal.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", reset_cost.ToString("#,##0.00"));


                        error_step = 1.5M;

                        BilagsNr = current_wo_tmp_header.BilagsNr;
                        error_step = 2M;

                        //Render linienr for lines before insert
                        short LinieNr = 0;
                        foreach (Util.Data_class.WO.Work_order_tmp_lines o in current_wo_tmp_header.Work_order_tmp_lines.OrderBy(o => o.LinieNr))
                        {
                            if (insert_at_line_no == o.LinieNr)
                            {
                                insert_at_line_no = LinieNr;
                            }
                            o.LinieNr = LinieNr;
                            LinieNr = (short)(LinieNr + 1);
                        }

                        //Render linienr for lines after insert
                        short count_of_lines = 0;
                        // Second pass numbers the lines in order and leaves the number right after
                        // the line at count_of_lines free, which the new line then takes. With no
                        // insert point, the new line simply gets the next number after the last
                        // one.
                        if (insert_at_line_no.HasValue)
                        {
                            LinieNr = 0;
                            // count_of_lines is the remapped insert position, not a count; the new
                            // line takes the slot after it.
                            count_of_lines = (short)insert_at_line_no;
                            foreach (Util.Data_class.WO.Work_order_tmp_lines o in current_wo_tmp_header.Work_order_tmp_lines.OrderBy(o => o.LinieNr))
                            {
                                if (count_of_lines != LinieNr)
                                    o.LinieNr = LinieNr;
                                else
                                    o.LinieNr = LinieNr++;
                                LinieNr = (short)(LinieNr + 1);
                            }
                            count_of_lines++;
                        }
                        else
                            count_of_lines = (short)current_wo_tmp_header.Work_order_tmp_lines.Count();

                        error_step = 3M;

                        new_wo_tmp_line = new Util.Data_class.WO.Work_order_tmp_lines();
                        new_wo_tmp_line.Company = Landaro.Utilities.GlobalVar.ActiveId;
                        new_wo_tmp_line.BilagsType = bilagstype;
                        new_wo_tmp_line.BilagsNr = BilagsNr;
                        new_wo_tmp_line.LinieNr = count_of_lines;
                        new_wo_tmp_line.LinieType = 1;
                        new_wo_tmp_line.VareNr = "";
                        new_wo_tmp_line.Betegnelse = "";
                        new_wo_tmp_line.Antal = 1.00m;
                        new_wo_tmp_line.Enhed = "";
                        new_wo_tmp_line.RabatPct = 0.00m;
                        new_wo_tmp_line.Ialt = 0.00m;
                        new_wo_tmp_line.VareMomsKode = null;
                        new_wo_tmp_line.VareGruppe = null;
                        new_wo_tmp_line.VareKøbsPris = 0.00m;
                        new_wo_tmp_line.VareSalgsFinansNr = null;
                        new_wo_tmp_line.VareForbrugFinansNr = null;
                        new_wo_tmp_line.LagerFinansNr = null;

                        error_step = 4M;
                        // The delivery date is copied from the last grid row, not from the row at
                        // the insert point, and only when set_new_line_date_from_line_over is on.
                        // Otherwise today's date is used.
                        if (grid_lines.Rows.Count >= 1)
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime last_line_date = new DateTime(2000, 1, 1);
                                object obj_last_line_date = grid_lines.Rows[grid_lines.Rows.Count - 1].Cells["LeveringsDato"].Value;
                                // A date in the year 2000 is the fallback for a missing or
                                // unparsable value, so any copied date in that year is also
                                // replaced by today.
                                if (!DateTime.TryParse(Convert.ToString(obj_last_line_date), out last_line_date)) last_line_date = new DateTime(2000, 1, 1);
                                if (last_line_date.Year != 2000)
                                    new_wo_tmp_line.LeveringsDato = last_line_date.Date;
                                else
                                    new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                            }
                            else
                                new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                        }
                        else
                            new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;

                        error_step = 5M;
                        new_wo_tmp_line.VægtPrEnhed = 0.00M;
                        new_wo_tmp_line.LagerKode = null;
                        new_wo_tmp_line.Lokation = null;
                        new_wo_tmp_line.TransaktionsArt = "F";
                        new_wo_tmp_line.TransportMåde = null;
                        new_wo_tmp_line.Lager = "";
                        new_wo_tmp_line.BatchNr = "0";
                        new_wo_tmp_line.SnBnKode = 0;
                        new_wo_tmp_line.IntrastatLøbeNr = 0.00M;
                        new_wo_tmp_line.Pris = 0.00M;
                        new_wo_tmp_line.MomsPct = 0.00M;
                        new_wo_tmp_line.Moms = 0.00M;
                        new_wo_tmp_line.list_price = 0.00M;
                        new_wo_tmp_line.avance = 0.00M;
                        new_wo_tmp_line.AfgiftPrEnhed = 0.00M;
                        new_wo_tmp_line.AfgiftPrEnhedRV = 0.00M;
                        new_wo_tmp_line.AfgiftPrLine = 0.00M;
                        new_wo_tmp_line.AfgiftPrLineRV = 0.00M;
                        new_wo_tmp_line.EkspNr = "";
                        new_wo_tmp_line.StrTab = 0;
                        new_wo_tmp_line.StrKod = 0;
                        new_wo_tmp_line.Varetype = 0;
                        new_wo_tmp_line.HovedVareNr = "";
                        new_wo_tmp_line.OrdreAntal = 0.00M;
                        new_wo_tmp_line.LevAntal = 0.00M;
                        new_wo_tmp_line.RestAntal = 0.00M;
                        new_wo_tmp_line.is_sendt_to_invoice = false;

                        error_step = 6M;
                        // For orders created from Service, the header's art_id is copied to the
                        // line when it is positive.
                        if (created_from_enum == Landaro.Utilities.WorkOrdreCreatedFrom.Service)
                        {
                            int art_id = 0;
                            int.TryParse(current_wo_tmp_header.art_id.Value.ToString(), out art_id);
                            if (art_id > 0)
                                new_wo_tmp_line.art_id = art_id;
                        }

                        new_wo_tmp_line.note = "";
                        new_wo_tmp_line.came_from = "";
                        new_wo_tmp_line.c_date = DateTime.Now;
                        new_wo_tmp_line.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;

                        string Dim_value = "";
                        // With no dimension selected, the line stores an empty string.
                        if (CbDimension.Value != null)
                            Dim_value = CbDimension.Value.ToString();
                        new_wo_tmp_line.Dim = Dim_value;

                        new_wo_tmp_line.wo_head_id = current_wo_tmp_header.Id;
                        current_wo_tmp_line = new_wo_tmp_line;
                        // current_wo_tmp_line now points at the new line, and
                        // open_change_cost_dialog reads its VareNr from this field.
                        current_wo_tmp_header.Work_order_tmp_lines.Add(new_wo_tmp_line);

                        error_step = 7M;

                        // Both the grid and the binding source are cleared and rebound so the grid
                        // rebuilds its rows from the collection, including the added line.
                        grid_lines.DataSource = null;
                        bs_current_wo_lines.DataSource = null;
                        bs_current_wo_lines.DataSource = current_wo_tmp_header.Work_order_tmp_lines;
                        grid_lines.SetDataBinding(bs_current_wo_lines, "");
                        error_step = 8M;

                        int grid_row_count = grid_lines.Rows.Count;
                        if (grid_row_count > 0)
                        {
                            // The new row is picked by index. With an insert point, the index is
                            // insert_at_line_no + 1, the LinieNr the new line was given; without
                            // one, it is the last grid row.
                            UltraGridRow rowItem = null;

                            //Select the new row
                            if (insert_at_line_no.HasValue)
                                rowItem = grid_lines.Rows[insert_at_line_no.Value + 1];
                            else
                                rowItem = grid_lines.Rows.Last();

                            // The first cell to edit follows the work order settings:
                            // LeveringsDato when linedate_field_tab is on, otherwise LinieType
                            // when linetype_field_tab is on, otherwise VareNr.
                            rowItem.Activate();
                            rowItem.Selected = true;

                            //Set default selected field after row is created
                            if (rowItem != null)
                            {
                                //Ignore linetype update control set field
                                if (Landaro.Parameters.workorder_settings.linedate_field_tab)
                                {
                                    rowItem.Cells["LeveringsDato"].Activate();
                                    rowItem.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (Landaro.Parameters.workorder_settings.linetype_field_tab)
                                {
                                    rowItem.Cells["LinieType"].Activate();
                                    rowItem.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    rowItem.Cells["VareNr"].Activate();
                                    rowItem.Cells["VareNr"].Selected = true;
                                }
                            }

                            // Puts the chosen cell into edit mode and opens its dropdown, if it
                            // has one, so the user can type straight away.
                            grid_lines.PerformAction(UltraGridAction.EnterEditModeAndDropdown);


                        }

                        tbLinjeVareType.Text = "";
                        error_step = 9M;
                    }
                }
            }
            catch (Exception exp)
            {
                // The timestamp text has its slashes and spaces replaced and its colons removed.
                // The detail carries error_step and created_from_int to show which step failed.
                Util.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs Insert_new_line (#Full)", exp, get_error_detail("error_step: " + error_step + Environment.NewLine + created_from_int));
            }
        }

        /// <summary>
        /// Picks the active row's index, or the last row's index when no row is active, and passes
        /// it to the overload.
        /// </summary>
        private bool Remove_tmp_line()
        {
            int active_row_index = 0;
            if (grid_lines.ActiveRow != null)
                active_row_index = grid_lines.ActiveRow.Index;
            else
                active_row_index = grid_lines.Rows.Count - 1;
            return Remove_tmp_line(active_row_index);
        }

        /// <summary>
        /// Removes lines from the current header only when the wo_detail change set holds pending
        /// inserts. A line is removed when its Id is 0, or when it has LinieType 1 with an empty
        /// VareNr and Betegnelse; each such line is marked with DeleteOnSubmit and taken out of
        /// bs_current_wo_lines. Returns true when at least one line was removed; an exception is
        /// logged and the value reached so far is returned.
        /// </summary>
        private bool Remove_tmp_line(int row_index)
        {
            bool remove = false;

            try
            {
                // cs_context_detail is read here to test for pending inserts, and read again after
                // the deletions so the field holds the updated change set.
                cs_context_detail = wo_detail.GetChangeSet();
                if (cs_context_detail.Inserts.Count > 0)
                {
                    // ToList copies the matches first, because BindingSource.Remove removes from
                    // the list it is bound to, which after Insert_new_line is this same
                    // collection.
                    List<Landaro.Utilities.Data_class.WO.Work_order_tmp_lines> removeList = current_wo_tmp_header.Work_order_tmp_lines.Where(
                        x => x.Id == 0
                        || (x.LinieType == 1
                        && String.IsNullOrEmpty(x.VareNr)
                        && String.IsNullOrEmpty(x.Betegnelse))).ToList();

                    foreach (var item in removeList)
                    {
                        // DeleteOnSubmit only schedules the delete, so a matching line that
                        // already exists in the database is deleted when the context is next
                        // submitted.
                        wo_detail.GetTable<Landaro.Utilities.Data_class.WO.Work_order_tmp_lines>().DeleteOnSubmit(item);
                        bs_current_wo_lines.Remove(item);
                        remove = true;
                    }
                }
                //Whoelse is using insert cs
                cs_context_detail = wo_detail.GetChangeSet();
            }
            catch (Exception exp)
            {
                Util.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs Remove_tmp_line (#Remove_tmp_line)", exp, get_error_detail(""));
            }
            return remove;
        }
    }
}
