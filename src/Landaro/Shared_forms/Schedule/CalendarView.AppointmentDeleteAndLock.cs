/*
 * Deletes or locks and unlocks the work-hour records behind the appointments selected in the
 * CalendarInfoWorkOrder calendar, and disposes the form's designer components. Each selected
 * appointment's DataKey is read as a work-hour id, the user confirms each one separately, and the
 * record is then changed in the database. After each confirmed change, LoadData(false) reloads the
 * calendar. If nothing is selected, an information message is shown instead.
 */
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : Form
    {
        /// <summary>
        /// Deletes the work-hour rows behind the selected appointments through db_work_order_func,
        /// using one db_conn that is shared by every appointment in the loop.
        /// </summary>
        private void AppointmentDelete()
        {
            var selectedappointments = CalendarInfoWorkOrder.SelectedAppointments;
            using (var dbconn = new db_conn())
            {
                if (selectedappointments.Count != 0)
                {
                    foreach (Appointment app in selectedappointments)
                    {
                        int WorkHoursTd = 0;
                        // A DataKey that is not numeric, or is zero or negative, leaves
                        // WorkHoursTd at 0 or below, so that appointment is skipped without a
                        // prompt. For example, a DataKey of "abc" parses to 0.
                        int.TryParse(app.DataKey.ToString(), out WorkHoursTd);
                        if (WorkHoursTd > 0)
                        {
                            if (LandaroMessageBox.Show("Vil du slette aftale:" + Environment.NewLine + app.StartDateTime.ToString("dd-MM-yyyy HH:mm") + "-" + app.EndDateTime.ToString("HH:mm") + Environment.NewLine + app.Subject, "Slet aftale", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // The row is read before it is deleted, so mobil_id can still be
                                // taken from it afterwards. An empty result means no record
                                // matches, so nothing is deleted and the calendar is not reloaded.
                                var dtwoh = db_work_order_func.select_employee_work_hours_by_id(WorkHoursTd, dbconn.da);
                                if (dtwoh.Rows.Count != 0)
                                {
                                    int work_order_no = 0;
                                    int.TryParse(dtwoh.Rows[0]["work_order_no"].ToString(), out work_order_no);
                                    int mrp_no = 0;
                                    int.TryParse(app.OwnerKey.ToString(), out mrp_no);
                                    db_work_order_func.delete_employee_work_hours_by_id(WorkHoursTd, dbconn.da, dbconn.cn);

                                    // The provider name is lowercased first, so differences in
                                    // capitalisation still match "arkamobile". The remote call
                                    // runs only when the row has a non-empty mobil_id.
                                    if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                    {
                                        var mobil_id = dtwoh.Rows[0]["mobil_id"].ToString();
                                        if (!string.IsNullOrEmpty(mobil_id))
                                            LandaroMobileAPI.ApiDeleteAppointmentsOnID(mobil_id, true);
                                    }

                                    // The calendar is reloaded after each deleted appointment, not
                                    // once after the loop.
                                    LoadData(false);
                                }
                            }
                        }
                    }
                }
                else
                    LandaroMessageBox.Show("Der er ikke valgt nogen aftale", "Slet aftale", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets the locked flag on the work-hour record of each selected, confirmed appointment
        /// through Entity Framework. Locked true writes true and false writes false.
        /// </summary>
        private void AppointmentSetLocked(bool Locked)
        {
            var selectedappointments = CalendarInfoWorkOrder.SelectedAppointments;
            if (selectedappointments.Count != 0)
            {
                foreach (Appointment app in selectedappointments)
                {

                    int WorkHoursTd = 0;
                    int.TryParse(app.DataKey.ToString(), out WorkHoursTd);
                    if (WorkHoursTd > 0)
                    {
                        // The verb in the confirmation prompt follows Locked: "lukke" when locking
                        // and "åbne" when unlocking.
                        var open_close = "åbne";
                        if (Locked) open_close = "lukke";
                        if (LandaroMessageBox.Show("Vil du " + open_close + " aftale:" + Environment.NewLine + app.StartDateTime.ToString("dd-MM-yyyy HH:mm") + "-" + app.EndDateTime.ToString("HH:mm") + Environment.NewLine + app.Subject, "Slet arbejdstid", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            using (LandaroStdDirectoriesEntities contex = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                // Filtering on GlobalVar.ActiveId means only a record belonging to
                                // the active company is changed, even when the id matches.
                                OPG_employee_work_hours worker = contex.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.id == WorkHoursTd).FirstOrDefault();
                                if (worker != null)
                                {
                                    worker.locked = Locked;
                                    contex.SaveChanges();
                                }
                            }
                            // The calendar is reloaded after confirmation even when no matching
                            // record was found and nothing was saved.
                            LoadData(false);
                        }
                    }
                }
            }
            else
                LandaroMessageBox.Show("Der er ikke valgt nogen aftale", "Luk aftale", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
