/*
 * Sends one local work order to the mobile app's API and records the result locally. The entry
 * method only reports progress and delegates to SyncWorkOrder. SyncWorkOrder loads the order if
 * needed, then resolves or creates the app customer, the responsible person and the assigned
 * employees. It builds the request JSON by hand and sends it as a POST for a new app order or a
 * PUT for an existing one. On success it writes the app id, status and sync flag both to the
 * passed entity and to the database row.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Landaro.ThirdParty.LandaroMobile
{
    public partial class LandaroMobileFunctions
    {
        /// <summary>
        /// Pushes the given work order to the app; the caller logs in before and out after.
        /// </summary>
        public static Task WorkOrderLandaroToApp_Single(OPGHVD_TMP RaldaNia, IProgress<string> progress)
        {
            // The progress reporter may be null; the message is sent before the transfer starts,
            // not after it finishes.
            progress?.Report("Overfører arbejdsordre…");
            // An id of 0 makes SyncWorkOrder use the passed entity, and both check flags are
            // false, so a synced or locked order is still pushed.
            return SyncWorkOrder(0, RaldaNia, false, false);
        }

        /// <summary>
        /// Pushes one local work order to the mobile app, creating it there (POST) or updating it
        /// (PUT). Either WoId or RaldaNia must be given; a passed entity wins over the id.
        /// With CheckSyncToMobil or CheckLocked set, an order already flagged sync_to_mobil or
        /// Locked is skipped silently.
        /// </summary>
        public async static Task SyncWorkOrder(int WoId, OPGHVD_TMP RaldaNia, bool CheckSyncToMobil, bool CheckLocked)
        {
            // With no positive id and no entity the method returns at once, doing nothing.
            if (WoId > 0 || RaldaNia != null) 
            {
                if (RaldaNia == null) 
                { 
                    // The lookup is limited to the active company, so an id from another company
                    // finds nothing and the method ends without any API call.
                    using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    { RaldaNia = db.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == WoId); }
                }
                // A skipped order and a missing row both end the method without any message or
                // exception.
                if (RaldaNia != null && !(CheckSyncToMobil && RaldaNia.sync_to_mobil.GetValueOrDefault()) && !(CheckLocked && RaldaNia.Locked.GetValueOrDefault()))
                {
                    // The whole app work order list is fetched on each call; a null result ends
                    // the sync silently.
                    List<WorkOrderSimple> AppWorkOrderList = LandaroMobileAPI.ApiGetWorkordersSimple();
                    if (AppWorkOrderList != null) 
                    {
                        // The app order is matched on its RaldaNia number against the local
                        // BilagsNr, and the first match wins. Whether one is found decides between
                        // PUT and POST further down.
                        WorkOrderSimple AppWorkOrder = AppWorkOrderList.Where(w => w.RaldaNiaNumber == RaldaNia.BilagsNr).FirstOrDefault();
                        // The app company is taken from the employee set in
                        // company_settings.arkamobil_employee. If that employee cannot be fetched,
                        // nothing is sent.
                        Employee AppWorkOrderRegisteredForEmployee = LandaroMobileAPI.ApiGetEmployeesOnID(false, company_settings.arkamobil_employee); 
                        if (AppWorkOrderRegisteredForEmployee != null)
                        {
                            // CompanyId is only used when a customer has to be created in the app.
                            string CompanyId = AppWorkOrderRegisteredForEmployee.Department.Company.Id;
                            // The invoice customer is found by debitor number in the cached
                            // customer list, ignoring entries with id 0 or less. Without a match,
                            // the order is not sent.
                            Debitor LandaroCustomer = InMemoryLists.Customers(false).Where(w => (w.DebitorNr == RaldaNia.FakKundeNr && w.id>0)).FirstOrDefault();
                            if (LandaroCustomer != null) 
                            {
                                int CustomerLandaroId;
                                // A failed parse leaves CustomerLandaroId at 0.
                                int.TryParse(Convert.ToString(LandaroCustomer.id), out CustomerLandaroId);
                                string MobilId = LandaroCustomer.mobil_id;
                                string DebitorNo = LandaroCustomer.DebitorNr;
                                string VatNo = LandaroCustomer.DebitorNr;
                                string Name = LandaroCustomer.Navn;

                                // A customer with no mobile id is first created in the app. The
                                // returned id is kept in MobilId and on the cached customer object
                                // so the lookup below can find it.
                                if (String.IsNullOrEmpty(MobilId)) 
                                {
                                    Customer NewCustomer = CustomerLandaroToApp(LandaroCustomer, null, CompanyId);
                                    MobilId = NewCustomer.Id;
                                    LandaroCustomer.mobil_id = NewCustomer.Id;
                                    NewCustomer = null;
                                }

                                // If the direct lookup by id fails, the full company customer list
                                // is searched. The order is mobile id, then debitor number, then
                                // the VAT registration field, then full name, and the first hit
                                // stops the search.
                                Customer AppCustomer = LandaroMobileAPI.ApiGetCustomersOnID(MobilId, false);
                                List<Customer> AppCustomerList = null;
                                if (AppCustomer == null)
                                {
                                    AppCustomerList = LandaroMobileAPI.ApiGetCustomersCompany(true);
                                    if (AppCustomerList != null && AppCustomerList.Count > 0)
                                    {
                                        if (!String.IsNullOrEmpty(MobilId)) AppCustomer = AppCustomerList.Where(w => w.Id == MobilId).FirstOrDefault();
                                        if (AppCustomer == null && !String.IsNullOrEmpty(DebitorNo)) AppCustomer = AppCustomerList.Where(w => w.DebitorNumber == DebitorNo).FirstOrDefault();
                                        if (AppCustomer == null && !String.IsNullOrEmpty(VatNo)) AppCustomer = AppCustomerList.Where(w => w.VatRegistrationNumber == VatNo).FirstOrDefault();
                                        if (AppCustomer == null && !String.IsNullOrEmpty(Name)) AppCustomer = AppCustomerList.Where(w => w.FullName == Name).FirstOrDefault();
                                    }
                                }

                                // Only when every lookup failed is the customer created in the
                                // app, so AppCustomer is non-null from here on unless that
                                // creation returns null.
                                if (AppCustomer == null) AppCustomer = CustomerLandaroToApp(LandaroCustomer, AppCustomer, CompanyId);

                                string AppId = "";
                                string Title = RaldaNia.OpgTitle;
                                string Description = RaldaNia.OpgBeskrivelse;
                                string InternalDescription = RaldaNia.OpgInternTxt;
                                // The invoice address is the default. For Adr1 "Main St 1", empty
                                // Adr2, PostNr "8000" and By "Aarhus", the text "Main St 1,,8000
                                // Aarhus" becomes "Main St 1,8000 Aarhus".
                                string AlternateAddress = (RaldaNia.FakKundeAdr1 + "," + RaldaNia.FakKundeAdr2 + "," + RaldaNia.FakKundePostNr + " " + RaldaNia.FakKundeBy).Replace(",,", ",");
                                // The delivery address replaces it as soon as any of its four
                                // parts is non-empty, and it is joined the same way.
                                if(!(String.IsNullOrEmpty(RaldaNia.LevKundeAdr1) && String.IsNullOrEmpty(RaldaNia.LevKundeAdr2) && String.IsNullOrEmpty(RaldaNia.LevKundePostNr)) || !String.IsNullOrEmpty(RaldaNia.LevKundeBy)) AlternateAddress = (RaldaNia.LevKundeAdr1 + "," + RaldaNia.LevKundeAdr2 + "," + RaldaNia.LevKundePostNr + " " + RaldaNia.LevKundeBy).Replace(",,", ",");
                                string AlternateName = RaldaNia.FakKundeNavn;
                                string AlternatePhoneNumber = RaldaNia.FakKundeTlf;
                                string AlternateMobileNumber = RaldaNia.FakKundeMobil;
                                string AlternateEmail = RaldaNia.PDFEmail;
                                // Each delivery contact field overrides its invoice counterpart on
                                // its own, so a delivery name can be combined with an invoice
                                // phone number.
                                if(!String.IsNullOrEmpty(RaldaNia.LevKundeNavn)) AlternateName = RaldaNia.LevKundeNavn;
                                if(!String.IsNullOrEmpty(RaldaNia.LevKundeTlf)) AlternatePhoneNumber = RaldaNia.LevKundeTlf;
                                if(!String.IsNullOrEmpty(RaldaNia.LevKundeMobil)) AlternateMobileNumber = RaldaNia.LevKundeMobil;
                                if(!String.IsNullOrEmpty(RaldaNia.LevKundeEmail)) AlternateEmail = RaldaNia.LevKundeEmail;
                                string CustomerId = "";
                                string CustomerReference = RaldaNia.KundeReference;
                                string ResponsibleId = "";
                                string AssignedEmployeeIds = "";
                                bool EmployeeCanAssignSelf = false;
                                bool IsCritical = false;
                                // A value that does not parse as a boolean, including a missing
                                // one, leaves IsCritical false, because a failed TryParse writes
                                // false.
                                bool.TryParse(Convert.ToString(RaldaNia.is_critical), out IsCritical);
                                int Status = RaldaNia.OpgStatus.GetValueOrDefault();
                                // A null or zero local status is replaced by the configured sync
                                // status. That value is also written back locally after a
                                // successful call.
                                if (Status == 0) Status = company_settings.arkamobil_change_status_on_sync;
                                DateTime SyncStart = DateTime.Now;
                                DateTime SyncEnd = DateTime.Now;
                                // A plan date that is missing or fails to parse falls back to
                                // the current time.
                                if (!DateTime.TryParse(Convert.ToString(RaldaNia.OpgPlanStartDate), out SyncStart)) SyncStart = DateTime.Now;
                                if (!DateTime.TryParse(Convert.ToString(RaldaNia.OpgPlanSlutDate), out SyncEnd)) SyncEnd = DateTime.Now;
                                // The app gets at least a 30 minute slot. A start of 10:00 with an
                                // end of 09:00 or 10:00 is sent as 10:00 to 10:30.
                                if (SyncEnd <= SyncStart) SyncEnd = SyncStart.AddMinutes(30);
                                // Times are sent as local time without any zone offset.
                                string EstimatedStart = SyncStart.ToString("yyyy-MM-dd'T'HH:mm:ss");
                                string EstimatedEnd = SyncEnd.ToString("yyyy-MM-dd'T'HH:mm:ss");
                                string UpdateType = "";
                                // An existing app order is updated by its id. Its customer id
                                // comes from the resolved customer, or else stays as the customer
                                // already on the app order.
                                if (AppWorkOrder != null)
                                {
                                    AppId = AppWorkOrder.Id;
                                    if (AppCustomer != null) CustomerId = AppCustomer.Id;
                                    else if (AppWorkOrder.Customer != null && !String.IsNullOrEmpty(AppWorkOrder.Customer.Id)) CustomerId = AppWorkOrder.Customer.Id;
                                    UpdateType = "PUT";
                                }
                                else
                                {
                                    AppId = "";
                                    CustomerId = "";
                                    if (AppCustomer != null) CustomerId = AppCustomer.Id;
                                    // A new order is sent with an empty id, and the app assigns
                                    // one.
                                    UpdateType = "POST";
                                }

                                List<string> LandaroEmployees = new List<string>();
                                using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // The responsible person is looked up by id without a company
                                    // filter; without a mobile id, an empty responsibleId is sent.
                                    Medarbejder LandaroResponsible = db.Medarbejder.Where(w => w.Id == RaldaNia.OpgAnsvarlig).FirstOrDefault();
                                    if (LandaroResponsible != null && !String.IsNullOrEmpty(LandaroResponsible.mobil_id)) ResponsibleId = LandaroResponsible.mobil_id;
                                    else ResponsibleId = "";

                                    // Only non-archived assignments count, where Archived is false
                                    // or null. Ordering by Id keeps the assigned ids in assignment
                                    // order.
                                    var LandaroOgpEmp = db.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == RaldaNia.Id && (w.Archived == false || w.Archived == null)).OrderBy(ob => ob.Id).ToList();
                                    // Employees must be active and marked to show on work orders;
                                    // other assigned employees are dropped.
                                    var LandaroEmpList = db.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true && w.ShowOnWorkorder == true).OrderBy(ob => ob.Name).ToList();
                                    
                                    List<Employee> AppEmployees = LandaroMobileAPI.ApiGetEmployeesCompany(true);
                                    foreach (var Item in LandaroOgpEmp)
                                    {
                                        var LandaroEmployee = LandaroEmpList.Where(w => w.Id == Item.MedarbejderId).FirstOrDefault();
                                        if (LandaroEmployee != null && !String.IsNullOrEmpty(LandaroEmployee.mobil_id)) 
                                        {
                                            // An id is added once, and only if the app's employee
                                            // list contains it, so ids unknown to the app are
                                            // never sent.
                                            if (!LandaroEmployees.Contains(LandaroEmployee.mobil_id) && AppEmployees.Where(w => w.Id == LandaroEmployee.mobil_id).Any()) LandaroEmployees.Add(LandaroEmployee.mobil_id);
                                        }
                                    }
                                    LandaroResponsible = null;
                                    LandaroOgpEmp = null;
                                    LandaroEmpList = null;
                                    AppEmployees = null;
                                }

                                // Two ids a and b become "a","b", sent as ["a","b"]. With no ids
                                // the array is empty and employees may assign themselves.
                                if(LandaroEmployees.Count > 0) AssignedEmployeeIds = "\"" + String.Join("\",\"", LandaroEmployees) +"\"";
                                else EmployeeCanAssignSelf = true;

                                string[] PDFforms = new string[] { };
                                
                                // One specific license key gets a fixed question form id. Any
                                // other key gets a single empty entry, which the check below turns
                                // into no forms.
                                if (GlobalVar.LicenseAboDetails.LicenseKey == "LICENSE-KEY-PLACEHOLDER") PDFforms = new string[] { "3180a292-ae23-45ba-9a4f-3f50c59f7738" };
                                else PDFforms = new string[] { "" };
                                string PDFformsAppendable = "";
                                // An array holding one empty string yields an empty
                                // questionFormIds array rather than [""].
                                if (PDFforms.Length > 0 && PDFforms[0] != "") PDFformsAppendable = "\"" + String.Join("\",\"", PDFforms) + "\"";

                                // The JSON is built by string concatenation. Each text field
                                // passes through remove_unwanted_char, booleans are lowercased to
                                // JSON literals, and status is written as a bare number.
                                string WorkorderSynchJson = "";
                                WorkorderSynchJson += "{";
                                WorkorderSynchJson += "\"id\": \"" + remove_unwanted_char(AppId) + "\",";
                                WorkorderSynchJson += "\"title\": \"" + remove_unwanted_char(Title) + "\",";
                                WorkorderSynchJson += "\"description\": \"" + remove_unwanted_char(Description) + "\",";
                                WorkorderSynchJson += "\"internalDescription\": \"" + remove_unwanted_char(InternalDescription) + "\",";
                                WorkorderSynchJson += "\"alternateAddress\": \"" + remove_unwanted_char(AlternateAddress) + "\",";
                                WorkorderSynchJson += "\"alternateName\": \"" + remove_unwanted_char(AlternateName) + "\",";
                                WorkorderSynchJson += "\"alternatePhoneNumber\": \"" + remove_unwanted_char(AlternatePhoneNumber) + "\",";
                                WorkorderSynchJson += "\"alternateMobileNumber\": \"" + remove_unwanted_char(AlternateMobileNumber) + "\",";
                                WorkorderSynchJson += "\"alternateEmail\": \"" + remove_unwanted_char(AlternateEmail) + "\",";
                                WorkorderSynchJson += "\"customerId\": \"" + remove_unwanted_char(CustomerId) + "\",";
                                WorkorderSynchJson += "\"customerReference\": \"" + remove_unwanted_char(CustomerReference) + "\",";
                                WorkorderSynchJson += "\"responsibleId\": \"" + remove_unwanted_char(ResponsibleId) + "\",";
                                // The employee ids are inserted already quoted and do not pass
                                // through remove_unwanted_char.
                                WorkorderSynchJson += "\"assignedEmployeeIds\": [" + AssignedEmployeeIds + "]";
                                WorkorderSynchJson += ",\"employeeCanAssignSelf\": " + EmployeeCanAssignSelf.ToString().ToLower() + "";
                                WorkorderSynchJson += ",\"isCritical\": " + IsCritical.ToString().ToLower() + "";
                                WorkorderSynchJson += ",\"status\": " + Status.ToString() + "";
                                WorkorderSynchJson += ",\"estimatedStart\": \"" + EstimatedStart + "\"";
                                WorkorderSynchJson += ",\"estimatedEnd\": \"" + EstimatedEnd + "\"";
                                WorkorderSynchJson += ",\"questionFormIds\": [" + PDFformsAppendable + "]";
                                WorkorderSynchJson += "}";
                               
                                // AppId is passed by ref, so after a POST it holds the id the app
                                // assigned. That id is stored locally as mobil_id. A failed call
                                // (null) leaves the order as it was, not flagged as synced.
                                if (LandaroMobileAPI.ApiPostPutWorkOrdersOnID(ref AppId, WorkorderSynchJson, UpdateType, false) == null) return;
                                // The passed entity is updated too, so the caller sees the new
                                // mobile id and sync state without reloading.
                                RaldaNia.OpgStatus = Status;
                                RaldaNia.mobil_id = AppId;
                                RaldaNia.is_sync_to_mobil = true;
                                // This save runs only after the API call succeeded, so a local row
                                // is marked synced only when the app accepted it.
                                using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // The row is reloaded in a new context because the passed
                                    // entity may come from another context or none.
                                    var WorkOrder = db.OPGHVD_TMP.Where(w => w.Id == RaldaNia.Id).FirstOrDefault();
                                    // If the row no longer exists, nothing is saved, but the
                                    // passed entity keeps its new values.
                                    if (WorkOrder != null)
                                    {
                                        WorkOrder.OpgStatus = Status;
                                        WorkOrder.mobil_id = AppId;
                                        WorkOrder.is_sync_to_mobil = true;
                                        db.SaveChanges();
                                    }
                                    WorkOrder = null;
                                }
                            }
                            // These references are cleared on every path through the employee
                            // branch, whether or not a customer was found.
                            CompanyId = null;
                            LandaroCustomer = null;
                        }
                        AppWorkOrder = null;
                        AppWorkOrderRegisteredForEmployee = null;
                    }
                }
            }
        }

    }
}
