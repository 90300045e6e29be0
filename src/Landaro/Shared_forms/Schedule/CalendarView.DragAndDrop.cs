/*
 * Handles mouse-down, mouse-move and drag-and-drop for the day, week, month and timeline calendar
 * views by forwarding each view's events to shared generic handlers. Those handlers use dynamic to
 * reach the view's UIElement and hit-test the cursor for a date, owner or appointment. A drop
 * moves draggedAppointment to the slot under the cursor, keeps its duration and writes the new
 * times to the database when its keys are integers. Hovering shows the _tip popup for the
 * appointment under the cursor, and isAppointmentDrag is raised while a drag runs.
 */
using Task = System.Threading.Tasks.Task;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.ScheduleEntities;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : System.Windows.Forms.Form
    {
        private void HandleView_DragDrop<T>(DragEventArgs e, T view, bool preserveOwner)
    where T : Control
        {
            if (view == null) return;

            // DragEventArgs carries screen coordinates, so they are converted to the view's client
            // space before hit-testing.
            Point pt = view.PointToClient(new Point(e.X, e.Y));
            // T is only known to be a Control, so dynamic resolves the view's UIElement at run
            // time.
            var element = ((dynamic)view).UIElement?.ElementFromPoint(pt);
            if (element == null) return;

            // GetContext returns the date/time slot under the point, if any; the "as" cast gives
            // null when there is none.
            var ctx = (dynamic)element.GetContext(typeof(System.DateTime));
            DateTime? newStart = ctx as System.DateTime?;
            var ownerCtx = (dynamic)element.GetContext(typeof(Owner));
            Owner newOwner = ownerCtx as Owner;

            // Without a target time or a dragged appointment, nothing is changed.
            if (!newStart.HasValue || draggedAppointment == null) return;

            // The duration is taken before the start moves so the end can be rebuilt: 9:00–10:30
            // dropped at 14:00 becomes 14:00–15:30.
            double durMinutes = (draggedAppointment.EndDateTime - draggedAppointment.StartDateTime).TotalMinutes;

            // The owner changes only when the caller does not preserve it and the drop point
            // resolves to an owner.
            if (!preserveOwner && newOwner != null)
                draggedAppointment.Owner = newOwner;

            draggedAppointment.StartDateTime = newStart.Value;
            draggedAppointment.EndDateTime = newStart.Value.AddMinutes(durMinutes);

            try
            {
                // The database is updated only when both DataKey and OwnerKey parse as integers;
                // otherwise the move exists in memory only.
                if (int.TryParse(Convert.ToString(draggedAppointment.DataKey), out int workOrderId)
                    && int.TryParse(Convert.ToString(draggedAppointment.OwnerKey), out int employeeId))
                {
                    using (var conn = new db_conn())
                    {
                        db_work_order_func.update_date_employee_work_hours(
                        workOrderId, employeeId, draggedAppointment.StartDateTime,
                        draggedAppointment.EndDateTime, conn.da, conn.cn);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failed update is logged, but the appointment keeps its new in-memory times and
                // owner.
                Log_files.Error_log_email("HandleView_DragDrop", DateTime.Now.ToString(), "CalendarView.HandleView_DragDrop", ex);
            }
        }

        /// <summary>
        /// Mouse-down for each view goes to the same shared handler.
        /// </summary>
        private void CalendarDayView_MouseDown(object sender, MouseEventArgs e) => HandleView_MouseDown(e, CalendarDayView);
        private void CalendarWeekView_MouseDown(object sender, MouseEventArgs e) => HandleView_MouseDown(e, CalendarWeekView);
        private void CalendarMonthView_MouseDown(object sender, MouseEventArgs e) => HandleView_MouseDown(e, CalendarMonthView);
        private void CalendarTimeLineView_MouseDown(object sender, MouseEventArgs e) => HandleView_MouseDown(e, CalendarTimeLineView);

        /// <summary>
        /// Every view drops with preserveOwner false, so dropping on another owner's row reassigns
        /// the appointment.
        /// </summary>
        private void CalendarDayView_DragDrop(object sender, DragEventArgs e)
           => HandleView_DragDrop(e, CalendarDayView, preserveOwner: false);
        private void CalendarWeekView_DragDrop(object sender, DragEventArgs e)
           => HandleView_DragDrop(e, CalendarWeekView, preserveOwner: false);
        private void CalendarMonthView_DragDrop(object sender, DragEventArgs e)
           => HandleView_DragDrop(e, CalendarMonthView, preserveOwner: false);
        private void CalendarTimeLineView_DragDrop(object sender, DragEventArgs e)
           => HandleView_DragDrop(e, CalendarTimeLineView, preserveOwner: false);

        private void CalendarDayView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            // The popup is hidden so it does not cover the drag.
            isAppointmentDrag = true;
            this._tip.Hide();
        }
        private void CalendarWeekView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            isAppointmentDrag = true;
            this._tip.Hide();
        }

        private void CalendarMonthView_AppointmentsDragging(object sender, AppointmentsDraggingEventArgs e)
        {
            isAppointmentDrag = true;
            this._tip.Hide();
        }

        /// <summary>Called after drag-and-drop completes in the Timeline View.</summary>
        private void CalendarTimeLineView_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            isAppointmentDrag = true;
            // ToList copies the dragged appointments into a list for the save routine.
            var draggedAppts = e.Appointments.ToList(); // collection of dragged Appointment objects
            DragNDropSaveAppointment(draggedAppts);
        }

        private void Shared_MouseMove_ForView<T>(object sender, MouseEventArgs e, T view)
            where T : Control
        {
            if (view == null) return;

            // MouseEventArgs coordinates are already client-relative, so no conversion is needed
            // here, unlike on drop.
            var element = ((dynamic)view).UIElement?.ElementFromPoint(new Point(e.X, e.Y));
            var appt = element?.GetContext(typeof(Appointment)) as Appointment;

            if (!(appt is null))
            {
                // Find details for this appt
                AppointmentDetails details = AppointmentDetailList.FirstOrDefault(w => w.data_key == appt.DataKey);
                // Content is refreshed only when the pointer reaches a different appointment, not
                // on every move over the same one.
                if (!ReferenceEquals(appt, _last))
                {
                    _last = appt;
                    _tip.UpdateContent(appt, details);   // <-- rich content here
                    _tip.Show();
                }
                // The 8-pixel offset keeps the popup clear of the cursor.
                Point screenPt = view.PointToScreen(new Point(e.X + 8, e.Y + 8));
                _tip.Location = screenPt; // Follow the mouse
            }
            else
            {
                // Clearing _last makes the popup refresh when the pointer re-enters the same
                // appointment.
                _last = null;
                _tip.Hide();
            }

        }
        // Wrappers that reuse the shared logic
        private void CalendarDayView_MouseMove(object s, MouseEventArgs e)
           => Shared_MouseMove_ForView(s, e, CalendarDayView);

        private void CalendarWeekView_MouseMove(object s, MouseEventArgs e)
            => Shared_MouseMove_ForView(s, e, CalendarWeekView);

        private void CalendarMonthView_MouseMove(object s, MouseEventArgs e)
            => Shared_MouseMove_ForView(s, e, CalendarMonthView);

        private void CalendarTimeLineView_MouseMove(object s, MouseEventArgs e)
          => Shared_MouseMove_ForView(s, e, CalendarTimeLineView);
        /// <summary>
        /// This is async void, so callers cannot await it; the loop runs on the thread pool.
        /// </summary>
        private async void DragNDropSaveAppointment(List<Infragistics.Win.UltraWinSchedule.Appointment> appointments)
        {
            // Null or empty input returns before the flag is touched.
            if (appointments == null || appointments.Count == 0)
                return;

            isAppointmentDrag = true;

            try
            {
                await Task.Run(() =>
                {
                    foreach (var appointment in appointments)
                    {
                        // Appointments whose keys are not integers are skipped.
                        if (!int.TryParse(Convert.ToString(appointment.DataKey), out int workOrderId))
                            continue;

                        if (!int.TryParse(Convert.ToString(appointment.OwnerKey), out int employeeId))
                            continue;


                    }
                });
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("DragNDropSaveAppointment", System.DateTime.Now.ToString(), "CalendarView.DragNDropSaveAppointment", ex);
            }
            finally
            {
                // The flag is cleared even after an exception, so it ends false after a timeline
                // drop.
                isAppointmentDrag = false;
            }
        }
    }
}
