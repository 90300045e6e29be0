/*
 * Pulls work orders, time registrations and product registrations from the mobile app API into the
 * local system, and sends updated orders back to the app. The full sync fetches all app data once
 * and splits orders by status 7. Orders with any other status go through WorkOrderAppToLandaro,
 * while status-7 orders only have their time registrations imported through
 * WorkOrderInternalAppToLandaro. Afterwards, time and product registrations that have no work
 * order are marked as seen. The single-order path fetches one order and, unless WoOnly is set, its
 * registrations, and when Update2App comes back true it copies the local order to the app the same
 * way the full sync does.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Landaro.ThirdParty.LandaroMobile
{
    public partial class LandaroMobileFunctions
    {
        /// <summary>
        /// The login call runs synchronously and a completed task is returned; progress is not
        /// used.
        /// </summary>
        public static Task ApiLogin(IProgress<string> progress)
        {
            LandaroMobileAPI.ApiLogin();
            return Task.CompletedTask;
        }
        public static Task ApiLogout(IProgress<string> progress)
        {
            LandaroMobileAPI.ApiLogout();
            return Task.CompletedTask;
        }
        /// <summary>
        /// The whole sync runs on a thread-pool thread, so progress reports reach the caller
        /// through whatever context its IProgress implementation posts to.
        /// </summary>
        public static async Task WorkOrderAppToLandaro_All(IProgress<string> progress)
        {
            await Task.Run(async () =>
            {

                // Hent nødvendig data fra appen
                progress.Report("Henter data fra appen");
                // A null order list ends the whole sync, so no registrations are marked as seen
                // either.
                List<WorkOrderSimple> WorkorderList = LandaroMobileAPI.ApiGetWorkorders();
                if (WorkorderList == null) return;
                // Either registration list may be null; later steps check for that with null
                // checks or the ?. operator.
                List<TimeRegistrationSimple> TimeRegistrationList = LandaroMobileAPI.ApiGetTimeRegistrationsSimpleActivitiesSeen();
                List<ProductRegistrationSimple> ProductRegistrationSimple = LandaroMobileAPI.ApiGetProductRegistrationsSimple();

                // Separer arbejdsordrer
                List<WorkOrderSimple> AppWorkorders = WorkorderList.Where(w => w.Status != 7).OrderBy(ob => ob.CreatedDate).ToList();
                // Status-7 orders are not imported as work orders; they only supply time
                // registrations to the second loop.
                List<WorkOrderSimple> WorkordersInternal = WorkorderList.Where(w => w.Status == 7).OrderBy(ob => ob.CreatedDate).ToList();

                // Behandle arbejdsordrer
                int i = 0;
                foreach (WorkOrderSimple WoItem in AppWorkorders)
                {
                    // The counter is pre-incremented, so the first of three orders reports as
                    // "Arbejdsordre 1/3".
                    progress.Report($"Arbejdsordre {++i}/{AppWorkorders.Count}" + Environment.NewLine + WoItem.Title);
                    await Task.Yield();
                    // Each order is fetched again by id, and it is skipped when the fetch returns
                    // null or DeletedById is set.
                    WorkOrderSimple WoExist = LandaroMobileAPI.ApiGetWorkordersSimpleOnID(WoItem.Id);
                    if (WoExist != null &&  string.IsNullOrEmpty(WoExist.DeletedById))
                    {
                        // indlæs DB data
                        List<string> WoIds = AppWorkorders.Select(s => s.Id).ToList();
                        List<TimeRegistrationSimple> TimeReg = TimeRegistrationList?.Where(w => WoIds.Contains(w.WorkOrderId)).ToList();
                        bool Update2App = false;
                        // The full time registration list is passed, and the callee sets
                        // Update2App through ref to signal that the order must be sent back to the
                        // app.
                        WorkOrderAppToLandaro(WoExist, TimeRegistrationList, ProductRegistrationSimple, progress, ref Update2App, annex_added_from.app_full_update);
                        if (Update2App)
                        {
                            using (var StdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr(nameof(LandaroStdDirectoriesEntities))))
                            {
                                // Kopier til app
                                OPGHVD_TMP RaldaNia = StdContext.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id == WoExist.Id).FirstOrDefault();
                                // The local row is found by active company and mobile id, and its
                                // Id is used to send the order back to the app.
                                await WorkOrderLandaroToApp_RunSingle(RaldaNia.Id, true, true, null);
                            }
                        }
                    }
                }
                //Behandle tidsregistreringer
                i = 0;
                // When no time registrations were fetched, the status-7 orders are skipped
                // entirely.
                if (TimeRegistrationList != null)
                {
                    foreach (WorkOrderSimple WoItem in WorkordersInternal)
                    {
                        progress.Report($"Tidsregistreringer {++i}/{WorkordersInternal.Count}");
                        await Task.Yield();
                        WorkOrderSimple WoExist = LandaroMobileAPI.ApiGetWorkordersSimpleOnID(WoItem.Id);
                        if (WoExist != null && string.IsNullOrEmpty(WoExist.DeletedById))
                        {
                            // indlæs DB data
                            List<TimeRegistrationSimple> InternalTimeRegistrationList = TimeRegistrationList.Where(w => w.WorkOrderId == WoExist.Id).ToList();

                            // The import runs only when at least one time registration belongs to
                            // this order.
                            if (InternalTimeRegistrationList.Any()) WorkOrderInternalAppToLandaro(InternalTimeRegistrationList, progress);
                        }
                    }
                }

                // Sæt de resterende som seen på app siden
                TimeRegistrationList = LandaroMobileAPI.ApiGetTimeRegistrationsSimpleActivitiesSeen(); // Ny liste tages, da der er nye efter import
                if (TimeRegistrationList != null)
                {
                    // Only registrations without a WorkOrderId are marked as seen here; those
                    // linked to orders were passed to the import methods above.
                    List<TimeRegistrationSimple> TimeRegistrationListNULL = TimeRegistrationList.Where(w => w.WorkOrderId == null).ToList();
                    if (TimeRegistrationListNULL != null && TimeRegistrationListNULL.Count() != 0)
                    {
                        foreach (TimeRegistrationSimple TimeRegistrationItem in TimeRegistrationListNULL)
                        {
                            if (TimeRegistrationItem != null) LandaroMobileAPI.ApiPutTimeRegistrationsSetSeen(TimeRegistrationItem.Id, true);
                        }
                    }
                }
                //Behandel produktregistreringer
                i = 0;
                if (ProductRegistrationSimple != null)
                {
                    // Product registrations linked to an order were handed to
                    // WorkOrderAppToLandaro, so only those without a WorkOrderId are marked as
                    // seen in this loop.
                    List<ProductRegistrationSimple> ProductRegistrationSimpleNULL = ProductRegistrationSimple.Where(w => w.WorkOrderId == null).ToList();
                    if (ProductRegistrationSimpleNULL != null && ProductRegistrationSimpleNULL.Count() != 0)
                    {
                        foreach (ProductRegistrationSimple ProductRegistrationItem in ProductRegistrationSimpleNULL)
                        {
                            progress.Report($"Produktregistreringer {++i}/{ProductRegistrationSimpleNULL.Count}");
                            await Task.Yield();
                            if (ProductRegistrationItem != null) LandaroMobileAPI.ApiPutProductRegistrationsSetSeen(ProductRegistrationItem.Id);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Runs only when app integration and the background loop are enabled and the provider,
        /// compared case-insensitively, is "arkamobile"; otherwise nothing happens.
        /// </summary>
        public static async Task WorkOrderAppToLandaro_RunSingle(string MobilId, bool WoOnly)
        {
            // Er app-integration tændt? Er selve appen frakoblet, så skal man ikke have det sendt retur...
            if (company_settings.mobil_app_status && company_settings.arkamobil_background_loop && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                // The progress handler does nothing, so messages from this background path are
                // discarded.
                Progress<string> progress = new Progress<string>(progress_text =>
            {
            });

                // The three steps are awaited in order, so the single sync always runs between
                // login and logout.
                await Task.Run(() => ApiLogin(progress));
                await Task.Run(() => WorkOrderAppToLandaro_Single(MobilId, WoOnly, progress));
                await Task.Run(() => ApiLogout(progress));
            }
        }
        /// <summary>
        /// The work order screens pull one order with its time and product registrations.
        /// </summary>
        public static Task WorkOrderAppToLandaro_Single(string mobil_id, IProgress<string> progress)
        {
            // WoOnly defaults to false, so time and product registrations are included.
            return WorkOrderAppToLandaro_Single(mobil_id, false, progress);
        }
        /// <summary>
        /// An order that the API does not return leaves this method with no effect; unlike the full
        /// sync, DeletedById is not checked here.
        /// </summary>
        public static async Task WorkOrderAppToLandaro_Single(string mobil_id, bool WoOnly, IProgress<string> progress)
        {
            WorkOrderSimple WoItem = LandaroMobileAPI.ApiGetWorkordersSimpleOnID(mobil_id);
            if (WoItem != null)
            {
                List<TimeRegistrationSimple> TimeRegistrationList = null;
                List<ProductRegistrationSimple> ProductRegistrationSimple = null;
                if (!WoOnly)
                {
                    // Time registrations are requested from the API for this order only.
                    TimeRegistrationList = LandaroMobileAPI.ApiGetTimeRegistrationsSimpleActivitiesWo(mobil_id);

                    // Product registrations are fetched in full and then filtered locally by
                    // mobile id; a null result from the API stays null.
                    List<ProductRegistrationSimple> FULL_ProductRegistrationSimple = LandaroMobileAPI.ApiGetProductRegistrationsSimple();
                    ProductRegistrationSimple = FULL_ProductRegistrationSimple?.Where(w => w.WorkOrderId == mobil_id).ToList();
                }
                bool Update2App = false;
                // With WoOnly set, both registration lists are null, so only the order itself is
                // handed over.
                WorkOrderAppToLandaro(WoItem, TimeRegistrationList, ProductRegistrationSimple, progress, ref Update2App, annex_added_from.app_full_update);
                if (Update2App)
                {
                    using (var StdContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr(nameof(LandaroStdDirectoriesEntities))))
                    {
                        // Kopier til app
                        OPGHVD_TMP RaldaNia = StdContext.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.mobil_id == WoItem.Id).FirstOrDefault();
                        // The order is sent back to the app in the same way as in the full sync.
                        await WorkOrderLandaroToApp_RunSingle(RaldaNia.Id, true, true, null);
                    }
                }
            }
        }

    }
}
