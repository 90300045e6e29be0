/*
 * Prepares stock-count lines for one product. It reads four flags from a one-row settings table
 * and picks the locations to count. It takes the product's stock rows on those locations, adding
 * zero rows where none exist. Each row then creates or updates an inven_counting line in an Entity
 * Framework context, and all lines are saved together. New lines are also appended to
 * list_inven_counting, the list the update path searches, and the ref counters are advanced per
 * row. Exceptions are caught, logged and reported through error_msg, and the method then returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Entity Framework version of count preparation (Lageroptælling): for the product, one
        /// counting line per location to run, its stock taken from InvenSum (plus sales and work
        /// order lines when the settings say so). With update_current_draft an existing draft line
        /// is updated instead. New and changed lines are saved before it returns; true when the
        /// product had stock lines to count.
        /// </summary>
        public static bool create_inven_reg_counting(List<InvenSum> list_invenSum, List<inven_counting> list_inven_counting, Landaro.Utilities.EF.Vare product,
            List<int> int_locations_to_run, DataTable _dtInvenRegCalculate_settings, bool update_current_draft, bool without_location,
            ref int _count_proposal_created_this, ref int _count_proposal_this, ref int _count_item_run, ref string error_msg, ref StreamWriter _logfile,
            List<FAKHVD_TMP> fakhvd_all, List<FAKLIN_TMP> faklin_all, List<PurchTable_TMP> purchtable_all, List<PurchLine_TMP> purchline_all,
            List<OPGHVD_TMP> opghvd_all, List<OPGLIN_TMP> opglin_all, List<mps_table_tmp> mpstable_all, List<mps_line_tmp> mpsline_all)
        {
            bool return_value = false;
            bool run_SalesOrder = false;
            bool run_PurchOrder = false;
            bool run_WorkOrder = false;
            bool minimize_proposal = false;
            try
            {
                // The flags are read only when the table has exactly one row; otherwise all four
                // stay false.
                if (_dtInvenRegCalculate_settings != null && _dtInvenRegCalculate_settings.Rows.Count == 1)
                {
                    // A value that is not a boolean makes TryParse leave the flag false.
                    bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
                    bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
                    bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
                    bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
                }

                // Without chosen locations (counting without location) every location the product
                // has stock on is run.
                List<int> locations = int_locations_to_run.Count() > 0 || !without_location
                    ? int_locations_to_run
                    : list_invenSum.Where(w => w.item_number == product.VareNr).Select(s => s.location_id).Distinct().ToList();

                List<InvenSum> list_invenSum_ = list_invenSum.Where(w => w.item_number == product.VareNr && locations.Contains(w.location_id)).ToList();
                // A product with no stock line on a chosen location is counted there from zero.
                foreach (int row_location in locations)
                {
                    // A location of 0 or less stands for the default location from the inventory
                    // settings. If that is also 0 or less, no zero row is added.
                    int _location_id = row_location <= 0 ? Landaro.Parameters.inventory_settings.default_location : row_location;
                    if (_location_id > 0 && !list_invenSum_.Any(w => w.location_id == _location_id))
                        list_invenSum_.Add(new InvenSum { Company = GlobalVar.ActiveId, item_number = product.VareNr, location_id = _location_id, inventory = 0.00m });
                }

                int ivProductType = -1;
                // A missing or non-numeric type makes TryParse set 0, not the -1 above.
                int.TryParse(Convert.ToString(product?.VareType), out ivProductType);
                LagerVareTyper ProductType = (LagerVareTyper)ivProductType;
                if (list_invenSum_.Count > 0 && product != null)
                {
                    // Service and serial-number products get no lines, yet the method still
                    // returns true below.
                    if (ProductType != LagerVareTyper.Servicè && ProductType != LagerVareTyper.Serienummer)
                    {
                        using (LandaroInventoryEntities context = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "module_functions: create_inven_reg_counting")))
                        {
                            foreach (InvenSum row_inven_sum in list_invenSum_)
                            {
                                // This is set, not added to, so it only marks that the product had
                                // rows to run.
                                _count_item_run = 1;
                                // Each stock row is counted here, including rows that go on to
                                // create no line.
                                _count_proposal_this += 1;
                                // Null amounts count as 0. Example: inventory 10 and sales_line 3
                                // with run_SalesOrder set give Beholdning 13.
                                decimal _sum_inven_types = row_inven_sum.inventory ?? 0.00m;
                                if (run_SalesOrder) _sum_inven_types += row_inven_sum.sales_line ?? 0.00m;
                                if (run_WorkOrder) _sum_inven_types += row_inven_sum.sales_work_line ?? 0.00m;

                                // A row whose sum is 0 makes no line unless the purchase flag or
                                // draft update is set. The purchase flag adds no amount of its
                                // own.
                                if (_sum_inven_types != 0.00m || run_PurchOrder || update_current_draft)
                                {
                                    string _lokation = Convert.ToString(row_inven_sum.location_id);
                                    // Drafts are matched on product number and the location id as
                                    // text, so location 3 matches Lokation "3".
                                    inven_counting line = update_current_draft ? list_inven_counting.FirstOrDefault(w => w.VareNr == product.VareNr && w.Lokation == _lokation) : null;
                                    if (line == null)
                                    {
                                        line = new inven_counting
                                        {
                                            Company = GlobalVar.ActiveId, VareNr = product.VareNr, Lokation = _lokation, serial_number = "", batch_number = "",
                                            Barstk = product.Barcode, BarKolli = product.BarcodeKolli, StkInKolli = product.Kollikøb, Betegnelse = product.Navn,
                                            Beholdning = _sum_inven_types, Klargjort = DateTime.Now, OptaltAntal = 0.00m, OptaltTid = null, Opdateret = false,
                                            ScannerId = "Klargøring", ScanTime = null, KostPris = product.StdKost
                                        };
                                        context.inven_counting.Add(line);
                                        // The new line is added to the shared list as well, so a
                                        // later draft lookup in that list finds it.
                                        list_inven_counting.Add(line);
                                    }
                                    else
                                    {
                                        // Attaching lets the context track the two changed fields
                                        // so SaveChanges writes them. OptaltAntal and the other
                                        // fields keep their values.
                                        context.inven_counting.Attach(line);
                                        line.Beholdning = _sum_inven_types;
                                        line.KostPris = product.StdKost;
                                    }
                                    // With minimize_proposal the line is still made but not
                                    // counted as created.
                                    if (!minimize_proposal) _count_proposal_created_this += 1;
                                }
                            }
                            // One save covers all rows of the product. If it fails, the catch
                            // runs, but lines already appended to list_inven_counting stay there.
                            context.SaveChanges();
                        }
                    }
                    return_value = true;
                }
            }
            catch (Exception e)
            {
                error_msg = e.Message;
                // The ref writer is replaced by a newly created log file, which is written once
                // and disposed below.
                _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_calc, GlobalVar.log_file_inven_calc);
                Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + (product != null ? product.VareNr : "") + " -FEJL: [" + e + "]");
                _logfile.Dispose();
            }
            return return_value;
        }
    }
}
