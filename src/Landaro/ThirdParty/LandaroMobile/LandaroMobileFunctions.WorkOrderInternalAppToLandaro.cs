/*
 * Moves work data between the mobile app and the local database for the active company, in both
 * directions. Time registrations from the app become employee journal lines. On the way, the code
 * creates the employee's journal, the hour type and the employee-to-type link when they are
 * missing, or it updates the times of an unregistered line it synced before. Work orders go the
 * other way through a login, sync and logout sequence, either one by one or for each flagged
 * order. Calendar appointments from the app become schedule entries; those given a default
 * internal type are first pushed back to the app.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Diagnostics;
using Landaro.Utilities.EF;
using Landaro.Utilities.ScheduleEntities;
using Landaro.Shared_forms.Schedule;

namespace Landaro.ThirdParty.LandaroMobile
{
    public partial class LandaroMobileFunctions
    {
        #region WorkOrder
        /// <summary>
        /// Turns completed app activities into journal lines, and updates the times of unregistered
        /// lines created earlier for the same activity. Each activity Id maps to at most one line:
        /// existence is checked against a list preloaded once and extended as lines are created.
        /// Nothing is returned. Failures are logged per activity and do not stop the rest of the
        /// batch.
        /// </summary>
        private static void WorkOrderInternalAppToLandaro(List<TimeRegistrationSimple> TimeRegistrationList, IProgress<string> progress)
        {
            using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) // En DataContext, hvor den type Landaro Standard Directories er indlæst
            {
                // A null list does nothing beyond opening and disposing the context.
                if (TimeRegistrationList != null)
                {
                    #region Preloaded data

                    // Medarbejder og MedarbejderKladde
                    List<Medarbejder> EmployeeList = EF_DataContext.Medarbejder.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                    // The employees, journals and invoice-type-3 lines of the active company are
                    // loaded once, so the per-activity lookups below run in memory rather than as
                    // queries.
                    List<MedarbKladde> EmployeeKladdeList = EF_DataContext.MedarbKladde.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();

                    // Medarbejderens opførte timer og timepriser
                    List<Landaro.Utilities.EF.Work_task_lines_Temp> EmployeeWorkorderLineList = EF_DataContext.Work_task_lines_Temp.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.line_invoiceType == 3).ToList();

                    // Ordrebeskrivelse og arbejdsbeskrivelse
                    AnswerForms AF = null;
                    // AF and WoDescription live outside the registration loop, so they are shared
                    // across every registration in the batch. A registration with no form Id, or
                    // one whose form has another status, reuses the description left by an earlier
                    // one.
                    string WoDescription = "";

                    #endregion Preloaded data

                    foreach (TimeRegistrationSimple TimeRegistrationItem in TimeRegistrationList)
                    {
                        string KladdeNavn = "";
                        string KladdeID = "";

                        // Registrations with no employee, or whose employee mobil_id matches no
                        // local employee, are skipped without any log entry.
                        if (TimeRegistrationItem.Employee != null)
                        {
                            Medarbejder Employee = EmployeeList.Where(w => w.mobil_id == TimeRegistrationItem.Employee.Id).FirstOrDefault();

                            if (Employee != null)
                            {
                                KladdeNavn = Employee.Name;
                                KladdeID = Employee.Initials;

                                // Find evt. eksisterende kladde
                                MedarbKladde EmployeeKladde = EmployeeKladdeList.Where(w => w.MedarbejderId == Employee.Id).FirstOrDefault();

                                // The new journal is saved at once because its database Id is
                                // needed as the journal reference when the line is created further
                                // down.
                                if (EmployeeKladde == null)
                                {
                                    MedarbKladde NewEmployeeKladde = new MedarbKladde
                                    {
                                        Company = Landaro.Utilities.GlobalVar.ActiveId,
                                        KladdeNavn = Employee.Name,
                                        UserName = Employee.Username,
                                        InUse = false,
                                        MedarbejderId = Employee.Id,
                                        c_date = DateTime.Now,
                                        c_by = 0,
                                        ShowBooked = true,
                                        is_active = true
                                    };
                                    EF_DataContext.MedarbKladde.Add(NewEmployeeKladde);
                                    EF_DataContext.SaveChanges();

                                    EmployeeKladde = NewEmployeeKladde;
                                }

                                #region Complete WorkOrders
                                // Dan evt. nye aktiviteter.
                                if (TimeRegistrationItem.Activities != null)
                                {
                                    foreach (Activity ActivityItem in TimeRegistrationItem.Activities)
                                    {
                                        // Activities not marked complete are ignored entirely, so
                                        // an open activity neither creates nor updates a line.
                                        if (ActivityItem.complete == true)
                                        {
                                            try
                                            {
                                                // Hvis ikke den eksistere
                                                if (EmployeeWorkorderLineList.Where(w => w.mobil_id == ActivityItem.Id).Any() == false)
                                                {
                                                    #region Stop > Start
                                                    // An activity whose start equals its stop produces
                                                    // nothing, here and in the update branch below.
                                                    if (!(ActivityItem.Start == ActivityItem.Stop))
                                                    {
                                                        #region WorkOrder Info

                                                        // Hent svarformularen fra app'en
                                                        if ((!string.IsNullOrEmpty(TimeRegistrationItem.AnswerFormId) && AF == null)
                                                        || (!string.IsNullOrEmpty(TimeRegistrationItem.AnswerFormId) && AF != null && AF.Id != TimeRegistrationItem.AnswerFormId))
                                                        {
                                                            AF = LandaroMobileAPI.ApiGetAnswerFormsOnID(TimeRegistrationItem.AnswerFormId, true);
                                                            // Only a form with status 1 replaces the
                                                            // description. Otherwise WoDescription keeps
                                                            // whatever value it had before.
                                                            if (AF != null && AF.Status == 1)
                                                            {
                                                                // FirstOrDefault gives null when no answer has that
                                                                // description; the concatenation further down treats
                                                                // null as empty text.
                                                                WoDescription = AF.SingleAnswers.Where(r => r.Description == "Arbejdsbeskrivelse").Select(r => r.Answer).FirstOrDefault();
                                                                string WoExtendedDescription = AF.SingleAnswers.Where(r => r.Description == "Beskrivelse").Select(r => r.Answer).FirstOrDefault() ?? "";
                                                            }
                                                        }

                                                        // Findes aktuel HourType?
                                                        TimeEntryTypes TimeEntryType = null;
                                                        // With no hour type from the app, the employee's
                                                        // standard type is used: the first employee-to-type
                                                        // row found, then the type it points to. If the
                                                        // employee has no such row, TimeEntryType stays
                                                        // null.
                                                        if (ActivityItem.HourType == null)
                                                        {
                                                            MedarbTimeEntryTypes StandardTimeEntryType = EF_DataContext.MedarbTimeEntryTypes.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId && w.employee_id == Employee.Id).FirstOrDefault();
                                                            if (StandardTimeEntryType != null)
                                                            {
                                                                TimeEntryType = EF_DataContext.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id.Equals(StandardTimeEntryType.time_entry_types_id)).FirstOrDefault();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Hour types from the app are matched to local types
                                                            // by mobil_id within the active company.
                                                            TimeEntryType = EF_DataContext.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == ActivityItem.HourType.Id).FirstOrDefault();
                                                        }

                                                        // A missing type is created only when the app named
                                                        // one. With no app hour type and no standard type,
                                                        // TimeEntryType stays null and the guard below skips
                                                        // the activity.
                                                        if (TimeEntryType == null)
                                                        {
                                                            if (ActivityItem.HourType != null)
                                                            {
                                                                // A type created here starts with zero list, cost
                                                                // and sale prices and the company fallback product.
                                                                // It is saved at once so that its generated id can
                                                                // be used for the employee link and the line.
                                                                TimeEntryTypes NewTimeEntryType = new TimeEntryTypes
                                                                {
                                                                    Company = Landaro.Utilities.GlobalVar.ActiveId,
                                                                    name = ActivityItem.HourType.Name,
                                                                    mobil_id = ActivityItem.HourType.Id,
                                                                    description = "",
                                                                    product_no = Landaro.Parameters.company_settings.arkamobil_fallback_product,
                                                                    line_text = ActivityItem.HourType.Name,
                                                                    entry_type = 1,
                                                                    list_price = 0,
                                                                    cost_price = 0,
                                                                    sale_price = 0,
                                                                    is_active = true
                                                                };
                                                                EF_DataContext.TimeEntryTypes.Add(NewTimeEntryType);
                                                                EF_DataContext.SaveChanges();
                                                                TimeEntryType = NewTimeEntryType;
                                                            }
                                                        }

                                                        if (TimeEntryType != null)
                                                        {

                                                            // Each employee gets a link row for the type before
                                                            // a line is written. A link is added only when none
                                                            // exists for this company, employee and type.
                                                            MedarbTimeEntryTypes ActivityItemHourTypeEmployee = EF_DataContext.MedarbTimeEntryTypes.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId
                                                                && w.employee_id == Employee.Id && w.time_entry_types_id == TimeEntryType.id).FirstOrDefault();
                                                            if (ActivityItemHourTypeEmployee == null)
                                                            {
                                                                MedarbTimeEntryTypes NewActivityItemHourTypeEmployee = new MedarbTimeEntryTypes
                                                                {
                                                                    company = Landaro.Utilities.GlobalVar.ActiveId,
                                                                    employee_id = Employee.Id,
                                                                    time_entry_types_id = TimeEntryType.id,
                                                                    product_no = string.IsNullOrEmpty(TimeEntryType.product_no) ? Landaro.Parameters.company_settings.arkamobil_fallback_product : TimeEntryType.product_no,
                                                                    line_text = ActivityItem.HourType.Name,
                                                                    list_price = 0,
                                                                    cost_price = 0,
                                                                    sale_price = 0
                                                                };
                                                                EF_DataContext.MedarbTimeEntryTypes.Add(NewActivityItemHourTypeEmployee);
                                                                EF_DataContext.SaveChanges();
                                                                ActivityItemHourTypeEmployee = NewActivityItemHourTypeEmployee;
                                                            }

                                                            // The line goes into the employee's journal with the
                                                            // journal Id, the type id and the activity Id. The
                                                            // description is the form description plus the
                                                            // activity remark, trimmed. For example, an empty
                                                            // description and a remark of "Hedge" gives "Hedge",
                                                            // without a leading newline.
                                                            Work_task_lines_Temp NewReg = Functions.WoFunctions.CreateWoLineInEmployeeJournal(Employee, 0, 0, Utilities.MedarbejderLineTypes.Timer, Utilities.MedarbejderInvoceLineTypes.Synkroniseret, ActivityItem.Start, ActivityItem.Stop, 0.00M, EmployeeKladde.Id, TimeEntryType.id, ActivityItem.Id, "", "", "", (WoDescription + Environment.NewLine + ActivityItem.Remark).Trim(), "", true);
                                                            // This is a reference comparison, so the line is
                                                            // appended unless this exact object is already
                                                            // listed.
                                                            if (!EmployeeWorkorderLineList.Where(w => w == NewReg).Any())
                                                                EmployeeWorkorderLineList.Add(NewReg);


                                                            // Kontroller hvorvidt datoen i vores local timeregistrering er korrekt...
                                                            DateTime.TryParse(Convert.ToString(NewReg.start_datetime), out DateTime start_validate_time);
                                                        }
                                                        #endregion WorkOrder Info
                                                    }
                                                    #endregion Stop > Start
                                                }
                                                // Opdater evt. eksisterende linje - ellers er intet sket.
                                                else if (EmployeeWorkorderLineList.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).Any())
                                                {
                                                    // In the update branch, only non-zero-length
                                                    // activities with a matching unregistered line reach
                                                    // the comparison.
                                                    if (!(ActivityItem.Start == ActivityItem.Stop))
                                                    {

                                                        // The first unregistered preloaded line for the
                                                        // activity serves as the baseline for the time
                                                        // comparison.
                                                        Work_task_lines_Temp OrginalWorkOrder = EmployeeWorkorderLineList.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).FirstOrDefault();

                                                        DateTime Start = Utilities.ConvertDataType.SafeConvertDateTime(ActivityItem.Start);
                                                        DateTime End = Utilities.ConvertDataType.SafeConvertDateTime(ActivityItem.Stop);
                                                        DateTime StartOrg = Utilities.ConvertDataType.SafeConvertDateTime(OrginalWorkOrder.start_datetime);
                                                        DateTime EndOrg = Utilities.ConvertDataType.SafeConvertDateTime(OrginalWorkOrder.end_datetime);

                                                        // Both pairs of times are passed through
                                                        // NormalizeToSecond before comparing. A line is
                                                        // rewritten only when the start or the end still
                                                        // differs after that.
                                                        if (Functions.WoFunctions.NormalizeToSecond(Start) != Functions.WoFunctions.NormalizeToSecond(StartOrg) || Functions.WoFunctions.NormalizeToSecond(End) != Functions.WoFunctions.NormalizeToSecond(EndOrg))
                                                        {
                                                            decimal NoOfHours = 0.00M, QuantityReal = 0.00M, Quantity = 0.00M;
                                                            // CalcTime fills both quantities through ref
                                                            // parameters, from the app's raw start and stop
                                                            // values.
                                                            Functions.WoFunctions.CalcTime(ActivityItem.Start, ActivityItem.Stop, ref QuantityReal, ref Quantity);
                                                            if (NoOfHours != 0) Quantity = NoOfHours;


                                                            #region Tids-reg-tabellen opdateres
                                                            // Opdater tidsregistreringslinjen 
                                                            using (LandaroStdDirectoriesEntities EF_DataContext_TRTemp = new LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) // En DataContext, hvor den type er indlæst
                                                            {
                                                                // The line is read again in a separate short-lived
                                                                // context, and that context saves the change. The
                                                                // preloaded copy in EmployeeWorkorderLineList keeps
                                                                // its old times for the rest of the run.
                                                                Work_task_lines_Temp UpdateWorkOrderLine = EF_DataContext_TRTemp.Work_task_lines_Temp.Where(w => w.mobil_id == ActivityItem.Id && w.registered != true).FirstOrDefault();
                                                                if (UpdateWorkOrderLine != null && UpdateWorkOrderLine.mobil_id == ActivityItem.Id)
                                                                {
                                                                    UpdateWorkOrderLine.start_datetime = ActivityItem.Start;
                                                                    UpdateWorkOrderLine.end_datetime = ActivityItem.Stop;
                                                                    UpdateWorkOrderLine.quantity = Quantity;
                                                                    UpdateWorkOrderLine.quantityReal = QuantityReal;
                                                                    EF_DataContext_TRTemp.SaveChanges();
                                                                }
                                                            }
                                                            #endregion Opdater tidsregistreringslinjen
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception Ex)
                                            {
                                                // The log name is the current time with slashes and
                                                // spaces turned into underscores and colons removed.
                                                // For example, a time part of "08:15:30" becomes
                                                // "081530". The exact text follows the machine's
                                                // date format.
                                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroMobileFunctions.cs WorkOrderInternalAppToLandaro (#WoActivities)", Ex);

                                                // Only the failing activity is abandoned. Earlier
                                                // saves stay in the database, and the next activity
                                                // is processed.
                                                continue;
                                            }
                                        }
                                    }
                                }

                                #endregion Complete WorkOrders
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes every work order that is marked for sync, not yet synced and not locked. Each
        /// order's flag is saved by its own push, and only when the push went through. A failure
        /// part-way through therefore leaves the earlier orders marked as done.
        /// </summary>
        public async static Task WorkOrderLandaroToApp_All(IProgress<string> progress)
        {
            // This context only lists the orders. Each push receives just an Id, so the Id
            // overload reloads the order itself.
            using (LandaroStdDirectoriesEntities StdContext = new LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var RaldaNiaList = StdContext.OPGHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.sync_to_mobil == true && w.is_sync_to_mobil == false && w.Locked != true).ToList();
                foreach (var RaldaNia in RaldaNiaList)
                {
                    // RunSingle catches and logs its own exceptions. An order whose push failed or
                    // was skipped keeps its flag unset, so the next run sends it again. Every order
                    // listed is marked for the app, so that mark is not checked again.
                    await WorkOrderLandaroToApp_RunSingle(RaldaNia.Id, CheckSyncToMobil: false, CheckLocked: true, progress);
                }
            }
        }

        /// <summary>
        /// The caller already holds the order, so the Id is passed as 0 to send the work into the
        /// shared overload with the entity.
        /// </summary>
        public async static Task WorkOrderLandaroToApp_RunSingle(OPGHVD_TMP RaldaNia, bool CheckSyncToMobil, bool CheckLocked, IProgress<string> progress)
        {
            // A null order does nothing; no login is attempted.
            if (RaldaNia == null) return;
            await WorkOrderLandaroToApp_RunSingle(0, RaldaNia, CheckSyncToMobil, CheckLocked, progress);
        }

        public async static Task WorkOrderLandaroToApp_RunSingle(int WoId, bool CheckSyncToMobil, bool CheckLocked, IProgress<string> progress)
        {
            // Ids of zero or below do nothing. This keeps 0 free to mean "use the supplied entity"
            // in the shared overload.
            if (WoId <= 0) return;
            await WorkOrderLandaroToApp_RunSingle(WoId, RaldaNia: null, CheckSyncToMobil, CheckLocked, progress);
        }

        /// <summary>
        /// The shared overload runs only when the mobile app is switched on and its provider is
        /// "arkamobile", compared in lower case. If the setting is off, the call silently does
        /// nothing.
        /// </summary>
        public async static Task WorkOrderLandaroToApp_RunSingle(int WoId, OPGHVD_TMP RaldaNia, bool CheckSyncToMobil, bool CheckLocked, IProgress<string> progress)
        {
            if (Landaro.Parameters.company_settings.mobil_app_status && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                try
                {
                    // Login, sync and logout run in that order. If the sync throws, the catch
                    // below is reached and logout is not called.
                    progress?.Report("Logger ind på Landaro Mobile…");
                    await ApiLogin(progress);

                    progress?.Report("Overfører arbejdsordre…");
                    await SyncWorkOrder(WoId, RaldaNia, CheckSyncToMobil, CheckLocked);

                    progress?.Report("Logger ud…");
                    await ApiLogout(progress);

                    progress?.Report("Færdig");
                }
                catch (Exception ex_log)
                {
                    // Each failure in the sequence is reported to the progress sink with its
                    // message, shown through the debug dialog and sent to the error log.
                    progress?.Report("FEJL: " + ex_log.Message);
                    Landaro.Utilities.Log_files.DebugErrorDialoge("", ex_log);
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainFormLandaro.cs bw_5MinLoop_DoWork (#)", ex_log);
                }
            }
        }
        #endregion WorkOrder

        #region CalendarEvent ----------
        /// <summary>
        /// Imports every appointment the app returns into the local schedule. An appointment is
        /// matched to an existing schedule row by mobil_id and updated, or added when no row
        /// matches.
        /// </summary>
        public async static Task CalendarAppToLandaro_All(IProgress<string> progress)
        {
            // The appointment list is fetched synchronously. A null result ends the method with
            // nothing imported.
            List<CalendarAppointment> AppointmentList = LandaroMobileAPI.ApiGetAppointments();
            if (AppointmentList != null)
            {
                using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    foreach (var Item in AppointmentList)
                    {
                        bool UpdAppAppointment = false;

                        #region Read AppointmentInfo
                        int WorkOrderNo = 0;
                        if (Item.WorkOrder != null)
                        {
                            OPGHVD_TMP WoOpen = null;
                            OPGHVD WoClosed = null;
                            // The work order is looked up by mobil Id among both open and closed
                            // orders. An open order takes precedence when both are returned.
                            Functions.WoFunctions.GetWorkorderOnMobilId(ref WoOpen, ref WoClosed, Item.WorkOrder.Id, EF_DataContext, true);
                            if (WoOpen != null)
                                WorkOrderNo = WoOpen.BilagsNr;
                            else if (WoClosed != null)
                                WorkOrderNo = WoClosed.BilagsNr;
                            WoOpen = null;
                            WoClosed = null;
                        }

                        int employee_id = 0;
                        if (Item.Employee != null)
                        {
                            // Employees are resolved from the in-memory list. An unknown employee
                            // leaves employee_id at 0, which is stored as the owner key "0".
                            Medarbejder Employee = Functions.InMemoryLists.Employees().FirstOrDefault(w => w.mobil_id == Item.Employee.Id);
                            if (Employee != null)
                                employee_id = Employee.Id;
                        }


                        DateTime StartTime = Item.StartDate;
                        // Only the hour of the app's end time is kept, placed on the start date.
                        // For example, a start at 08:15 and an end at 15:45 give an end of 15:00
                        // on the same day.
                        DateTime EndTime = (StartTime.Date).AddHours(Item.EndDate.Hour);


                        string Subject = Item.Title;
                        string Description = Item.Description;
                        string InternalDescription = "";
                        bool AllDayEvent = Item.AllDay;
                        string AppointmentType = "workorder";
                        int InternalType = 0;
                        string InternalType_name = "";
                        string InternalType_mobil_id = "";
                        string Location = "";

                        string MobilId = Item.Id;
                        string MobilTimeRegId = Item.TimeRegistrationId;

                        // Without a resolved work order, the appointment is treated as internal.
                        // When no work order is found, AppointmentType stays "workorder" only if
                        // one was resolved.
                        if (WorkOrderNo <= 0)
                        {
                            // An app hour type is looked up by mobil_id. If no local type matches,
                            // the id stays 0 and the name stays empty, while the app's mobil Id is
                            // still kept.
                            if (Item.hourType != null)
                            {
                                AppointmentType = "internal";
                                InternalType_mobil_id = Item.hourType.Id;
                                TimeEntryTypes InternalTypeItem = EF_DataContext.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == InternalType_mobil_id).FirstOrDefault();
                                if (InternalTypeItem != null)
                                {
                                    InternalType = InternalTypeItem.id;
                                    InternalType_name = InternalTypeItem.name;
                                }
                            }
                            else
                            {
                                AppointmentType = "internal";
                                // Der skal være en gyldig værdi i landaro_time_entry_types - den er der ofte ikke...
                                TimeEntryTypes InternalTypeItem = EF_DataContext.TimeEntryTypes.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.is_active == true && w.internal_type == true).FirstOrDefault();
                                if (InternalTypeItem != null)
                                {
                                    InternalType = InternalTypeItem.id;
                                    InternalType_name = InternalTypeItem.name;
                                    InternalType_mobil_id = InternalTypeItem.mobil_id;
                                    // Only appointments given this default are sent back to the
                                    // app, so the app learns the type that was chosen.
                                    UpdAppAppointment = true;
                                }
                            }
                        }
                        #endregion Read AppointmentInfo

                        // The existing schedule row, if any, is found by the app's appointment Id
                        // within the active company.
                        var LandaroAppointment = EF_DataContext.OPG_employee_work_hours.Where(w => w.company == Landaro.Utilities.GlobalVar.ActiveId && w.mobil_id == Item.Id).FirstOrDefault();
                        var AppAppointment = new AppointmentDetails()
                        {
                            work_order_no = WorkOrderNo,
                            owner_key = employee_id.ToString(),
                            start_date = StartTime.Date,
                            start_datetime = StartTime,
                            end_date = EndTime.Date,
                            end_datetime = EndTime,
                            subject = Subject,
                            description = Description,
                            internal_note = InternalDescription,
                            all_day_event = AllDayEvent,
                            appointment_type = AppointmentType,
                            internal_type_id = InternalType,
                            internal_type_name = InternalType_name,
                            internal_type_mobil_id = InternalType_mobil_id,
                            locked = false,
                            location = Location,

                            mobil_id = MobilId,
                            mobil_timereg_id = MobilTimeRegId
                        };

                        // The push to the app is awaited before the local schedule is written.
                        if (UpdAppAppointment)
                            await CalendarLandaroToApp_Single(AppAppointment);

                        if (LandaroAppointment != null)
                            Functions.ScheduleFunctions.UpdScheduleAppointment(LandaroAppointment.id, AppAppointment);
                        else
                            Functions.ScheduleFunctions.AddScheduleAppointment(AppAppointment);

                    }
                }
            }
        }

        /// <summary>
        /// Sends one appointment to the app. This runs only when the app is enabled, the background
        /// loop setting is on and the provider is "arkamobile". Otherwise the call returns without
        /// any request.
        /// </summary>
        public async static Task CalendarLandaroToApp_Single(AppointmentDetails LandaroAppointment)
        {
            if (Landaro.Parameters.company_settings.mobil_app_status && Landaro.Parameters.company_settings.arkamobil_background_loop && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
            {
                // The progress callback is empty, so any status text from the login, push and
                // logout steps is discarded.
                IProgress<string> progress = new Progress<string>((progress_text) =>
                {
                });

                // ApiLogin is awaited as a task elsewhere in this file. Task.Run unwraps the
                // returned task, so each step finishes before the next begins, and the push with
                // progress goes to a different overload.
                await Task.Run(() => ApiLogin(progress));
                await Task.Run(() => CalendarLandaroToApp_Single(LandaroAppointment, progress));
                await Task.Run(() => ApiLogout(progress));
            }
        }

        #endregion
    }
}
