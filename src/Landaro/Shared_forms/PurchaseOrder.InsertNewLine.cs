/*
 * Adds a blank purchase line to the open order's temporary line collection and moves the lines
 * grid onto it for editing. InsertNewLine either appends the line after the highest line number
 * or, when given a line number, renumbers the existing lines from zero and leaves a gap just after
 * that line for the new one. The new line gets defaults from the header, the voucher date or the
 * last grid row, and the dimension box. The grid is then rebound to a fresh sorted list, and focus
 * goes to a starting cell chosen by the work-order settings.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Shared;
using System.Data.SqlClient;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities.Crystal_rpts;

using Infragistics.Win.UltraWinTree;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    #region INITIALIZE COMPONENT
    
    public partial class PurchaseOrder
    {
        /// <summary>
        /// Indsætter en ny linje i ordren.
        /// </summary>
        private void InsertNewLine(int? insert_at_line_no = null)
        {
            // Archived orders are read-only here, so nothing is added and no controls are reset.
            if (this.IsArchive)
            {
                return;
            }

            // error_step is raised as the method moves on, so the error log shows how far it got
            // before an exception.
            decimal error_step = 0;
            // Kept outside the try block so the catch can add it to the error detail; it stays -1
            // if CreatedFrom does not parse.
            int bil_created_from = -1;
            try
            {



                // With no header there is no collection to add to, so the method stops before
                // touching the grid or the totals.
                if (this.bsHeaderItem == null)
                {                    
                    return;
                }

                //Ryd temp linje
                RemoveTmpLine(false);

                // These early exits happen after RemoveTmpLine has already run, so a temporary
                // line is cleared even when no line is added.
                error_step = 1;


                decimal linie_moms_pligtig_belob = 0;
                decimal linie_moms_belob = 0;
                decimal linie_moms_procent = 0;

                short new_line_number = 0;

                if (GridOrders.ActiveRow == null)
                {
                  
                    return;
                }

               
                error_step = 1.1m;

                // TryParse gives 0 when CreatedFrom is null or not numeric; the value is only used
                // in the error log below.
                Int32.TryParse(Convert.ToString(bsHeaderItem.CreatedFrom), out bil_created_from);

                error_step = 1.11m;

                error_step = 1.2m;

                error_step = 1.3m;

                //Reset sum felter
                decimal decnull = 0;
                // The line total boxes are zeroed because the new line starts with price, amount
                // and VAT at zero.
                tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", decnull.ToString("#,##0.00"));
                tbLinjeMomsBelob.Text = String.Format("{0:F2}", decnull.ToString("#,##0.00"));
                tbLinjeMomsProcent.Text = String.Format("{0:F2}", decnull.ToString("#,##0.00"));
                tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", decnull.ToString("#,##0.00"));

                error_step = 1.4m;

                BilagsNr = bsHeaderItem.BilagsNr;

                error_step = 2;

                // Both passes go over a sorted snapshot, since OrderBy sorts every element on
                // first enumeration, so changing LinieNr inside the loop does not reorder it.
                if (insert_at_line_no != null)
                {
                    //ny linje insettes...flyt linie nr    
                    foreach (PurchLine_TMP pl in bsHeaderItem.PurchLine_TMP.OrderBy(o => o.LinieNr))
                    {
                        // Lines before the target are compacted to 0, 1, 2 and so on; if no line
                        // has the target number, all lines are compacted and the target stays as
                        // passed.
                        if (insert_at_line_no == pl.LinieNr)
                        {
                            // A nonzero target is turned into its compacted position; a target of
                            // 0 already matches the first compacted number.
                            if (insert_at_line_no != 0)
                            {
                                insert_at_line_no = new_line_number;
                            }

                            break;

                        }
                        else
                        {
                            pl.LinieNr = new_line_number;
                        }

                        new_line_number = (short)(new_line_number + (short)1);

                    }


                    new_line_number = (short)0;

                    short new_line_nr = (short)insert_at_line_no;
                    //Fordel nr i i nu orderd rad
                    foreach (PurchLine_TMP aa in bsHeaderItem.PurchLine_TMP.OrderBy(o => o.LinieNr))
                    {
                        if (new_line_nr == new_line_number)
                        {
                            aa.LinieNr = new_line_number++;
                        }
                        else
                        {
                            aa.LinieNr = new_line_number;
                        }

                        new_line_number++;

                    }

                    new_line_number = (short)(new_line_nr + 1);
                }
                else
                {
                    if (bsHeaderItem.PurchLine_TMP.Count() > 0)
                    {

                        new_line_number = (short)(bsHeaderItem.PurchLine_TMP.OrderByDescending(o => o.LinieNr).FirstOrDefault().LinieNr + 1);
                    }
                }

                error_step = 3;

                // The entity is made through the context, and the collection holds it only once it
                // is added to the header below.
                var bsNewLine = PurchaseOrderContext.PurchLine_TMP.Create();
                bsNewLine.Company = GlobalVar.ActiveId;
                bsNewLine.Hvd_id = bsHeaderItem.id;
                bsNewLine.BilagsType = 4;
                bsNewLine.BilagsNr = BilagsNr;
                bsNewLine.LinieNr = new_line_number;
                bsNewLine.LinieType = creditor_settings.buy_default_linetype;
                bsNewLine.VareNr = "";
                bsNewLine.Betegnelse = "";
                bsNewLine.Antal = 1;
                bsNewLine.Enhed = "";
                bsNewLine.RabatPct = 0;
                bsNewLine.Pris = 0;
                bsNewLine.Ialt = 0;
                bsNewLine.VareMomsKode = null;
                bsNewLine.VareGruppe = null;
                bsNewLine.ItemPrics = 0;
                error_step = 4;

                // If the voucher date does not parse, TryParse leaves DateTime.MinValue, which is
                // used unless the last grid row gives a usable date.
                DateTime.TryParse(Convert.ToString(cbBilagsDato.Value), out DateTime bil_dato);
                bsNewLine.LeveringsDato = bil_dato;


                // The last grid row is the highest-numbered line, because the grid is bound to a
                // list sorted by LinieNr.
                if (GridLines.Rows.Count >= 1)
                {

                    //Hent dato fra seneste linje "LeveringsDato"
                    DateTime last_linedate = new DateTime(2000, 1, 1);
                    bool last_parsed = DateTime.TryParse(Convert.ToString(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LeveringsDato"].Value), out last_linedate);
                    // A failed parse or a year of 2000 means the last line's date is
                    // not used.
                    if (last_parsed && last_linedate.Year != 2000)
                    {
                        bsNewLine.LeveringsDato = last_linedate.Date;
                    }
                }

                error_step = 5;

                bsNewLine.WeightPrEnhed = 0;
                bsNewLine.LagerKode = null;
                bsNewLine.Lokation = null;
                bsNewLine.IntrastatNr = 0;
                bsNewLine.TransaktionsArt = "F";
                bsNewLine.TransportMaade = null;
                bsNewLine.Lager = "";
                bsNewLine.BatchNr = "0";
                bsNewLine.SnBnKode = 0;

                // VAT percentage and tax code come from the header, so a new line starts with the
                // order's VAT setup.
                bsNewLine.MomsPct = bsHeaderItem.MomsPct;
                bsNewLine.Moms = 0;
                bsNewLine.tax_code = bsHeaderItem.tax_code;

                bsNewLine.AfgiftPrEnhed = 0;
                bsNewLine.EkspNr = "";
                bsNewLine.StrTab = 0;
                bsNewLine.StrKod = 0;
                bsNewLine.Varetype = 0;
                bsNewLine.HovedVareNr = "";
                bsNewLine.OrdreAntal = 0;
                bsNewLine.LevAntal = 0;
                bsNewLine.RestAntal = 0;
                bsNewLine.InColli = false;
                bsNewLine.FakAntal = 0;
                bsNewLine.FlgseddelAntal = 0;
                bsNewLine.LevAntal_tmp = 0;
                bsNewLine.Avance = 0.0M;
                bsNewLine.list_price = 0;
                bsNewLine.art_id = null;
                bsNewLine.TransAkt = null;
                bsNewLine.Employee_id = GlobalVar._CurrentMedarbejderId;
                bsNewLine.Proj_hvd_id = null;
                bsNewLine.unique_guid = "";
                error_step = 6;
                bsNewLine.c_date = DateTime.Now;
                bsNewLine.c_by = GlobalVar._CurrentUserId;
                bsNewLine.arbj_proj_type = 0;
                bsNewLine.sales_price = 0;
                bsNewLine.identification_id = 0;
                bsNewLine.line_action = 0;

                string dim1 = "";
                
                // Convert.ToString can return null, and the fallback keeps Dim a non-null string.
                if (CbDimension.Value != null)
                {
                    dim1 = Convert.ToString(CbDimension.Value) ?? "";
                }

                bsNewLine.Dim = dim1;

                bsNewLine.serial_number = "";
                bsNewLine.batch_number = "";
                bsNewLine.note = "";
                bsNewLine.remark = "";

                // Adding to the header's collection is what makes the line part of the order; the
                // grid only shows a copy of that collection as a list.
                bsHeaderItem.PurchLine_TMP.Add(bsNewLine);

                
                error_step = 7;
                // A new BindingSource over a fresh sorted list is needed, because the old list was
                // built before this line existed and does not follow the collection.
                BsDetailLines.Clear();
                BsDetailLines = new BindingSource();
                BsDetailLines.DataSource = (bsHeaderItem.PurchLine_TMP.OrderBy(ob => ob.LinieNr).ToList()); ;


                GridLines.DataSource = null;//Skal tvunges til at rekalkulere out of the blue...

                GridLines.SetDataBinding(BsDetailLines, "");

                // bsLineItem is pointed at the new entity so that later line handling works on it.
                bsLineItem = bsNewLine;
                error_step = 8;
                if (GridLines.Rows.Count > 0)
                {
                    UltraGridRow ss = null;

                    if (insert_at_line_no != null)
                    {
                        // After renumbering, the new line's number equals its row index, so it
                        // sits at target plus one; with the 0,1,3,4 example that is row 2.
                        ss = GridLines.Rows[(insert_at_line_no + 1) ?? 1];
                    }
                    else
                    {
                        // An appended line has the highest number and so is the last row.
                        ss = GridLines.Rows.Last();
                    }

                    ss.Activate();
                    ss.Selected = true;

                    if (ss != null)
                    {
                        // The date setting is checked first, then the line type setting, and
                        // VareNr is the default starting cell.
                        if (workorder_settings.linedate_field_tab == true)
                        {
                            ss.Cells["LeveringsDato"].Activate();
                            ss.Cells["LeveringsDato"].Selected = true;
                        }
                        else if (workorder_settings.linetype_field_tab == true)
                        {
                            ss.Cells["LinieType"].Activate();
                            ss.Cells["LinieType"].Selected = true;
                        }
                        else
                        {
                            ss.Cells["VareNr"].Activate();
                            ss.Cells["VareNr"].Selected = true;
                        }
                    }

                    // Edit mode starts on the cell just activated, so typing goes straight into
                    // the new line.
                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                }

                error_step = 9;

            }
            catch (Exception exc)
            {
                // The timestamp has slashes, spaces and colons taken out or replaced so it can
                // serve as a file-name-safe identifier, and the error detail carries error_step
                // and bil_created_from; the exception is logged and not rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs Insert_new_line (#Full)", exc, get_error_detail("error_step: " + error_step + Environment.NewLine + bil_created_from));
            }
        }

    }

    #endregion


}
