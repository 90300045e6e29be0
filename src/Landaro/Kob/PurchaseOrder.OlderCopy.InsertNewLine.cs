/*
 * Inserts a blank text line into the open purchase order's line collection, either right after a
 * chosen line or at the end, and then shows it in the line grid ready for editing. When a position
 * is given, two passes over the lines sorted by LinieNr renumber them from 0 and leave a
 * one-number gap just after the chosen line, which the new line takes. The new row is filled with
 * defaults, some taken from the header, the session and the dimension combo, and is added to the
 * header's PurchLine_TMP collection. The grid is then rebound to that collection sorted by
 * LinieNr. Finally, the new row and a cell picked by the work order settings are focused. Any
 * exception is logged together with the last step reached.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using Landaro.Mailservice;
using Landaro.MailService;
using static Landaro.Kob.SalesOrder;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Reports;
using System.Data.Entity;
using Infragistics.Shared;
using Infragistics.Win;
using Landaro.DAL.Parameters;
using Landaro.BusinessLogic;
using Landaro.Shared_forms;
using System.Data.Entity.Validation;
using Infragistics.Win.UltraWinSchedule;
using System.Data.OleDb;
using System.Data.SqlClient;
using GlobalFormLib;
using MenuToolLib;
using Infragistics.Win.UltraWinExplorerBar;
using FastReport.Export.Mail;
using GlobalCacheAll;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// A null insert_at_line_no appends the line after the highest LinieNr; otherwise the value
        /// is the LinieNr of the line the new one goes after. Nothing happens when the order is an
        /// archive, when bsHeaderItem is null or when GridOrders has no active row.
        /// </summary>
        void InsertNewLine(int? insert_at_line_no = null)
        {
            if (IsArchive == false)
            {
                // Step marks how far the method got and is written to the error log, so a decimal
                // allows sub-steps such as 1.1 between the main ones.
                decimal step = 0;
                int PostTyp = -1;
                try
                {
                    if (bsHeaderItem != null)
                    {
                        RemoveTmpLine(false);

                        step = 1;
                        if (GridOrders.ActiveRow != null)
                        {

                            step = 1.1m;
                            // PostTyp stays -1 when CreatedFrom is null or not an integer, and it
                            // is also passed to the error log.
                            int.TryParse(Convert.ToString(bsHeaderItem.CreatedFrom), out PostTyp);

                            step = 1.11m;
                            WorkOrdreCreatedFrom OBT = 0;
                            OBT = 0;

                            step = 1.2m;
                            if (PostTyp > -1)
                            {
                                OBT = (WorkOrdreCreatedFrom)PostTyp;
                            }

                            step = 1.3m;
                            decimal beloeb = 0;

                            // Resets the line amount boxes to zero. The argument is already a
                            // string shaped by "#,##0.00", so the outer F2 format leaves it as it
                            // is, and the separators follow the current culture.
                            tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", beloeb.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = string.Format("{0:F2}", beloeb.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = string.Format("{0:F2}", beloeb.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", beloeb.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = string.Format("{0:F2}", beloeb.ToString("#,##0.00"));

                            step = 1.4m;

                            bool doIt = false;
                            // The header's document number is kept on the form and copied onto the
                            // new row below.
                            BilagsNr = bsHeaderItem.BilagsNr;

                            step = 2;
                            short order_no = 0, order_no_ate = 0;

                            //Indsaet ny linie oversigten
                            if (insert_at_line_no != null)
                            {
                                //vaelgt er en linje frem til nr.
                                foreach (PurchLine_TMP rs in bsHeaderItem.PurchLine_TMP.OrderBy(o => o.LinieNr))
                                {
                                    if (insert_at_line_no == rs.LinieNr)
                                    {
                                        // A request for 0 stays 0, since the chosen line is then
                                        // the first one and its compacted number is 0 as well.
                                        if (insert_at_line_no != 0)
                                            insert_at_line_no = order_no;
                                        break;
                                    }

                                    rs.LinieNr = order_no;
                                    order_no++;
                                }

                                order_no = 0;
                                // The cast is valid because this branch runs only when
                                // insert_at_line_no has a value.
                                order_no_ate = (short)insert_at_line_no;
                                //reagendering

                                foreach (PurchLine_TMP rs in bsHeaderItem.PurchLine_TMP.OrderBy(o => o.LinieNr))
                                {
                                    if (order_no_ate != order_no)
                                        rs.LinieNr = order_no;
                                    else
                                        rs.LinieNr = order_no++;
                                    order_no++;
                                }
                                // The new line takes the free number just after the chosen line: 2
                                // in the example above.
                                order_no_ate++;
                            }
                            else
                            {
                                //tilfoej pa slutning af linierne

                                if (bsHeaderItem.PurchLine_TMP.Count() != 0)
                                    order_no = (short)(bsHeaderItem.PurchLine_TMP.OrderByDescending(o => o.LinieNr).FirstOrDefault().LinieNr + 1);

                                // For example, if the highest LinieNr is 7, the new line gets 8.
                                // An empty collection gives 0. Existing lines are not renumbered
                                // here, so gaps in their numbers remain.
                                order_no_ate = order_no;
                            }

                            step = 3;

                            // The row is created through the context's set, but it is attached to
                            // the order only through the header's collection further down.
                            PurchLine_TMP newPurchRow = PurchaseOrderContext.PurchLine_TMP.Create();

                            newPurchRow.Company = GlobalVar.ActiveId;
                            newPurchRow.Hvd_id = bsHeaderItem.id;
                            newPurchRow.BilagsType = 4;
                            newPurchRow.BilagsNr = BilagsNr;
                            newPurchRow.LinieNr = order_no_ate;
                            newPurchRow.LinieType = 1; //Brugt OrdreLinieType.Tekst
                            newPurchRow.VareNr = "";
                            newPurchRow.Betegnelse = "";
                            newPurchRow.Antal = Convert.ToDecimal(1);
                            newPurchRow.Enhed = "";

                            newPurchRow.RabatPct = Convert.ToDecimal(0);
                            newPurchRow.Pris = Convert.ToDecimal(0);
                            newPurchRow.Ialt = Convert.ToDecimal(0);
                            newPurchRow.VareMomsKode = null;
                            newPurchRow.VareGruppe = null;
                            newPurchRow.ItemPrics = Convert.ToDecimal(0);

                            step = 4;

                            // The delivery date is copied from the line above the new line only when
                            // the setting asks for it. The year 2000 is a sentinel for an empty or
                            // unparsable cell, so those cases fall back to today's date.
                            if (GridLines.Rows.Count() >= 1)
                            {
                                if (Landaro.Parameters.workorder_settings.set_new_line_date_from_line_over == true)
                                {
                                    DateTime line_date = new DateTime(2000, 1, 1);
                                    // This reads the line with the highest number below the new
                                    // line's number, which is the line above the insert position.
                                    object line_date_ = bsHeaderItem.PurchLine_TMP.Where(o => o.LinieNr < order_no_ate).OrderByDescending(o => o.LinieNr).FirstOrDefault()?.LeveringsDato;
                                    if (!DateTime.TryParse(Convert.ToString(line_date_), out line_date)) line_date = new DateTime(2000, 1, 1);
                                    if (line_date.Year != 2000)
                                    {
                                        newPurchRow.LeveringsDato = line_date.Date;
                                    }
                                    else
                                        newPurchRow.LeveringsDato = DateTime.Now.Date;
                                }
                                else
                                    newPurchRow.LeveringsDato = DateTime.Now.Date;
                            }
                            else
                                newPurchRow.LeveringsDato = DateTime.Now.Date;

                            step = 5;

                            newPurchRow.WeightPrEnhed = Convert.ToDecimal(0);
                            newPurchRow.LagerKode = null;
                            newPurchRow.Lokation = null;
                            newPurchRow.IntrastatNr = Convert.ToDecimal(0);
                            newPurchRow.TransaktionsArt = "F";
                            newPurchRow.TransportMaade = null; 
                            newPurchRow.Lager = "";
                            newPurchRow.BatchNr = "0";
                            newPurchRow.SnBnKode = (short)0;
                            // The VAT percent and tax code are inherited from the header, so a new
                            // line starts with the order's tax settings.
                            newPurchRow.MomsPct = bsHeaderItem.MomsPct;
                            newPurchRow.Moms = 0;
                            newPurchRow.tax_code = bsHeaderItem.tax_code;
                            newPurchRow.AfgiftPrEnhed = Convert.ToDecimal(0);
                            newPurchRow.EkspNr = "";
                            newPurchRow.StrTab = (short)0;
                            newPurchRow.StrKod = (short)0;
                            newPurchRow.Varetype = (short)0;
                            newPurchRow.HovedVareNr = "";
                            newPurchRow.OrdreAntal = Convert.ToDecimal(0);
                            newPurchRow.LevAntal = Convert.ToDecimal(0);
                            newPurchRow.RestAntal = Convert.ToDecimal(0);
                            newPurchRow.InColli = false;
                            newPurchRow.FakAntal = Convert.ToDecimal(0);
                            newPurchRow.FlgseddelAntal = Convert.ToDecimal(0);
                            newPurchRow.LevAntal_tmp = Convert.ToDecimal(0);
                            newPurchRow.Avance = Convert.ToDecimal(0.0);
                            newPurchRow.list_price = Convert.ToDecimal(0);
                            newPurchRow.art_id = null;
                            newPurchRow.TransAkt = null;
                            // The employee and the creating user come from the global session
                            // values, and the creation time is the local clock.
                            newPurchRow.Employee_id = GlobalVar._CurrentMedarbejderId;
                            newPurchRow.Proj_hvd_id = null;
                            newPurchRow.unique_guid = "";

                            step = 6;

                            newPurchRow.c_date = DateTime.Now;
                            newPurchRow.c_by = GlobalVar._CurrentUserId;
                            newPurchRow.arbj_proj_type = 0;
                            newPurchRow.sales_price = Convert.ToDecimal(0);
                            newPurchRow.identification_id = Convert.ToInt64(0);
                            newPurchRow.line_action = 0;
                            string dim = "";
                            // The dimension comes from the combo and is empty when nothing is
                            // selected there.
                            if (CbDimension.Value != null) dim = Convert.ToString(CbDimension.Value);
                            newPurchRow.Dim = dim;
                            newPurchRow.serial_number = "";
                            newPurchRow.batch_number = "";
                            newPurchRow.note = "";
                            newPurchRow.remark = "";

                            // Adding the row only after the numbering and the delivery-date lookup
                            // keeps it out of both.
                            bsHeaderItem.PurchLine_TMP.Add(newPurchRow);

                            step = 7;

                            // The binding source is rebuilt over the lines sorted by LinieNr, so
                            // the grid shows the new line in its numbered place rather than at the
                            // end of the collection.
                            BsDetailLines.Clear();
                            BsDetailLines = new BindingSource();
                            BsDetailLines.DataSource = bsHeaderItem.PurchLine_TMP.OrderBy(ob => ob.LinieNr);
                            GridLines.DataSource = null;
                            GridLines.SetDataBinding(BsDetailLines, "");
                            // bsLineItem now refers to the new row, so later code that works on
                            // the current line uses it.
                            this.bsLineItem = newPurchRow;

                            step = 8;

                            int rows_in_grid = GridLines.Rows.Count();

                            if (rows_in_grid > 0)
                            {
                                UltraGridRow klap = null;

                                if (insert_at_line_no != null)
                                    klap = GridLines.Rows[(int)insert_at_line_no + 1];
                                else
                                    klap = GridLines.Rows.Last();

                                klap.Activate();
                                klap.Selected = true;
                                if (klap != null)
                                {
                                    // The linedate_field_tab setting is checked first, then
                                    // linetype_field_tab. If neither is set, the cursor goes to
                                    // the item number cell.
                                    if (Landaro.Parameters.workorder_settings.linedate_field_tab == true)
                                    {
                                        klap.Cells["LeveringsDato"].Activate();
                                        klap.Cells["LeveringsDato"].Selected = true;
                                    }
                                    else if (Landaro.Parameters.workorder_settings.linetype_field_tab == true)
                                    {
                                        klap.Cells["LinieType"].Activate();
                                        klap.Cells["LinieType"].Selected = true;
                                    }
                                    else
                                    {
                                        klap.Cells["VareNr"].Activate();
                                        klap.Cells["VareNr"].Selected = true;
                                    }
                                }
                                // Edit mode starts on the activated cell, so the user can type
                                // straight into the new line.
                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                            }

                            step = 9;

                        }
                    }
                }
                catch (Exception ex)
                {
                    // The log entry name is the current timestamp with slashes and spaces turned
                    // into underscores and colons removed. The detail carries the last step and
                    // PostTyp.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Insert_new_line (#Full)", ex, get_error_detail("error_step: " + step + Environment.NewLine + PostTyp));
                }
            }

        }
    }
}
