using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region Workorder KeyEvents

        private void open_long_text_dialog(KeyEventArgs e, ref string message)
        {
            e.SuppressKeyPress = true;
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                bool no_changes = false;
                if (grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value != null)
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out no_changes);
                if (!no_changes)
                {
                    if ((string)grid_lines.ActiveCell.Column.Key == "Betegnelse")
                    {
                        message = longtext_dialog_popup();
                    }
                    else if ((string)grid_lines.ActiveCell.Column.Key == "note")
                    {
                        message = line_note_dialog_popup();
                    }
                }
                else
                {
                    Landaro.Utilities.MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void open_fixed_text_dialog(KeyEventArgs e, ref string message)
        {
            e.SuppressKeyPress = true;
            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
            {
                if ((e.Control && e.KeyCode == Keys.F))
                {
                    bool non_invoiced = false;
                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out non_invoiced);
                    if (!non_invoiced)
                    {
                        e.SuppressKeyPress = true;
                        if ((string)grid_lines.ActiveCell.Column.Key == "Betegnelse")
                        {
                            string message1 = Ctrl_F();
                            if (!string.IsNullOrEmpty(message1))
                            {
                                grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = grid_lines.ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + message1;
                            }
                        }
                    }
                }
            }
        }

        private void open_change_cost_dialog(KeyEventArgs e, ref string message)
        {
            if (grid_lines.ActiveRow != null)
            {
                bool no_changes = false;
                bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out no_changes);
                if (!no_changes)
                {
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare") // accept only type "Vare" open dialog
                    {
                        if (grid_lines.ActiveCell != null && grid_lines.ActiveCell.Column.Key != "Pris" && grid_lines.ActiveCell.IsInEditMode)
                        {
                            System.Windows.Forms.MessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "www.workorders.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (grid_lines.ActiveRow != null && grid_lines.Selected.Rows.Count == 1 || grid_lines.ActiveRow != null && grid_lines.ActiveCell != null && grid_lines.ActiveCell.Column.Key == "Pris")
                        {
                            Landaro.Functions.CostPriceChange dialog = new Landaro.Functions.CostPriceChange(CurrentWo_TmpLine.VareNr);
                            decimal OldVareKøbsPris = 0.00m;
                            decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out OldVareKøbsPris);
                            dialog.tbCostPrice.Value = OldVareKøbsPris;
                            decimal OldVaresPris = 0.00m;
                            decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out OldVaresPris);
                            dialog.tbNowSalesPrice.Value = OldVaresPris;
                            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                decimal NewVareKøbsPris = 0.00m;
                                decimal.TryParse(dialog.tbCostPrice.Value.ToString(), out NewVareKøbsPris);
                                if (NewVareKøbsPris != OldVareKøbsPris)
                                {
                                    CurrentWo_TmpLine.VareKøbsPris = NewVareKøbsPris;
                                    SaveWorkOrderContext();

                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = NewVareKøbsPris;
                                    BeregnLinje(Utilities.cal_line_approach.none, true);
                                    tbLinjeKostPris.Text = string.Format("{0:F2}", NewVareKøbsPris.ToString("#,##0.00"));
                                    tbLinjeVareType.Text = "";
                                    short iVaretype = -1;
                                    short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out iVaretype);
                                    switch (iVaretype)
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
                            Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre kostpris", "Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                        }
                    }
                    else
                    {
                        Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Ændre kostpris", "Kun linjer af type Vare, kan have en kostpris!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                    }
                }
                else
                {
                    Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                }
            }
        }

        private void open_calculator_dialog(KeyEventArgs e, ref string message)
        {
            if ((grid_lines.ActiveRow != null & grid_lines.ActiveCell != null))
            {
                UltraGridCell cell = grid_lines.ActiveCell;
                if (cell.Column.Key.ToLower() == "pris" || (cell.Column.Key.ToLower() == "prisrv" || (cell.Column.Key.ToLower() == "varekøbspris" || cell.Column.Key.ToLower() == "list_price")))
                {
                    decimal input_price = 0.00m;
                    String value_return = "";
                    decimal out_price = 0.00m;
                    switch (cell.Column.Key.ToLower())
                    {
                        case "pris":
                        case "prisrv":
                            decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out input_price);
                            break;
                        case "varekøbspris":
                            decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out input_price);
                            break;

                        case "list_price":
                            decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Value.ToString(), out input_price);
                            break;
                    }

                    Landaro.Functions.Landaro_calculator calculate = new Landaro.Functions.Landaro_calculator();
                    if (input_price != 0.00m)
                        calculate.ultraCalculator1.ParseString(input_price.ToString());
                    calculate.ShowDialog();
                    if (calculate.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        value_return = calculate.ultraCalculator1.DisplayValue.ToString();
                        decimal.TryParse(value_return, out out_price);
                        switch (cell.Column.Key.ToLower())
                        {
                            case "pris":
                            case "prisrv":
                                grid_lines.ActiveRow.Cells["PrisRV"].Value = out_price;
                                grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(out_price / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                break;

                            case "varekøbspris":
                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = out_price;
                                break;
                            case "list_price":
                                grid_lines.ActiveRow.Cells["list_price"].Value = out_price;
                                break;
                        }
                    }

                    calculate.Dispose();
                }
            }
            else
            {
                Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktureret linjer", "Linjer sendt til faktura,\nkan ikke ændres!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }

        #endregion Workorder KeyEvents

        #region Workorer Functions

        private void InsertNewLine(int? insert_at_line_no = null)
        {
            decimal error_waypoint = 0;
            int CreatedFrom = -1;
            try
            {
                CbDimension = new UltraCombo();

                if (CurrentWo_TmpHeader != null)
                {
                    IEnumerable<UltraCombo> comboCollection = from c in tp_lines.Controls.OfType<UltraCombo>()
                                                              where c.Name == "CbDimension"
                                                              select c;
                    foreach (UltraCombo combo in comboCollection)
                    {
                        CbDimension = combo;
                    }
                    error_waypoint = 0.1m;
                    RemoveTmpLine(true);
                    error_waypoint = 0.2m;
                    if (grid_list.ActiveRow != null)
                    {
                        error_waypoint = 0.5m;
                        {
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out CreatedFrom);
                        }
                        error_waypoint = 0.51m;
                        var created_from_enum = Landaro.Utilities.WorkOrdreCreatedFrom.fri;
                        created_from_enum = Landaro.Utilities.WorkOrdreCreatedFrom.fri;
                        error_waypoint = 0.60m;
                        if (CreatedFrom > -1)
                        {
                            created_from_enum = (Landaro.Utilities.WorkOrdreCreatedFrom)CreatedFrom;
                        }
                        error_waypoint = 0.70m;
                        decimal emptyValue = 0.00m;
                        tbAfgiftPrEnhed.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeSubtotal.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", emptyValue.ToString("#,##0.00"));
                        error_waypoint = 0.80m;
                        error_waypoint = 0.100m;
                        BilagsNr = CurrentWo_TmpHeader.BilagsNr;
                        error_waypoint = 0.200m;
                        short nrMax = 0;
                        short nrPlusone = 0;
                        if (insert_at_line_no != null)
                        {
                            foreach (var orderWOL in CurrentWo_TmpHeader.WoLineTmp.OrderBy(o => o.LinieNr))
                            {
                                if (insert_at_line_no == orderWOL.LinieNr)
                                {
                                    if (insert_at_line_no != 0)
                                        insert_at_line_no = nrMax;
                                    break;
                                }

                                orderWOL.LinieNr = nrMax;
                                nrMax += 1;
                            }
                            nrMax = 0;
                            nrPlusone = (short)insert_at_line_no;
                            foreach (var orderWOL in CurrentWo_TmpHeader.WoLineTmp.OrderBy(o => o.LinieNr))
                            {
                                if (nrPlusone != nrMax)
                                    orderWOL.LinieNr = nrMax;
                                else
                                    orderWOL.LinieNr = nrMax++;
                                nrMax += 1;
                            }

                            //Insert line at nr +1

                            nrPlusone += 1;
                        }
                        else
                        {
                            var numberOfItems = CurrentWo_TmpHeader.WoLineTmp.Count();
                            if (numberOfItems > 0)
                                nrMax = CurrentWo_TmpHeader.WoLineTmp.OrderByDescending(o => o.LinieNr).FirstOrDefault().LinieNr;
                            nrMax += 1;
                            nrPlusone = nrMax;
                        }
                        error_waypoint = 0.300m;
                        new_wo_tmp_line = WorkOrdersContext.OPGLIN_TMP.Create();
                        new_wo_tmp_line.Company = Landaro.Utilities.GlobalVar.ActiveId;
                        new_wo_tmp_line.BilagsType = bilagstype;
                        new_wo_tmp_line.BilagsNr = BilagsNr;
                        new_wo_tmp_line.LinieNr = nrPlusone;
                        new_wo_tmp_line.LinieType = 1; // personale
                        new_wo_tmp_line.VareNr = "";
                        new_wo_tmp_line.Betegnelse = "";
                        new_wo_tmp_line.Antal = 1.00m;

                        new_wo_tmp_line.Enhed = "";

                        new_wo_tmp_line.RabatPct = 0.00m;
                        new_wo_tmp_line.Ialt = 0.00m;
                        new_wo_tmp_line.IaltRV = 0.00m;

                        new_wo_tmp_line.VareMomsKode = null;
                        new_wo_tmp_line.VareGruppe = null;

                        new_wo_tmp_line.VareKøbsPris = 0.00m;

                        new_wo_tmp_line.VareSalgsFinansNr = null;
                        new_wo_tmp_line.VareForbrugFinansNr = null;
                        new_wo_tmp_line.LagerFinansNr = null;
                        error_waypoint = 0.400m;
                        if (grid_lines.Rows.Count >= 1)
                        {
                            if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over)
                            {
                                DateTime newDate = new DateTime(2000, 1, 1);
                                var previousAddDate = grid_lines.Rows[grid_lines.Rows.Count - 1].Cells["LeveringsDato"].Value;
                                if (!DateTime.TryParse(Convert.ToString(previousAddDate), out newDate)) newDate = new DateTime(2000, 1, 1);
                                if (newDate.Year != 2000)
                                    new_wo_tmp_line.LeveringsDato = newDate.Date;
                                else
                                    new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                            }
                            else
                            {
                                new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                            }
                        }
                        else
                        {
                            new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;
                        }
                        error_waypoint = 0.500m;
                        new_wo_tmp_line.VægtPrEnhed = 0.00m;

                        new_wo_tmp_line.LagerKode = null;
                        new_wo_tmp_line.Lokation = null;
                        new_wo_tmp_line.TransaktionsArt = "F";

                        new_wo_tmp_line.TransportMåde = null;

                        new_wo_tmp_line.Lager = "";

                        new_wo_tmp_line.BatchNr = "0";

                        new_wo_tmp_line.SnBnKode = 0;

                        decimal sn = 0.0m;

                        new_wo_tmp_line.IntrastatLøbeNr = sn;

                        new_wo_tmp_line.Pris = 0.00m;

                        new_wo_tmp_line.PrisRV = 0.00m;

                        new_wo_tmp_line.Moms = 0.00m;

                        new_wo_tmp_line.MomsRV = 0.00m;

                        new_wo_tmp_line.Ialt = 0.00m;
                        new_wo_tmp_line.IaltRV = 0.00m;

                        new_wo_tmp_line.MomsPct = 0.00m;

                        new_wo_tmp_line.list_price = 0.00m;
                        new_wo_tmp_line.avance = 0.00m;

                        new_wo_tmp_line.AfgiftPrEnhed = 0.00m;
                        new_wo_tmp_line.AfgiftPrEnhedRV = 0.00m;
                        new_wo_tmp_line.AfgiftPrLine = 0.00m;
                        new_wo_tmp_line.AfgiftPrLineRV = 0.00m;

                        new_wo_tmp_line.EkspNr = "";

                        new_wo_tmp_line.StrTab = 0;
                        new_wo_tmp_line.StrKod = 0;

                        new_wo_tmp_line.Varetype = 0;

                        new_wo_tmp_line.HovedVareNr = "";

                        new_wo_tmp_line.OrdreAntal = 0.00m;
                        new_wo_tmp_line.LevAntal = 0.00m;
                        new_wo_tmp_line.RestAntal = 0.00m;

                        new_wo_tmp_line.is_sendt_to_invoice = false;
                        error_waypoint = 0.600m;
                        if (created_from_enum == Landaro.Utilities.WorkOrdreCreatedFrom.kampagne)
                        {
                            int wo = 0;
                            int.TryParse(CurrentWo_TmpHeader.art_id.Value.ToString(), out wo);
                            if (wo > 0)
                                new_wo_tmp_line.art_id = wo;
                        }
                        new_wo_tmp_line.note = "";
                        new_wo_tmp_line.came_from = "";
                        new_wo_tmp_line.c_date = DateTime.Now;
                        new_wo_tmp_line.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                        string Dim = "";
                        if (CbDimension.Value != null)
                            Dim = CbDimension.Value.ToString();
                        new_wo_tmp_line.Dim = Dim;

                        new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;
                        new_wo_tmp_line.remark = "";

                        CurrentWo_TmpLine = new_wo_tmp_line;
                        error_waypoint = 0.700m;

                        CurrentWo_TmpHeader.WoLineTmp.Add(new_wo_tmp_line);

                        error_waypoint = 0.800m;

                    }//if (grid_list.ActiveRow != null)
                    error_waypoint = 0.900m;
                    {
                        grid_lines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = null;
                        bs_CurrentWo_Lines.DataSource = CurrentWo_TmpHeader.WoLineTmp.Where(wol => wol.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                        grid_lines.SetDataBinding(bs_CurrentWo_Lines, "");
                    }
                    error_waypoint = 1.000m;

                    int rows = this.grid_lines.Rows.Count;
                    if (rows > 0)
                    {
                        UltraGridRow linerOnCurrentPos = null;

                        if (insert_at_line_no != null)
                            linerOnCurrentPos = this.grid_lines.Rows[(int)insert_at_line_no + 1];
                        else
                            linerOnCurrentPos = this.grid_lines.Rows.Last();

                        linerOnCurrentPos.Activate();
                        linerOnCurrentPos.Selected = true;

                        if (linerOnCurrentPos != null)
                        {
                            if (Landaro.Parameters.workorder_settings.linedate_field_tab)
                            {
                                linerOnCurrentPos.Cells["LeveringsDato"].Activate();
                                linerOnCurrentPos.Cells["LeveringsDato"].Selected = true;
                            }
                            else if (Landaro.Parameters.workorder_settings.linetype_field_tab)
                            {
                                linerOnCurrentPos.Cells["LinieType"].Activate();
                                linerOnCurrentPos.Cells["LinieType"].Selected = true;
                            }
                            else
                            {
                                linerOnCurrentPos.Cells["VareNr"].Activate();
                                linerOnCurrentPos.Cells["VareNr"].Selected = true;
                            }
                        }
                        grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    tbLinjeVareType.Text = "";
                    error_waypoint = 1.100m;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), get_formName + " Insert_new_line (#Full)", ex, get_error_detail("error_step: " + error_waypoint
                    + Environment.NewLine + CreatedFrom));
            }
        }

        private bool RemoveTmpLine(bool DoNotCheckAddedCount = false)
        {
            bool gennemført = false;
            string error = "0";
            int remove_row = 0;
            if (grid_lines.ActiveRow != null)
             remove_row = grid_lines.ActiveRow.Index;
            else
                remove_row = grid_lines.Rows.Count-1;
            error = "2";
            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    error = "3";

                    var Add_records = WorkOrdersContext.ChangeTracker.Entries()
                      .Where(x => x.State != System.Data.Entity.EntityState.Unchanged)
                      .Where(x => x.State == System.Data.Entity.EntityState.Added)
                      .ToList();

                    var Modified_records = WorkOrdersContext.ChangeTracker.Entries()
                     .Where(x => x.State != System.Data.Entity.EntityState.Unchanged)
                     .Where(x => x.State == System.Data.Entity.EntityState.Modified)
                     .ToList();
                    error = "4";
                    if (DoNotCheckAddedCount || Add_records.Count > 0)
                    {
                        error = "5";

                        var wolinetmpToBeRemoved = CurrentWo_TmpHeader.WoLineTmp
                      .Where(x => x.Id == 0 || x.LinieType == 1 && string.IsNullOrEmpty(x.VareNr) && string.IsNullOrEmpty(x.Betegnelse))
                      .ToList();

                        error = "6";
                        foreach (var item in wolinetmpToBeRemoved)
                        {
                            WorkOrdersContext.OPGLIN_TMP.Remove(item);
                            bs_CurrentWo_Lines.Remove(item);
                            gennemført = true;
                        }
                        error = "7";
                        SaveWorkOrderContext();

                        error = "8";
                    }
                    error = "9";
                }//if (CurrentWo_TmpHeader != null)
            }
            catch (NullReferenceException )
            {
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), get_formName + " Remove_tmp_line (#Remove_tmp_line)", ex, get_error_detail("")
                  + Environment.NewLine + "row_index: " + remove_row + Environment.NewLine + "errorstep: " + error);
            }
            return gennemført;
        }

        #endregion Workorer Functions
    }
}
