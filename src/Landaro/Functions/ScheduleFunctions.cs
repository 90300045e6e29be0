/*
 * Writes calendar appointment data into OPG_employee_work_hours rows for the active company and
 * moves work-order employee links in OPGMedarbejder. Add and update both copy the appointment
 * fields through SetScheduleAppointment, each inside its own short-lived context built from the
 * connection string returned by EF_Tools.ChangeConnStr, and return the saved entity. Update looks
 * a row up by both company and id, so a row of another company is not found and the method returns
 * null without saving.
 */
using Landaro.Shared_forms.Schedule;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Linq;

namespace Landaro.Functions
{
    /// <summary>
    /// Saves calendar appointments (AppointmentDetails) as rows of OPG_employee_work_hours.
    /// </summary>
    public partial class ScheduleFunctions
    {
        public static OPG_employee_work_hours AddScheduleAppointment(AppointmentDetails Appointment)
        {
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                OPG_employee_work_hours NewItem = new OPG_employee_work_hours() { company = GlobalVar.ActiveId };
                SetScheduleAppointment(NewItem, Appointment);
                db.OPG_employee_work_hours.Add(NewItem);
                db.SaveChanges();
                return NewItem;
            }
        }

        public static OPG_employee_work_hours UpdScheduleAppointment(int AppointmentId, AppointmentDetails Appointment)
        {
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                OPG_employee_work_hours Item = db.OPG_employee_work_hours.FirstOrDefault(w => w.company == GlobalVar.ActiveId && w.id == AppointmentId);
                if (Item == null) return null;
                SetScheduleAppointment(Item, Appointment);
                db.SaveChanges();
                return Item;
            }
        }

        // The work order's employee link (OPGMedarbejder) moves from the old owner to the new one; one already there stays once.
        public static void ChangeWorkOrderEmployee(int OldEmployeeId, int NewEmployeeId, int WorkOrderId)
        {
            using (LandaroStdDirectoriesEntities db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Returning here still disposes the context, and nothing is read or written when
                // both ids are equal.
                if (OldEmployeeId == NewEmployeeId) return;
                OPGMedarbejder OldLink = db.OPGMedarbejder.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == WorkOrderId && w.MedarbejderId == OldEmployeeId);
                bool NewLinked = db.OPGMedarbejder.Any(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == WorkOrderId && w.MedarbejderId == NewEmployeeId);
                // Traced for old 5, new 7, order 100. If rows (100,5) and (100,7) both exist, the
                // 5 row is deleted so 7 is linked once. If only (100,5) exists, it is repointed to
                // 7 and its m_date and m_by are stamped. If neither exists, a fresh link with
                // creation and modification stamps is added. If only (100,7) exists, nothing
                // changes.
                if (OldLink != null && NewLinked) db.OPGMedarbejder.Remove(OldLink);
                else if (OldLink != null) { OldLink.MedarbejderId = NewEmployeeId; OldLink.m_date = DateTime.Now; OldLink.m_by = GlobalVar._CurrentUserId; }
                else if (!NewLinked) db.OPGMedarbejder.Add(new OPGMedarbejder { Company = GlobalVar.ActiveId, OpgaveId = WorkOrderId, MedarbejderId = NewEmployeeId, Archived = false, c_date = DateTime.Now, c_by = GlobalVar._CurrentUserId, m_date = DateTime.Now, m_by = GlobalVar._CurrentUserId });
                db.SaveChanges();
            }
        }

        // The owner key is the employee id as text; the row keeps the full start and end time.
        private static void SetScheduleAppointment(OPG_employee_work_hours Item, AppointmentDetails Appointment)
        {
            // A failed parse leaves EmployeeId at 0, so "12" stores 12 but an empty or non-numeric
            // owner key stores employee 0.
            int.TryParse(Appointment.owner_key, out int EmployeeId);
            Item.work_order_no = Appointment.work_order_no;
            Item.employee_id = EmployeeId;
            Item.start_date = Appointment.start_datetime;
            Item.end_date = Appointment.end_datetime;
            Item.subject = Appointment.subject;
            Item.description = Appointment.description;
            Item.all_day_event = Appointment.all_day_event;
            Item.appointment_type = Appointment.appointment_type;
            Item.internal_type = Appointment.internal_type;
            Item.locked = Appointment.locked;
            Item.location = Appointment.location;
            Item.internal_note = Appointment.internal_note;
            Item.mobil_id = Appointment.mobil_id;
            Item.mobil_timereg_id = Appointment.mobil_timereg_id;
        }
    }
}
