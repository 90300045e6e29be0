/*
 * Sends work order lines that are new or flagged for update to the mobile API. It first loads the
 * active company's work orders marked for mobile sync that already have a mobile id. It then loads
 * their lines that are either flagged as needing an update or were never synced and have an
 * allowed product type. For each work order it fetches the rows already on the mobile side once,
 * corrects each line's type and subtype from the product register, and then creates, updates or
 * deletes the mobile row. Every line is saved on its own as it is handled, so lines finished
 * earlier stay committed if a later step throws.
 */
using Landaro.Utilities;
using static Landaro.Utilities.ProductEnities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Infragistics.Win.UltraWinSchedule;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Landaro.Utilities.DataSets;
using System.Net.Http;
using System.Security.Policy;
using System.Text.Json;
using System.Windows.Forms;
using OPOVER_TMP = Landaro.Utilities.EF.OPOVER_TMP;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Security.Cryptography;
using FastReport.Import.OpenDocument;
using FastReport.Barcode;
using ConvertDataType = Landaro.Utilities.ConvertDataType;

namespace Landaro.ThirdParty.LandaroMobile
{
    public partial class LandaroMobileFunctions
    {
        #region Del

        public static async System.Threading.Tasks.Task WorkOrderLinesLandaroToApp_NeedsUpdate()
        {
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Find all the open work orders 
                var openWorkOrders = db.OPGHVD_TMP.Where(w =>
                    w.Company == GlobalVar.ActiveId &&
                    !string.IsNullOrEmpty(w.mobil_id) &&
                    w.sync_to_mobil == true)
                    .AsEnumerable()
                    .Select(s => (BilagsNr: s.BilagsNr, mobil_id: s.mobil_id))
                    .ToList();

                // These are the same types the switch below sends to mobile. A line that has never
                // been synced is picked up only if it has one of these types, and a null Varetype
                // counts as 0 here.
                var OkProductTypes = new List<short> { 0, 3, 4, 5 };

                var openWorkOrdersNo = openWorkOrders.Select(s => s.BilagsNr).ToList();

                // Example: a line with LinieType 2, some text, an empty mobil_id and a null
                // Varetype, on an open work order, is selected even when its update flag is false.
                var openWorkOrderLines = db.OPGLIN_TMP.Where(w =>
                    w.Company == GlobalVar.ActiveId &&
                    w.LinieType != 0 &&
                    !string.IsNullOrEmpty(w.Betegnelse) &&
                    (
                        (w.mobil_needs_upd == true && openWorkOrdersNo.Contains(w.BilagsNr)) ||
                        (string.IsNullOrEmpty(w.mobil_id) && OkProductTypes.Contains(w.Varetype ?? 0) && openWorkOrdersNo.Contains(w.BilagsNr))
                    )).ToList();

                // Grouping by work order number means the mobile rows are fetched once per work
                // order rather than once per line.
                var workOrdersNo = openWorkOrderLines.Select(x => x.BilagsNr).Distinct().ToList();

                foreach (var thisWorkOrder in workOrdersNo)
                {
                    // A match always exists, because every selected line's BilagsNr was filtered
                    // against numbers taken from openWorkOrders.
                    var thisWorkOrderRow = openWorkOrders.FirstOrDefault(s => s.BilagsNr == thisWorkOrder);

                    var thisWorkOrderLines = openWorkOrderLines.Where(s => s.BilagsNr == thisWorkOrder).ToList();

                    // The fetched rows are used only to tell whether a line's stored mobil_id
                    // still exists on the mobile side.
                    var mobileWorkOrderLines = LandaroMobileAPI.ApiGetProductRow(thisWorkOrderRow.mobil_id, true);

                    foreach (var line in thisWorkOrderLines)
                    {
                        // A line with no product number, or one missing from the global product
                        // list, has its flag cleared and is never sent.
                        if (string.IsNullOrEmpty(line.VareNr) || !GlobalVar.ProductList.Where(z => z.prod_no == line.VareNr).Any())
                        {
                            line.mobil_needs_upd = false;
                            db.SaveChanges();
                            continue;
                        }
                        
                        bool isToMobile = false;
                        // The line's stored type and subtype are compared with the product
                        // register, and any difference is written back onto the line.
                        var currentLineVareType = ConvertDataType.SafeConvertShort(line.Varetype);
                        var currentLineVarSubeType = ConvertDataType.SafeConvertInt(line.product_sub_type);
                        var thisLinesProduct = ProductTools.GetStaticProductByNo(line.VareNr, false, "WorkOrderLinesLandaroToApp_NeedsUpdate");
                        var correctLineVareType = ConvertDataType.SafeConvertShort(thisLinesProduct.VareType);
                        var correctLineVareSubType = ConvertDataType.SafeConvertInt(thisLinesProduct.product_sub_type);

                        if (currentLineVareType != correctLineVareType)
                            line.Varetype = correctLineVareType;

                        if (currentLineVarSubeType != correctLineVareSubType)
                            line.product_sub_type = correctLineVareSubType;

                        // The corrections are saved even when the line is not sent afterwards.
                        db.SaveChanges();
                        // The switch reads the type from the product register, so a line whose type
                        // was just corrected above is routed by its corrected type on this pass.
                        switch (correctLineVareType)
                        {
                            case 0:       // Vare
                            case 3:       // Service
                            case 4:       // Ordreservice
                            case 5:       // Vare med serienr
                                isToMobile = true;
                                break;
                            case 1:       // Labor
                                // A labour line with subtype 1 goes to the delete branch, while
                                // any other labour subtype is sent.
                                if (correctLineVareSubType == 1) isToMobile = false;     // Labour with km
                                else isToMobile = true;
                                break;
                            default:
                                isToMobile = false;
                                break;
                        }

                        if (isToMobile)
                        {
                            // POST creates a new row, and it is used when the line has no mobil_id
                            // yet.
                            var method = "POST";

                            // A line whose mobil_id is no longer among the fetched rows is not
                            // recreated; its flag is cleared and it is skipped.
                            if (!string.IsNullOrEmpty(line.mobil_id) && mobileWorkOrderLines.Where(s => s.id == line.mobil_id).Any())
                                method = "PUT";
                            else if (!string.IsNullOrEmpty(line.mobil_id))
                            {
                                line.mobil_needs_upd = false;
                                db.SaveChanges();
                                continue;
                            }

                            // The date is stamped with the current time on every push, not with a
                            // date from the line.
                            var putProductRow = new ProductRow()
                            {
                                id = line.mobil_id,
                                WorkOrderId = thisWorkOrderRow.mobil_id,
                                productNumber = line.VareNr,
                                text = line.Betegnelse,
                                internalNote = line.note,
                                date = DateTime.Now,
                                lineNumber = line.LinieNr,
                                amount = line.Antal,
                                costPrice = line.VareKøbsPris,
                                listPrice = line.list_price,
                                salesPrice = line.Pris,
                                total = line.Ialt,
                                fromLandaro = true
                            };

                            // If the call returns null, the flag stays set and the line is picked
                            // up again on the next run.
                            var putReturn = LandaroMobileAPI.ApiPostPutProductRowOnID(putProductRow, method, true);

                            if (putReturn != null)
                            {
                                // For a POST, the returned id links the line to the newly created
                                // mobile row.
                                line.mobil_id = putReturn.id;
                                line.mobil_needs_upd = false;
                                db.SaveChanges();
                            }
                        }
                        else
                        {
                            // This branch also runs for a flagged line that has an empty mobil_id.
                            // The id and flag are cleared whatever the delete call returns.
                            LandaroMobileAPI.ApiDeleteProductRowOnID(line.mobil_id, true);
                            line.mobil_id = "";
                            line.mobil_needs_upd = false;
                            db.SaveChanges();
                        }
                    }
                };
            }
        }
    }
    #endregion
}
