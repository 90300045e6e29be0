/*
 * Copies data in both directions between the business database, opened as
 * LandaroStdDirectoriesEntities with a connection string from EF_Tools.ChangeConnStr, and the
 * clocking app database, opened as KomOgGaaEntities. Customers, hour types and flagged work orders
 * go from business to app. New app work orders and hour types come back, and each app work hour or
 * work session becomes one line in the employee's journal through
 * WoFunctions.CreateWoLineInEmployeeJournal. Business rows are filtered by GlobalVar.ActiveId and
 * app rows by a clocking company id, which SyncBetweenLandaroAndClockingApp resolves from the
 * company_settings API key before it pushes work orders and then imports unseen hours and sessions
 * one at a time. Records are linked through clocking_id columns on the business side and
 * workorder_no holding BilagsNr on the app side, and most methods save after each record, so a
 * failure partway keeps the records already stored.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.Functions;
using System.Net.Http;
using Landaro.Parameters;
using System.Text.Json;
using Infragistics.Win;
using System.Threading.Tasks;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects.DataClasses;

namespace Landaro.ThirdParty.LandaroKomOgGaa
{
    /// <summary>
    /// Every member is static and the class keeps no fields of its own; the company scope comes
    /// from GlobalVar.ActiveId and the switches and keys from company_settings, so both must be set
    /// before any method here is called.
    /// </summary>
    public class LandaroKomOgGaaFunctions
    {
        /// <summary>
        /// Pushes the active business debitors of the active company into the app's customer table
        /// for ClockingCompanyId, matching on customer number, creating missing customers and
        /// refreshing the name of every matched one. App customers with no active debitor are left
        /// as they are; nothing is deleted.
        /// </summary>
        public static void CustomersLandaroToApp(Guid ClockingCompanyId, IProgress<string> progress)
        {
            // Any exception inside is caught and discarded, so the caller gets no signal that the
            // pass stopped early; debitors handled before the failure stay saved because each one
            // is saved on its own.
            try
            {
                List<Debitor> LandaroCustomers = new List<Debitor> { };
                using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Only debitors with is_active == 1 are sent, so a deactivated debitor neither
                    // creates nor updates an app customer.
                    LandaroCustomers = dbStd.Debitor.Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            // Loaded once before the loop. Rows created below are added to the
                            // context but not to this list, so every lookup sees only the
                            // customers that existed at the start of the pass.
                            List<customers> ClockingCustomers = ClockingContext.customers.Where(w => w.company_id == ClockingCompanyId).ToList();
                            foreach (Debitor item in LandaroCustomers)
                            {
                                customers row = null;
                                // The count test only skips the search on an empty list; the
                                // search alone would also yield null there.
                                if (ClockingCustomers.Count > 0)
                                    row = ClockingCustomers.Where(w => w.customer_no.ToLower() == item.DebitorNr.ToLower()).FirstOrDefault();
                                if (row == null)
                                {
                                    // A new customer is added to the context first and then
                                    // filled; it gets a fresh Guid and keeps the business casing
                                    // of the debitor number.
                                    row = new customers();
                                    ClockingContext.customers.Add(row);
                                    row.customer_id = Guid.NewGuid();
                                    row.company_id = ClockingCompanyId;
                                    row.customer_no = item.DebitorNr;
                                    if (progress != null)
                                        progress.Report("Oprettet Debitor  " + item.DebitorNr + " - " + item.Navn + ")");
                                }
                                // Runs for new and matched rows alike, so a renamed debitor is
                                // renamed in the app on the next pass. Double quotes are stripped,
                                // for example Smith "North" becomes Smith North; a null Navn
                                // throws and ends the pass.
                                row.customer_name = item.Navn.Replace("\"", "");
                                // Saved once per debitor, which also writes the Add from the
                                // branch above.
                                ClockingContext.SaveChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Pushes the active business time-entry types into the app's hour types for
        /// ClockingCompanyId and then stores each app hour type id back on the business type, so
        /// later passes match by id and not by name.
        /// </summary>
        public static void TimeEntriesLandaroToApp(Guid ClockingCompanyId, IProgress<string> progress)
        {
            try
            {
                List<TimeEntryTypes> LandaroTimeEntryTypes = new List<TimeEntryTypes> { };
                using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Only types with is_active == true are sent; a null or false flag leaves the
                    // app hour type untouched.
                    LandaroTimeEntryTypes = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.is_active == true).ToList();
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            List<hourtypes> ClockingHourtypes = ClockingContext.hourtypes.Where(w => w.company_id == ClockingCompanyId).ToList();
                            foreach (TimeEntryTypes item in LandaroTimeEntryTypes)
                            {
                                hourtypes row = null;
                                if (ClockingHourtypes.Count() > 0)
                                {
                                    // The stored link is tried first, so a business type renamed
                                    // after it was linked still finds its app row. When the link
                                    // misses, the fallback compares trimmed, lower-cased names, so
                                    // "Overtid " matches "overtid"; a null name on either side
                                    // throws and ends the pass.
                                    row = ClockingHourtypes.Where(w => w.hourtype_id == item.clocking_id).FirstOrDefault();
                                    if (row == null)
                                        row = ClockingHourtypes.Where(w => w.hourtype_name.Trim().ToLower() == item.name.Trim().ToLower()).FirstOrDefault();
                                }
                                // No match by id or name: a new app hour type with a fresh Guid is
                                // created and saved at once.
                                if (row == null)
                                {
                                    row = new hourtypes();
                                    ClockingContext.hourtypes.Add(row);
                                    row.hourtype_id = Guid.NewGuid();
                                    row.company_id = ClockingCompanyId;
                                    row.hourtype_name = item.name;
                                    // Priority is always reset to 0 on both paths, so a priority
                                    // set in the app is overwritten on every pass.
                                    row.priority = 0;
                                    // GetValueOrDefault turns a null internal_type or is_active
                                    // into false in the app row.
                                    row.@internal = item.internal_type.GetValueOrDefault();
                                    row.active = item.is_active.GetValueOrDefault();
                                    if (progress != null)
                                        progress.Report("Oprettet Timetype  " + item.name + ")");
                                    ClockingContext.SaveChanges();
                                }
                                else
                                {
                                    // A matched row gets the same field values as a new one, so
                                    // the business side wins for name, internal and active on
                                    // every pass.
                                    row.company_id = ClockingCompanyId;
                                    row.hourtype_name = item.name;
                                    row.priority = 0;
                                    row.@internal = item.internal_type.GetValueOrDefault();
                                    row.active = item.is_active.GetValueOrDefault();
                                    ClockingContext.SaveChanges();
                                }
                                // Writes the app Guid back into the business type when it differs.
                                // Example: a type with no clocking_id that matched by name gets
                                // that row's hourtype_id here, and the next pass matches it by id.
                                if (item.clocking_id != row.hourtype_id)
                                {
                                    item.clocking_id = row.hourtype_id;
                                    // Saved per type on the business context, separate from the
                                    // app save just above, so the app row can be stored while this
                                    // write-back fails.
                                    dbStd.SaveChanges();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Imports app work orders that have no business number yet, creating a business work order
        /// header for each from its debitor, and then stamps the new BilagsNr and title back onto
        /// the app order so it is not imported again.
        /// </summary>
        public static void WorkordersAppToLandaro(Guid ClockingCompanyId, IProgress<string> progress)
        {
            try
            {
                List<workorders> ClockingWorkOrders = new List<workorders> { };
                using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                {
                    // Picks only open app orders whose workorder_no is null or 0; filling
                    // workorder_no below is what keeps an order out of later passes.
                    ClockingWorkOrders = ClockingContext.workorders.Where(w => w.company_id == ClockingCompanyId && w.closed != true && (w.workorder_no == null || w.workorder_no == 0)).ToList();
                    foreach (workorders item in ClockingWorkOrders)
                    {
                        // A fresh business context is opened for every app order and disposed
                        // after it.
                        using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // Valuta and DagensKurs start at the active standard currency and
                            // 100.00 and are passed by ref, so CreateWorkOrderHeaderFromDebitor
                            // may change them.
                            string Valuta = GlobalVar.ActiveStdValuta;
                            decimal DagensKurs = 100.00M;
                            // The debitor must carry exactly the app order's customer number;
                            // unlike the customer push, no lower-casing is applied here.
                            Debitor debitor = dbStd.Debitor.Where(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == item.customer_no).FirstOrDefault();
                            if (debitor != null)
                            {
                                // An inactive debitor (is_active == 0) is reactivated and saved
                                // before the header is built from it.
                                if (debitor.is_active == 0)
                                {
                                    debitor.is_active = 1;
                                    dbStd.SaveChanges();
                                }
                                // The header is created from the debitor with no further source
                                // data; its Id and BilagsNr are used below.
                                OPGHVD_TMP new_wo = WoFunctions.CreateWorkOrderHeaderFromDebitor(debitor, null, null, ref Valuta, ref DagensKurs, false, annex_added_from.process_worder_fromothersources);
                                // Re-reading the header by Id through dbStd gives an entity this
                                // context tracks, so the SaveChanges below writes the description,
                                // title and link. If no row comes back, the next line throws and
                                // the outer catch ends the pass.
                                OPGHVD_TMP Workorder = dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Id == new_wo.Id).FirstOrDefault();
                                Workorder.OpgBeskrivelse = item.description;
                                // The title gets the number prefix once. Example: BilagsNr 1042
                                // with app title "Roof" becomes "1042 - Roof", while an app title
                                // already reading "1042 - Roof" is kept, so repeated runs do not
                                // stack prefixes. A null app title throws here.
                                if (item.title.StartsWith(Workorder.BilagsNr + " - "))
                                    Workorder.OpgTitle = item.title;
                                else
                                    Workorder.OpgTitle = Workorder.BilagsNr + " - " + item.title;
                                // The app's workorder_id is stored as text in clocking_id;
                                // WorkordersLandaroToApp and WorkSessionsAppToLandaro find the
                                // order through this value.
                                Workorder.clocking_id = Convert.ToString(item.workorder_id);
                                // The business side is saved before the app side. If the app save
                                // fails afterwards, the app order still has no number and the next
                                // pass builds another header for it.
                                dbStd.SaveChanges();
                                // Stamping the number and the prefixed title on the app order
                                // removes it from the filter above on later passes.
                                item.workorder_no = new_wo.BilagsNr;
                                item.title = Workorder.OpgTitle;
                                ClockingContext.SaveChanges();
                                if (progress != null)
                                    progress.Report("***** Arbejdsordre " + Workorder.BilagsNr + " fra App'en er blevet oprettet i LANDARO)");
                            }
                            else
                            {
                                // Without a matching debitor the app order is left untouched and
                                // is offered again on every pass until the customer number exists.
                                if (progress != null)
                                    progress.Report("***** Debitor " + item.customer_no + " findes ikke i LANDARO)");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Pushes business work orders flagged sync_to_clocking_system into the app for
        /// ClockingCompanyId. It first opens or closes every numbered app order by whether its
        /// business order still exists, then creates or refreshes one app order per flagged
        /// business order.
        /// </summary>
        public static void WorkordersLandaroToApp(Guid ClockingCompanyId, IProgress<string> progress)
        {
            try
            {
                List<OPGHVD_TMP> RaldaNias = new List<OPGHVD_TMP> { };
                using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // RaldaNias holds the flagged business orders of the active company; unflagged
                    // orders are never created in the app by this method.
                    RaldaNias = dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.sync_to_clocking_system == true).ToList();
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            // All app orders of the company, open and closed, loaded once; rows
                            // added in the second loop are not added to this list.
                            List<workorders> ClockingWorkOrders = ClockingContext.workorders.Where(w => w.company_id == ClockingCompanyId).ToList();
                            foreach (workorders item in ClockingWorkOrders)
                            {
                                // Orders without a number (null or 0) keep their closed flag as it
                                // is.
                                if (item.workorder_no > 0)
                                {
                                    string WorkOrderID = Convert.ToString(item.workorder_id);
                                    // An app order stays open only while a business order exists
                                    // with the same number, the same clocking_id link and the same
                                    // customer. Example: app order 1042 for customer 500 is closed
                                    // when business order 1042 now has customer 501, or when it
                                    // has left this table. The flag is not checked, so an
                                    // unflagged business order still keeps its app order open.
                                    if (!dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == item.workorder_no && w.clocking_id == WorkOrderID && w.FakKundeNr == item.customer_no).Any())
                                        item.closed = true;
                                    else
                                        item.closed = false;
                                }
                                // Saved for every app order, including those this loop did not
                                // change.
                                ClockingContext.SaveChanges();
                            }
                            // Runs after the open/closed pass, so the closed flags it reads are
                            // the ones just saved.
                            foreach (OPGHVD_TMP item in RaldaNias)
                            {
                                // Matching is by number only. Example: business order 1042 whose
                                // link does not match the app row numbered 1042 closes that row
                                // above; here the same row is found by number, refreshed in memory
                                // and then reverted because it is closed.
                                workorders row = ClockingWorkOrders.Where(w => w.workorder_no == item.BilagsNr).FirstOrDefault();
                                if (row == null)
                                {
                                    // A new app order gets a fresh Guid and starts open, so its
                                    // fields are always saved below.
                                    row = new workorders();
                                    ClockingContext.workorders.Add(row);
                                    row.workorder_id = Guid.NewGuid();
                                    row.closed = false;
                                    // The new Guid is written into the business order and saved
                                    // before the app row is saved; if the app save fails, the
                                    // business order points to an app id that does not exist yet,
                                    // and the next pass still creates the order because matching
                                    // is by number.
                                    item.clocking_id = row.workorder_id.ToString();
                                    dbStd.SaveChanges();
                                    if (progress != null)
                                        progress.Report("***** Arbejdsordre " + item.BilagsNr + " fra LANDARO er blevet oprettet på App'en)");
                                }
                                // Every business field is copied over the app row on each pass, so
                                // edits made in the app to these fields are overwritten while the
                                // order is open.
                                row.company_id = ClockingCompanyId;
                                row.workorder_no = item.BilagsNr;
                                row.title = item.OpgTitle;
                                row.description = item.OpgBeskrivelse;
                                row.customer_no = item.FakKundeNr;
                                row.customer_name = item.FakKundeNavn;
                                // A null business status is sent as 0.
                                row.status = item.OpgStatus ?? 0;
                                // Changes to an app order that is closed are not saved, and are
                                // dropped from this context so a later save does not send them.
                                if (row.closed == false)
                                    ClockingContext.SaveChanges();
                                else
                                    ClockingContext.Entry(row).State = System.Data.Entity.EntityState.Unchanged;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Pushes one business work order to the app, chosen by the app id stored in its
        /// clocking_id, updating the app row with that id or creating it under the same id.
        /// </summary>
        public static void WorkorderLandaroToApp(Guid ClockingCompanyId, Guid ClockingWorkOrderId, IProgress<string> progress)
        {
            try
            {
                using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Only a flagged business order of the active company with this link
                    // qualifies; without one nothing happens.
                    OPGHVD_TMP RaldaNia = dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.sync_to_clocking_system == true && w.clocking_id == ClockingWorkOrderId.ToString()).FirstOrDefault();
                    if (RaldaNia != null)
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            // The app row must belong to ClockingCompanyId as well as carry the
                            // id.
                            workorders row = ClockingContext.workorders.Where(w => w.company_id == ClockingCompanyId && w.workorder_id == ClockingWorkOrderId).FirstOrDefault();
                            if (row != null)
                            {
                                row.company_id = ClockingCompanyId;
                                row.workorder_no = RaldaNia.BilagsNr;
                                row.title = RaldaNia.OpgTitle;
                                row.description = RaldaNia.OpgBeskrivelse;
                                row.customer_no = RaldaNia.FakKundeNr;
                                row.customer_name = RaldaNia.FakKundeNavn;
                                row.status = RaldaNia.OpgStatus ?? 0;
                                // Only an app order whose closed flag is false gets the refreshed
                                // fields saved; for a closed one the edits are dropped when the
                                // context is disposed.
                                if (row.closed == false)
                                    ClockingContext.SaveChanges();
                            }
                            else
                            {
                                // The new app row reuses ClockingWorkOrderId instead of a fresh
                                // Guid, so the business order's clocking_id already points at it.
                                workorders new_workorder = new workorders();
                                new_workorder.workorder_id = ClockingWorkOrderId;
                                new_workorder.company_id = ClockingCompanyId;
                                new_workorder.workorder_no = RaldaNia.BilagsNr;
                                new_workorder.title = RaldaNia.OpgTitle;
                                new_workorder.description = RaldaNia.OpgBeskrivelse;
                                new_workorder.customer_no = RaldaNia.FakKundeNr;
                                new_workorder.customer_name = RaldaNia.FakKundeNavn;
                                new_workorder.closed = false;
                                new_workorder.status = RaldaNia.OpgStatus ?? 0;
                                ClockingContext.workorders.Add(new_workorder);
                                ClockingContext.SaveChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Turns one app work hour into a line in the employee's journal with no work order
        /// attached, creating the journal, the time-entry type and the employee's type link on the
        /// way when they are missing. It has no try block, so failures reach the caller, and the
        /// work hour is marked seen only after a journal line was returned.
        /// </summary>
        public static void WorkHoursAppToLandaro(workhours ClockingWorkhour, List<users> ClockingUsers, IProgress<string> progress)
        {
            using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // A null work hour does nothing.
                if (ClockingWorkhour != null)
                {
                    // Duplicate guard: a journal line with this clocking_id and an empty
                    // session_id already exists. Lines built below pass an empty session id, so
                    // this finds lines from earlier passes; when one exists, nothing is done and
                    // the hour is not marked seen here.
                    if (!dbStd.Work_task_lines_Temp.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == ClockingWorkhour.clocking_id.ToString() && w.session_id == "").Any())
                    {
                        {
                            string EmployeeClockingId = ClockingWorkhour.employee_id.ToString();
                            // The employee is found through the app employee id stored as text in
                            // Medarbejder.clocking_id.
                            Medarbejder Employee = dbStd.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == EmployeeClockingId).FirstOrDefault();
                            // Without a linked employee only a progress message is sent; the work
                            // hour stays unseen and is offered again on the next pass.
                            if (Employee == null)
                            {
                                if (progress != null)
                                {
                                    // ClockingUsers is used only to put the user's name in the
                                    // message; when the user is not in the list the bare id is
                                    // reported.
                                    users ClockingUser = ClockingUsers.Where(w => w.user_id == ClockingWorkhour.employee_id).FirstOrDefault();
                                    if (ClockingUser == null)
                                        progress.Report("***** Ingen medarbejder i Landaro der er linket sammen med: " + ClockingWorkhour.employee_id.ToString());
                                    else
                                        progress.Report("***** Ingen medarbejder i Landaro der er linket sammen med: " + ClockingUser.name + " (" + ClockingUser.user_id.ToString() + ")");
                                }
                            }
                            else
                            {
                                // The first journal of the employee is used; with several, which
                                // one comes first depends on the database.
                                MedarbKladde Kladde = dbStd.MedarbKladde.Where(w => w.Company == GlobalVar.ActiveId && w.MedarbejderId == Employee.Id).FirstOrDefault();
                                if (Kladde == null)
                                {
                                    if (progress != null)
                                        progress.Report("***** Der findes ikke nogen medarbejderkladde i Landaro Business+ til medarbejderen " + Employee.Username + ". Det bliver oprettet automatisk.");
                                    // A missing journal is created, named after the employee, not
                                    // in use and active, and saved before use so its Id exists for
                                    // the line below.
                                    MedarbKladde new_kladde = new MedarbKladde
                                    {
                                        Company = GlobalVar.ActiveId,
                                        KladdeNavn = Employee.Name,
                                        UserName = Employee.Username,
                                        InUse = false,
                                        MedarbejderId = Employee.Id,
                                        c_date = DateTime.Now,
                                        c_by = 0,
                                        ShowBooked = true,
                                        is_active = true,
                                    };
                                    dbStd.MedarbKladde.Add(new_kladde);
                                    dbStd.SaveChanges();
                                    Kladde = new_kladde;
                                }
                                // A zero-length hour (start equals end) builds no line and is
                                // never marked seen, so it is offered again on every pass.
                                if (ClockingWorkhour.start_time != ClockingWorkhour.end_time)
                                {
                                    TimeEntryTypes TimeEntryType = null;
                                    // With no app hour type the employee's first type link is
                                    // used, and with no link at all the company's first time-entry
                                    // type; which row is first is not ordered here. A matching app
                                    // hour type is looked up by its id in clocking_id.
                                    if (ClockingWorkhour.hourtype_id == null || ClockingWorkhour.hourtype_id == Guid.Empty)
                                    {
                                        if (progress != null)
                                            progress.Report("***** Fra Kom&Gå mangler der timetype på registreringen (WorkSession: " + ClockingWorkhour.id.ToString() + "). Prøver at finde medarbejderens standard timetype");
                                        MedarbTimeEntryTypes StandardTimeEntryType = dbStd.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == Employee.Id).FirstOrDefault();
                                        if (StandardTimeEntryType != null)
                                            TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.id.Equals(StandardTimeEntryType.time_entry_types_id)).FirstOrDefault();
                                        else
                                        {
                                            TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();
                                            if (progress != null)
                                                progress.Report("***** Der mangler at blive sat en standard timetype op medarbejderen " + Employee.Name);
                                        }
                                    }
                                    else
                                        TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == ClockingWorkhour.hourtype_id).FirstOrDefault();
                                    // A type is created only when the work hour names an hour type
                                    // that exists in the app; with no hour type and no types in
                                    // the company, TimeEntryType stays null and the hour is
                                    // skipped without being marked seen.
                                    if (TimeEntryType == null)
                                    {
                                        if (ClockingWorkhour.hourtype_id != null && ClockingWorkhour.hourtype_id != Guid.Empty)
                                        {
                                            hourtypes ClockingHourtype = new hourtypes();
                                            // A short-lived app context is opened just for this
                                            // lookup and disposed before the business save below.
                                            using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                            {
                                                // The lookup uses the work hour's own company_id,
                                                // not a company id passed in.
                                                ClockingHourtype = ClockingContext.hourtypes.Where(w => w.company_id == ClockingWorkhour.company_id && w.hourtype_id == ClockingWorkhour.hourtype_id).FirstOrDefault();
                                            }
                                            if (ClockingHourtype != null)
                                            {
                                                if (progress != null)
                                                    progress.Report("***** Timetype fra Kom&Gå findes ikke i LANDARO Business+ (hourtype_id: " + ClockingWorkhour.hourtype_id + "). Den bliver oprettet automatisk.");
                                                // The new type copies name, active and internal from
                                                // the app and gets the fallback product, entry_type
                                                // 1 and zero prices. Its clocking_id is the app id,
                                                // so the next hour with this type finds it directly.
                                                TimeEntryTypes new_timeentrytype = new TimeEntryTypes
                                                {
                                                    Company = GlobalVar.ActiveId,
                                                    name = ClockingHourtype.hourtype_name,
                                                    mobil_id = null,
                                                    description = "",
                                                    product_no = company_settings.arkamobil_fallback_product,
                                                    line_text = ClockingHourtype.hourtype_name,
                                                    entry_type = 1,
                                                    list_price = 0.00M,
                                                    cost_price = 0.00M,
                                                    sale_price = 0.00M,
                                                    is_active = ClockingHourtype.active,
                                                    clocking_id = ClockingHourtype.hourtype_id,
                                                    internal_type = ClockingHourtype.@internal
                                                };
                                                dbStd.TimeEntryTypes.Add(new_timeentrytype);
                                                dbStd.SaveChanges();
                                                TimeEntryType = new_timeentrytype;
                                            }
                                        }
                                    }
                                    if (TimeEntryType != null)
                                    {
                                        // The employee must hold a link to the chosen type. A
                                        // missing link is created with the type's product, or with
                                        // the fallback product when that is null or empty, and
                                        // zero prices.
                                        MedarbTimeEntryTypes MedarbTimeEntryType = dbStd.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == Employee.Id && w.time_entry_types_id == TimeEntryType.id).FirstOrDefault();
                                        if (MedarbTimeEntryType == null)
                                        {
                                            if (progress != null)
                                                progress.Report("***** Timetype " + TimeEntryType.name + " er ikke tilføjet medarbejderen i LANDARO Business+. Den bliver tilføjet automatisk.");
                                            MedarbTimeEntryTypes new_medarbtimeentrytypes = new MedarbTimeEntryTypes
                                            {
                                                company = GlobalVar.ActiveId,
                                                employee_id = Employee.Id,
                                                time_entry_types_id = TimeEntryType.id,
                                                product_no = (string.IsNullOrEmpty(TimeEntryType.product_no) ? company_settings.arkamobil_fallback_product : TimeEntryType.product_no),
                                                line_text = TimeEntryType.name,
                                                list_price = 0.00M,
                                                cost_price = 0.00M,
                                                sale_price = 0.00M
                                            };
                                            dbStd.MedarbTimeEntryTypes.Add(new_medarbtimeentrytypes);
                                            dbStd.SaveChanges();
                                            MedarbTimeEntryType = new_medarbtimeentrytypes;
                                        }

                                        // The line comment is built from the registration type:
                                        // reg_type 1 gives a duration text, any other value the
                                        // clock times.
                                        string line_comment = "";
                                        if (ClockingWorkhour.reg_type == 1)
                                        {
                                            TimeSpan ts = ClockingWorkhour.end_time - ClockingWorkhour.start_time;
                                            // Hours are the truncated total and minutes the minute
                                            // component. Example: 07:30 to 09:10 gives 1 hour and
                                            // 40 minutes, written "Tid: 1 time, 40 minuter"; a
                                            // span of 26 h 5 min gives 26 hours and 5 minutes.
                                            double hrs = Math.Truncate(ts.TotalHours);
                                            string hrs_text = "time";
                                            // Plural forms appear only above 1, so 0 and 1 both
                                            // use the singular: 08:00 to 08:01 reads "0 time, 1
                                            // minut".
                                            if (hrs > 1) hrs_text = "timer";
                                            string mins_text = "minut";
                                            if (ts.Minutes > 1) mins_text = "minuter";
                                            string dur_str = hrs + " " + hrs_text + ", " + ts.Minutes + " " + mins_text;

                                            line_comment = "Tid: " + dur_str;
                                        }
                                        else
                                        {
                                            // Clock times only, for example "Arbejdstid: 08:00 -
                                            // 16:00"; seconds and the date are not shown.
                                            line_comment = "Arbejdstid: " + ClockingWorkhour.start_time.ToString("HH:mm") + " - " + ClockingWorkhour.end_time.ToString("HH:mm");
                                        }

                                        decimal Gennemsnit = 0.00M;
                                        decimal TimerFaktisk = 0.00M;
                                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                        {
                                            // Breaks of a work hour are those with its clocking_id
                                            // and no session (session_id null or Guid.Empty);
                                            // breaks that carry a session belong to work sessions.
                                            List<breaks> pauser_on_session = ClockingContext.breaks.Where(w => w.company_id == ClockingWorkhour.company_id && w.clocking_id == ClockingWorkhour.clocking_id && (w.session_id == null || w.session_id == new Guid())).ToList();
                                            // Gennemsnit is filled only when breaks exist; with
                                            // none it stays 0.00 when passed to the line builder
                                            // below, together with the start and end times.
                                            if (pauser_on_session.Any())
                                            {
                                                // CalcTime fills Gennemsnit and TimerFaktisk for the
                                                // whole span by ref.
                                                WoFunctions.CalcTime(ClockingWorkhour.start_time, ClockingWorkhour.end_time, ref Gennemsnit, ref TimerFaktisk);
                                                foreach (breaks item in pauser_on_session.OrderBy(ob => ob.start_time))
                                                {
                                                    decimal Gennemsnit2 = 0.00M;
                                                    decimal TimerFaktisk2 = 0.00M;
                                                    WoFunctions.CalcTime(item.start_time, item.end_time, ref Gennemsnit2, ref TimerFaktisk2);
                                                    // Each break's value from CalcTime is subtracted, so
                                                    // Gennemsnit ends as the span's value minus every
                                                    // break, and the comment gains one "Pause: 12:00 -
                                                    // 12:30" line per break in start order.
                                                    Gennemsnit -= Gennemsnit2;
                                                    line_comment += Environment.NewLine + "Pause: " + item.start_time.ToString("HH:mm") + " - " + item.end_time.ToString("HH:mm");
                                                }
                                            }
                                            // A trailing newline is always appended, with or
                                            // without breaks, before any cause text.
                                            line_comment += Environment.NewLine;
                                        }

                                        causes ClocjingCause = null;
                                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                        {
                                            // The cause is looked up in a separate short-lived app
                                            // context, by the work hour's company and cause id.
                                            ClocjingCause = ClockingContext.causes.Where(w => w.company_id == ClockingWorkhour.company_id && w.cause_id == ClockingWorkhour.cause_id).FirstOrDefault();
                                        }
                                        // The cause short text is appended only when reg_type is
                                        // not 1, so duration entries never show a cause.
                                        if (ClocjingCause != null)
                                            if (!(ClockingWorkhour.reg_type == 1))
                                                line_comment += Environment.NewLine + "Årsag: " + ClocjingCause.cause_short;

                                        // The line has no work order (0, 0), is not to be
                                        // invoiced, and carries the work hour's clocking_id with
                                        // an empty session id, the same pair the duplicate guard
                                        // above searches for.
                                        Work_task_lines_Temp work_task_line_temp = WoFunctions.CreateWoLineInEmployeeJournal(Employee, 0, 0, MedarbejderLineTypes.Time, MedarbejderInvoceLineTypes.IkkeFaktureres, ClockingWorkhour.start_time, ClockingWorkhour.end_time, Gennemsnit, Kladde.Id, TimeEntryType.id, "", ClockingWorkhour.clocking_id.ToString(), "", "", ClockingWorkhour.user_comment, line_comment, true);
                                        // A null result is treated as no line created: nothing is
                                        // reported and the hour is not marked seen.
                                        if (work_task_line_temp != null)
                                        {
                                            DateTime date_temp;
                                            // The start time is read back through its string form;
                                            // if parsing fails, date_temp is DateTime.MinValue and
                                            // the message shows that date.
                                            DateTime.TryParse(Convert.ToString(work_task_line_temp.start_datetime), out date_temp);
                                            if (progress != null)
                                                progress.Report("Tidsregistrering på medarbejdekladde " + Kladde.KladdeNavn + " (" + date_temp.Date.ToShortDateString() + ", Timer: " + work_task_line_temp.quantity + ", Arbejdsordre: " + work_task_line_temp.work_order_id + ")");
                                            using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                            {
                                                // The work hour is re-read in a new app context, by
                                                // id and company, because the object passed in is
                                                // not tracked by it; setting seen keeps it out of
                                                // the next pass's unseen list.
                                                workhours ClockingWorkhourToChange = ClockingContext.workhours.Where(w => w.id == ClockingWorkhour.id && w.company_id == ClockingWorkhour.company_id).FirstOrDefault();
                                                if (ClockingWorkhourToChange != null)
                                                {
                                                    ClockingWorkhourToChange.seen = true;
                                                    ClockingContext.SaveChanges();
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
        }
        /// <summary>
        /// Turns one app work session into a line in the employee's journal on the business work
        /// order it belongs to, and marks the session and its breaks seen whenever a line was made,
        /// already exists, or the work order is gone for good.
        /// </summary>
        public static void WorkSessionsAppToLandaro(worksessions ClockingWorkSession, List<users> ClockingUsers, IProgress<string> progress)
        {
            using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                OPGHVD_TMP Workorder;
                string WoClockingId = ClockingWorkSession.workorder_id.ToString();
                // The business work order is first searched by the app work order id stored in
                // clocking_id.
                Workorder = dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == WoClockingId).FirstOrDefault();
                if (Workorder == null)
                {
                    //If Workorder not found, try to find it by workorder number
                    using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                    {
                        // Fallback: the app order's workorder_no is matched against BilagsNr,
                        // which finds orders whose link text was never written or differs.
                        workorders ClockingWorkOrder = ClockingContext.workorders.Where(w => w.workorder_id == ClockingWorkSession.workorder_id && w.company_id == ClockingWorkSession.company_id).FirstOrDefault();
                        if(ClockingWorkOrder != null)
                            Workorder = dbStd.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ClockingWorkOrder.workorder_no).FirstOrDefault();
                    }
                }
                // BilagsNr stays 0 when no order is found in either table, which sends the session
                // to the work-order-not-found branch below.
                int BilagsNr = 0;
                int OpgaveId = 0;
                bool ExitSub = false;
                string message = "";
                if (Workorder != null)
                {
                    BilagsNr = Workorder.BilagsNr;
                    OpgaveId = Workorder.Id;
                }
                else
                {
                    //If not found, try to find orignal workorder (if session is closed)
                    OPGHVD LukketWorkorder = dbStd.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == WoClockingId).FirstOrDefault();
                    // The order is also searched by link and then by number in OPGHVD, which is a
                    // different table from OPGHVD_TMP.
                    if (LukketWorkorder == null)
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            workorders ClockingWorkOrder = ClockingContext.workorders.Where(w => w.workorder_id == ClockingWorkSession.workorder_id && w.company_id == ClockingWorkSession.company_id).FirstOrDefault();
                            if (ClockingWorkOrder != null)
                                LukketWorkorder = dbStd.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ClockingWorkOrder.workorder_no).FirstOrDefault();
                        }
                    }
                    if (LukketWorkorder != null)
                    {
                        BilagsNr = LukketWorkorder.BilagsNr;
                        // An order found only in OPGHVD keeps its number but gets OpgaveId 0, so
                        // the line is tied to the number alone.
                        OpgaveId = 0;
                    }
                }
                if (BilagsNr > 0)
                {
                    if (ClockingWorkSession != null)
                    {
                        // Duplicate guard: a line with this clocking_id and this session_id
                        // already exists; the session is then only marked seen.
                        if (!dbStd.Work_task_lines_Temp.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == ClockingWorkSession.clocking_id.ToString() && w.session_id == ClockingWorkSession.session_id.ToString()).Any())
                        {
                            {
                                string EmployeeClockingId = ClockingWorkSession.employee_id.ToString();
                                // From here the steps match WorkHoursAppToLandaro: employee by
                                // clocking id, journal, time-entry type and employee link are
                                // found or created in the same way.
                                Medarbejder Employee = dbStd.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == EmployeeClockingId).FirstOrDefault();
                                // A session with no linked employee leaves ExitSub false, so it
                                // stays unseen and is offered again next pass.
                                if (Employee == null)
                                {
                                    if (progress != null)
                                    {
                                        users ClockingUser = ClockingUsers.Where(w => w.user_id == ClockingWorkSession.employee_id).FirstOrDefault();
                                        if (ClockingUser == null)
                                            progress.Report("***** Ingen medarbejder i Landaro der er linket sammen med " + ClockingWorkSession.employee_id.ToString());
                                        else
                                            progress.Report("***** Ingen medarbejder i Landaro der er linket sammen med: " + ClockingUser.name + " (" + ClockingUser.user_id.ToString() + ")");
                                    }
                                }
                                else
                                {
                                    MedarbKladde Kladde = dbStd.MedarbKladde.Where(w => w.Company == GlobalVar.ActiveId && w.MedarbejderId == Employee.Id).FirstOrDefault();
                                    if (Kladde == null)
                                    {
                                        if (progress != null)
                                            progress.Report("***** Der findes ikke nogen medarbejderkladde i Landaro Business+ til medarbejderen " + Employee.Username + ". Det bliver oprettet automatisk.");
                                        MedarbKladde new_kladde = new MedarbKladde
                                        {
                                            Company = GlobalVar.ActiveId,
                                            KladdeNavn = Employee.Name,
                                            UserName = Employee.Username,
                                            InUse = false,
                                            MedarbejderId = Employee.Id,
                                            c_date = DateTime.Now,
                                            c_by = 0,
                                            ShowBooked = true,
                                            is_active = true,
                                        };
                                        dbStd.MedarbKladde.Add(new_kladde);
                                        dbStd.SaveChanges();
                                        Kladde = new_kladde;
                                    }
                                    // A zero-length session builds no line and leaves ExitSub
                                    // false, so it is offered again on every pass.
                                    if (ClockingWorkSession.start_time != ClockingWorkSession.end_time)
                                    {
                                        TimeEntryTypes TimeEntryType = null;
                                        if (ClockingWorkSession.hourtype_id == null || ClockingWorkSession.hourtype_id == Guid.Empty)
                                        {
                                            if (progress != null)
                                                progress.Report("***** Fra Kom&Gå mangler der timetype på registreringen (WorkSession: " + ClockingWorkSession.id.ToString() + "). Prøver at finde medarbejderens standard timetype");
                                            MedarbTimeEntryTypes StandardTimeEntryType = dbStd.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == Employee.Id).FirstOrDefault();
                                            if (StandardTimeEntryType != null)
                                                TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.id.Equals(StandardTimeEntryType.time_entry_types_id)).FirstOrDefault();
                                            else
                                            {
                                                TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();
                                                if (progress != null)
                                                    progress.Report("***** Der mangler at blive sat en standard timetype op medarbejderen " + Employee.Name);
                                            }
                                        }
                                        else
                                            TimeEntryType = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId && w.clocking_id == ClockingWorkSession.hourtype_id).FirstOrDefault();
                                        // As in the work hour import, a type is created only when
                                        // the app hour type exists; otherwise no line is built and
                                        // the session stays unseen.
                                        if (TimeEntryType == null)
                                        {
                                            if (ClockingWorkSession.hourtype_id != null && ClockingWorkSession.hourtype_id != Guid.Empty)
                                            {
                                                hourtypes ClockingHourtype = new hourtypes();
                                                using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                                {
                                                    ClockingHourtype = ClockingContext.hourtypes.Where(w => w.company_id == ClockingWorkSession.company_id && w.hourtype_id == ClockingWorkSession.hourtype_id).FirstOrDefault();
                                                }
                                                if (ClockingHourtype != null)
                                                {
                                                    if (progress != null)
                                                        progress.Report("***** Timetype fra Kom&Gå findes ikke i LANDARO Business+ (hourtype_id: " + ClockingWorkSession.hourtype_id + "). Den bliver oprettet automatisk.");
                                                    TimeEntryTypes new_timeentrytype = new TimeEntryTypes
                                                    {
                                                        Company = GlobalVar.ActiveId,
                                                        name = ClockingHourtype.hourtype_name,
                                                        mobil_id = null,
                                                        description = "",
                                                        product_no = company_settings.arkamobil_fallback_product,
                                                        line_text = ClockingHourtype.hourtype_name,
                                                        entry_type = 1,
                                                        list_price = 0.00M,
                                                        cost_price = 0.00M,
                                                        sale_price = 0.00M,
                                                        is_active = ClockingHourtype.active,
                                                        clocking_id = ClockingHourtype.hourtype_id,
                                                        internal_type = ClockingHourtype.@internal
                                                    };
                                                    dbStd.TimeEntryTypes.Add(new_timeentrytype);
                                                    dbStd.SaveChanges();
                                                    TimeEntryType = new_timeentrytype;
                                                }
                                            }
                                        }
                                        if (TimeEntryType != null)
                                        {
                                            MedarbTimeEntryTypes MedarbTimeEntryType = dbStd.MedarbTimeEntryTypes.Where(w => w.company == GlobalVar.ActiveId && w.employee_id == Employee.Id && w.time_entry_types_id == TimeEntryType.id).FirstOrDefault();
                                            if (MedarbTimeEntryType == null)
                                            {
                                                if (progress != null)
                                                    progress.Report("***** Timetype " + TimeEntryType.name + " er ikke tilføjet medarbejderen i LANDARO Business+. Den bliver tilføjet automatisk.");
                                                MedarbTimeEntryTypes new_medarbtimeentrytypes = new MedarbTimeEntryTypes
                                                {
                                                    company = GlobalVar.ActiveId,
                                                    employee_id = Employee.Id,
                                                    time_entry_types_id = TimeEntryType.id,
                                                    product_no = (string.IsNullOrEmpty(TimeEntryType.product_no) ? company_settings.arkamobil_fallback_product : TimeEntryType.product_no),
                                                    line_text = TimeEntryType.name,
                                                    list_price = 0.00M,
                                                    cost_price = 0.00M,
                                                    sale_price = 0.00M
                                                };
                                                dbStd.MedarbTimeEntryTypes.Add(new_medarbtimeentrytypes);
                                                dbStd.SaveChanges();
                                                MedarbTimeEntryType = new_medarbtimeentrytypes;
                                            }

                                            // Sessions always show clock times, with no duration
                                            // variant, no trailing newline and no cause text.
                                            string line_comment = "Arbejdstid: " + ClockingWorkSession.start_time.ToString("HH:mm") + " - " + ClockingWorkSession.end_time.ToString("HH:mm");

                                            decimal Gennemsnit = 0.00M;
                                            decimal TimerFaktisk = 0.00M;

                                            using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                                            {
                                                // Breaks of a session are those with the same
                                                // clocking_id and the same session_id.
                                                List<breaks> pauser_on_session = ClockingContext.breaks.Where(w => w.company_id == ClockingWorkSession.company_id && w.clocking_id == ClockingWorkSession.clocking_id && w.session_id == ClockingWorkSession.session_id).ToList();
                                                // As for work hours, Gennemsnit is filled only when
                                                // breaks exist and otherwise goes on as 0.00.
                                                if (pauser_on_session.Any())
                                                {
                                                    WoFunctions.CalcTime(ClockingWorkSession.start_time, ClockingWorkSession.end_time, ref Gennemsnit, ref TimerFaktisk);
                                                    foreach (breaks item in pauser_on_session.OrderBy(ob => ob.start_time))
                                                    {
                                                        decimal Gennemsnit2 = 0.00M;
                                                        decimal TimerFaktisk2 = 0.00M;
                                                        WoFunctions.CalcTime(item.start_time, item.end_time, ref Gennemsnit2, ref TimerFaktisk2);
                                                        Gennemsnit -= Gennemsnit2;
                                                        line_comment += Environment.NewLine + "Pause: " + item.start_time.ToString("HH:mm") + " - " + item.end_time.ToString("HH:mm");
                                                    }
                                                }
                                            }

                                            // The line is bound to the found work order number and
                                            // id, marked to be invoiced, and carries both the
                                            // clocking_id and the session_id that the duplicate
                                            // guard checks.
                                            Work_task_lines_Temp work_task_line_temp = WoFunctions.CreateWoLineInEmployeeJournal(Employee, BilagsNr, OpgaveId, MedarbejderLineTypes.Time, MedarbejderInvoceLineTypes.EFFaktureres, ClockingWorkSession.start_time, ClockingWorkSession.end_time, Gennemsnit, Kladde.Id, TimeEntryType.id, "", ClockingWorkSession.clocking_id.ToString(), ClockingWorkSession.session_id.ToString(), "", ClockingWorkSession.user_comment, line_comment, true);
                                            if (work_task_line_temp != null)
                                            {
                                                DateTime date_temp;
                                                DateTime.TryParse(Convert.ToString(work_task_line_temp.start_datetime), out date_temp);
                                                // Only a returned line sets ExitSub; the message
                                                // reports quantityReal, where the work hour import
                                                // reports quantity.
                                                ExitSub = true;
                                                message = "Tidsregistrering på medarbejdekladde " + Kladde.KladdeNavn + " (" + date_temp.Date.ToShortDateString() + ", Timer: " + work_task_line_temp.quantityReal + ", Arbejdsordre: " + work_task_line_temp.work_order_id + ")";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Time registration already created/synced
                            ExitSub = true;
                            // Already imported: the session is marked seen without building a
                            // second line.
                            message = "Tidsregistrering er allerede oprettet i LANDARO";
                        }
                    }
                }
                else
                {
                    //Workorder not found
                    ExitSub = true;
                    // No business order in either table: the session is marked seen with this
                    // message, so it is never retried even if the order appears later.
                    message = "Lukket tidsregistrering på Arbejdsordre " + ClockingWorkSession.workorder_id.ToString() + ", der ikke længere findes";
                }
                // ExitSub gathers every outcome that should stop retries; all other paths leave
                // the session and its breaks unseen.
                if (ExitSub)
                {
                    if (progress != null)
                        progress.Report(message);
                    // A fresh app context is used because the session object passed in is not
                    // tracked by any context here.
                    using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                    {
                        worksessions ClockingWorkSessionToChange = ClockingContext.worksessions.Where(w => w.id == ClockingWorkSession.id && w.company_id == ClockingWorkSession.company_id).FirstOrDefault();
                        if (ClockingWorkSessionToChange != null)
                        {
                            ClockingWorkSessionToChange.seen = true;
                            ClockingContext.SaveChanges();
                        }
                        // The session's breaks are marked seen too, each saved on its own.
                        List<breaks> ClockingWorkSessionBreaks = ClockingContext.breaks.Where(w => w.company_id == ClockingWorkSession.company_id && w.clocking_id == ClockingWorkSession.clocking_id && w.session_id == ClockingWorkSession.session_id).ToList();
                        if (ClockingWorkSessionBreaks.Any())
                        {
                            foreach (breaks ClockingWorkSessionBreak in ClockingWorkSessionBreaks)
                            {
                                ClockingWorkSessionBreak.seen = true;
                                ClockingContext.SaveChanges();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pulls the app's hour types into business time-entry types. Matching is first by
        /// clocking id and then by trimmed, case-insensitive name. A type with no match is created
        /// with the fallback product and zero prices.
        /// </summary>
        public static void TimeEntriesAppToLandaro(Guid ClockingCompanyId, IProgress<string> progress)
        {
            // Any exception is caught and discarded, ending the pass for the remaining hour types;
            // types saved before it stay saved.
            try
            {
                List<TimeEntryTypes> LandaroTimeEntryTypes = new List<TimeEntryTypes> { };
                using (LandaroStdDirectoriesEntities dbStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // All business types of the company are loaded, inactive ones included, so an
                    // inactive type can still match.
                    LandaroTimeEntryTypes = dbStd.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    {
                        using (KomOgGaaEntities ClockingContext = new KomOgGaaEntities())
                        {
                            // All app hour types of the company are pulled, active or not; the
                            // active flag is copied over instead of being used as a filter.
                            List<hourtypes> ClockingHourtypes = ClockingContext.hourtypes.Where(w => w.company_id == ClockingCompanyId).ToList();
                            foreach (hourtypes item in ClockingHourtypes)
                            {
                                TimeEntryTypes row = null;
                                // Types created in this loop are not added to
                                // LandaroTimeEntryTypes, so two app hour types with the same name
                                // each create a business type.
                                if (LandaroTimeEntryTypes.Count() > 0)
                                {
                                    row = LandaroTimeEntryTypes.Where(w => w.clocking_id == item.hourtype_id).FirstOrDefault();
                                    if (row == null)
                                        row = LandaroTimeEntryTypes.Where(w => w.name.Trim().ToLower() == item.hourtype_name.Trim().ToLower()).FirstOrDefault();
                                }
                                if (row == null)
                                {
                                    TimeEntryTypes new_timeentrytype = new TimeEntryTypes
                                    {
                                        Company = GlobalVar.ActiveId,
                                        name = item.hourtype_name,
                                        mobil_id = null,
                                        description = "",
                                        product_no = company_settings.arkamobil_fallback_product,
                                        line_text = item.hourtype_name,
                                        entry_type = 1,
                                        list_price = 0.00M,
                                        cost_price = 0.00M,
                                        sale_price = 0.00M,
                                        is_active = item.active,
                                        clocking_id = item.hourtype_id,
                                        internal_type = item.@internal
                                    };
                                    // Saved right away so the new type has its id before the next
                                    // hour type is handled.
                                    dbStd.TimeEntryTypes.Add(new_timeentrytype);
                                    dbStd.SaveChanges();
                                    row = new_timeentrytype;
                                    if (progress != null)
                                        progress.Report("Oprettet Timetype  " + item.hourtype_name + " i LANDARO)");
                                }
                                else
                                {
                                    // The matched type takes the app name for both name and line
                                    // text. clocking_id is not written here, so a type matched by
                                    // name stays unlinked and is matched by name again on later
                                    // passes.
                                    row.name = item.hourtype_name;
                                    row.line_text = item.hourtype_name;
                                    // The active flag comes from the app. A type deactivated here
                                    // is still matched on later runs.
                                    row.is_active = item.active;
                                    row.internal_type = item.@internal;
                                    // Saved per hour type; prices and product number of a matched
                                    // type are never touched.
                                    dbStd.SaveChanges();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs one sync pass: it resolves the app company from the API key setting, pushes flagged
        /// work orders, and then, each behind its own setting, imports unseen work hours and unseen
        /// work sessions one by one on pool threads. As an async void method it returns to its
        /// caller at the first await, so callers cannot wait for or observe the end of the pass.
        /// </summary>
        public static async void SyncBetweenLandaroAndClockingApp()
        {
            // Progress captures the synchronization context it is created on and posts reports
            // there; the handler is empty, so every progress message of the pass is discarded.
            Progress<string> progress = new Progress<string>(progress_text =>
            {
            });
            // The outer catch discards any failure outside the per-record loops, such as a
            // malformed API key or a failing work order push.
            try
            {
            // With no API key set, the pass does nothing at all.
            if (!string.IsNullOrEmpty(company_settings.landaro_clocking_api_key))
            {
                using (KomOgGaaEntities DataContext = new KomOgGaaEntities())
                {
                    // The API key setting must hold a valid Guid. Any other text makes this
                    // constructor throw, which ends the pass.
                    Guid ClockingApiKey = new Guid(company_settings.landaro_clocking_api_key);
                    // The app company is the one whose api_key equals the parsed key; with no such
                    // company the pass ends without any sync.
                    company ClockingCompany = DataContext.company.Where(w => w.api_key == ClockingApiKey).FirstOrDefault();
                    if (ClockingCompany != null)
                    {
                        Guid ClockingCompanyId = ClockingCompany.company_id;
                        // Users are loaded once and passed to every import only for naming
                        // unlinked employees in messages.
                        List<users> ClockingUsers = DataContext.users.Where(w => w.company_id == ClockingCompanyId).ToList();
                        if (ClockingCompanyId != Guid.Empty)
                        {
                            // Work orders are pushed and awaited first, so sessions imported after
                            // it can find their business orders by the current links and numbers.
                            await Task.Run(() => WorkordersLandaroToApp(ClockingCompanyId, progress));

                            // The unseen work hours are listed once after the push; hours added in
                            // the app during the pass wait for the next one.
                            if (company_settings.landaro_clocking_workhour_reg)
                            {
                                //Start sync of work hours
                                List<workhours> ClockingWorkHours = DataContext.workhours.Where(w => w.company_id == ClockingCompanyId && w.seen != true).ToList();
                                foreach (workhours item in ClockingWorkHours)
                                {
                                    // Each workhour is awaited before the next one starts, so two
                                    // journal lines are never built at the same time. That keeps
                                    // the duplicate check in the callee meaningful. A failing
                                    // workhour is skipped and the pass goes on with the next.
                                    try
                                    {
                                        // Task.Run moves the database work off the calling thread;
                                        // WorkHoursAppToLandaro opens its own contexts, so
                                        // DataContext is not shared with it.
                                        await Task.Run(() => WorkHoursAppToLandaro(item, ClockingUsers, progress));
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                //Finish sync of work hours
                            }

                            // Sessions are imported after hours and only when this setting is on,
                            // each awaited in turn like the hours.
                            if (company_settings.landaro_clocking_workorder_reg)
                            {
                                //Start sync of worksessions
                                List<worksessions> ClockingWorkSessions = DataContext.worksessions.Where(w => w.company_id == ClockingCompanyId && w.seen != true).ToList();
                                foreach (worksessions item in ClockingWorkSessions)
                                {
                                    try
                                    {
                                        // A failure in one session is caught here and the loop
                                        // moves on; the failed session stays unseen unless it was
                                        // marked before the failure.
                                        await Task.Run(() => WorkSessionsAppToLandaro(item, ClockingUsers, progress));
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                //Finish sync of worksessions
                            }
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
