/*
 * Books the lines of a posted purchase order onto work orders. Each line with a Proj_hvd_id, or
 * with arbj_proj_type 1, is handled if its line type is Vare, Tekst or Finans. The temp work-order
 * header is loaded, and if it is missing the stored work order is reopened. The method then builds
 * a one-row line table with cost converted by the order's rate and a markup taken from settings.
 * It creates the line through WoFunctions.CreateWorkOrderLines inside a SqlTracking transaction
 * that is committed or rolled back for each line. Failures go into ErrorMsgList instead of being
 * thrown. After the loop, stocked items are queued for inventory update, batch and serial
 * locations are moved, and queued headers are exported to the mobile app with their sync flags
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Shared_moduls;
using System.Resources;
using Landaro.Shared_forms_invoice;
using System.Data.Entity;

namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        /// <summary>
        /// Runs through ThisOrderlines in order and adds messages to ErrorMsgList instead of
        /// throwing, so callers must inspect that list to learn of failures. BogfBilagsNr becomes
        /// EkspNr, CameFromNo and the "B:" note on each created line. New_hvd_id is used only for
        /// moving batch and serial locations after the loop.
        /// </summary>
        public static void AddWorkOrderlines(PurchTable_TMP ThisOrderDetail, List<PurchLine_TMP> ThisOrderlines, int New_hvd_id, int BogfBilagsNr, db_conn conn, ref List<MsgList> ErrorMsgList)
        {

            // Progress marker that the catch blocks at 338 and 480 append to the logged error, so
            // a logged failure shows which step was last reached.
            string ErrorStep = "1";
            try
            {
                // Not reset per line: after the loop it holds the number from the last line that
                // reached the parse at 47 or 98. That value drives MoveBatchSerieNoLocation at 347
                // and workorder_no at 357. If no line is linked to a work order it stays 0 and the
                // move is skipped.
                int WorkOrderHeaderAnnexNo = 0;
                // int.TryParse sets its out value to 0 when parsing fails, so a LinieType that is
                // not numeric ends up as 0, not this -1.
                int Linetype = -1;
                // One-based position counter, incremented for every line including skipped ones,
                // so "Linjenr." in messages matches the line's position in ThisOrderlines.
                int x = 0;
                // Header ids that need a mobile export. It is filled during the loop and processed
                // once after it, so each header is exported at most once however many lines it
                // received.
                List<int> list_work_order_header_sync_ids = new List<int>(); 
                // Stocked item numbers from successfully created lines, without duplicates, handed
                // to GlobalVar.ProductToUpdInventory after the loop.
                List<string> list_products = new List<string>();
                ErrorStep = "2";
                foreach (PurchLine_TMP item in ThisOrderlines)
                {
                     ErrorStep = "3";
                    x += 1;
                    try
                    {

                        // Convert.ToString turns null into an empty string, so any non-empty
                        // Proj_hvd_id marks the line as a work-order line. This sets
                        // arbj_proj_type on the caller's item object.
                        if (Convert.ToString(item.Proj_hvd_id) != "")
                            item.arbj_proj_type = 1;

                        ErrorStep = "4";
                        if (item.arbj_proj_type == 1)
                        {
                            // A Proj_hvd_id that is not numeric gives 0 here, so the lookups below
                            // run with annex number 0.
                            int.TryParse(Convert.ToString(item.Proj_hvd_id), out WorkOrderHeaderAnnexNo);
                            int.TryParse(Convert.ToString(item.LinieType), out Linetype);
                            PurchaseLineTypes LinieType = 0;
                            // Casting an int to an enum does not check it against the defined
                            // values. An unknown number simply fails the type test at 53, and the
                            // line is skipped without a message.
                            LinieType = (PurchaseLineTypes)Linetype;

                            ErrorStep = "5";
                            // Only Vare, Tekst and Finans lines are booked onto the work order.
                            // Any other type is passed over silently, but it still counts in x.
                            if (LinieType == PurchaseLineTypes.Vare || LinieType == PurchaseLineTypes.Tekst || LinieType == PurchaseLineTypes.Finans)
                            {
                                ErrorStep = "6";

                                // Becomes true only when the temp header already existed at the
                                // first lookup. A work order reopened below leaves it false, and
                                // the test at 246 then skips queueing a mobile sync.
                                bool CreateNewWorkOrderHeader = false;

                                // Temp header lookup with document type 0 and the annex number
                                // from the line. The rows of dt drive every branch below.
                                DataTable dt = db_work_order_func.get_opghvd_tmp_on_annex_no(0, WorkOrderHeaderAnnexNo, conn.da);
                                db_work_order_func.get_opglin_tmp_on_annex_no(0, WorkOrderHeaderAnnexNo, conn.da);
                                ErrorStep = "7";
                                // With no temp header, the stored OPGHVD for the active company
                                // (GlobalVar.ActiveId), type 0 and this number is looked for, so
                                // the work order can be reopened.
                                if (dt.Rows.Count == 0)
                                {
                                    // The EF context uses the connection string returned by
                                    // EF_Tools.ChangeConnStr and is disposed when the using block
                                    // ends.
                                    using (LandaroStdDirectoriesEntities aEf = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        OPGHVD val_OPGHVD = aEf.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == 0 && w.BilagsNr == WorkOrderHeaderAnnexNo).FirstOrDefault();

                                        if (val_OPGHVD != null)
                                        {
                                            // When Workorder_MoveToOpen reports success, the
                                            // archived copy of the task document is removed
                                            // through SletArkivBilagOpgave.
                                            if (WoFunctions.Workorder_MoveToOpen(val_OPGHVD, true, false))
                                            {
                                                DBOpgavebilagFunc.SletArkivBilagOpgave(0, WorkOrderHeaderAnnexNo);
                                                new MsgList
                                                {
                                                    Type = "WARNING",
                                                    NameLabel = "Arbejdsordre",
                                                    Name = "Arbejdsordre genåbnet",
                                                    ShortText = "Arbejdsordre " + WorkOrderHeaderAnnexNo.ToString() + " er blevet genåbnet!",
                                                    Text = "Arbejdsordre " + WorkOrderHeaderAnnexNo.ToString() + " er blevet genåbnet!",
                                                    ExtraText = "Købsordre: " + ThisOrderDetail.BilagsNr.ToString() + " Bogførte bilagsnr: " + BogfBilagsNr.ToString(),
                                                    BreakSwitch = false
                                                };
                                            }

                                            // The temp header is read again whether or not the
                                            // reopen succeeded. If it is still empty, the line
                                            // ends in the "findes ikke" error at 309.
                                            dt = db_work_order_func.get_opghvd_tmp_on_annex_no(0, WorkOrderHeaderAnnexNo, conn.da);
                                            db_work_order_func.get_opglin_tmp_on_annex_no(0, WorkOrderHeaderAnnexNo, conn.da);
                                        }
                                    }
                                }
                                else
                                    CreateNewWorkOrderHeader = true;
                                ErrorStep = "8";
                                if (dt.Rows.Count > 0)
                                {

                                    bool sync_to_mobil = false;

                                    // The annex number is taken from the header row itself,
                                    // replacing the value parsed from the purchase line.
                                    int.TryParse(Convert.ToString(dt.Rows[0]["BilagsNr"]), out WorkOrderHeaderAnnexNo);

                                    // The DBNull check leaves sync_to_mobil false for headers
                                    // without a value. bool.TryParse accepts "True" or "False" in
                                    // any letter case.
                                    if (dt.Rows[0]["sync_to_mobil"] != DBNull.Value)
                                        bool.TryParse(Convert.ToString(dt.Rows[0]["sync_to_mobil"]), out sync_to_mobil);

                                    // An empty string replaces a null VareNr, so the row, the
                                    // product lookup at 215 and the error texts never receive
                                    // null.
                                    string VareNr = "";
                                    if (!string.IsNullOrEmpty(item.VareNr))
                                        VareNr = item.VareNr;

                                    // CreateFakturaLineDataTable supplies the column layout.
                                    // Clearing it and adding a single row means
                                    // CreateWorkOrderLines receives only this purchase line.
                                    DataTable NewWorkOrderLine = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                    NewWorkOrderLine.Clear();
                                    DataRow row = NewWorkOrderLine.NewRow();

                                    row["VareNr"] = VareNr;
                                    row["LineType"] = Linetype;
                                    row["Tekst"] = item.Betegnelse;
                                    row["Antal"] = item.Antal;
                                    row["EkspNr"] = BogfBilagsNr;
                                    row["KreBilagsNr"] = ThisOrderDetail.KreBilagsNr;
                                    // Placeholder only: both branches at 167 and 189 overwrite
                                    // Pris with the sales price.
                                    row["Pris"] = 0.00M;


                                    decimal InputAmount = 0;
                                    decimal.TryParse(Convert.ToString(item.Pris), out InputAmount);
                                    decimal CurrentPrice = 0.00M;
                                    decimal DiscountPct = 0.00M;
                                    decimal.TryParse(Convert.ToString(item.RabatPct), out DiscountPct);

                                    // The discount is folded into the cost. For example Pris 200
                                    // with RabatPct 25 gives 200 * (75 / 100) = 150. A RabatPct
                                    // that is zero or not numeric leaves the price unchanged.
                                    if (DiscountPct != 0.00M) CurrentPrice = InputAmount * ((100.00M - DiscountPct) / 100.00M);
                                    else CurrentPrice = InputAmount;

                                    string Currency = ThisOrderDetail.Valuta;
                                    decimal CurrancyRate = 0.00M;
                                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Kurs), out CurrancyRate);
                                    // The rate is stored per 100. A Kurs of 745 gives 7.45, so the
                                    // 150 above becomes 1117.50. A Kurs that is missing or not
                                    // numeric gives 0 and therefore a cost of 0.
                                    decimal RealCurrenyRate = (CurrancyRate / 100M);

                                    decimal new_vender_currancy_cost_price = 0.00M;
                                    decimal.TryParse(RealCurrenyRate.ToString(), out new_vender_currancy_cost_price);
                                    // The rate is applied by formatting the decimal and parsing it
                                    // back, then multiplied into the discounted price.
                                    CurrentPrice = CurrentPrice * new_vender_currancy_cost_price;
                                    // Rounds half away from zero to two places, so 1117.505
                                    // becomes 1117.51.
                                    CurrentPrice = Math.Round(CurrentPrice, 2, MidpointRounding.AwayFromZero);

                                    // list_price from the purchase line goes into the list_price
                                    // column. The KostPris column receives the converted
                                    // CurrentPrice instead.
                                    decimal KostPris = 0.00M;
                                    decimal.TryParse(Convert.ToString(item.list_price), out KostPris);
                                    row["list_price"] = KostPris;

                                    row["KostPris"] = CurrentPrice;
                                    row["lineDate"] = item.LeveringsDato;

                                    decimal new_sales_price = 0.00M;
                                    decimal.TryParse(Convert.ToString(item.sales_price), out new_sales_price);

                                    decimal cost_price_to_use = 0.00M;
                                    // cal_avance_from chooses which cost the markup is measured
                                    // against. Any value other than these two leaves the cost at
                                    // 0, so the markup falls back to 100.
                                    if(Landaro.Parameters.creditor_settings.cal_avance_from == "cost_price")
                                        cost_price_to_use = CurrentPrice;
                                    else if (Landaro.Parameters.creditor_settings.cal_avance_from == "list_price")
                                        cost_price_to_use = KostPris;

                                    decimal new_sales_avance = 0.00M;
                                    // Markup in percent over cost. Sales 150 against cost 100
                                    // gives (1.5 - 1) * 100 = 50. A zero cost gives a fixed 100,
                                    // which also avoids dividing by zero.
                                    if (cost_price_to_use != 0.00M)
                                        new_sales_avance = (new_sales_price / cost_price_to_use - 1) * 100.00M;
                                    else
                                        new_sales_avance = 100.00M;

                                    // Finans lines may get a different item number. If
                                    // bay_book_use_same_item_no_as_finace_no is set and the line's
                                    // VareNr exists as a product, that number is kept. Otherwise
                                    // the configured buy_book_item_no_finans_lines is used.
                                    if (LinieType == PurchaseLineTypes.Finans)
                                    {


                                        string value = "";

                                        row["Pris"] = new_sales_price;

                                        if (Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                        {
                                            string new_item_no = item.VareNr;
                                            DataTable dt_new_product = db_products_func.get_product_by_product_no(new_item_no,true,conn.da);
                                            if(dt_new_product.Rows.Count > 0)
                                                value = new_item_no;
                                            else
                                                value = Landaro.Parameters.creditor_settings.buy_book_item_no_finans_lines;    
                                        }
                                        else
                                            value = creditor_settings.buy_book_item_no_finans_lines;

                                        // Only a non-empty item number is written. It also forces
                                        // LineType to 1, so the work order receives an item line
                                        // instead of the Finans type.
                                        if (value != "")
                                        {
                                            row["VareNr"] = value;
                                            row["LineType"] = 1;
                                        }
                                    }
                                    else
                                    {
                                        row["Pris"] = new_sales_price;
                                    }
                                    // The discount is already part of KostPris, so the work-order
                                    // line carries no discount of its own.
                                    row["RabatPct"] = 0.00M;
                                    row["avance"] = new_sales_avance;
                                    // The note, came_from "KO" and CameFromNo tie the work-order
                                    // line back to the posted purchase document number.
                                    row["note"] = "B:" + BogfBilagsNr.ToString();
                                    row["came_from"] = "KO";
                                    row["CameFromNo"] = BogfBilagsNr;


                                    // A Dim from the purchase line is used only if it parses to a
                                    // nonzero int. Otherwise, including text that is not numeric,
                                    // the header's Dim is copied.
                                    int DimNo = 0;
                                    int.TryParse(Convert.ToString(item.Dim), out DimNo);
                                    if (DimNo != 0)
                                        row["Dim"] = item.Dim;
                                    else
                                    {
                                        var Dim = dt.Rows[0]["Dim"];
                                        row["Dim"] = Convert.ToString(Dim);
                                    }


                                    // Null or empty serial and batch numbers are stored as empty
                                    // strings, and a null SnBnKode as 0, so these columns never
                                    // hold null from this code.
                                    row["serial_number"] = (string.IsNullOrEmpty(item.serial_number)) ? "" : item.serial_number;
                                    row["batch_number"] = (string.IsNullOrEmpty(item.batch_number)) ? "" : item.batch_number;
                                    row["SnBnKode"] = ((item.SnBnKode == null) ? (short)0 : item.SnBnKode);

                                    // With this customer setting on, the product's
                                    // calculated_work_hours_pct is used. A value of 0 or below
                                    // falls back to the default in sales_settings. With the
                                    // setting off the column is 0.
                                    if (developer_settings.CustomerSettingLormebexGenerelt)
                                    {
                                        var calculated_work_hours_pct = ProductTools.GetStaticProduct(VareNr).calculated_work_hours_pct;
                                        if (calculated_work_hours_pct <= 0) calculated_work_hours_pct = sales_settings.calculated_work_hours_pct;
                                        row["calculated_work_hours_pct"] = calculated_work_hours_pct;
                                    }
                                    else
                                        row["calculated_work_hours_pct"] = 0.00M;
                                    row["line_type_more"] = 0;//Normal line 

                                    NewWorkOrderLine.Rows.Add(row);
                                    // Marks the added row as unchanged before the table is handed
                                    // to CreateWorkOrderLines.
                                    NewWorkOrderLine.AcceptChanges();

                                    string ErrorLineString = "";
                                    try
                                    {
                                        OPGLIN_TMP val_OPGLIN = new OPGLIN_TMP();

                                        // Starts the per-line transaction. Each path after it ends
                                        // in CommitTransAction at 244 or RollBackTracking at 278
                                        // or 293, so one failing line does not undo lines already
                                        // committed.
                                        SqlTracking.StartTracking();
                                        // BilagsType and BilagsNr come from the header row with
                                        // int.Parse. A non-numeric value throws and lands in the
                                        // catch at 291. On a false result the callee's
                                        // ErrorLineString is appended to the message at 279.
                                        if (WoFunctions.CreateWorkOrderLines(dt, int.Parse(Convert.ToString(dt.Rows[0]["BilagsType"])), int.Parse(Convert.ToString(dt.Rows[0]["BilagsNr"])), NewWorkOrderLine, SqlConnectTranactionsType.Internal, true, conn, ref val_OPGLIN, ref ErrorLineString,false,false))
                                        {
                                            // Only non-empty item numbers with stock code
                                            // Lagerfort or Lagerirk are recorded for inventory
                                            // update, each at most once.
                                            Lagerkoder Lagerkode = (Lagerkoder)item.LagerKode;

                                            if (!string.IsNullOrEmpty(item.VareNr))
                                            {
                                                if (Lagerkode == Lagerkoder.Lagerfort || Lagerkode == Lagerkoder.Lagerirk)
                                                {
                                                    if (!list_products.Contains(item.VareNr))
                                                        list_products.Add(item.VareNr);
                                                }
                                            }
                                            // Committed before the mobile checks. Those checks
                                            // only add to the in-memory id list, so they cannot
                                            // undo the created line.
                                            SqlTracking.CommitTransAction();
                                            //if order not found - then it not posted and no need to send mobil sync
                                            if (CreateNewWorkOrderHeader)

                                                if (sync_to_mobil && company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() != "apacta")
                                                {

                                                    //Add id to list to update 

                                                    if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                                    {
                                                        // The header id is queued only when sync_to_mobil,
                                                        // mobil_app_status and a non-empty provider are all
                                                        // set, and the provider matches this first
                                                        // comparison. The Contains check keeps each id in
                                                        // the list at most once.
                                                        int id = 0;

                                                        bool is_sync_to_mobil = false;
                                                        int.TryParse(Convert.ToString(dt.Rows[0]["id"]), out id);
                                                        bool.TryParse(Convert.ToString(dt.Rows[0]["is_sync_to_mobil"]), out is_sync_to_mobil);

                                                        if (list_work_order_header_sync_ids.Count() > 0)
                                                        {
                                                            if (!list_work_order_header_sync_ids.Contains(id))
                                                                list_work_order_header_sync_ids.Add(id);
                                                        }
                                                        else
                                                            list_work_order_header_sync_ids.Add(id);

                                                    }
                                                    else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                                    {

                                                    }
                                                }
                                        }
                                        else
                                        {
                                            SqlTracking.RollBackTracking();
                                            // Message tag (1) marks CreateWorkOrderLines returning
                                            // false, and (2) marks an exception, so both failure
                                            // kinds can be told apart in ExtraText.
                                            ErrorMsgList.Add(new MsgList
                                            {
                                                Type = "ERROR",
                                                NameLabel = "Arbejdsordre linjer",
                                                Name = "Opret linjer",
                                                ShortText = "Linjenr. " + x.ToString() + " varenummer: " + VareNr + " fejlede ved oprettelse til arbejdsordre!",
                                                Text = "Linjenr. " + x.ToString() + " varenummer: " + VareNr + " fejlede ved oprettelse til arbejdsordre!",
                                                ExtraText = "(1) Købsordre: " + ThisOrderDetail.BilagsNr.ToString() + " Bogførte bilagsnr: " + BogfBilagsNr.ToString() + Environment.NewLine + ErrorLineString,
                                                BreakSwitch = false
                                            });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        SqlTracking.RollBackTracking();
                                        ErrorMsgList.Add(new MsgList
                                        {
                                            Type = "ERROR",
                                            NameLabel = "Arbejdsordre linjer",
                                            Name = "Opret linjer",
                                            ShortText = "Linjenr. " + x.ToString() + " varenummer: " + VareNr + " fejlede ved oprettelse til arbejdsordre!",
                                            Text = "Linjenr. " + x.ToString() + " varenummer: " + VareNr + " fejlede ved oprettelse til arbejdsordre!",
                                            ExtraText = "(2) Købsordre: " + ThisOrderDetail.BilagsNr.ToString() + " Bogførte bilagsnr: " + BogfBilagsNr.ToString() + Environment.NewLine + ex.Message,
                                            BreakSwitch = false
                                        });
                                        // The timestamp has "/", spaces and ":" replaced or
                                        // removed before it is passed to the log call.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseBooking.cs AddWorkorderlines (#CreateWorkTaskLines)", ex, "");
                                    }
                                }
                                else   
                                {
                                    // Reached when no temp header exists even after the reopen
                                    // attempt. The line is reported with its work order number and
                                    // nothing is created.
                                    SqlTracking.RollBackTracking();
                                    ErrorMsgList.Add(new MsgList
                                    {
                                        Type = "ERROR",
                                        NameLabel = "Arbejdsordre",
                                        Name = "Arbejdsordre finde ikke",
                                        ShortText = "Linjenr. " + x.ToString() + " fejlede: Arbejdsordre " + WorkOrderHeaderAnnexNo.ToString() + "findes ikke!",
                                        Text = "Linjenr. " + x.ToString() + " fejlede: Arbejdsordre " + WorkOrderHeaderAnnexNo.ToString() + "findes ikke!",
                                        ExtraText = "Købsordre: " + ThisOrderDetail.BilagsNr.ToString() + " Bogførte bilagsnr: " + BogfBilagsNr.ToString(),
                                        BreakSwitch = false
                                    }); 
                                }
                                ErrorStep = "9";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-line catch: an exception while preparing one line is reported and
                        // logged with ErrorStep, and the loop then continues with the next line.
                        SqlTracking.RollBackTracking();
                        ErrorMsgList.Add(new MsgList
                        {
                            Type = "ERROR",
                            NameLabel = "Arbejdsordre linjer",
                            Name = "Opret linjer",
                            ShortText = "Linjenr. " + x.ToString() + " fejlede ved oprettelse til arbejdsordre!",
                            Text = "Linjenr. " + x.ToString() + " fejlede ved oprettelse til arbejdsordre!",
                            ExtraText = "(2) " + ex.Message,
                            BreakSwitch = false
                        });
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseBooking.cs AddWorkorderlines (#WorkorderLines1)", ex, "ErrorStep: " + ErrorStep);
                    }
                       
                }
                ErrorStep = "10";
                // Runs once after all lines, passing every stocked item collected from successful
                // lines for the later inventory status update.
                GlobalVar.ProductToUpdInventory.AddRange(list_products);  //Add items to update inventory (Status ol)
                ErrorStep = "11";
                // Called once with the last work order number reached in the loop, not once per
                // work order touched.
                if (WorkOrderHeaderAnnexNo > 0)
                {
                    MoveBatchSerieNoLocation(WorkOrderHeaderAnnexNo, New_hvd_id);
                }
                ErrorStep = "12";
                // Exports each queued header. Each requires exactly one temp header row for the id
                // and a non-empty wo_landaro_2_reeft_folder. Only when wo_head returns true are
                // the header's sync flag and its lines' status updated.
                if (list_work_order_header_sync_ids.Count() > 0)
                {
                    foreach (int workorder_id in list_work_order_header_sync_ids)
                    {
                        DataTable dt = new DataTable();
                        dt = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP_by_id(workorder_id, conn.da);

                        // workorder_no is the last annex number from the loop, the same for every
                        // queued id.
                        var workorder_no = WorkOrderHeaderAnnexNo;

                        int id = 0;
                        bool is_sync_to_mobil = false;
                        var is_sync_change = true;

                        // Reads the header id and its current is_sync_to_mobil flag from the
                        // freshly loaded row.
                        int.TryParse(Convert.ToString(dt.Rows[0]["id"]), out id);
                        bool.TryParse(Convert.ToString(dt.Rows[0]["is_sync_to_mobil"]), out is_sync_to_mobil);




                        // A header not yet synced is always exported. An already synced header is
                        // exported only when update_wo_mobile_by_save is set, at 416.
                        if (!is_sync_to_mobil)
                        {
                            // When both conn.da and conn.cn exist the export runs directly.
                            // Otherwise a separate db_conn is opened and disposed by the using
                            // block around the same steps.
                            if (conn.da != null && conn.cn != null)
                            {
                                if (dt.Rows.Count == 1)
                                {
                                    if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                    {
                                        if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, true))
                                        {
                                            // The lines' status is updated only after the header
                                            // flag update returns true.
                                            if (Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(id, is_sync_change, conn.da, conn.cn))
                                                Landaro.DAL.db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(id, "sent_to_reeft", conn.da, conn.cn);

                                            if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                            {

                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                using (db_conn conn_external = new db_conn("PurchaseBookint"))
                                {
                                    if (dt.Rows.Count == 1)
                                    {
                                        if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                        {
                                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, true))
                                            {
                                                if (Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(id, is_sync_change, conn.da, conn.cn))
                                                    Landaro.DAL.db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(id, "sent_to_reeft", conn.da, conn.cn);

                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                {

                                                }
                                            }
                                        }
                                    }
                                    }
                            }
                        }
                        else if (is_sync_to_mobil)
                        {
                            // Re-sending a header already on the mobile app depends on
                            // update_wo_mobile_by_save. Without it, the queued id is left as it
                            // is.
                            if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save)
                            {
                                if (conn.da != null && conn.cn != null)
                                {
                                    if (dt.Rows.Count == 1)
                                    {
                                        if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                        {
                                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, true))
                                            {
                                                if (Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(id, is_sync_change, conn.da, conn.cn))
                                                    Landaro.DAL.db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(id, "sent_to_reeft", conn.da, conn.cn);

                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                {

                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    using (db_conn conn_external = new db_conn("PurchaseBooking"))
                                    {
                                        if (dt.Rows.Count == 1)
                                        {
                                            if (Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                            {
                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(dt, true))
                                                {
                                                    if (Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(workorder_no, is_sync_change, conn.da, conn.cn))
                                                        Landaro.DAL.db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(id, "sent_to_reeft", conn.da, conn.cn);

                                                    if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                ErrorStep = "13";
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-line catch, such as the inventory hand-off, the
                // batch move or the export loop. It rolls back, reports against the whole purchase
                // order and logs with the last ErrorStep, and any ids not yet exported stay
                // unexported.
                SqlTracking.RollBackTracking();
                ErrorMsgList.Add(new MsgList
                {
                    Type = "ERROR",
                    NameLabel = "Arbejdsordre linjer",
                    Name = "Købsordrelinjer til arbejdsordre ",
                    ShortText = "Fejlede ved oprettelse af købsordrelinjer til arbejdsordre!",
                    Text = "Fejlede ved oprettelse af købsordrelinjer til arbejdsordre!",
                    ExtraText = "Købsordre: " + ThisOrderDetail.BilagsNr.ToString() + " Bogførte bilagsnr: " + BogfBilagsNr.ToString() + Environment.NewLine + ex.Message,
                    BreakSwitch = false
                });
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseBooking.cs AddWorkorderlines (#WorkorderLines2)", ex, "ErrorStep: " + ErrorStep);
            }
        }

    }
}
