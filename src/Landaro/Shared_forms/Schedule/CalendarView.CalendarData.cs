/*
 * Loads a company's calendar owners and bookings from the database into the Infragistics calendar
 * info, and fills the side grids for employee groups, employees and open appointments.
 * CalendarData is the main loader: it reads internal types and calendar employees into form
 * fields, turns each active employee into an Owner plus an OwnerDetails row, and turns each
 * booking in the shown date range into a coloured Appointment plus an AppointmentDetails row. Both
 * lists are then copied into DsCalendar as the "Appointments" and "Owners" tables. OwnerApperance
 * colours each owner's header and time slots from the employee colour. FillEmployeeList and
 * FillOpenAppointments read OwnerList and Employees, so CalendarData has to run before them.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.ScheduleEntities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.CalendarLook;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Landaro.Shared_forms.Schedule;
using MedarbInternType = Landaro.Utilities.EF.MedarbInternType;

namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : Form
    {
        #region Init
        #region CalendarData (#Load calendar - Appointments & Owners)
        /// <summary>
        /// Rebuilds all calendar data for StartDate..EndDate from scratch. Each booking gets an
        /// Appointment with Tag and DataKey set to the booking id, and a matching
        /// AppointmentDetails row with the same data_key, so the calendar item and its detail row
        /// can be paired later.
        /// </summary>
        private void CalendarData()
        {
            #region Load Data
            // Everything is reset first so that repeated calls (for example after the date range
            // changes) never leave duplicate owners or appointments behind.
            DsCalendar = new DataSet();
            // Clearing the old OwnerList also empties anything still bound to it, because a new
            // BindingList takes its place further down.
            OwnerList.Clear();
            AppointmentDetailList.Clear();
            CalendarInfoWorkOrder.Owners.Clear();
            CalendarInfoWorkOrder.Appointments.Clear();
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities((EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))))
            {
                DateTime FromDate = StartDate;
                // The end bound is one day past EndDate so bookings on the last shown day are
                // included; any booking that overlaps FromDate..ToDate is loaded.
                DateTime ToDate = EndDate.AddDays(1);
                // Both lists are kept in form fields: FillOpenAppointments reuses Employees and
                // InternalTypes without querying them again.
                InternalTypes = db.MedarbInternType.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                // Only employees flagged for the calendar are loaded, so bookings of any other
                // employee find no match below and are skipped.
                Employees = db.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.ShowOnCalendar == true).OrderBy(ob => ob.Name).ToList();
                OwnerList = new BindingList<OwnerDetails>();
                foreach (Medarbejder Emp in Employees)
                {
                    // Inactive employees get no owner column here, but they still get one further
                    // down if they have a booking in the range.
                    if (Emp.IsActive != false && Emp.ShowOnCalendar != false)
                    {
                        // key holds the employee id, and the Owner below is added under the same
                        // id as a string, so an appointment's OwnerKey (the employee id as a
                        // string) places it in this owner's column. index records the Owner's
                        // position in the calendar's owner collection.
                        OwnerDetails adsf = new OwnerDetails() { key = Emp.Id, name = Emp.Name, email_address = "", visible = true, all_properties = null, group_id = Emp.group_id ?? 0 };
                        Owner mow = CalendarInfoWorkOrder.Owners.Add(Emp.Id.ToString(), Emp.Name);
                        adsf.index = mow.Index;
                        OwnerList.Add(adsf);
                    }
                }
                #region using Ultra Work Order Calendar - Add Owners & Appointments
                // Together with start_date <= ToDate, a booking passes if it ends on or after
                // FromDate, or if it starts on or after FromDate. The query runs lazily while the
                // loop enumerates it, on the still-open context.
                var qry2 = db.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.start_date <= ToDate && (w.end_date >= FromDate || w.start_date >= FromDate));
                foreach (OPG_employee_work_hours DbItem in qry2)
                {
                    string UniqueId = DbItem.id.ToString();
                    int AppointmentOwnerNo = 0;
                    // employee_id is read through a string, so a null id leaves AppointmentOwnerNo
                    // at 0, and no employee has that id, so such bookings are dropped.
                    int.TryParse(Convert.ToString(DbItem.employee_id), out AppointmentOwnerNo);

                    Medarbejder Ma = Employees.Where(w => w.Id == AppointmentOwnerNo).FirstOrDefault();
                    bool allow_item = false;
                    if (Ma != null)
                    {
                        // The flag is parsed from its string form: "True" gives true, while null
                        // turns into an empty string and gives false, which hides the booking.
                        bool.TryParse(Convert.ToString(Ma.ShowOnCalendar), out allow_item); //do not show appointments of owners not visible
                        if (allow_item)
                        {
                            string owner_name = Ma.Name;
                            Color apt_color = Color.White;
                            // apt_color is passed by ref so the call can replace the white default
                            // with the employee's back colour; the return value is the font
                            // colour.
                            Color apt_font_color = get_employee_font_colors(ref apt_color, Ma.color.ToString(), AppointmentOwnerNo);
                            string siSubject = DbItem.subject;
                            string siDescription = DbItem.description;
                            // Adds an owner column only if the loop above did not create one,
                            // which is the case for inactive employees who have bookings. The key
                            // check prevents a second column for the same employee.
                            if (AppointmentOwnerNo > 0 && !(from s in OwnerList select s.key).ToList().Contains(AppointmentOwnerNo))
                            {
                                OwnerDetails mash = new OwnerDetails() { key = AppointmentOwnerNo, name = owner_name, email_address = "", visible = true, all_properties = null, group_id = Ma.group_id ?? 0 };
                                Owner mos = CalendarInfoWorkOrder.Owners.Add(AppointmentOwnerNo.ToString(), owner_name);
                                mash.index = mos.Index;
                                OwnerList.Add(mash);
                            }
                            //create and show appointment with correct starting and ending dates
                            DateTime start = DateTime.Now;
                            // If parsing fails, TryParse sets start to DateTime.MinValue, so the
                            // DateTime.Now default does not survive a failed parse.
                            DateTime.TryParse(Convert.ToString(DbItem.start_date), out start);
                            DateTime end = start;
                            DateTime.TryParse(Convert.ToString(DbItem.end_date), out end);
                            // A failed end parse gives DateTime.MinValue, and an end before the
                            // start is clamped the same way; either case yields a zero-length
                            // appointment at start instead of an invalid range.
                            if (end < start)
                                end = start;
                            Appointment mabc1 = new Appointment(start, end);
                            mabc1.Tag = UniqueId;
                            mabc1.DataKey = UniqueId;
                            mabc1.Description = siDescription;
                            mabc1.OwnerKey = AppointmentOwnerNo.ToString();
                            // Null flags in the database count as false for both AllDayEvent and
                            // Locked.
                            mabc1.AllDayEvent = DbItem.all_day_event != null ? (bool)DbItem.all_day_event : false;
                            mabc1.Appearance.BackColor = apt_color;
                            mabc1.Appearance.BackColor2 = apt_color;
                            mabc1.Appearance.ForeColor = apt_font_color;
                            mabc1.BarColor = Color.Aqua;
                            mabc1.Locked = DbItem.locked != null ? (bool)DbItem.locked : false;
                            mabc1.Location = DbItem.location;

                            // An error while building subject, colours or details is logged and
                            // skips only this booking's detail row; the loop goes on with the next
                            // booking.
                            try
                            {
                                string wo_title = "";

                                int wo_status_id = 0;

                                string wo_status_text = "";

                                string internal_txt = "";

                                string internal_note = "";
                                mabc1.Subject = siSubject;
                                // Work-order bookings get their title, status and lock state from
                                // the linked work order; "internal" bookings get their colour from
                                // the internal type; other types keep the employee colours set
                                // above.
                                if (DbItem.appointment_type == "workorder")
                                {
                                    #region get WO data
                                    OPGHVD_TMP Wo_tmp = null;
                                    OPGHVD Wo_unode = null;
                                    // The call fills both refs by work order number, and a null
                                    // number is looked up as 0. A non-null Wo_unode locks the
                                    // appointment straight away.
                                    WoFunctions.GetWorkorderOnNo(ref Wo_tmp, ref Wo_unode, DbItem.work_order_no ?? 0, db, true);
                                    if (Wo_unode != null)
                                        mabc1.Locked = true;
                                    int wo_status_no = 0;
                                    OpgaveStatusTypes wo_status_ty = default(OpgaveStatusTypes);
                                    // When both records come back, Wo_tmp takes priority. If
                                    // neither is found, title and status stay empty and
                                    // wo_status_id stays 0.
                                    if (Wo_tmp != null)
                                    {
                                        wo_title = Wo_tmp.OpgTitle;
                                        wo_status_no = Wo_tmp.OpgStatus ?? 0;
                                        // This round trip through a string simply copies
                                        // wo_status_no into wo_status_id, which the colour switch
                                        // below uses.
                                        int.TryParse(Convert.ToString(wo_status_no), out wo_status_id);
                                        wo_status_ty = (OpgaveStatusTypes)wo_status_id;
                                        wo_status_text = SystemEnums.GetDescription(wo_status_ty);
                                        internal_note = Wo_tmp.OpgBeskrivelse;
                                        internal_txt = Wo_tmp.OpgInternTxt;
                                    }
                                    else if (Wo_unode != null)
                                    {
                                        wo_title = Wo_unode.OpgTitle;
                                        wo_status_no = Wo_unode.OpgStatus ?? 8;
                                        int.TryParse(Convert.ToString(wo_status_no), out wo_status_id);
                                        wo_status_ty = (OpgaveStatusTypes)wo_status_id;
                                        wo_status_text = SystemEnums.GetDescription(wo_status_ty);
                                        internal_note = Wo_unode.OpgBeskrivelse;
                                        internal_txt = Wo_unode.OpgInternTxt;
                                    }
                                    // Work orders in the KLADDE or EXPORTERET status are locked as
                                    // well, so the calendar shows them read-only.
                                    if (wo_status_ty == OpgaveStatusTypes.KLADDE || wo_status_ty == OpgaveStatusTypes.EXPORTERET)
                                        mabc1.Locked = true;
                                    #endregion
                                    #region WO Colors
                                    Color WoStatus = default(Color);
                                    Color WoFontColor = default(Color);
                                    Color WoLineColor = default(Color);
                                    // Each status selects a base fill colour. The bar colour is
                                    // that fill darkened by 0.2 and the text colour is
                                    // tone-matched at 0.7, so every status keeps the same contrast
                                    // pattern. Unknown statuses, and a missing work order (id 0,
                                    // unless 0 is one of the listed statuses), get the same dark
                                    // blue as EXPORTERET.
                                    switch (wo_status_id)
                                    {
                                        case (int)OpgaveStatusTypes.AFVENTE_VIRKSOMHED:
                                            WoStatus = Color.FromArgb(222, 225, 229);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.AFVENTER_ANDEN_VVS_VIRKSOMHED:
                                            WoStatus = Color.FromArgb(255, 241, 118);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.UDFORT:
                                            WoStatus = Color.FromArgb(139, 195, 74);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.AFVENTER_KUNDE:
                                            WoStatus = Color.FromArgb(245, 199, 75);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.AFVENTER_MATERIALE:
                                            WoStatus = Color.FromArgb(229, 115, 115);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.KLADDE:
                                            WoStatus = Color.FromArgb(107, 166, 204);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        case (int)OpgaveStatusTypes.EXPORTERET:
                                            WoStatus = Color.FromArgb(0, 72, 129);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                        default:
                                            WoStatus = Color.FromArgb(0, 72, 129);
                                            WoLineColor = DarkenColorHSL(WoStatus, 0.2f);
                                            WoFontColor = GetToneMatchedFontColor(WoStatus, 0.7f);
                                            break;
                                    }
                                    // These colours replace the employee colours set earlier, so
                                    // work-order bookings are coloured by status and not by
                                    // employee.
                                    mabc1.Appearance.BackColor = WoStatus;
                                    mabc1.Appearance.BackColor2 = WoStatus;
                                    mabc1.Appearance.ForeColor = WoFontColor;
                                    mabc1.BarColor = WoLineColor;
                                    #endregion
                                }
                                else if (DbItem.appointment_type == "internal")
                                {
                                    // A missing internal type, or one with no colour, leaves the
                                    // fill at Aqua. The stored colour is an ARGB integer passed to
                                    // Color.FromArgb.
                                    MedarbInternType appointment_type = InternalTypes.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == DbItem.internal_type);
                                    #region Internal Colors
                                    Color TypeColor = Color.Aqua;
                                    if (appointment_type != null)
                                        TypeColor = appointment_type.color != null ? Color.FromArgb((int)appointment_type.color) : TypeColor;
                                    Color WoLineColor = DarkenColorHSL(TypeColor, 0.2f);
                                    Color WoFontColor = GetToneMatchedFontColor(TypeColor, 0.7f);

                                    mabc1.Appearance.BackColor = TypeColor;
                                    mabc1.Appearance.BackColor2 = TypeColor;
                                    mabc1.Appearance.ForeColor = WoFontColor;
                                    mabc1.BarColor = WoLineColor;
                                    #endregion
                                }
                                // This check runs after both branches, so locked bookings of any
                                // type, whether locked in the database, by work order or by
                                // status, show a check image on the right.
                                if (mabc1.Locked == true)
                                {
                                    mabc1.Appearance.Image = Properties.Resources.Check;
                                    mabc1.Appearance.ImageHAlign = HAlign.Right;
                                }
                                // The appointment is added before its detail row is built, so a
                                // failure after this point leaves the item on the calendar without
                                // a matching AppointmentDetails entry.
                                CalendarInfoWorkOrder.Appointments.Add(mabc1);
                                //AppointmentDetailList
                                string type_text = "";
                                // InternalTypes is already filtered to the active company, so no
                                // company check is needed here. Bookings without an internal type
                                // get an empty type_text.
                                MedarbInternType appointmentTypeText = InternalTypes.FirstOrDefault(w => w.Id == DbItem.internal_type);
                                if (appointmentTypeText != null)
                                    type_text = appointmentTypeText.TypeText ?? "";
                                AppointmentDetails mac1 = new AppointmentDetails();
                                mac1.data_key = mabc1.DataKey;
                                mac1.tag = mabc1.Tag as string ?? string.Empty;
                                mac1.subject = mabc1.Subject;
                                mac1.description = mabc1.Description;
                                mac1.internal_note = internal_txt;
                                mac1.location = mabc1.Location ?? string.Empty;
                                // The detail row stores both the date part and the full timestamp,
                                // so the list can be grouped by day and still keep the exact time.
                                mac1.start_date = mabc1.StartDateTime.Date;
                                mac1.start_datetime = mabc1.StartDateTime;
                                mac1.end_date = mabc1.EndDateTime.Date;
                                mac1.end_datetime = mabc1.EndDateTime;
                                mac1.all_day_event = mabc1.AllDayEvent;
                                mac1.reminder_enabled = mabc1.Reminder.Enabled;
                                mac1.reminder_interval = mabc1.Reminder.DisplayInterval;
                                mac1.reminder_units = mabc1.Reminder.DisplayIntervalUnits;
                                mac1.owner_key = mabc1.OwnerKey;
                                mac1.owner_name = Ma.Name;
                                mac1.recurrence_id = mabc1.RecurrenceId;
                                mac1.recurrence = mabc1.Recurrence;
                                mac1.original_start_datetime = mabc1.OriginalStartDateTime;
                                mac1.removed = mabc1.IsRemoved;
                                mac1.selected = mabc1.Selected;
                                mac1.visible = mabc1.Visible;
                                mac1.locked = mabc1.Locked;
                                mac1.recurrence_description = mabc1.Recurrence != null ? mabc1.Recurrence.Description : string.Empty;
                                mac1.has_reminder = mabc1.Reminder != null;
                                mac1.work_order_no = DbItem.work_order_no ?? 0;
                                mac1.work_order_title = wo_title;
                                mac1.work_order_status_id = wo_status_id;
                                mac1.work_order_status_text = wo_status_text;
                                mac1.internal_type = DbItem.internal_type != null ? (int)DbItem.internal_type : 0;
                                mac1.internal_type_name = type_text;
                                mac1.appointment_type = DbItem.appointment_type;
                                mac1.mobil_id = DbItem.mobil_id;
                                mac1.mobil_timereg_id = DbItem.mobil_timereg_id;
                                // The duration is truncated to whole minutes. For example, 09:00
                                // to 10:30 gives 90, and a clamped zero-length booking gives 0.
                                mac1.duration_minutes = (int)(mabc1.EndDateTime - mabc1.StartDateTime).TotalMinutes;
                                // The appointment's own saved form is kept on the row, so all its
                                // properties stay available after it is copied into the DataTable.
                                mac1.all_properties = mabc1.Save();
                                AppointmentDetailList.Add(mac1);
                            }
                            catch (Exception ez)
                            {
                                // Slashes and spaces in the current timestamp become underscores
                                // and colons are dropped before it is passed as the log's time
                                // key.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CalendarView.cs set_subject_description (#WoStatus System.Drawing.Color)", ez, "");
                            }
                        }
                    }
                }
                #endregion
            }
            // The tables are built after the context is closed, from the two in-memory lists.
            // DsCalendar is created fresh on each call, so it always holds exactly these two
            // tables.
            DsCalendar.Tables.Add(ListConverter.ListConverter_ToDataTable(AppointmentDetailList, "Appointments"));
            DsCalendar.Tables.Add(ListConverter.ListConverter_ToDataTable(OwnerList, "Owners"));
            #endregion
        }
        #endregion
        #region SetDataBindings
        /// <summary>
        /// Binds appointments first and owners second, using the data CalendarData prepared.
        /// </summary>
        private void SetDataBindings()
        {
            SetAppointmentBindings();
            SetOwnerBindings();
        }
        #endregion
        #region OwnerApperance (#Set Owner Colors - #Employee Color)
        /// <summary>
        /// Colours each owner column from its employee's stored colour with one database lookup per
        /// owner. Headers get the colour with tone-matched text, working-hour slots get it at alpha
        /// level 127, and selected slots get a light grey diagonal gradient.
        /// </summary>
        private void OwnerApperance()
        {
            using (db_conn conn = new db_conn())
            {
                foreach (Owner CalendarInfoOwner in CalendarInfoWorkOrder.Owners)
                {
                    int emp_id = 0;
                    // A key that does not parse gives 0, and that owner keeps its default
                    // appearance.
                    int.TryParse(CalendarInfoOwner.Key.ToString(), out emp_id);
                    if (emp_id != 0)
                    {
                        DataTable DataTableEmployee = db_employees_func.get_employee_by_id(emp_id, conn.da);
                        Color ColorOwner;
                        int intColor = 0;
                        // Rows[0] requires the employee row to exist. A colour of 0, or one that
                        // cannot be parsed, falls back to Aqua.
                        int.TryParse(DataTableEmployee.Rows[0]["color"].ToString(), out intColor);
                        if (intColor == 0)
                        {
                            ColorOwner = Color.Aqua;
                        }
                        else
                        {
                            ColorOwner = Color.FromArgb(intColor);
                        }
                        // A factor of 0.8 is used here, while appointments use 0.7 for their text.
                        Color ForeColor = GetToneMatchedFontColor(ColorOwner, 0.8F);
                        CalendarInfoOwner.HeaderAppearance.BackColor = ColorOwner;
                        CalendarInfoOwner.HeaderAppearance.ForeColor = ForeColor;
                        CalendarInfoOwner.SelectedTimeSlotAppearance.BackColor = Color.FromArgb(245, 245, 245);
                        CalendarInfoOwner.SelectedTimeSlotAppearance.BackColor2 = Color.FromArgb(230, 230, 230);
                        CalendarInfoOwner.SelectedTimeSlotAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
                        CalendarInfoOwner.SelectedTimeSlotAppearance.AlphaLevel = 255;
                        CalendarInfoOwner.SelectedTimeSlotAppearance.BackColorAlpha = Alpha.Transparent;
                        CalendarInfoOwner.WorkingHourTimeSlotAppearance.BackColor = ColorOwner;
                        CalendarInfoOwner.WorkingHourTimeSlotAppearance.AlphaLevel = 127;
                        CalendarInfoOwner.WorkingHourTimeSlotAppearance.BackColorAlpha = Alpha.Transparent;
                        CalendarInfoOwner.NonWorkingHourTimeSlotAppearance.BackColor = ColorOwner;
                    }
                }
            }
        }
        #endregion
        #endregion
        #region FillEmployeeGroupList (#Fill Employee Group/Type)
        /// <summary>
        /// Binds the active company's employee groups, sorted by name, and ticks MakeThis on every
        /// row that is not filtered out, so all groups start selected.
        /// </summary>
        private void FillEmployeeGroupList()
        {
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities((EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))))
            {
                List<EmployeeGroups> Employees = db.EmployeeGroups.Where(w => w.company == GlobalVar.ActiveId).OrderBy(ob => ob.group_name).ToList();
                GridEmployeeGroups.SetDataBinding(Employees, "");
                // The null check covers a grid that has no row collection after binding; then
                // nothing is ticked.
                if (GridEmployeeGroups.Rows != null)
                {
                    foreach (UltraGridRow rw in GridEmployeeGroups.Rows)
                    {
                        if (!rw.IsFilteredOut)
                            rw.Cells["MakeThis"].Value = true;
                    }
                }
                GridEmployeeGroups.Refresh();
            }
        }
        #endregion
        #region FillEmployeeList (#Fill Employees)
        /// <summary>
        /// Rebinds the employee grid to the current OwnerList. CalendarData replaces that list with
        /// a new instance, so this must run after it, or the grid shows the old, cleared list.
        /// </summary>
        private void FillEmployeeList()
        {
            // Clearing DataSource first removes the old binding before the new list is attached.
            GridEmployees.DataSource = null;
            GridEmployees.SetDataBinding(OwnerList, "");
            // Every visible employee row starts ticked.
            foreach (UltraGridRow rw in GridEmployees.Rows)
            {
                if (!rw.IsFilteredOut)
                    rw.Cells["MakeThis"].Value = true;
            }
            GridEmployees.Refresh();
        }
        #endregion
        #region FillOpenAppointments (#load Open Appointments to grid - #Pending Appointments)
        /// <summary>
        /// Lists every unlocked booking of the active company, with no date limit, in the
        /// open-appointments grid. Work-order bookings are listed only when their work order exists
        /// in OPGHVD_TMP and is in neither the KLADDE nor the EXPORTERET status; all other booking
        /// types are listed as they are.
        /// </summary>
        private void FillOpenAppointments()
        {
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities((EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))))
            {
                // The condition locked != true also keeps rows whose locked flag is null.
                var qry2 = db.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.locked != true).ToList();
                // Distinct work order numbers are collected, with null as 0, so all headings can
                // be fetched in one Contains query rather than one query per booking.
                List<int> WorkOrderNoList = new List<int>();
                foreach (OPG_employee_work_hours apt in qry2)
                {
                    if (!WorkOrderNoList.Contains(apt.work_order_no ?? 0))
                        WorkOrderNoList.Add(apt.work_order_no ?? 0);
                }
                List<OPGHVD_TMP> WoOpgHeadings = db.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && WorkOrderNoList.Contains(w.BilagsNr)).ToList();

                OpenAppointments = new List<AppointmentDetails>();
                foreach (OPG_employee_work_hours DbItem in qry2)
                {
                    #region Fill necessary info and add to AppointmentDetails
                    string UniqueId = DbItem.id.ToString();
                    int EmployeeId = 0;
                    int.TryParse(Convert.ToString(DbItem.employee_id), out EmployeeId);
                    // Uses the Employees field filled by CalendarData, so only bookings of
                    // calendar employees are listed, and if CalendarData has not run, nothing is
                    // listed.
                    Medarbejder Ma = Employees.Where(w => w.Id == EmployeeId).FirstOrDefault();
                    if (Ma != null)
                    {
                        string siSubject = DbItem.subject;
                        string siDescription = DbItem.description;
                        DateTime start = DateTime.Now;
                        // As in CalendarData, a failed parse gives DateTime.MinValue, and an end
                        // before the start is clamped to the start.
                        DateTime.TryParse(Convert.ToString(DbItem.start_date), out start);
                        DateTime end = start;
                        DateTime.TryParse(Convert.ToString(DbItem.end_date), out end);
                        if (end < start)
                            end = start;

                        try
                        {
                            // Starts as true, so bookings of any type other than "workorder" are
                            // always listed.
                            bool AllowItem = true;

                            string wo_title = "";

                            int wo_status_id = 0;

                            string wo_status_text = "";
                            if (DbItem.appointment_type == "workorder")
                            {
                                #region get WO data
                                // Only OPGHVD_TMP headings are checked here, so a work order that
                                // exists only as the other record type counts as missing and is
                                // not listed.
                                OPGHVD_TMP Wo_tmp = WoOpgHeadings.FirstOrDefault(w => w.BilagsNr == DbItem.work_order_no);

                                int wo_status_no = 0;
                                OpgaveStatusTypes wo_status_ty = default(OpgaveStatusTypes);
                                if (Wo_tmp != null)
                                {
                                    wo_title = Wo_tmp.OpgTitle;
                                    wo_status_no = Wo_tmp.OpgStatus ?? 0;
                                    int.TryParse(Convert.ToString(wo_status_no), out wo_status_id);
                                    wo_status_ty = (OpgaveStatusTypes)wo_status_id;
                                    wo_status_text = SystemEnums.GetDescription(wo_status_ty);
                                    if (wo_status_ty == OpgaveStatusTypes.KLADDE || wo_status_ty == OpgaveStatusTypes.EXPORTERET)
                                        AllowItem = false;
                                }
                                else
                                {
                                    AllowItem = false;
                                }
                                #endregion
                            }
                            else if (DbItem.appointment_type == "internal")
                            {
                                //internal appointments
                            }
                            string type_text = "";
                            MedarbInternType appointment_type = InternalTypes.FirstOrDefault(w => w.Id == DbItem.internal_type);
                            if (appointment_type != null) type_text = appointment_type.TypeText ?? "";

                            if (AllowItem)
                            {
                                AppointmentDetails GAO = new AppointmentDetails();
                                // data_key holds the booking id itself, while tag holds it as a
                                // string, matching the Tag and DataKey that CalendarData puts on
                                // calendar appointments.
                                GAO.data_key = DbItem.id;
                                GAO.tag = Convert.ToString(DbItem.id) ?? string.Empty;
                                GAO.subject = siSubject;
                                GAO.description = siDescription;
                                GAO.location = DbItem.location ?? string.Empty;
                                GAO.start_date = start.Date;
                                GAO.start_datetime = start;
                                GAO.end_date = end.Date;
                                GAO.end_datetime = end;
                                GAO.all_day_event = DbItem.all_day_event != null ? (bool)DbItem.all_day_event : false;
                                GAO.owner_key = Convert.ToString(EmployeeId);
                                GAO.owner_name = Ma.Name;
                                GAO.locked = DbItem.locked != null ? (bool)DbItem.locked : false;
                                GAO.work_order_no = DbItem.work_order_no ?? 0;
                                GAO.work_order_title = wo_title;
                                GAO.work_order_status_id = wo_status_id;
                                GAO.work_order_status_text = wo_status_text;
                                GAO.internal_type = DbItem.internal_type != null ? (int)DbItem.internal_type : 0;
                                GAO.internal_type_name = type_text;
                                GAO.appointment_type = DbItem.appointment_type;
                                GAO.mobil_id = DbItem.mobil_id;
                                GAO.mobil_timereg_id = DbItem.mobil_timereg_id;
                                // Whole minutes, truncated: a booking from 08:15 to 08:59:30 gives
                                // 44.
                                GAO.duration_minutes = (int)(end - start).TotalMinutes;
                                OpenAppointments.Add(GAO);
                            }
                        }
                        catch (Exception ez)
                        {
                            // An error is logged and skips only this booking.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CalendarView.cs set_subject_description (#WoStatus System.Drawing.Color)", ez, "");
                        }
                    }
                    #endregion
                }
                GridOpenApts.DataSource = null;
                GridOpenApts.SetDataBinding(OpenAppointments, "");
                // Detaching twice and then attaching once leaves exactly one subscription, whether
                // the handler was attached zero, one or two times before. It also keeps the
                // handler from running while Update and Refresh work through the new rows.
                GridOpenApts.AfterRowActivate -= new EventHandler(this.GridOpenApts_AfterRowActivate);
                GridOpenApts.AfterRowActivate -= new EventHandler(this.GridOpenApts_AfterRowActivate);

                GridOpenApts.Update();
                GridOpenApts.Refresh();
                GridOpenApts.AfterRowActivate += new EventHandler(this.GridOpenApts_AfterRowActivate);
                // The selection and the active row are cleared after the handler is attached
                // again, so the grid opens with nothing chosen.
                GridOpenApts.Selected.Rows.Clear();
                GridOpenApts.Selected.Cells.Clear();
                GridOpenApts.ActiveCell = null;
                GridOpenApts.ActiveRow = null;
            }
        }
        #endregion
    }
}
