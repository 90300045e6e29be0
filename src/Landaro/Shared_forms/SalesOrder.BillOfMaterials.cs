/*
 * Edits a sales order's bill of materials: the click handler opens a modal dialog of component
 * lines for the grid's active assembly line, and when it closes, UpdBillOfMaterialsLine rolls the
 * components' totals up onto that line in the FAKLIN_TMP table. The line's stored record, the
 * active row of GridLines and the first entry of _line_list are all kept in step, with SaveLine
 * called before, during and after the update so the database and the grid agree at each stage.
 * Grid cells are written with the AfterCellUpdate and InitializeRow handlers detached so the
 * writes do not trigger recalculation. Any gap between the assembly line's final total and its
 * components' price sum is held in one hidden price-regulation child line, which is created,
 * updated or removed to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;
using GemBox.Spreadsheet;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.EDI;
using Landaro.Utilities.EF;
using NewtonJson = Newtonsoft.Json.JsonConvert;
using Newtonsoft.Json;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Totals the component lines of group ThisLineGroupId onto its assembly line (LinieType 3)
        /// under header ThisHeaderId, decides whether to take the computed price or keep the grid's
        /// current total, and keeps the hidden price-regulation child line equal to the difference.
        /// It does nothing to the stored line when no assembly line is found, but still runs the
        /// work-hours step and the final grid update and save.
        /// </summary>
        private void UpdBillOfMaterialsLine(int ThisHeaderId, Guid ThisLineGroupId, decimal BOM_EstWorkHoursPct, decimal BOM_EstWorkHours, bool UpdEstWorkHoursPct = false, bool AskAboutUpdPrice = true)
        {

            // Multiplier that turns the discount fraction into a percentage below.
            int onedec = 100;
            // Quantities for a positive or negative price-regulation line.
            int _one = 1;
            int minus_one = -1;

            using (var regDBContext = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                // Flushes pending grid edits to the database so the queries below read the current
                // line values.
                SaveLine();
                //Finder faktura
                var CompanyFak = regDBContext.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == ThisHeaderId);
                //Finder salgslinien med priskorrektion
                var CompanyFakLine = regDBContext.FAKLIN_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == ThisHeaderId && w.group_id == ThisLineGroupId && w.LinieType == 3);
                // Find de andre linier på fakturaen
                var CompanyFakLines = regDBContext.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == ThisHeaderId && w.group_parent_id == ThisLineGroupId && w.line_type_more != (int)SalesLineTypes_more.PriceRegulationLine).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();
                //Skaber variabler i hvis simpel regning
                decimal sum_Antal = 0;
                // These stay zero when the group has no component lines, which gives the assembly
                // line a zero cost, list price and computed price.
                decimal sum_VareKøbsPris = 0.00m;
                decimal sum_list_price = 0.00m;
                decimal sum_Pris = 0.00m;
                decimal sum_Ialt = 0.00m;
                decimal sum_Moms = 0.00m;

                if (CompanyFakLines.Any())
                {
                    //Summererer alle tal i linierne
                    sum_Antal = CompanyFakLines.Sum(s => s.Antal).Value;
                    // Cost, list price and price are weighted by each line's quantity; Ialt and
                    // Moms are summed as stored.
                    sum_VareKøbsPris = CompanyFakLines.Sum(s => s.Antal * s.VareKøbsPris).Value;
                    sum_list_price = CompanyFakLines.Sum(s => s.Antal * s.list_price).Value;
                    sum_Pris = CompanyFakLines.Sum(s => s.Antal * s.Pris).Value;
                    sum_Ialt = CompanyFakLines.Sum(s => s.Ialt).Value;
                    sum_Moms = CompanyFakLines.Sum(s => s.Moms).Value;
                }
                //Hvis der er en priskorrektion
                if (CompanyFakLine != null)
                {
                    // The assembly line always counts as one unit, with its cost and list price
                    // set to the component totals.
                    CompanyFakLine.Antal = 1.00m;
                    CompanyFakLine.LevAntal = 1.00m;

                    CompanyFakLine.VareKøbsPris = sum_VareKøbsPris;
                    CompanyFakLine.list_price = sum_list_price;

                    // Each cell written raises InitializeRow, which hooks AfterCellUpdate again: both stay off for the row's writes.
                    // A line's edit hooks AfterCellUpdate twice (InitializeRow hooks it again between the edit's own detach and
                    // attach), so it is detached twice, as in the Tekst case of GridLines_AfterCellUpdate.
                    (GridLines).AfterCellUpdate -= GridLines_AfterCellUpdate;
                    (GridLines).AfterCellUpdate -= GridLines_AfterCellUpdate;
                    (GridLines).InitializeRow -= GridLines_InitializeRow;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["Antal"].Value = 1.00m;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["LevAntal"].Value = 1.00m;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["VareKøbsPris"].Value = CompanyFakLine.VareKøbsPris;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["list_price"].Value = CompanyFakLine.list_price;

                    // The grid's total is read before any overwrite; an empty or unparseable cell
                    // gives 0, which forces the computed price below without asking.
                    decimal.TryParse(Convert.ToString(((UltraGridBase)GridLines).ActiveRow.Cells["Ialt"].Value), out decimal ialt_original);

                    // The existing hidden regulation line for this group, if any; its total is
                    // added to the component price sum when comparing against the grid total.
                    var TmpFak = regDBContext.FAKLIN_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == ThisHeaderId && w.group_parent_id == ThisLineGroupId && w.line_type_more == (int)SalesLineTypes_more.PriceRegulationLine);
                    decimal tmp_fak_BOM = 0.00m;

                    if (TmpFak != null)
                    {
                        decimal.TryParse(Convert.ToString(TmpFak.Ialt), out tmp_fak_BOM);
                    }

                    //Hvis ialt_original er 0, eller ialt_original er forskellig fra sum_Pris og AskAboutUpdPrice er true og der er blevet svaret ja til prispålæg ændring sker dette far
                    if (ialt_original == 0 || ialt_original != sum_Pris + tmp_fak_BOM && AskAboutUpdPrice == true && LandaroMessageBox.Show("Der er beregnet en ny pris. Ønsker du at overskrive prisen med den beregnet pris?", "Stykliste pris", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CompanyFakLine.Pris = sum_Pris;
                        CompanyFakLine.Ialt = sum_Ialt;
                        CompanyFakLine.Moms = sum_Moms;
                        // RV amounts are the amounts divided by Kurs/100, e.g. sum_Pris 750 with
                        // Kurs 750 gives 750 / 7.5 = 100.
                        CompanyFakLine.PrisRV = Math.Round(sum_Pris / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.IaltRV = Math.Round(sum_Ialt / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.MomsRV = Math.Round(sum_Moms / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.Moms = sum_Moms;
                        CompanyFakLine.MomsRV = Math.Round(sum_Moms / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.MomsPct = sum_Pris != 0 ? sum_Moms / sum_Pris * 100 : 0.00m;

                    }
                    else //Hvis ialt_original er ikke lig med 0 og ialt_original er lig med sum_Pris og AskAboutUpdPrice er fals eller der er blevet svaret nej til prissætningen sker dette
                    {
                        // Keeps the grid total as both price and total, so the discount computed
                        // below is 0.
                        CompanyFakLine.Pris = ialt_original;
                        CompanyFakLine.Ialt = ialt_original;
                        CompanyFakLine.PrisRV = Math.Round(ialt_original / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.IaltRV = Math.Round(ialt_original / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        // VAT is taken from the header's percentage, e.g. 1000 at MomsPct 25 gives
                        // 250, while MomsPct is still set from the component sums.
                        CompanyFakLine.Moms = ialt_original * ((CompanyFak.MomsPct ?? 0) / 100);
                        CompanyFakLine.MomsRV = Math.Round((CompanyFakLine.Moms ?? decimal.Zero) / ((decimal)CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                        CompanyFakLine.MomsPct = sum_Pris != 0 ? sum_Moms / sum_Pris * 100 : 0.00m;
                    }

                    decimal NewRabat = 0.00m;
                    if (CompanyFakLine.Pris != 0 && CompanyFakLine.Pris != null)
                    {
                        // The discount is the share of price not kept in the total, e.g. Pris 200
                        // and Ialt 150 give (200 - 150) / 200 * 100 = 25.
                        NewRabat = Convert.ToDecimal(((CompanyFakLine.Pris - CompanyFakLine.Ialt) / CompanyFakLine.Pris) * onedec);
                    }
                    CompanyFakLine.avance = 1.00m;
                    CompanyFakLine.RabatPct = NewRabat;
                    // Saved before calc_sales_line recalculates the line from these stored values.
                    regDBContext.SaveChanges();

                    BookingFuncs.calc_sales_line(CompanyFak, CompanyFakLine, GlobalVar.round_decimals_to, GemFakturaER: true);

                    //Hvis salgslinien har en rabatsammenlining sker dette

                    decimal CalculatedIalt = CompanyFakLine.Ialt ?? 0.00m;
                    // A non-zero discount is applied once more to the total shown in the grid,
                    // e.g. Ialt 150 with RabatPct 25 shows 112.50.
                    if ((CompanyFakLine.RabatPct) != 0 && (CompanyFakLine.RabatPct) != null)
                    {
                        decimal RabatP = CompanyFakLine.RabatPct ?? 0.00m;
                        CalculatedIalt = (1 - (RabatP / 100)) * CalculatedIalt;
                    }

                    //Opdater GridRow for relevante felter med nye værdier  
                    ((UltraGridBase)GridLines).ActiveRow.Cells["Pris"].Value = CompanyFakLine.Pris;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["Ialt"].Value = CalculatedIalt;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["avance"].Value = CompanyFakLine.avance;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["Moms"].Value = CompanyFakLine.Moms;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["MomsRV"].Value = CompanyFakLine.MomsRV;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["MomsPct"].Value = CompanyFakLine.MomsPct;

                    (GridLines).AfterCellUpdate -= GridLines_AfterCellUpdate;
                    (GridLines).AfterCellUpdate += GridLines_AfterCellUpdate;
                    (GridLines).InitializeRow += GridLines_InitializeRow;

                    // The in-memory line is kept in step only when it is a stored line, one with a
                    // non-zero id.
                    if (_line_list.Any() && _line_list[0].id != 0)
                    {
                        _line_list[0].Moms = CompanyFakLine.Moms;
                        _line_list[0].MomsRV = CompanyFakLine.MomsRV;
                        _line_list[0].MomsPct = CompanyFakLine.MomsPct;
                    }

                    GridFunction.active_row_select_cell(GridLines, null, "Betegnelse");
                    ((UltraGridBase)GridLines).ActiveRow.Update();
                    ((UltraGridBase)GridLines).ActiveRow.Refresh();

                    // Persists the updated row so the total re-read next is the one that was
                    // saved.
                    SaveLine();

                    decimal.TryParse(Convert.ToString(((UltraGridBase)GridLines).ActiveRow.Cells["Ialt"].Value), out ialt_original);

                    // The regulation amount is the final grid total minus the component price sum,
                    // e.g. 1000 - 900 = 100.
                    decimal ialt_changed = ialt_original - sum_Pris;

                    // The same amount divided by Kurs/100, as for the RV fields above.
                    decimal calc_changed_amount = Math.Round(ialt_changed / (decimal)(CompanyFak.Kurs / 100), GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);

                    // Leaves the regulation line untouched when the difference is zero or already
                    // equals the stored regulation total.
                    if (ialt_changed != 0 && ialt_changed != tmp_fak_BOM) //hvis ændring ikke er 0
                    {
                        if (TmpFak != null) //Hvis allerede en prisregulering i linien 
                        {
                            // Reuses the existing regulation line, so each group holds at most
                            // one.
                            TmpFak.VareNr = sales_settings.BOM_product_price_regulation;

                            // The sign goes into the quantity and the price stays positive: -50
                            // gives Antal -1, Pris 50 and Ialt -50.
                            if (ialt_changed >= 0)
                            {
                                TmpFak.Antal = _one;
                            }
                            else
                            {
                                TmpFak.Antal = minus_one;
                            }
                            TmpFak.Pris = Math.Abs(ialt_changed);
                            TmpFak.PrisRV = Math.Abs(calc_changed_amount);
                            TmpFak.Ialt = Math.Abs(ialt_changed) * TmpFak.Antal;
                            TmpFak.IaltRV = Math.Abs(calc_changed_amount) * TmpFak.Antal;
                            TmpFak.RabatPct = 0.00m;
                            TmpFak.VareKøbsPris = 0.00m;
                            TmpFak.list_price = 0.00m;
                            TmpFak.calculated_work_hours_pct = 0.00m;
                            // Hidden, with zero cost and list price, so it changes only the total.
                            TmpFak.hidden = true;
                            TmpFak.line_type_more = (int)SalesLineTypes_more.PriceRegulationLine;
                        }
                        else //Hvis linien ikke allerde findes sker dette 
                        {
                            var NewTmpFAkLin = new FAKLIN_TMP();

                            // The new line gets its own group id but takes ThisLineGroupId as its
                            // parent, which lets the regulation query above find it on the next
                            // update.
                            SalesFunctions.NewLineDefault(NewTmpFAkLin, SalesLineTypes.Salg, 99, CompanyFak.BilagsNr, CompanyFak.id, DateTime.Now, CompanyFak.tax_code.Value, Guid.NewGuid(), ThisLineGroupId);
                            NewTmpFAkLin.VareNr = sales_settings.BOM_product_price_regulation;
                            NewTmpFAkLin.Betegnelse = "Prisregulering";
                            if (ialt_changed >= 0)
                            {
                                NewTmpFAkLin.Antal = _one;
                            }
                            else
                            {
                                NewTmpFAkLin.Antal = minus_one;
                            }
                            NewTmpFAkLin.Pris = Math.Abs(ialt_changed);
                            NewTmpFAkLin.PrisRV = Math.Abs(calc_changed_amount);
                            NewTmpFAkLin.Ialt = Math.Abs(ialt_changed) * NewTmpFAkLin.Antal;
                            NewTmpFAkLin.IaltRV = Math.Abs(calc_changed_amount) * NewTmpFAkLin.Antal;
                            NewTmpFAkLin.RabatPct = 0.00m;
                            NewTmpFAkLin.VareKøbsPris = 0.00m;
                            NewTmpFAkLin.list_price = 0.00m;
                            NewTmpFAkLin.calculated_work_hours_pct = 0.00m;
                            NewTmpFAkLin.hidden = true;
                            NewTmpFAkLin.line_type_more = (int)SalesLineTypes_more.PriceRegulationLine;
                            regDBContext.FAKLIN_TMP.Add(NewTmpFAkLin);

                            // Recalculated like the assembly line after its fields are set; it is
                            // saved by the SaveChanges below.
                            BookingFuncs.calc_sales_line(CompanyFak, NewTmpFAkLin, GlobalVar.round_decimals_to, GemFakturaER: true);

                        }
                    }
                    else if (ialt_changed == 0 && TmpFak != null)
                    {
                        // Removal is staged on the context and persisted by the save below.
                        regDBContext.FAKLIN_TMP.Remove(TmpFak);
                    }
                    // Persists the updated, added or removed regulation line.
                    regDBContext.SaveChanges();


                }

            }


            // Runs after the context is closed and works only on the grid's active row.
            if (developer_settings.CustomerSettingLormebexGenerelt) //Dette er en arbejdsmåde som er brugt hos en kunde på et tidspunkt
            {
                if (UpdEstWorkHoursPct) //Hvis der er noget i UpdEstWorkHoursPct
                {
                    // The old percentage is read first, to compare with the value recalculated
                    // next.
                    decimal.TryParse(Convert.ToString(((UltraGridBase)GridLines).ActiveRow.Cells["calculated_work_hours_pct"].Value), out decimal BOM_EstWorkHoursPctOld);
                    // The percentage passed in is replaced through ref by the recalculated value.
                    BOM_EstWorkHours = Calc_calculated_work_hours(((UltraGridBase)GridLines).ActiveRow, ref BOM_EstWorkHoursPct);
                    // As with the price, a zero old percentage is overwritten without asking, and
                    // the question is shown only when the old and new values differ.
                    if (BOM_EstWorkHoursPctOld == 0 || BOM_EstWorkHoursPctOld != BOM_EstWorkHoursPct && LandaroMessageBox.Show("Der er beregnet en ny P-Andel. Ønsker du at overskrive P-Andel med den beregnet P-Andel?", "stykliste P-Andel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((UltraGridBase)GridLines).ActiveRow.Cells["calculated_work_hours_pct"].Value = BOM_EstWorkHoursPct;
                        ((UltraGridBase)GridLines).ActiveRow.Cells["calculated_work_hours"].Value = BOM_EstWorkHours;
                    }
                }
                else
                {
                    // Without UpdEstWorkHoursPct the recalculated hours and percentage are written
                    // without asking.
                    BOM_EstWorkHours = Calc_calculated_work_hours(((UltraGridBase)GridLines).ActiveRow, ref BOM_EstWorkHoursPct);
                    ((UltraGridBase)GridLines).ActiveRow.Cells["calculated_work_hours_pct"].Value = BOM_EstWorkHoursPct;
                    ((UltraGridBase)GridLines).ActiveRow.Cells["calculated_work_hours"].Value = BOM_EstWorkHours;
                }
            }


            ((UltraGridBase)GridLines).ActiveRow.Update();
            ((UltraGridBase)GridLines).ActiveRow.Refresh();

            // Persists the work-hours cells and any remaining row changes.
            SaveLine();
        }

        /// <summary>
        /// Opens the bill of materials of the active assembly line as a modal dialog, then totals
        /// its lines onto that line.
        /// </summary>
        private void OpenBillOfMaterials()
        {
            // Saves the line first so the dialog reads the stored line.
            SaveLine();
            // Guid.Parse throws when the group_id cell is empty or not a GUID, so the active row
            // must be a stored assembly line.
            Guid LineGroupId = Guid.Parse(Convert.ToString(GridLines.ActiveRow.Cells["group_id"].Value));
            // The dialog receives the header list and the group id, which identifies the component
            // lines it edits.
            BillOfMaterialLines frmBOMlines = new BillOfMaterialLines();
            frmBOMlines._head_list = _head_list;
            frmBOMlines.LineGroupId = LineGroupId;
            frmBOMlines.StartPosition = FormStartPosition.Manual;
            // Places the dialog 30 pixels right of and below this form's top-left corner.
            frmBOMlines.Location = new System.Drawing.Point(Location.X + 30, Location.Y + 30);
            // An empty line text gives the title "Ny stykliste" and an empty text box.
            frmBOMlines.Text = String.IsNullOrEmpty(_line_list[0].Betegnelse) ? "Ny stykliste" : _line_list[0].Betegnelse;
            frmBOMlines.TbxLinetext.Text = String.IsNullOrEmpty(_line_list[0].Betegnelse) ? "" : _line_list[0].Betegnelse;
            DialogResult SubResult = frmBOMlines.ShowDialog();

            // OK, Cancel and Ignore all apply the dialog's results; closing the window with its
            // close button also returns Cancel, so such closes apply them too.
            if (SubResult == DialogResult.OK ||
                SubResult == DialogResult.Cancel ||
                SubResult == DialogResult.Ignore)
            {
                // The text from the dialog is written to both the grid and the in-memory line.
                GridLines.ActiveRow.Cells["Betegnelse"].Value = frmBOMlines.TbxLinetext.Text;
                _line_list[0].Betegnelse = frmBOMlines.TbxLinetext.Text;
                // Unparseable text gives 0 for either value.
                Decimal.TryParse(Convert.ToString(frmBOMlines.TbxEstWorkHoursPct.Text), out Decimal BOM_EstWorkHoursPct);
                Decimal.TryParse(Convert.ToString(frmBOMlines.TbxEstWorkHours.Text), out Decimal BOM_EstWorkHours);
                // Passing true makes the work-hours step ask before overwriting; AskAboutUpdPrice
                // keeps its default of true, so a changed price is asked about as well.
                UpdBillOfMaterialsLine(_head_list[0].id, LineGroupId, BOM_EstWorkHoursPct, BOM_EstWorkHours, true);
            }
        }

        /// <summary>
        /// Menu or button handler that only delegates to OpenBillOfMaterials.
        /// </summary>
        private void BillOfMaterials_Click(object sender, EventArgs e)
        {
            OpenBillOfMaterials();
        }
    }
}
