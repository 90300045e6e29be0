/*
 * Handles an appointment's tooltip event by opening an edit dialog for it and, when the user
 * confirms with a known employee, saving the change and pushing it to the mobile app. The
 * appointment's details are found in AppointmentDetailList by data key and passed to the dialog.
 * The database update, calendar push and work order reassignment then run off the UI thread. Once
 * that work finishes, the edited fields are copied back onto the displayed appointment, and the
 * calendar data is reloaded at the end of the handler.
 */
using Task = System.Threading.Tasks.Task;
using Landaro.DAL;
using Landaro.Functions;
using System;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using System.Data.SqlClient;
using Infragistics.Win;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq.Expressions;
using Landaro.Utilities.EF;
using Landaro.ThirdParty;

namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : Form
    {
        private static readonly Random rnd = new Random(0);



        private async void AppointmentToolTipShowingHandler(Appointment ThisAppointment)
        {
            _tip.Hide();

            using db_conn conn = new db_conn();

            // A null or non-numeric DataKey leaves AppointmentId at 0, so a key such as "abc"
            // skips the edit and only reloads data.
            int.TryParse(Convert.ToString(ThisAppointment.DataKey), out int AppointmentId);
            if (AppointmentId > 0)
            {
                // The using scope spans the awaited work below, so the dialog is disposed only
                // after the background work has read its details.
                using var change_data = new Work_hour_change_data(add_edit_delete.Edit, false);
                change_data.ThisAppointment = ThisAppointment;
                // The first detail with a matching data key is used; with no match the dialog is
                // never shown.
                change_data.ThisAppointmentDetails = AppointmentDetailList.FirstOrDefault(w => w.data_key == ThisAppointment.DataKey);

                // Read before the dialog opens, so it holds the owner before editing; it is the
                // old employee passed to ChangeWorkOrderEmployee, and 0 if the key is not numeric.
                int.TryParse(ThisAppointment.OwnerKey, out int OrgEmployeeId);

                if (change_data.ThisAppointment != null)
                    if (change_data.ThisAppointmentDetails != null)
                    {
                        if (change_data.ShowDialog() == DialogResult.OK)
                        {
                            int employee_id = 0;
                            // This is the owner after editing; a null or non-numeric key leaves 0
                            // and skips the save.
                            if (change_data.ThisAppointment.OwnerKey != null) int.TryParse(change_data.ThisAppointment.OwnerKey.ToString(), out employee_id);

                            if (employee_id != 0)
                            {

                                System.Data.DataTable employee_table = db_employees_func.get_employee_by_id(employee_id, conn.da);
                                // The save runs only if the chosen employee exists in the
                                // database.
                                if (employee_table.Rows.Count != 0)
                                {
                                    async Task runProcesAsync()
                                    {
                                        using var work = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));
                                        try
                                        {
                                            // The appointment is updated before the push, so when
                                            // a work order comes back its id replaces data_key and
                                            // the mobile app receives that id.
                                            var ThisWork_order = ScheduleFunctions.UpdScheduleAppointment(AppointmentId, change_data.ThisAppointmentDetails);
                                            if (ThisWork_order != null) change_data.ThisAppointmentDetails.data_key = ThisWork_order.id;

                                            await ThirdParty.LandaroMobile.LandaroMobileFunctions.CalendarLandaroToApp_Single(change_data.ThisAppointmentDetails);

                                            // The work order is matched on the active company and
                                            // the details' work order number; with no match, only
                                            // the calendar push happens.
                                            var getwork_order = work.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId
                                                && w.BilagsNr == change_data.ThisAppointmentDetails.work_order_no);

                                            if (getwork_order != null)
                                            {
                                                ScheduleFunctions.ChangeWorkOrderEmployee(OrgEmployeeId, employee_id, getwork_order.Id);
                                                await ThirdParty.LandaroMobile.LandaroMobileFunctions.WorkOrderLandaroToApp_RunSingle(getwork_order, true, true, null);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Errors are caught here, so the awaited task
                                            // completes normally and the calendar entry below is
                                            // still updated.
                                            MessageBox.Show(ex.Message);
                                        }
                                    }
                                    // The dialog handler waits for the database save and the
                                    // mobile push before the calendar entry is updated and
                                    // LoadData runs. Any exception there is shown to the user.
                                    await Task.Run(() => runProcesAsync());

                                    // Copies the dialog's edited values, colours included, onto
                                    // the appointment the calendar shows.
                                    ThisAppointment.StartDateTime = change_data.ThisAppointment.StartDateTime;
                                    ThisAppointment.EndDateTime = change_data.ThisAppointment.EndDateTime;
                                    ThisAppointment.Subject = change_data.ThisAppointment.Subject;
                                    ThisAppointment.Description = change_data.ThisAppointment.Description;
                                    ThisAppointment.AllDayEvent = change_data.ThisAppointment.AllDayEvent;
                                    ThisAppointment.Appearance.BackColor = change_data.ThisAppointment.Appearance.BackColor;
                                    ThisAppointment.Appearance.BackColor2 = change_data.ThisAppointment.Appearance.BackColor2;
                                    ThisAppointment.BarColor = change_data.ThisAppointment.BarColor;
                                }
                            }
                        }
                    }
            }

            // Runs on every path, including a cancelled dialog, an unknown employee or a
            // non-numeric key.
            LoadData(false);
        }


    }
}
