/*
 * Brings one work order reported by the mobile app into the local database, together with its time
 * registrations, product lines, answer forms and photos. It first looks for the open order by its
 * mobile id. If there is none, it either reopens a stored order from OPGHVD when the app sends
 * items not yet booked, or creates a new order through WoFunctions.CreateWorkOrder. It then copies
 * the app's header fields and assigned employees onto the OPGHVD_TMP row. After that it books
 * completed activities as journal lines, adds new product lines with price, VAT, accounting and
 * inventory data, and stores PDFs and images as documents keyed by mobile id so that a later run
 * skips them. One context, e, carries the whole run, while some updates use their own short-lived
 * context or db_conn, and several SaveChanges calls happen midway because later steps need the Ids
 * they generate.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

using Landaro.Parameters;
using ConvertDataType = Landaro.Utilities.ConvertDataType;
using EntityState = System.Data.Entity.EntityState;

#endregion

namespace Landaro.ThirdParty.LandaroMobile
{
    public partial class LandaroMobileFunctions
    {

        #region LandaroMobile

        /// <summary>
        /// Takes one app work order and the app's full time and product registration lists. Either
        /// list may be null and may hold entries for other orders, so each is filtered by
        /// WorkOrderId before use. Update2App is only ever set to true here, and only when a new
        /// order is created, so the caller must set its starting value. CameFrom is written by name
        /// into came_from on each new product line. Some booking steps catch and log their own
        /// failures, but exceptions elsewhere, such as during the header save or while building a
        /// product line, reach the caller.
        /// </summary>
        private static void WorkOrderAppToLandaro(WorkOrderSimple AppWorkOrder, List<TimeRegistrationSimple> TimeRegistrationList, List<ProductRegistrationSimple> ProductRegistrationList, IProgress<string> progress, ref bool Update2App, annex_added_from CameFrom)   
        {
            // All lookups, new rows and header changes in this method go through this context, are
            // committed by its SaveChanges calls, and the context is disposed when the method
            // returns. Entity Framework writes tracked changes only on SaveChanges, so anything
            // added to e and not yet saved when an exception leaves the method is dropped with the
            // context.
            using (var e = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // found means that no new order has to be created, and it starts as true. Continue
                // lets the stored-order check below veto creation. Creation runs only when found
                // is false and Continue is true. An app order that already has an OPGHVD_TMP row
                // keeps found true and is only updated. One with no row in either table sets found
                // to false, keeps Continue true and gets a new order.
                bool found = true;
                bool Continue = true;

                // Looks for the open work order already linked to this app order by mobile id
                // within the active company. FirstOrDefault returns null when no row exists, and
                // if several rows share the mobile id only the first is used.
                var RaldaNia = e.OPGHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == AppWorkOrder.Id).FirstOrDefault();

                // When no open order exists and the app reports the order as completed, found
                // stays true and RaldaNia stays null. No order is then created, and the whole
                // update and booking block further down is skipped, so a completed order that has
                // no open row is not imported at all.
                if (RaldaNia == null && AppWorkOrder.Status != (int)LandaroMobile_Workorderstatus.completed)
                {
                    found = false;

                    // The order may instead exist in OPGHVD rather than in the open OPGHVD_TMP
                    // table. It is reopened only when the app carries activities or product lines
                    // that have not been booked yet. If it is not in OPGHVD either, found stays
                    // false and Continue stays true, so a new order is created below.
                    var Wo = e.OPGHVD.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == AppWorkOrder.Id).FirstOrDefault();
                    if (Wo != null)
                    {                        
                        bool CreateAnyway = false;                        

                        // Scans the app's time registrations for this order and stops the inner
                        // loop at the first activity whose mobile id has no Work_task_lines_Temp
                        // row in the company. The check covers every activity, including ones not
                        // marked complete, although only complete activities are booked later.
                        if (TimeRegistrationList != null)
                        {
                            List<TimeRegistrationSimple> WoTimeRegistrationList = TimeRegistrationList.Where(w => w.WorkOrderId == Wo.mobil_id).ToList();
                            if (WoTimeRegistrationList != null && WoTimeRegistrationList.Count() != 0)
                            {
                                foreach (var TimeRegistrationItem in WoTimeRegistrationList)
                                {                                    
                                    List<Activity> ActivityList = TimeRegistrationItem.Activities;
                                    if (ActivityList != null)
                                    {                                        
                                        foreach (Activity ActivityItem in ActivityList)
                                        {
                                            if (!e.Work_task_lines_Temp.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == ActivityItem.Id).Any())
                                            {                                                
                                                CreateAnyway = true;
                                                break;
                                            }
                                        }
                                    }                                    
                                }
                            }                            
                        }

                        // Product lines are checked only when the activities gave no reason to
                        // reopen the order. A line counts as new when the app gives it an Id and
                        // mobil_work_order_line_exist reports nothing for that Id. Lines without
                        // an Id are ignored here.
                        if (!CreateAnyway)
                        {
                            if (ProductRegistrationList != null)
                            {
                                List<ProductRegistrationSimple> WoProductRegistrationList = ProductRegistrationList.Where(w => w.WorkOrderId == AppWorkOrder.Id).ToList();
                                if (WoProductRegistrationList != null && WoProductRegistrationList.Count() != 0)
                                {
                                    foreach (var AppProductLine in WoProductRegistrationList)
                                    {
                                        if (AppProductLine.Id != null)
                                        {
                                            string LineItemID = AppProductLine.Id;
                                            // Each check opens and disposes its own db_conn, so
                                            // one connection is made per product line examined
                                            // until a new line is found.
                                            using (var connCreate = new db_conn())
                                            {
                                                bool EntryExists = db_work_order_func.mobil_work_order_line_exist(LineItemID, connCreate.da);
                                                if (!EntryExists)
                                                {                                                    
                                                    CreateAnyway = true;
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }                                
                            }
                        }

                        if (CreateAnyway)
                        {
                            // Reopens the stored order and then reads OPGHVD_TMP again, where the
                            // reopened order is expected. If that second lookup still returns
                            // null, found is true, so no new order is created, and the update
                            // block is skipped because RaldaNia is null.
                            WoFunctions.Workorder_MoveToOpen(Wo, true, false);

                            RaldaNia = e.OPGHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == AppWorkOrder.Id).FirstOrDefault();

                            found = true;
                        }                        
                        else
                        {
                            found = false;
                            // If there is nothing new to book, no order is created, and
                            // RaldaNia stays null. The whole update block below is then
                            // skipped.
                            Continue = false;
                        }                        
                    }                   
                }

                // Reached with found false only when no open order was found, the app order is not
                // completed, and no stored order blocked creation. The single & evaluates both
                // flags, which for two bools gives the same result as &&.
                if (!found & Continue)
                {                    
                    //Hent debitor nr                    
                    string CustomerNo = company_settings.arkamobil_fallback_customer;
                    // CustomerNo starts as the fallback customer from company_settings and is
                    // replaced only when the app's customer can be matched. Debitor is looked up
                    // from CustomerNo once matching is done.
                    Debitor Debitor = null;

                    if (AppWorkOrder.Customer != null)
                    {
                        // The app customer is matched only when it carries an ERP number. Matching
                        // first tries the debtor already linked by mobile id. If none is linked,
                        // it looks up the debtor whose DebitorNr equals the ERP number and stores
                        // the app customer's mobile id on it, so the first lookup finds it next
                        // time. A customer without an ERP number, or without a mobile id and
                        // without a linked debtor, leaves the fallback customer in place.
                        if (!string.IsNullOrEmpty(AppWorkOrder.Customer.ErpNumber))
                        {
                            Debitor db = e.Debitor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == AppWorkOrder.Customer.Id).FirstOrDefault();
                            if (db != null)
                                CustomerNo = db.DebitorNr;
                            else
                            {
                                if (!string.IsNullOrEmpty(AppWorkOrder.Customer.Id))
                                {
                                    Debitor db2 = e.Debitor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.DebitorNr == AppWorkOrder.Customer.ErpNumber).FirstOrDefault();   //Bug Landaro291 fejl Arkamobil adresse søgning.
                                    if (db2 != null)
                                    {
                                        db2.mobil_id = AppWorkOrder.Customer.Id;   //Bug Landaro291 fejl Arkamobil adresse søgning.
                                        // This save commits the new mobile id link at once,
                                        // whether or not the work order is created afterwards.
                                        e.SaveChanges();

                                        CustomerNo = db2.DebitorNr;
                                    }
                                    else
                                    {
                                        CustomerNo = company_settings.arkamobil_fallback_customer;
                                    }
                                }
                                else
                                {
                                }
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }

                    // Only active debtors are loaded. If CustomerNo names an inactive or unknown
                    // debtor, Debitor stays null and null is passed to CreateWorkOrder.
                    List<Debitor> DebitorList = e.Debitor.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.is_active == 1).ToList();
                    Debitor = DebitorList.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.DebitorNr == CustomerNo).FirstOrDefault();                                
                    
                                        
                    //Hent arbejdsbetalinger
                    List<BETALBET> BETALBETList = e.BETALBET.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).OrderBy(ob => ob.Tekst).ToList();
                    //Hent medarbejder
                    List<Medarbejder> MedarbejderList = e.Medarbejder.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.IsActive == true).OrderBy(ob => ob.Name).ToList();
                    //Opret arbejdsordre
                    int CWo_errorcode = 0;
                    string CWo_errortext = "";
                    string CWo_successtext = "";
                    decimal CWo_PrisVaerdi = 0;                    

                    // CreateWorkOrder receives the resolved debtor, the company's payment terms
                    // sorted by text and its active employees sorted by name, and it returns the
                    // new head id. The error code, error text, success text and price value come
                    // back through the ref variables, which start as 0 and empty strings. Only the
                    // error code and text are used here, in the log entry below.
                    int wo_head_id = WoFunctions.CreateWorkOrder(Debitor, BETALBETList, MedarbejderList, ref CWo_errorcode, ref CWo_errortext,
                        ref CWo_successtext, ref CWo_PrisVaerdi, "Landaro2LandaroMobile settings.cs", false, WorkOrdreCreatedFrom.LandaroMobileApp);
                    // Reads the new order back from OPGHVD_TMP by its Id within the active
                    // company. If it is missing, the error is logged with the code and text from
                    // CreateWorkOrder, RaldaNia stays null, and all updating and booking below is
                    // skipped. Update2App is raised only when the read succeeds.
                    RaldaNia = e.OPGHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.Id == wo_head_id).FirstOrDefault();
                    
                    if (RaldaNia != null)
                        Update2App = true;
                    else
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroMobileFunctions.cs WorkOrderAppToLandaro (#CreateWorkOrder)", new Exception(CWo_errorcode + ": " + CWo_errortext), "");

                }                                
                

                //Opdater arbejdsordre
                if (RaldaNia != null)
                {
                    // Captures the current responsible employee before the app values overwrite
                    // it. After the save, this value is compared with the new one, and a
                    // notification is sent only when the two differ.
                    int old_OpgAnsvarlig = ConvertDataType.SafeConvertInt(RaldaNia.OpgAnsvarlig);

                    // Keeps the order number as a title prefix without doubling it. With BilagsNr
                    // 1234 and the app title 'Pump service', the title becomes '1234 - Pump
                    // service'. If the app already sends '1234 - Pump service', it is stored
                    // unchanged.
                    if (AppWorkOrder.Title.StartsWith(RaldaNia.BilagsNr + " - "))
                        RaldaNia.OpgTitle = AppWorkOrder.Title;
                    else
                        RaldaNia.OpgTitle = RaldaNia.BilagsNr + " - " + AppWorkOrder.Title;


                    // These fields are copied from the app on every run, so the app's values
                    // replace what is stored, including empty or null description texts.
                    // sync_to_mobil is set to true on each update.
                    RaldaNia.OpgBeskrivelse = AppWorkOrder.Description;
                    RaldaNia.OpgInternTxt = AppWorkOrder.InternalDescription;
                    RaldaNia.mobil_id = AppWorkOrder.Id;
                    RaldaNia.OpgStatus = AppWorkOrder.Status;
                    RaldaNia.sync_to_mobil = true;

                    // Unlike the description fields, the customer reference is overwritten only
                    // when the app sends a non-empty value.
                    if (!string.IsNullOrEmpty(AppWorkOrder.customerReference))
                        RaldaNia.KundeReference = AppWorkOrder.customerReference;

                    // The responsible employee is matched by mobile id. When the app sends none,
                    // or no employee carries that id, the current responsible person is kept.
                    if (!string.IsNullOrEmpty(AppWorkOrder.ResponsibleId))
                    {
                        Medarbejder fromkladde_AlternativEmployee = e.Medarbejder.Where(w => w.mobil_id == AppWorkOrder.ResponsibleId).FirstOrDefault();
                        if (fromkladde_AlternativEmployee != null)
                            RaldaNia.OpgAnsvarlig = fromkladde_AlternativEmployee.Id;
                    }

                    // A missing estimated start or end defaults to today's date at midnight, so
                    // every run writes both plan dates.
                    RaldaNia.OpgPlanStartDate = AppWorkOrder.EstimatedStart ?? DateTime.Now.Date;
                    RaldaNia.OpgPlanSlutDate = AppWorkOrder.EstimatedEnd ?? DateTime.Now.Date;
                    RaldaNia.is_critical = AppWorkOrder.IsCritical;

                    //Opdater medarbejder på arbejdsordre
                    //App2Landaro
                    List<string> EmployeeList = new List<string>();
                    // The explicit id list wins, and the ids of the employee objects are used only
                    // when that list is null or empty. When both are missing, EmployeeList stays
                    // empty, and the loop below then removes every mobile-visible employee from
                    // the order.
                    if (AppWorkOrder.AssignedEmployeeIds != null && AppWorkOrder.AssignedEmployeeIds.Count != 0)
                        EmployeeList = AppWorkOrder.AssignedEmployeeIds;
                    else if (AppWorkOrder.AssignedEmployees != null && AppWorkOrder.AssignedEmployees.Count != 0)
                        EmployeeList = AppWorkOrder.AssignedEmployees.Select(s => s.Id).ToList();

                    //Medarb aktiviteter
                    List<OPGMedarbejder> OPGMedarbejderList = e.OPGMedarbejder.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.OpgaveId == RaldaNia.Id && (w.Archived == false || w.Archived == null)).OrderBy(ob => ob.Id).ToList();
                    // Compares the order's non-archived employee links with the app list, but only
                    // for active employees flagged ShowOnWorkorder. Links of employees outside
                    // this set are never added or removed here. OPGMedarbejderList is loaded once
                    // before the loop, and each employee is visited only once.
                    List<Medarbejder> MedarbejderList = e.Medarbejder.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.IsActive == true && w.ShowOnWorkorder == true).OrderBy(ob => ob.Name).ToList();
                    //Tilføj eller fjern medarbejderr på arbejdsordre
                    foreach (Medarbejder Item in MedarbejderList)
                    {
                        // An employee is linked when its mobile id is in the app list and it has
                        // no open link yet, so repeated runs do not add a second link.
                        if (!string.IsNullOrEmpty(Item.mobil_id) && EmployeeList.Contains(Item.mobil_id))
                        {
                            if (OPGMedarbejderList.Where(w => w.MedarbejderId == Item.Id).FirstOrDefault() == null)
                            {
                                OPGMedarbejder OPGMedarbejderNew = new OPGMedarbejder();
                                OPGMedarbejderNew.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                OPGMedarbejderNew.MedarbejderId = Item.Id;
                                OPGMedarbejderNew.OpgaveId = RaldaNia.Id;
                                OPGMedarbejderNew.Archived = false;
                                OPGMedarbejderNew.c_date = DateTime.Now;
                                OPGMedarbejderNew.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;

                                e.OPGMedarbejder.Add(OPGMedarbejderNew);
                            }
                        }
                        else
                        {
                            // An employee missing from the app list loses its links only if it has
                            // a mobile id and show_on_mobilapp is 1. Employees without a mobile
                            // id, or not shown on the app, keep their links.
                            if (!string.IsNullOrEmpty(Item.mobil_id) && Item.show_on_mobilapp == 1)
                            {
                                // All matching open links are removed, including duplicates for
                                // the same employee.
                                var OldMedarb = OPGMedarbejderList.Where(w => w.MedarbejderId == Item.Id).ToList();
                                if (OldMedarb.Any())   //Bug Landaro375 sletter ikke medarbejder i mobil synk.
                                    e.OPGMedarbejder.RemoveRange(OldMedarb);
                            }                            
                        }
                    }


                    var InMemory = e.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                    var InMemory2 = e.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                    // Commits the header changes and the added or removed employee links in one
                    // save. Afterwards the responsible employee is parsed again, and int.TryParse
                    // leaves 0 when the value is null or not numeric.
                    e.SaveChanges();

                    int new_OpgAnsvarlig = 0;
                    int.TryParse(Convert.ToString(RaldaNia.OpgAnsvarlig), out new_OpgAnsvarlig);
                    // Responsible 12 before the update and 15 after it sends the notification. 12
                    // before and 12 after sends none, and so does null before and null after,
                    // since both become 0.
                    if (old_OpgAnsvarlig != new_OpgAnsvarlig)
                    {
                        WoFunctions.SendWoResponsibleNotify(RaldaNia);
                    }


                    if (InMemory2.Count > 0)
                    { 
                    
                    }                                        


                    string WoItemID;
                    if (AppWorkOrder != null)
                        WoItemID = AppWorkOrder.Id;
                    else
                        WoItemID = "";

                    // Books the app's time registrations for this order. Employees, employee
                    // journals, the order's existing journal lines and the mobile ids of documents
                    // already linked to the order are loaded once here. Each activity is then
                    // checked against these in-memory lists rather than by a query per item.
                    if (TimeRegistrationList != null)
                    {
                        List<TimeRegistrationSimple> WoTimeRegistrationList = TimeRegistrationList.Where(w => w.WorkOrderId == WoItemID).ToList();
                        if (WoTimeRegistrationList != null && WoTimeRegistrationList.Count() != 0)
                        {
                            var EmployeeLookupList = e.Medarbejder.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                            var MedarbejderKladdeList = e.MedarbKladde.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                            // Journal lines are matched to app activities by mobil_id. A
                            // registered line is left alone, an unregistered one may be updated,
                            // and an activity with no line becomes a new line. New lines are
                            // appended to this list, so a later activity with the same id in the
                            // same run is treated as existing.
                            var WoLineList = e.Work_task_lines_Temp.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.work_order_id == RaldaNia.BilagsNr).ToList();                            

                            string FromLinkId = RaldaNia.BilagsNr.ToString();
                            // Only Company, FromLinkId and mobil_id are selected into an anonymous
                            // type. Documents belong to the order through its BilagsNr written as
                            // a string.
                            var DocsList = e.Documents.Select(s => new { s.Company, s.FromLinkId, s.mobil_id }).Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.FromLinkId == FromLinkId).ToList();
                                                       
                            //Get Tigusdag form from appwo
                            AnswerForms ThisAnswerForms_TimeReg = null;
                            // The answer form and its 'Arbejdsbeskrivelse' text live outside the
                            // loop and act as a cache for all registrations and activities of this
                            // order. A form is fetched again only when a registration names a
                            // different form id, so registrations that share one form cause a
                            // single API call. The description text carries over until another
                            // form with Status 1 is fetched.
                            string ArbejdsBeskrivelse = "";
                            foreach (var TimeRegistrationItem in WoTimeRegistrationList)
                            {
                                bool TimeRegitred = false;

                                string employeename = "";
                                string employeeinitial = "";
                                // Activities are booked only for a registration whose employee
                                // matches a local employee by mobile id. Otherwise nothing is
                                // booked for it, although the answer form step below still runs.
                                if (TimeRegistrationItem.Employee != null)
                                {
                                    //Get Employee for Time registration                           
                                    Medarbejder Employee = EmployeeLookupList.Where(w => w.mobil_id == TimeRegistrationItem.Employee.Id).FirstOrDefault();
                                    if (Employee != null)
                                    {
                                        employeename = Employee.Name;
                                        employeeinitial = Employee.Initials;

                                        //Get Employee Medarbkladde
                                        MedarbKladde EmployeeKladde = MedarbejderKladdeList.Where(w => w.MedarbejderId == Employee.Id).FirstOrDefault();                                

                                        // Each employee needs a MedarbKladde journal to receive
                                        // lines. A missing journal is created with the employee's
                                        // name and user name, InUse false and c_by 0, and it is
                                        // saved at once because its generated Id is passed as the
                                        // journal id when the line is created.
                                        if (EmployeeKladde == null)
                                        {
                                            MedarbKladde NewEmployeeKladde = new MedarbKladde { Company = Landaro.Utilities.GlobalVar.ActiveId, KladdeNavn = Employee.Name, UserName = Employee.Username, InUse = false, MedarbejderId = Employee.Id, c_date = DateTime.Now, c_by = 0, ShowBooked = true, is_active = true };
                                            e.MedarbKladde.Add(NewEmployeeKladde);
                                            e.SaveChanges();

                                            EmployeeKladde = NewEmployeeKladde;
                                        }

                                        //Create Time registration
                                        try
                                        {
                                            if (RaldaNia.BilagsNr == 2330)
                                            { 
                                            
                                            }
                                            List<Activity> ActivitiyList = TimeRegistrationItem.Activities;
                                            if (ActivitiyList != null)
                                            {
                                                foreach (var ActivityItem in ActivitiyList)
                                                {
                                                    // Only activities marked complete are booked or
                                                    // updated, and incomplete ones are passed over. Each
                                                    // activity has its own try, so a failing activity is
                                                    // logged and the others still run.
                                                    if (ActivityItem.complete)
                                                    {
                                                        try
                                                        {
                                                            /*New line from mobil*/
                                                            if (!WoLineList.Where(w => w.mobil_id == ActivityItem.Id).Any())
                                                            {
                                                                // Activities with identical start and stop times
                                                                // produce no line. The form is fetched when the
                                                                // registration has a form id and either no form is
                                                                // cached or the cached form has another id. A
                                                                // registration without a form id keeps using
                                                                // whatever form is cached.
                                                                if (ActivityItem.Start != ActivityItem.Stop)
                                                                {
                                                                    //Get answer form
                                                                    if (!(string.IsNullOrEmpty(TimeRegistrationItem.AnswerFormId) || ThisAnswerForms_TimeReg != null) ||
                                                                        (!string.IsNullOrEmpty(TimeRegistrationItem.AnswerFormId) && ThisAnswerForms_TimeReg != null && ThisAnswerForms_TimeReg.Id != TimeRegistrationItem.AnswerFormId))
                                                                    {
                                                                        // Only a returned form with Status 1 updates the
                                                                        // description text. If the fetch returns null or
                                                                        // another status, ThisAnswerForms_TimeReg holds that
                                                                        // result and the previous description is kept, so a
                                                                        // null result is fetched again for the next
                                                                        // registration with that id.
                                                                        ThisAnswerForms_TimeReg = LandaroMobileAPI.ApiGetAnswerFormsOnID(TimeRegistrationItem.AnswerFormId, true);
                                                                        if (ThisAnswerForms_TimeReg != null && ThisAnswerForms_TimeReg.Status == 1)
                                                                        {    
                                                                            // Takes the answer whose description is exactly
                                                                            // 'Arbejdsbeskrivelse'. FirstOrDefault gives null
                                                                            // when the form has no such entry, and the line text
                                                                            // is then just the activity remark.
                                                                            ArbejdsBeskrivelse = ThisAnswerForms_TimeReg.SingleAnswers.Where(r => r.Description == "Arbejdsbeskrivelse").Select(r => r.Answer).FirstOrDefault();

                                                                            string Beskrivelse = ThisAnswerForms_TimeReg.SingleAnswers.Where(r => r.Description == "Beskrivelse").Select(r => r.Answer).FirstOrDefault() ?? "";
                                                                        }
                                                                    }

                                                                    TimeEntryTypes TimeEntryType = null;
                                                                    // Without an hour type from the app, the employee's
                                                                    // first linked time entry type is used; with one,
                                                                    // the type is found by the hour type's mobile id. If
                                                                    // that finds nothing and the app did send an hour
                                                                    // type, a new type is made from its name with the
                                                                    // fallback product, zero prices and entry_type 1,
                                                                    // and saved so its id exists. With no hour type and
                                                                    // no employee default, no line is booked.
                                                                    if (ActivityItem.HourType == null)
                                                                    {
                                                                        MedarbTimeEntryTypes StandardTimeEntryType = e.MedarbTimeEntryTypes.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId && w.employee_id == Employee.Id).FirstOrDefault();
                                                                        if (StandardTimeEntryType != null)
                                                                            TimeEntryType = e.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id.Equals(StandardTimeEntryType.time_entry_types_id)).FirstOrDefault();
                                                                        else
                                                                        {
                                                                        }
                                                                    }
                                                                    else
                                                                        TimeEntryType = e.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == ActivityItem.HourType.Id).FirstOrDefault();
                                                                    if (TimeEntryType == null)
                                                                    {
                                                                        // Opret tidsart
                                                                        if (ActivityItem.HourType != null)
                                                                        {
                                                                            TimeEntryTypes NewTimeEntryType = new TimeEntryTypes { Company = Landaro.Utilities.GlobalVar.ActiveId, name = ActivityItem.HourType.Name, mobil_id = ActivityItem.HourType.Id, description = "", product_no = company_settings.arkamobil_fallback_product, line_text = ActivityItem.HourType.Name, entry_type = 1, list_price = 0, cost_price = 0, sale_price = 0, is_active = true };
                                                                            e.TimeEntryTypes.Add(NewTimeEntryType);
                                                                            e.SaveChanges();
                                                                            TimeEntryType = NewTimeEntryType;
                                                                        }
                                                                    }

                                                                    if (TimeEntryType != null)
                                                                    {
                                                                        // Makes sure the employee is linked to the chosen
                                                                        // time entry type. A missing link is created with
                                                                        // the type's product number, or with the fallback
                                                                        // product when the type has none, and with zero
                                                                        // prices, and it is saved before the line is
                                                                        // created.
                                                                        MedarbTimeEntryTypes EmployeeTimeEntryTypeLink = e.MedarbTimeEntryTypes.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId && w.employee_id == Employee.Id && w.time_entry_types_id == TimeEntryType.id).FirstOrDefault();

                                                                        if (EmployeeTimeEntryTypeLink == null)
                                                                        {
                                                                            MedarbTimeEntryTypes NewEmployeeTimeEntryTypeLink = new MedarbTimeEntryTypes { company = Landaro.Utilities.GlobalVar.ActiveId, employee_id = Employee.Id, time_entry_types_id = TimeEntryType.id, product_no = (string.IsNullOrEmpty(TimeEntryType.product_no) ? company_settings.arkamobil_fallback_product : TimeEntryType.product_no), line_text = ActivityItem.HourType.Name, list_price = 0, cost_price = 0, sale_price = 0 };
                                                                            e.MedarbTimeEntryTypes.Add(NewEmployeeTimeEntryTypeLink);
                                                                            e.SaveChanges();

                                                                            EmployeeTimeEntryTypeLink = NewEmployeeTimeEntryTypeLink;
                                                                        }

                                                                        // Creates the journal line for the order from the
                                                                        // activity's start and stop, with the employee
                                                                        // journal, the time entry type and the activity id
                                                                        // as mobile id. The line text joins the form
                                                                        // description and the activity remark on separate
                                                                        // lines and trims the result. With no description
                                                                        // and the remark 'Replaced pump', it becomes just
                                                                        // 'Replaced pump'.
                                                                        Work_task_lines_Temp NewReg = WoFunctions.CreateWoLineInEmployeeJournal(Employee, RaldaNia.BilagsNr, RaldaNia.Id, MedarbejderLineTypes.Arbejde, MedarbejderInvoceLineTypes.Faktureres_evt, ActivityItem.Start, ActivityItem.Stop, 0.00M,
                                                                            EmployeeKladde.Id,
                                                                            TimeEntryType.id,
                                                                            ActivityItem.Id,
                                                                            "",
                                                                            "", "",
                                                                            (string.Concat(ArbejdsBeskrivelse, Environment.NewLine, ActivityItem.Remark)).Trim(), "", true);                                                                
                                                                        // The new line is added to the in-memory list so
                                                                        // that later activities in this run see it. The
                                                                        // check compares references, so it only stops the
                                                                        // same object from being added twice.
                                                                        if (!WoLineList.Where(w => w == NewReg).Any())
                                                                            WoLineList.Add(NewReg);
                                                                        DateTime dtStart;
                                                                        DateTime.TryParse(System.Convert.ToString(NewReg.start_datetime), out dtStart);
                                                                    }
                                                                }
                                                            }
                                                            else if (WoLineList.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).Any())
                                                            {
                                                                //Exsisting Line needs to be updated
                                                                if (ActivityItem.Start != ActivityItem.Stop)
                                                                {
                                                                    // The line exists but is not registered, meaning
                                                                    // registered is false or null, so the app's times
                                                                    // may have changed. Registered lines are never
                                                                    // changed here. Start and stop from both sides are
                                                                    // converted with SafeConvertDateTime before they are
                                                                    // compared.
                                                                    Work_task_lines_Temp CurrentEntry = WoLineList.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).FirstOrDefault();

                                                                    DateTime zStartDate = ConvertDataType.SafeConvertDateTime(ActivityItem.Start);
                                                                    DateTime zStopDate = ConvertDataType.SafeConvertDateTime(ActivityItem.Stop);
                                                                    DateTime tmStartDate = ConvertDataType.SafeConvertDateTime(CurrentEntry.start_datetime);
                                                                    DateTime tmStopDate = ConvertDataType.SafeConvertDateTime(CurrentEntry.end_datetime);

                                                                    // Times are compared after NormalizeToSecond, so
                                                                    // differences under one second do not cause an
                                                                    // update. Only when start or stop really differs are
                                                                    // the quantities worked out again by CalcTime from
                                                                    // the app's times and written back.
                                                                    if (WoFunctions.NormalizeToSecond(zStartDate) != WoFunctions.NormalizeToSecond(tmStartDate) || WoFunctions.NormalizeToSecond(zStopDate) != WoFunctions.NormalizeToSecond(tmStopDate))
                                                                    {
                                                                        decimal quantityDecimal = 0;
                                                                        decimal quantityDecimal2 = 0;
                                                                        decimal quantityRealDecimal = 0;
                                                                        WoFunctions.CalcTime(ActivityItem.Start, ActivityItem.Stop, ref quantityRealDecimal, ref quantityDecimal2);
                                                                        if (quantityDecimal != 0)
                                                                            quantityDecimal2 = quantityDecimal;

                                                                        // The update goes through a separate short-lived
                                                                        // context and is saved there, apart from the pending
                                                                        // changes in e. The line is found again by mobile id
                                                                        // among unregistered lines.
                                                                        using (var context = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                                        {
                                                                            var addtimereporting = context.Work_task_lines_Temp.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).FirstOrDefault();

                                                                            if (addtimereporting != null)
                                                                            {
                                                                                if (addtimereporting.mobil_id == ActivityItem.Id)
                                                                                {
                                                                                    addtimereporting.start_datetime = ActivityItem.Start;
                                                                                    addtimereporting.end_datetime = ActivityItem.Stop;
                                                                                    addtimereporting.quantity = quantityDecimal2;
                                                                                    addtimereporting.quantityReal = quantityRealDecimal;
                                                                                    context.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (Exception exe)
                                                        {
                                                            // A failure for one activity is logged under
                                                            // #WoActivities and the loop moves on to the next
                                                            // activity. Lines already created stay in place.
                                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroMobileFunctions.cs WorkOrderAppToLandaro (#WoActivities)", exe, "");
                                                        }
                                                        finally
                                                        {
                                                        }
                                                    }
                                                }
                                            }

                                            TimeRegitred = true;
                                        }
                                        catch
                                        {
                                            // An exception outside the per-activity handling, for
                                            // example while creating the employee journal, ends
                                            // the bookings for this registration without a log
                                            // entry. Processing goes on with the registration's
                                            // answer form.
                                            TimeRegitred = false;
                                        }
                                    }
                                }

                                //Save answer form as document
                                try
                                {
                                    // A registration's answer form is stored as a PDF document on
                                    // the order only once. It is stored only when the cached form
                                    // has Status 1 and no document of the order already carries
                                    // its id. The PDF comes from the API as base64 and is skipped
                                    // when it is empty or when decoding yields no bytes.
                                    if (!string.IsNullOrEmpty(TimeRegistrationItem.AnswerFormId))
                                    {
                                        if (ThisAnswerForms_TimeReg != null && ThisAnswerForms_TimeReg.Status == 1)
                                        {
                                            if (!DocsList.Where(w => w.mobil_id == ThisAnswerForms_TimeReg.Id).Any())
                                            {
                                                string pdfBase64Data = LandaroMobileAPI.ApiGetAnswerFormsPdfOnID(ThisAnswerForms_TimeReg.Id, true);

                                                if (!string.IsNullOrEmpty(pdfBase64Data))
                                                {
                                                    string fileExtension = "";
                                                    // Base64ToByteArray returns the decoded bytes and
                                                    // reports the file extension through the ref
                                                    // argument. That extension is used for both fileName
                                                    // and fileExtension.
                                                    byte[] bytes = Document_tools.Base64ToByteArray(pdfBase64Data, ref fileExtension);
                                                    if (bytes != null && bytes.Length != 0)
                                                    {
                                                        DocumentsEntities entity = new DocumentsEntities();
                                                        entity.company = Landaro.Utilities.GlobalVar.ActiveId;
                                                        entity.createdBy = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        entity.createdDate = DateTime.Now;
                                                        // The description starts with the employee's
                                                        // initials and the registration's creation time in
                                                        // dd.MM.yyyy HH:mm form, followed by a fixed text on
                                                        // a new line. The initials are empty when the
                                                        // employee was not matched.
                                                        entity.description = employeeinitial + " (" + TimeRegistrationItem.CreatedDate.ToString("dd.MM.yyyy HH:mm") + ")" + Environment.NewLine + "Tidsregistrering kontrolskema fra Landaro mobil app";
                                                        entity.documentData = bytes;
                                                        entity.documentTypesId = 0;
                                                        entity.fileName = "TR_Kontrolskema" + "." + fileExtension;
                                                        entity.fileExtension = fileExtension;
                                                        entity.fileSize = bytes.Length;
                                                        // fromLinkId holds the order's BilagsNr, the same
                                                        // key the DocsList query above filters on. Module 1
                                                        // and the mobile sub-module go with it, and kontoNr
                                                        // carries the invoice customer number.
                                                        entity.fromLinkId = RaldaNia.BilagsNr.ToString();
                                                        entity.fromModule = 1;
                                                        entity.fromSubModule = (int)MWWd_work_order.ts_3_sub_modules.mobil;
                                                        entity.kontoNr = RaldaNia.FakKundeNr;
                                                        entity.locked = false;
                                                        entity.lockedBy = -1; //*ex. default sat da i starten
                                                        entity.modifiedBy = -1;
                                                        entity.modifiedDate = DateTime.Now;
                                                        // The document's mobile id is the registration's
                                                        // form id, the value that the duplicate checks here
                                                        // and on later runs compare against.
                                                        entity.mobil_id = TimeRegistrationItem.AnswerFormId;

                                                        DBDocuments db_documents = new DBDocuments();
                                                        if (db_documents.OpretDocuments(entity))
                                                        {

                                                        }

                                                        // Adding the new document to DocsList stops a later
                                                        // registration that shares the same form from
                                                        // storing it again in this run.
                                                        DocsList.Add(new { Company = Landaro.Utilities.GlobalVar.ActiveId, FromLinkId = RaldaNia.BilagsNr.ToString(), mobil_id = entity.mobil_id });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    TimeRegitred = true;
                                }
                                catch (Exception exd)
                                {
                                    TimeRegitred = false;
                                    // Document failures are logged under #AnswerFormDocument and
                                    // do not stop the loop over registrations.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroMobileFunctions.cs WorkOrderAppToLandaro (#AnswerFormDocument)", exd, "");
                                }
                            }
                        }
                    }

                    // Books the app's product lines for this order. The order status is read once
                    // and passed to the inventory routine for each new line. Lines that already
                    // exist are not changed, but each line, new or old, is marked as seen in the
                    // app at the end of its pass.
                    if (ProductRegistrationList != null)
                    {
                        //Kan være opdateringer på tjene ordre producter
                        List<ProductRegistrationSimple> WoProductRegistrationList = ProductRegistrationList.Where(w => w.WorkOrderId == AppWorkOrder.Id).ToList();
                        if (WoProductRegistrationList != null && WoProductRegistrationList.Count() != 0)
                        {
                            int wo_head_status = 0;
                            int.TryParse(Convert.ToString(RaldaNia.OpgStatus), out wo_head_status);

                            // Counts only new lines, so the progress text shows the position among
                            // new lines against the total number of app lines. When two of three
                            // lines already exist, the one new line shows 'linje:1 af 3'.
                            int TELLER_AppProductLine = 0;

                            foreach (var AppProductLine in WoProductRegistrationList)
                            {
                                //1.i. Tjek om product line allered findes i landaro mobile
                                #region finds for updates

                                string LineItemID = "";

                                // A line without an Id is checked with an empty string. The check
                                // uses its own db_conn, opened and disposed around the single
                                // call.
                                if (AppProductLine.Id != null)
                                    LineItemID = AppProductLine.Id;

                                bool EntryExists = false;
                                using (var connCreate = new db_conn())
                                {
                                    EntryExists = db_work_order_func.mobil_work_order_line_exist(LineItemID, connCreate.da);
                                }

                                #endregion

                                if (!EntryExists)
                                {
                                    loader_runWaitForm.SetLoaderText(string.Format("[Arbejder på linjer] arbejdsordre: {0} ( linje:{1} af {2} )",
                                                RaldaNia.BilagsNr, ++TELLER_AppProductLine, WoProductRegistrationList.Count()));

                                    decimal quantityDecimal;
                                    quantityDecimal = 0.00M;
                                    // The amount is parsed from its string form. If parsing fails,
                                    // TryParse leaves 0, so the line gets quantity 0.
                                    decimal.TryParse(AppProductLine.Amount.ToString(), out quantityDecimal);

                                    // The company's standard currency is used for the excise
                                    // calculation below, while the order's own currency and rate
                                    // feed the price calculation.
                                    string valuta = GlobalVar.ActiveStdValuta;

                                    string findproduct = "";

                                    string AppProductNo = "";
                                    string AppProductName = "";
                                    // The app product's ERP number is preferred, and its product
                                    // number is used when the ERP number is empty. With no product
                                    // at all, both the number and the name stay empty.
                                    if (AppProductLine.Product != null)
                                    {
                                        AppProductNo = AppProductLine.Product.erpNumber;
                                        if (string.IsNullOrEmpty(AppProductNo))
                                            AppProductNo = AppProductLine.Product.productNumber;
                                        AppProductName = AppProductLine.Product.name;
                                    }

                                    // Finds the local product in three steps. It first tries an
                                    // exact VareNr match in the company, then the
                                    // get_product_by_no lookup, taking VareNr from the first row
                                    // it returns, and finally the fallback product from
                                    // company_settings.
                                    var VareItem = e.Vare.Where(w => w.VareNr == AppProductNo && w.Company == Landaro.Utilities.GlobalVar.ActiveId).FirstOrDefault();
                                    if (VareItem == null)
                                    {
                                        
                                        DataTable 
                                            dtlookup = new DataTable();
                                        using (var connGet = new db_conn())
                                        {
                                            dtlookup = db_products_func.get_product_by_no(AppProductNo,
                                                true,
                                                Landaro.Utilities.GlobalVar.ActiveId,
                                                connGet.da, connGet.cn);
                                        }
                                        if (dtlookup.Rows.Count != 0)
                                        {
                                            string FindProduct = dtlookup.Rows[0]["VareNr"].ToString();

                                            VareItem = e.Vare.Where(w => w.VareNr == FindProduct && w.Company == Landaro.Utilities.GlobalVar.ActiveId).FirstOrDefault();
                                        }
                                    }
                                    
                                    //Tjek for fallback
                                    if (VareItem == null)
                                        VareItem = e.Vare.Where(w => w.VareNr == company_settings.arkamobil_fallback_product && w.Company == Landaro.Utilities.GlobalVar.ActiveId).FirstOrDefault();

                                    // findproduct is the VareNr written on the line and passed to
                                    // the price calculation. It may be the fallback product's
                                    // number, and it stays empty only when even the fallback
                                    // product does not exist.
                                    if (VareItem != null)
                                        findproduct = VareItem.VareNr;


                                    DataTable dt_sales_accounting = new DataTable();
                                    int result_VareGruppe = 0;
                                    // Sales accounting is looked up only when a product was found
                                    // and both the product group and the order's invoice customer
                                    // group parse as integers. Otherwise dt_sales_accounting stays
                                    // an empty table and the error account is used below.
                                    bool int_success_VareGruppe = (VareItem != null) && (int.TryParse(Convert.ToString(VareItem.Gruppe), out result_VareGruppe));
                                    int result_DebiGruppe = 0;
                                    bool int_success_DebiGruppe = int.TryParse(Convert.ToString(RaldaNia.FakKundeGruppe), out result_DebiGruppe);

                                    if (VareItem != null && int_success_VareGruppe && int_success_DebiGruppe)
                                    {
                                        using (var connGet = new db_conn())
                                        {
                                            dt_sales_accounting =
                                                db_accounting_func.get_sales_accounting(
                                                    result_VareGruppe,
                                                    result_DebiGruppe,
                                                    connGet.da);
                                        }

                                    }

                                    decimal WorkOrderLine_Costprice;

                                    // Numeric fields are first set to zero. Antal, prices, totals,
                                    // VAT, avance, list_price and wo_head_id are overwritten
                                    // further down.
                                    var WorkOrderLines = new OPGLIN_TMP();

                                    WorkOrderLines.Antal = 1;
                                    WorkOrderLines.RabatPct = 0;
                                    WorkOrderLines.Pris = 0;
                                    WorkOrderLines.Ialt = 0;
                                    WorkOrderLines.VareKøbsPris = 0;
                                    WorkOrderLines.MomsPct = 0;
                                    WorkOrderLines.Moms = 0;
                                    WorkOrderLines.avance = 0;
                                    WorkOrderLines.list_price = 0;
                                    WorkOrderLines.wo_head_id = 0;

                                    WorkOrderLines.PrisRV = 0;
                                    WorkOrderLines.IaltRV = 0;
                                    WorkOrderLines.MomsRV = 0;

                                    string strTmp = "";
                                    // The note is the creating employee's initials followed by
                                    // '(Mobil)', such as 'AB (Mobil)'. When the creator has no
                                    // local employee, trimming leaves just '(Mobil)'.
                                    var medarb = e.Medarbejder
                                                .Where(w => w.mobil_id == AppProductLine.CreatedById)
                                                .FirstOrDefault();
                                    if (medarb != null)
                                        strTmp = medarb.Initials;
                                    strTmp += " (" + "Mobil" + ") ";

                                    WorkOrderLines.note = strTmp.Trim();

                                    // The app line's Id is stored as the line's mobile id.
                                    WorkOrderLines.mobil_id = AppProductLine.Id;

                                    WorkOrderLines.Company = Landaro.Utilities.GlobalVar.ActiveId;

                                    WorkOrderLines.BilagsType = 0;
                                    WorkOrderLines.BilagsNr = RaldaNia.BilagsNr;
                                    WorkOrderLines.wo_head_id = RaldaNia.Id;
                                    // The next line number for this BilagsNr comes from the
                                    // database. LinieType 1 is read back below to decide whether
                                    // inventory transactions are made.
                                    WorkOrderLines.LinieNr = db_work_order_func.get_next_line_no(0, RaldaNia.BilagsNr);
                                    WorkOrderLines.LinieType = 1;

                                    WorkOrderLines.VareNr = findproduct;

                                    // The line text is the local product name, unless the product
                                    // is the fallback product or has no name. In that case the
                                    // app's name is used, or, when the app gave a product number,
                                    // a text saying it is missing, such as 'Vare (123: Bolt)
                                    // findes ikke'.
                                    string sValue = "";
                                    if (VareItem != null && VareItem.VareNr != company_settings.arkamobil_fallback_product && !string.IsNullOrEmpty(VareItem.Navn))
                                            sValue = VareItem.Navn;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(AppProductNo))
                                            sValue = AppProductName;
                                        else
                                            sValue = "Vare (" + AppProductNo + ": " + AppProductName + ") findes ikke";
                                    }
                                    WorkOrderLines.Betegnelse = sValue.Trim();

                                    WorkOrderLines.Antal = quantityDecimal;
                                    if (VareItem != null)
                                        WorkOrderLines.Enhed = VareItem.Enhedsalg;

                                    // The VAT percentage and exchange rate come from the order
                                    // head, and TryParse leaves 0 when either is missing or not
                                    // numeric.
                                    decimal decMomsPct;
                                    decimal.TryParse(System.Convert.ToString(RaldaNia.MomsPct), out decMomsPct);

                                    decimal dKurs;
                                    decimal.TryParse(System.Convert.ToString(RaldaNia.Kurs), out dKurs);

                                    decimal dPris = 0;
                                    decimal dRabatPct = 0;

                                    // A nonzero app sales price on a line with a product is used
                                    // as it stands, with no discount. Otherwise calc_salesprice
                                    // works out the price and discount percentage from the
                                    // quantity, local product number, invoice customer, VAT
                                    // percentage, order currency, exchange rate and the order's
                                    // price code.
                                    if (AppProductLine.Product != null && AppProductLine.SalesPrice != 0.00M)
                                    {
                                        decimal.TryParse(System.Convert.ToString(AppProductLine.SalesPrice), out dPris);


                                        WorkOrderLines.Pris = dPris;
                                        WorkOrderLines.PrisRV = dPris;

                                        WorkOrderLines.RabatPct = 0.00M;
                                    }
                                    else
                                    {
                                        decimal dKurs2;
                                        decimal.TryParse(System.Convert.ToString(RaldaNia.Kurs), out dKurs2);

                                        string priskode = RaldaNia.DebPrisKode;
                                        string debitornr = RaldaNia.FakKundeNr;
                                        string valutakode = RaldaNia.Valuta;

                                        WoFunctions.calc_salesprice(quantityDecimal, findproduct, debitornr, decMomsPct, valutakode, dKurs2, priskode, ref dPris, ref dRabatPct);

                                        WorkOrderLines.Pris = dPris;
                                        WorkOrderLines.PrisRV = dPris;

                                        WorkOrderLines.RabatPct = dRabatPct;
                                    }

                                    decimal TmpIalt = 0;

                                    // The line total is price times quantity, reduced by the
                                    // discount percentage when it is positive, and rounded to two
                                    // decimals away from zero. Price 49.95, quantity 3 and a 10 %
                                    // discount give 149.85 × 0.9 = 134.865, which is stored as
                                    // 134.87.
                                    TmpIalt = dPris * quantityDecimal;
                                    if (dRabatPct > 0) TmpIalt = TmpIalt * (100 - dRabatPct) / 100;


                                    WorkOrderLines.Ialt = Math.Round(TmpIalt, 2, MidpointRounding.AwayFromZero);
                                    WorkOrderLines.IaltRV = Math.Round(TmpIalt, 2, MidpointRounding.AwayFromZero);

                                    WorkOrderLine_Costprice = 0.00M;

                                    // With a product, the VAT code, group, standard cost as
                                    // purchase price, weight per unit, stock code, location and
                                    // transport mode come from it. Without one, these stay null or
                                    // zero and the purchase price is 0.
                                    if (VareItem != null)
                                    {
                                        WorkOrderLines.VareMomsKode = VareItem.Salgsmomskode ?? 0;
                                        WorkOrderLines.VareGruppe = VareItem.Gruppe ?? 0;

                                        if (WorkOrderLine_Costprice == 0)
                                            decimal.TryParse(System.Convert.ToString(VareItem.StdKost), out WorkOrderLine_Costprice);

                                        decimal value;
                                        value = 0;
                                        decimal.TryParse(System.Convert.ToString(VareItem.VaegtPrEnhed), out value);
                                        WorkOrderLines.VægtPrEnhed = value;

                                        WorkOrderLines.LagerKode = VareItem.Lagerkode ?? 0;
                                        WorkOrderLines.Lokation = VareItem.Lokation;
                                        WorkOrderLines.TransportMåde = VareItem.Transportmaade;
                                    }
                                    else
                                    {
                                        WorkOrderLines.VareMomsKode = null;
                                        WorkOrderLines.VareGruppe = null;
                                        WorkOrderLines.VægtPrEnhed = 0.00M;
                                        WorkOrderLines.LagerKode = null;
                                        WorkOrderLines.Lokation = null;
                                        WorkOrderLines.TransportMåde = null;
                                    }

                                    WorkOrderLines.VareKøbsPris = WorkOrderLine_Costprice;

                                    // The error account from DBFaste stands in for any missing
                                    // accounting entry. Each of the three accounts is taken from
                                    // the first accounting row when that column is non-empty. With
                                    // no row, or with any exception while reading it, all three
                                    // get the error account.
                                    DBFaste db_faste = new DBFaste();
                                    string fejlkonto = db_faste.GetfejlkontoKonto();

                                    try
                                    {
                                        if (dt_sales_accounting.Rows.Count > 0)
                                        {
                                            if (string.IsNullOrEmpty(dt_sales_accounting.Rows[0]["VareSalgFinansNr"].ToString()))
                                                WorkOrderLines.VareSalgsFinansNr = fejlkonto;
                                            else
                                                WorkOrderLines.VareSalgsFinansNr = Convert.ToString(dt_sales_accounting.Rows[0]["VareSalgFinansNr"]);

                                            if (string.IsNullOrEmpty(dt_sales_accounting.Rows[0]["VareForbrugFinansNr"].ToString()))
                                                WorkOrderLines.VareForbrugFinansNr = fejlkonto;
                                            else
                                                WorkOrderLines.VareForbrugFinansNr = Convert.ToString(dt_sales_accounting.Rows[0]["VareForbrugFinansNr"]);

                                            if (string.IsNullOrEmpty(dt_sales_accounting.Rows[0]["LagerFinansNr"].ToString()))
                                                WorkOrderLines.LagerFinansNr = fejlkonto;
                                            else
                                                WorkOrderLines.LagerFinansNr = Convert.ToString(dt_sales_accounting.Rows[0]["LagerFinansNr"]);
                                        }
                                        else
                                        {
                                            WorkOrderLines.VareSalgsFinansNr = fejlkonto;
                                            WorkOrderLines.VareForbrugFinansNr = fejlkonto;
                                            WorkOrderLines.LagerFinansNr = fejlkonto;
                                        }
                                    }
                                    catch
                                    {
                                        WorkOrderLines.VareSalgsFinansNr = fejlkonto;
                                        WorkOrderLines.VareForbrugFinansNr = fejlkonto;
                                        WorkOrderLines.LagerFinansNr = fejlkonto;
                                    }

                                    DateTime dtLevering;
                                    // The delivery date is the app line's creation date. If it
                                    // cannot be parsed, TryParse leaves DateTime.MinValue.
                                    DateTime.TryParse(System.Convert.ToString(AppProductLine.CreatedDate), out dtLevering);

                                    WorkOrderLines.LeveringsDato = dtLevering;
                                    // Fixed values for a line from the app are transaction kind
                                    // 'F', empty Lager, BatchNr and EkspNr, and zero size,
                                    // intrastat and serial codes.
                                    WorkOrderLines.TransaktionsArt = "F";
                                    WorkOrderLines.Lager = "";
                                    WorkOrderLines.BatchNr = "";
                                    WorkOrderLines.SnBnKode = 0;
                                    WorkOrderLines.IntrastatLøbeNr = 0;
                                    WorkOrderLines.AfgiftPrEnhed = 0.00M;
                                    WorkOrderLines.EkspNr = "";
                                    WorkOrderLines.StrTab = 0;
                                    WorkOrderLines.StrKod = 0;

                                    if (VareItem != null)
                                        WorkOrderLines.Varetype = (VareItem.VareType == null) ? (short)0 : (short)VareItem.VareType;
                                    else
                                        WorkOrderLines.Varetype = 0;

                                    string fromtempvarenr = findproduct;


                                    // Ordered, delivered and remaining quantities start at zero.
                                    // The OPG_ fields get no employee and the current time for
                                    // both start and end.
                                    WorkOrderLines.OrdreAntal = 0.00M;
                                    WorkOrderLines.LevAntal = 0.00M;
                                    WorkOrderLines.RestAntal = 0.00M;
                                    WorkOrderLines.InColli = false;


                                    //work order begin time/data
                                    WorkOrderLines.OPG_employee_id = 0;
                                    WorkOrderLines.OPG_start_datetime = DateTime.Now;
                                    WorkOrderLines.OPG_end_datetime = DateTime.Now;
                                    WorkOrderLines.OPG_registered = false;
                                    //end of work order begin time/data

                                    decimal dKVPris = 0;
                                    if (VareItem != null)
                                        decimal.TryParse(System.Convert.ToString(VareItem.StdKostDiscount), out dKVPris);

                                    decimal decAvance = 0;
                                    decimal decKost = 0;
                                    // The margin base depends on sales_settings.cal_avance_from:
                                    // 'cost_price' uses the standard cost and 'list_price' uses
                                    // StdKostDiscount. Any other value leaves the base, and so the
                                    // margin, at 0. The margin is (price / base − 1) × 100, so
                                    // price 125 on base 100 gives 25, and a negative quantity
                                    // flips its sign.
                                    if (sales_settings.cal_avance_from == "cost_price")
                                        decKost = WorkOrderLine_Costprice;
                                    else if (sales_settings.cal_avance_from == "list_price")
                                        decKost = dKVPris;
                                    if (decKost != 0 && dPris != 0)
                                    {
                                        decimal decTmp = (dPris / decKost - 1) * 100;
                                        decAvance = decTmp;
                                    }
                                    else
                                        decAvance = 0;
                                    if (quantityDecimal < 0) decAvance *= -1;

                                    WorkOrderLines.avance = decAvance;
                                    // list_price stores StdKostDiscount, the same value the
                                    // 'list_price' setting uses as the margin base.
                                    WorkOrderLines.list_price = dKVPris;

                                    WorkOrderLines.art_id = 0;
                                    try
                                    {
                                        // came_from holds the enum name of CameFrom. If ToString
                                        // throws, the fixed text is used instead.
                                        WorkOrderLines.came_from = CameFrom.ToString();
                                    }
                                    catch
                                    {
                                        WorkOrderLines.came_from = "LandaroMobileApp";
                                    }

                                    // Creation and modification stamps both use the current user
                                    // and time, and the line is marked as not sent to invoice.
                                    WorkOrderLines.c_date = DateTime.Now;
                                    WorkOrderLines.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    WorkOrderLines.m_date = DateTime.Now;
                                    WorkOrderLines.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;

                                    WorkOrderLines.is_sendt_to_invoice = false;


                                    /* Diverse lands afgiftsberegning */
                                    decimal MiljøAfgift1 = 0;
                                    // The per-unit excise comes from the product's excise_tax.
                                    // CalcTotalLine_excise_tax fills the three amounts from the
                                    // quantity, that rate, the order's exchange rate and the
                                    // standard currency, and they are mapped onto the line's
                                    // Afgift fields below.
                                    if (VareItem != null)
                                        decimal.TryParse(System.Convert.ToString(VareItem.excise_tax), out MiljøAfgift1);

                                    decimal zexcise_tax = 0;
                                    decimal zexcise_taxRV = 0;
                                    decimal zexcise_tax2RV = 0;

                                    assemble_product_salesprice_method AssembleProductSalespriceMethod = assemble_product_salesprice_method.based_on_product;
                                    // The assembly price method starts as based_on_product and is
                                    // then taken from inventory_settings, cast to the enum.
                                    AssembleProductSalespriceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;

                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(quantityDecimal, MiljøAfgift1, dKurs, valuta, ref zexcise_tax, ref zexcise_taxRV, ref zexcise_tax2RV);

                                    // VAT follows the product's sales VAT code. With 'ingen', VAT
                                    // is added on top of price × quantity; with 'standart', price
                                    // × quantity is treated as VAT-inclusive and the VAT it
                                    // contains is taken out; 'momsfri' gives zero. For price 100,
                                    // quantity 2 and 25 %, 'ingen' gives 200 × 25 / 100 = 50 and
                                    // 'standart' gives 200 − 200 / 1.25 = 40. Without a product,
                                    // VAT is zero.
                                    if (VareItem != null)
                                    {
                                        if (!(string.IsNullOrEmpty(fromtempvarenr) || fromtempvarenr == findproduct))
                                        {
                                            // Under based_on_components, the excise amounts are
                                            // cleared and Moms and MomsRV stay zero. Only MomsPct
                                            // is set: to the order's percentage for 'ingen' and
                                            // 'standart', and to zero for 'momsfri' or any other
                                            // code.
                                            if (AssembleProductSalespriceMethod == assemble_product_salesprice_method.based_on_components)
                                            {
                                                MiljøAfgift1 = 0;
                                                zexcise_tax = 0;
                                                zexcise_taxRV = 0;
                                                zexcise_tax2RV = 0;
                                            }

                                            WorkOrderLines.MomsPct = decMomsPct;

                                            if (AssembleProductSalespriceMethod == assemble_product_salesprice_method.based_on_components)
                                            {
                                                WorkOrderLines.MomsPct = 0.00M;
                                                WorkOrderLines.Moms = 0.00M;
                                                WorkOrderLines.MomsRV = 0.00M;

                                                if ((VareItem.Salgsmomskode == (int)moms_code.ingen))
                                                {
                                                    WorkOrderLines.MomsPct = decMomsPct;
                                                }
                                                else if (VareItem.Salgsmomskode == (int)moms_code.standart)
                                                {
                                                    WorkOrderLines.MomsPct = decMomsPct;
                                                }
                                                else if (VareItem.Salgsmomskode == (int)moms_code.momsfri)
                                                {
                                                    WorkOrderLines.MomsPct = 0.00M;
                                                    WorkOrderLines.Moms = 0.00M;
                                                    WorkOrderLines.MomsRV = 0.00M;
                                                }
                                            }
                                            else
                                            {
                                                if ((VareItem.Salgsmomskode == (int)moms_code.ingen))
                                                {
                                                    WorkOrderLines.MomsPct = decMomsPct;
                                                    WorkOrderLines.Moms = (dPris * quantityDecimal) * decMomsPct / 100;
                                                    WorkOrderLines.MomsRV = (dPris * quantityDecimal) * decMomsPct / 100;
                                                }
                                                else if (VareItem.Salgsmomskode == (int)moms_code.standart)
                                                {
                                                    WorkOrderLines.MomsPct = decMomsPct;
                                                    WorkOrderLines.Moms = (dPris * quantityDecimal) - ((dPris * quantityDecimal) / (1 + (decMomsPct / 100)));
                                                    WorkOrderLines.MomsRV = (dPris * quantityDecimal) - ((dPris * quantityDecimal) / (1 + (decMomsPct / 100)));
                                                }
                                                else if (VareItem.Salgsmomskode == (int)moms_code.momsfri)
                                                {
                                                    WorkOrderLines.MomsPct = 0.00M;
                                                    WorkOrderLines.Moms = 0.00M;
                                                    WorkOrderLines.MomsRV = 0.00M;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if ((VareItem.Salgsmomskode == (int)moms_code.ingen))
                                            {
                                                WorkOrderLines.MomsPct = decMomsPct;
                                                WorkOrderLines.Moms = (dPris * quantityDecimal) * decMomsPct / 100;
                                                WorkOrderLines.MomsRV = (dPris * quantityDecimal) * decMomsPct / 100;
                                            }
                                            else if (VareItem.Salgsmomskode == (int)moms_code.standart)
                                            {
                                                WorkOrderLines.MomsPct = decMomsPct;
                                                WorkOrderLines.Moms = (dPris * quantityDecimal) - ((dPris * quantityDecimal) / (1 + (decMomsPct / 100)));
                                                WorkOrderLines.MomsRV = (dPris * quantityDecimal) - ((dPris * quantityDecimal) / (1 + (decMomsPct / 100)));
                                            }
                                            else if (VareItem.Salgsmomskode == (int)moms_code.momsfri)
                                            {
                                                WorkOrderLines.MomsPct = 0.00M;
                                                WorkOrderLines.Moms = 0.00M;
                                                WorkOrderLines.MomsRV = 0.00M;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorkOrderLines.MomsPct = 0.00M;
                                        WorkOrderLines.Moms = 0.00M;
                                        WorkOrderLines.MomsRV = 0.00M;
                                    }

                                    // AfgiftPrEnhedRV gets the product's raw per-unit excise, and
                                    // the other three fields get the amounts computed by
                                    // CalcTotalLine_excise_tax.
                                    WorkOrderLines.AfgiftPrEnhed = zexcise_tax;
                                    WorkOrderLines.AfgiftPrEnhedRV = MiljøAfgift1;
                                    WorkOrderLines.AfgiftPrLine = zexcise_taxRV;
                                    WorkOrderLines.AfgiftPrLineRV = zexcise_tax2RV;

                                    WorkOrderLines.Dim = RaldaNia.Dim;

                                    // The line is saved before the inventory step so that it has
                                    // its database Id. identification_id is set and saved
                                    // afterwards.
                                    e.OPGLIN_TMP.Add(WorkOrderLines);
                                    e.SaveChanges();

                                    order_processing order_processing = 0;
                                    string debinr = RaldaNia.FakKundeNr;
                                    string debiname = RaldaNia.FakKundeNavn;

                                    string varenr = GlobalVar.ActiveStdValuta;
                                    varenr = RaldaNia.Valuta;

                                    decimal decBundRabatPct = 0;
                                    decimal.TryParse(Convert.ToString(RaldaNia.BundRabatPct), out decBundRabatPct);

                                    long identification_id = 0;
                                    bool update_batch = true;

                                    int LineTypeInt = 0;
                                    // The line type is read back from LinieType and cast to
                                    // SalesLineTypes. Inventory transactions are created only when
                                    // it equals LagerVare_salg.
                                    int.TryParse(Convert.ToString(WorkOrderLines.LinieType), out LineTypeInt);
                                    SalesLineTypes order_line_types = SalesLineTypes.LagerVare_salg;
                                    order_line_types = (SalesLineTypes)LineTypeInt;

                                    if (order_line_types == SalesLineTypes.LagerVare_salg)
                                    {
                                        #region inventory_transactions_rel_times

                                        using (var connCreate = new db_conn())
                                        {
                                            identification_id = 0;

                                            System.Collections.Generic.List<OPGLIN_TMP> list = new System.Collections.Generic.List<OPGLIN_TMP>();
                                            list.Add(WorkOrderLines);

                                            // The inventory routine takes a DataRow, so the single
                                            // new line is turned into a one-row DataTable. The
                                            // routine also gets the company, the order status, the
                                            // order's bottom discount, the invoice customer's
                                            // number and name, and its own db_conn. It returns the
                                            // created transaction's identification id through the
                                            // ref argument.
                                            System.Data.DataTable WorkOrderLines_dt = ListConverter.ListConverter_ToDataTable<OPGLIN_TMP>(list, "OPGLIN_TMP");
                                            if (WorkOrderLines_dt.Rows.Count != 0)
                                            {
                                                System.Data.DataRow dr = WorkOrderLines_dt.Rows[0];

                                                if (InventoryFunctions.inven_transactions_from_order_lines(
                                                    Landaro.Utilities.GlobalVar.ActiveId, dr,
                                                    update_batch, order_processing, null,
                                                    wo_head_status, decBundRabatPct,
                                                    ref identification_id, debinr, debiname,
                                                    2, 0, connCreate.da, connCreate.cn, true, true))
                                                {

                                                }
                                            }
                                        }

                                        #endregion
                                    }

                                    // identification_id stays 0 when no inventory transaction was
                                    // made, and line_action 0 is written in the same save.
                                    WorkOrderLines.identification_id = identification_id;
                                    WorkOrderLines.line_action = 0;
                                    e.SaveChanges();

                                    //Opdater ordre lines
                                    using (var context = new LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        // Works out the profit for the order's line with the
                                        // highest Id, then the order totals, in a fresh context
                                        // that reads the saved line from the database.
                                        // CalcAndUpdateArbejdsOrdreTotal receives the order as a
                                        // one-row DataTable.
                                        OPGHVD_TMP WorkOrder = context.OPGHVD_TMP.Where(w => w.Id == WorkOrderLines.wo_head_id).FirstOrDefault();
                                        if (WorkOrder != null)
                                        {
                                            OPGLIN_TMP WorkOrderLine = context.OPGLIN_TMP.Where(w => w.wo_head_id == WorkOrderLines.wo_head_id).OrderByDescending(o => o.Id).FirstOrDefault();
                                            if (WorkOrderLine != null)
                                            {
                                                WoFunctions.OpenWoLineCalcProfit(context, WorkOrder, WorkOrderLine, true);
                                            }
                                        }

                                        List<OPGHVD_TMP> List1 = new List<OPGHVD_TMP>();
                                        List1.Add(WorkOrder);
                                        WoFunctions.CalcAndUpdateArbejdsOrdreTotal(ListConverter.ListConverter_ToDataTable<OPGHVD_TMP>(List1, "OPGHVD_TMP"), SqlConnectTranactionsType.ThisUser);
                                    }

                                }

                                // Each app line of this order is marked as seen through the API,
                                // including lines that already existed.
                                if (AppProductLine != null)
                                    LandaroMobileAPI.ApiPutProductRegistrationsSetSeen(AppProductLine.Id);
                            }
                        }
                    }

                    // Stores each answer form attached to the work order itself as a PDF document.
                    // Empty ids are skipped and every other id is fetched from the API. A form is
                    // saved only when it has Status 1 and no company document carries its id as
                    // mobile id yet, so running the sync again does not store it twice.
                    if (AppWorkOrder.AnswerFormIds != null)
                    {
                        List<string> WoAnswerFormIdsList = AppWorkOrder.AnswerFormIds;
                        if (WoAnswerFormIdsList.Any())
                        {
                            string fromurl = AppWorkOrder.AnswerFormPdfUrls != null ? AppWorkOrder.AnswerFormPdfUrls.FirstOrDefault() : "";
                            foreach (string IdItem in WoAnswerFormIdsList)
                            {
                                if (!string.IsNullOrEmpty(IdItem))
                                {
                                    //Get answer Item
                                    AnswerForms ThisAnswerForms_WoDoc = null;
                                    ThisAnswerForms_WoDoc = LandaroMobileAPI.ApiGetAnswerFormsOnID(IdItem, true);

                                    //Save answer Item as document
                                    if (ThisAnswerForms_WoDoc != null && ThisAnswerForms_WoDoc.Status == 1)
                                    {
                                        if (!e.Documents.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == ThisAnswerForms_WoDoc.Id).Any())
                                        {
                                            // The PDF is requested as base64 and decoded, and an
                                            // empty answer or zero decoded bytes means no document
                                            // is stored.
                                            string pdfBase64Data = LandaroMobileAPI.ApiGetAnswerFormsPdfOnID(ThisAnswerForms_WoDoc.Id, true);

                                            if (!string.IsNullOrEmpty(pdfBase64Data))
                                            {
                                                string fileExtension = "";
                                                byte[] bytes = Document_tools.Base64ToByteArray(pdfBase64Data, ref fileExtension);
                                                if (bytes != null && bytes.Length != 0)
                                                {
                                                    DocumentsEntities entity = new DocumentsEntities();
                                                    entity.company = Landaro.Utilities.GlobalVar.ActiveId;
                                                    entity.createdBy = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    entity.createdDate = DateTime.Now;
                                                    // The description holds the import time in
                                                    // dd.MM.yyyy HH:mm form followed by a fixed text,
                                                    // and the file name is the form's display name plus
                                                    // the decoded extension.
                                                    entity.description = "(" + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + ")" + Environment.NewLine + "Arbejdsordre kontrolskema fra Landaro mobil app";
                                                    entity.documentData = bytes;
                                                    entity.documentTypesId = 0;
                                                    entity.fileName = ThisAnswerForms_WoDoc.DisplayName + "." + fileExtension;

                                                    entity.fileExtension = fileExtension;
                                                    entity.fileSize = bytes.Length;
                                                    entity.fromLinkId = RaldaNia.BilagsNr.ToString();
                                                    entity.fromModule = 1;
                                                    entity.fromSubModule = (int)MWWd_work_order.ts_3_sub_modules.mobil;
                                                    entity.kontoNr = RaldaNia.FakKundeNr;
                                                    entity.locked = false;
                                                    entity.lockedBy = -1; //*ex. default sat da i starten
                                                    entity.modifiedBy = -1;
                                                    entity.modifiedDate = DateTime.Now;

                                                    // The form's own id is stored as mobile id, which
                                                    // the existence check above matches on in later
                                                    // runs.
                                                    entity.mobil_id = ThisAnswerForms_WoDoc.Id;

                                                    DBDocuments db_documents = new DBDocuments();
                                                    if (db_documents.OpretDocuments(entity))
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
                    
                    //billeder
                    List<WorkOrderImages> result_WoImages = LandaroMobileAPI.ApiGetWorkordersImages(AppWorkOrder.Id);
                    // Fetches the work order's photos from the API and stores each one as a
                    // document only once, matched on mobile id across the company. Images with
                    // empty base64 data, or with no decoded bytes, are skipped.
                    if (result_WoImages.Any())
                    {
                        foreach (var WoImageItem in result_WoImages)
                        {
                            if (!e.Documents.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == WoImageItem.Id).Any())
                            {
                                string base64Image = WoImageItem.base64Image;
                                if (!string.IsNullOrEmpty(base64Image))
                                {
                                    string fileExtention = "";
                                    byte[] bArr = Document_tools.Base64ToByteArray(base64Image, ref fileExtention);

                                    if (bArr != null && bArr.Length != 0)
                                    {
                                        DocumentsEntities entity = new DocumentsEntities();
                                        entity.company = Landaro.Utilities.GlobalVar.ActiveId;
                                        entity.createdBy = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        entity.createdDate = DateTime.Now;
                                        entity.description = "Foto fra Landaro mobil app";
                                        entity.documentData = bArr;
                                        entity.documentTypesId = 0;
                                        // The app's original file name is kept, while the stored
                                        // extension comes from decoding the base64 data.
                                        entity.fileName = WoImageItem.originalFileName;

                                        entity.fileExtension = fileExtention;
                                        entity.fileSize = bArr.Length;
                                        entity.fromLinkId = RaldaNia.BilagsNr.ToString();
                                        entity.fromModule = 1;
                                        entity.fromSubModule = (int)MWWd_work_order.ts_3_sub_modules.mobil;
                                        entity.kontoNr = RaldaNia.FakKundeNr;
                                        entity.locked = false;
                                        entity.lockedBy = -1; //*ex. default sat da i starten
                                        entity.modifiedBy = -1;
                                        entity.modifiedDate = DateTime.Now;

                                        // The image id becomes the document's mobile id, so the
                                        // check above finds it on the next run and skips it.
                                        entity.mobil_id = WoImageItem.Id;

                                        DBDocuments db_documents = new DBDocuments();
                                        if (db_documents.OpretDocuments(entity))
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

        #endregion


    }
}
