/*
 * Connects the form's grids, menus and calendar views to one shared calendar info object,
 * CalendarInfoWorkOrder, whose appointments and owners are bound to the "Appointments" and
 * "Owners" tables of DsCalendar. Activating a grid row looks up the appointment with the same
 * data_key and brings it into view. Menu clicks either route to add, edit, delete and lock
 * helpers, or parse an appointment's data key as a database id and open its work order form.
 * AppointmentAdd takes its start, end and owner from whichever view is visible and from the shared
 * mousePoint, then shows an edit dialog. On OK it saves the appointment, pushes it to the mobile
 * app, links the employee to the work order and reloads the calendar. Static colour helpers derive
 * lighter, darker and readable font colours, either by scaling RGB channels or by shifting
 * lightness in HSL.
 */
using Day = Infragistics.Win.UltraWinSchedule.Day;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.ScheduleEntities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Microsoft.Extensions.Configuration;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Schedule
{
    public partial class CalendarView : Form
    {
        #region Calendars Events

        /// <summary>
        /// Finds the calendar appointment whose DataKey equals the active row's data_key cell. The
        /// static Equals compares the boxed values, so the cell value and the DataKey must be of
        /// the same type to match. The first match wins.
        /// </summary>
        private void GridEmpApts_AfterRowActivate(object sender, EventArgs e)
        {
            // Rows whose Index is -1 are skipped, so only rows with a position in the grid trigger
            // a lookup.
            if (GridEmpApts.ActiveRow != null && GridEmpApts.ActiveRow.Index != -1)
            {
                Object selectedDataKey = GridEmpApts.ActiveRow.Cells["data_key"].Value;
                Appointment selectedAppointment = null;

                foreach (Appointment ap in CalendarInfoWorkOrder.Appointments)
                {
                    if (Equals(ap.DataKey, selectedDataKey))
                    {
                        selectedAppointment = ap;
                        break;
                    }
                }

                if (selectedAppointment != null)
                {
                    // Nothing is shown for an appointment that is hidden, or whose owner is
                    // hidden; GridEmployees_UpdCheckBox is what hides owners. The grid row stays
                    // active, but the calendar is left as it was.
                    if (selectedAppointment.Visible && selectedAppointment.Owner.Visible)
                    {
                        tbOpgBeskrivelse.ReadOnly = true;
                        tbOpgBeskrivelse.Text = selectedAppointment.Subject + Environment.NewLine + selectedAppointment.Description;

                        CalendarTimeLineView.EnsureAppointmentVisible(selectedAppointment);

                        // Clearing before adding leaves the appointment's start day as the only
                        // selected range. ActivateDay then makes that day the active one, so
                        // selecting the appointment happens on the day the user sees.
                        CalendarInfoWorkOrder.SelectedDateRanges.Clear();
                        CalendarInfoWorkOrder.SelectedDateRanges.Add(selectedAppointment.Start);
                        CalendarInfoWorkOrder.SelectedDateRanges.CalendarInfo.ActivateDay(selectedAppointment.Start);
                        selectedAppointment.Selected = true;
                    }
                }
            }
        }


        /// <summary>
        /// Uses the same lookup and display steps as GridEmpApts_AfterRowActivate, applied to the
        /// open-appointments grid. The two handlers share no code, so a change to one does not
        /// carry over to the other.
        /// </summary>
        private void GridOpenApts_AfterRowActivate(object sender, EventArgs e)
        {
            if (GridOpenApts.ActiveRow != null && GridOpenApts.ActiveRow.Index != -1)
            {
                Object selectedDataKey = GridOpenApts.ActiveRow.Cells["data_key"].Value;
                Appointment selectedAppointment = null;

                foreach (Appointment ap in CalendarInfoWorkOrder.Appointments)
                {
                    if (Equals(ap.DataKey, selectedDataKey))
                    {
                        selectedAppointment = ap;
                        break;
                    }
                }

                if (selectedAppointment != null)
                {
                    if (selectedAppointment.Visible && selectedAppointment.Owner.Visible)
                    {
                        tbOpgBeskrivelse.ReadOnly = true;
                        tbOpgBeskrivelse.Text = selectedAppointment.Subject + Environment.NewLine + selectedAppointment.Description;

                        CalendarTimeLineView.EnsureAppointmentVisible(selectedAppointment);

                        CalendarInfoWorkOrder.SelectedDateRanges.Clear();
                        CalendarInfoWorkOrder.SelectedDateRanges.Add(selectedAppointment.Start);
                        CalendarInfoWorkOrder.SelectedDateRanges.CalendarInfo.ActivateDay(selectedAppointment.Start);
                        selectedAppointment.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// AppointmentAdd does all the work. It reads the visible view and mousePoint to decide the
        /// new appointment's time and owner.
        /// </summary>
        private void AddAppointment_Click(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection selectedAppointments =
                CalendarInfoWorkOrder.SelectedAppointments;

            // launch the edit form for the appointment
            AppointmentAdd();
        }

        private void EditAppointment_Click(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection selectedAppointments =
                CalendarInfoWorkOrder.SelectedAppointments;

            // With several appointments selected, only the first goes to
            // AppointmentToolTipShowingHandler. With none selected, nothing happens.
            if (selectedAppointments.Count != 0)
            {
                // get the existing appointment
                Appointment ThisAppointment = selectedAppointments[0];

                // launch the edit form for the appointment
                AppointmentToolTipShowingHandler(ThisAppointment);
            }
        }

        private void DeleteAppointment_Click(object sender, EventArgs e)
        {
            AppointmentDelete();
        }

        private void CloseAppointment_Click(object sender, EventArgs e)
        {
            // Lock
            AppointmentSetLocked(true);
        }

        private void OpenAppointment_Click(object sender, EventArgs e)
        {
            // Unlock
            AppointmentSetLocked(false);
        }

        private void GoToWorkorder_Click(object sender, EventArgs e)
        {
            SelectedAppointmentsCollection selectedAppointments =
                CalendarInfoWorkOrder.SelectedAppointments;

            if (selectedAppointments.Count != 0)
            {
                // Each selected appointment is handled in turn, so selecting several can open
                // several work order forms. A DataKey that is not a positive integer is skipped
                // without any message.
                foreach (Appointment ThisAppointment in selectedAppointments)
                {
                    int id = 0;
                    int.TryParse(Convert.ToString(ThisAppointment.DataKey), out id);
                    //Kald op af vagtplan, tjek for opdaterede oplysninger
                    if (id > 0)
                    {
                        // A new context is created for each appointment and disposed when that
                        // appointment has been handled.
                        using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            // Filtering on GlobalVar.ActiveId means an id belonging to another
                            // company finds nothing, and the appointment is then skipped.
                            OPG_employee_work_hours AppointmentDetails = EF_DataContext.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.id == id).FirstOrDefault();

                            if (AppointmentDetails != null)
                            {
                                try
                                {
                                    // Without the WorkOrder license flag, no form is opened and no
                                    // message is shown.
                                    if (LicenseUtils.WorkOrder)
                                    {
                                        string custNo = "";
                                        string custName = "";

                                        int bilagNr;
                                        // If work_order_no does not parse as an integer, bilagNr
                                        // stays 0 and the lookup below runs with 0.
                                        int.TryParse(Convert.ToString(AppointmentDetails.work_order_no), out bilagNr);
                                        int status = 0;
                                        bool locked = false;
                                        string lockedBy = "";

                                        OPGHVD_TMP Wo = new OPGHVD_TMP();
                                        OPGHVD WoComplete = new OPGHVD();
                                        // GetWorkorderOnNo fills Wo and WoComplete through ref. Wo
                                        // is checked first, so when both are filled its customer,
                                        // status and lock fields win. When both are null, custNo
                                        // stays empty and no form opens.
                                        WoFunctions.GetWorkorderOnNo(ref Wo, ref WoComplete, bilagNr, EF_DataContext, true);
                                        if (Wo != null)
                                        {
                                            custNo = Wo.FakKundeNr;
                                            custName = Wo.FakKundeNavn;
                                            int.TryParse(Convert.ToString(Wo.OpgStatus), out status);
                                            bool.TryParse(Convert.ToString(Wo.Locked), out locked);
                                            lockedBy = Wo.LockedBy;
                                        }
                                        else if (WoComplete != null)
                                        {
                                            custNo = WoComplete.FakKundeNr;
                                            custName = WoComplete.FakKundeNavn;
                                            int.TryParse(Convert.ToString(WoComplete.OpgStatus), out status);
                                            bool.TryParse(Convert.ToString(WoComplete.Locked), out locked);
                                            lockedBy = WoComplete.LockedBy;
                                        }

                                        // The work order can be opened when it is unlocked, or
                                        // when it is locked by the current user. The names are
                                        // compared after Trim and ToLower, so "USER1 " matches
                                        // "user1".
                                        if ((!locked) || (lockedBy.Trim().ToLower() == GlobalVar._CurrentUser.Trim().ToLower()))
                                        {
                                            // The status decides the form. Below 6 opens
                                            // Work_order_2024, and exactly 6 opens work_order,
                                            // which takes the number and customer in a different
                                            // argument order. Above 6, or with an empty customer
                                            // number, nothing opens.
                                            if (custNo != "" && status < 6)
                                            {
                                                Work_order_2024 workOrder = new Work_order_2024(bilagNr.ToString(), custNo, true);
                                                workOrder.Text = "Arbejdsordre (" + custNo + ") " + custName;
                                                workOrder.MdiParent = MdiParent;
                                                workOrder.StartPosition = FormStartPosition.CenterScreen;
                                                workOrder.Top = 0;
                                                workOrder.Left = 0;
                                                workOrder.Show();
                                            }
                                            else if (custNo != "" && status == 6)
                                            {
                                                work_order workOrder = new work_order("", bilagNr.ToString(), true, custNo);
                                                workOrder.Text = "Arbejdsordre (" + custNo + ") " + custName;
                                                workOrder.MdiParent = MdiParent;
                                                workOrder.StartPosition = FormStartPosition.CenterScreen;
                                                workOrder.Top = 0;
                                                workOrder.Left = 0;
                                                workOrder.Show();
                                            }
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Bilaget " + bilagNr.ToString() + " er låst af " + lockedBy + "!" + Environment.NewLine + "Du kan ikke indlæse det, før det bliver frigivet/udlæst!", "Arbejdsordre er låst", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The time is turned into a file-name-friendly tag: slashes
                                    // and spaces become underscores, and colons are dropped. For
                                    // example, 13:45:10 becomes 134510. An exception here only
                                    // logs, and the loop carries on with the next selected
                                    // appointment.
                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CalendarView.cs GoToWorkorder_Click (#FULL)", ex);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                LandaroMessageBox.Show("Der er ikke valgt nogen aftale", "Rediger aftale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Maps DsCalendar's "Appointments" column names onto the calendar's appointment
        /// properties, so those columns must exist under exactly these names. DataKeyMember
        /// "data_key" is the value the grid handlers match on and GoToWorkorder parses as a
        /// database id.
        /// </summary>
        private void SetAppointmentBindings()
        {
            // Turn off creation of an 'Unassigned' owner.
            CalendarInfoWorkOrder.Owners.UnassignedOwner.Visible = false;

            // Bind the appointments to the new Appointments table.
            CalendarInfoWorkOrder.DataBindingsForAppointments.SetDataBinding(DsCalendar, "Appointments");

            CalendarInfoWorkOrder.DataBindingsForAppointments.SubjectMember = "subject";
            CalendarInfoWorkOrder.DataBindingsForAppointments.DescriptionMember = "description";
            CalendarInfoWorkOrder.DataBindingsForAppointments.StartDateTimeMember = "start_datetime";
            CalendarInfoWorkOrder.DataBindingsForAppointments.EndDateTimeMember = "end_datetime";
            CalendarInfoWorkOrder.DataBindingsForAppointments.AllDayEventMember = "all_day_event";
            CalendarInfoWorkOrder.DataBindingsForAppointments.ReminderEnabledMember = "reminder_enabled";
            CalendarInfoWorkOrder.DataBindingsForAppointments.ReminderIntervalMember = "reminder_interval";
            CalendarInfoWorkOrder.DataBindingsForAppointments.ReminderUnitsMember = "reminder_units";
            // owner_key values must equal the "key" values of the Owners table for an appointment
            // to land on an owner's row. AppointmentAdd reads the owner key back as an employee
            // id.
            CalendarInfoWorkOrder.DataBindingsForAppointments.OwnerKeyMember = "owner_key";
            CalendarInfoWorkOrder.DataBindingsForAppointments.RecurrenceIdMember = "recurrence_id";
            CalendarInfoWorkOrder.DataBindingsForAppointments.RecurrenceMember = "recurrence";
            CalendarInfoWorkOrder.DataBindingsForAppointments.OriginalStartDateTimeMember = "original_start_datetime";
            CalendarInfoWorkOrder.DataBindingsForAppointments.AllPropertiesMember = "all_properties";
            CalendarInfoWorkOrder.DataBindingsForAppointments.DataKeyMember = "data_key";
        }

        /// <summary>
        /// Binds owners to the "Owners" table. Because the "visible" column is bound, an owner's
        /// visibility comes from the data as well as from GridEmployees_UpdCheckBox.
        /// </summary>
        private void SetOwnerBindings()
        {
            // Bind the owners to the new Owners table.
            CalendarInfoWorkOrder.DataBindingsForOwners.SetDataBinding(DsCalendar, "Owners");

            CalendarInfoWorkOrder.DataBindingsForOwners.KeyMember = "key";
            CalendarInfoWorkOrder.DataBindingsForOwners.NameMember = "name";
            CalendarInfoWorkOrder.DataBindingsForOwners.EmailAddressMember = "email_address";
            CalendarInfoWorkOrder.DataBindingsForOwners.VisibleMember = "visible";
            CalendarInfoWorkOrder.DataBindingsForOwners.AllPropertiesMember = "all_properties";
        }

        #endregion Calendars Events

        #region LIBRARY METHODS

        /// <summary>
        /// Returns the built-in profile image when there is no photo data. Otherwise the decoded
        /// image is copied into a new Bitmap. GDI+ needs the source stream to stay open for the
        /// life of an image made with Image.FromStream, so the copy is what lets the stream and the
        /// temporary image be disposed here. The caller owns the returned bitmap.
        /// </summary>
        private Image GetEmployeePhoto(byte[] photoData)
        {
            if (photoData == null || photoData.Length == 0)
            {
                return new Bitmap(Landaro.Shared_forms.Properties.Resources.Profil);
            }

            using (var ms = new MemoryStream(photoData))
            using (var img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// Sets an owner's visibility from the row's MakeThis checkbox. The row's Index cell gives
        /// the owner's position in CalendarInfoWorkOrder.Owners. An unreadable Index becomes 0,
        /// which is the first owner, and an unreadable checkbox counts as unchecked. Any exception,
        /// such as an index out of range, is only logged.
        /// </summary>
        private void GridEmployees_UpdCheckBox(UltraGridRow ThisRow)
        {
            try
            {
                bool checkChecked = false;
                bool.TryParse(
                    Convert.ToString(ThisRow.Cells["MakeThis"].Value),
                    out checkChecked
                );

                int ownerIndex = 0;
                int.TryParse(Convert.ToString(ThisRow.Cells["Index"].Value), out ownerIndex);
                Owner owner = (Owner)CalendarInfoWorkOrder.Owners.GetItem(ownerIndex);

                if (checkChecked == true)
                {
                    owner.Visible = true;
                }
                else
                {
                    owner.Visible = false;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CalendarView.cs GridEmployees_MouseUp (#MakeThis)", ex);
            }
        }

        /// <summary>
        /// Takes 45% of the detected owner row height, rounded down, with a floor of 60. A
        /// 200-pixel row gives 90, and a 100-pixel row gives 45, which is raised to 60. When
        /// detection returns 0, the result is 60.
        /// </summary>
        private int GetAppointmentHeight()
        {
            int ownerRowHeight = DetectOwnerRowHeight();

            int minHeight = 60; // Minimum appointment bar height
            int appointmentHeight = (int)Math.Floor(ownerRowHeight * 0.45f);

            if (appointmentHeight < minHeight)
                appointmentHeight = minHeight;

            return appointmentHeight;
        }

        private int DetectOwnerRowHeight()
        {
            int height = 0;
            UltraTimelineView tv = CalendarTimeLineView; // for readability
            // Update forces any pending paint first, so the UI element tree hit-tested below
            // matches the current layout.
            tv.Update();

            // Get the UI element for the time line area
            UIElement tlvElement = tv.UIElement;

            if (tlvElement == null)
            {
                MessageBox.Show("UIElement er null");
                return 0;
            }

            // Define a vertical range to scan
            int scanStartY = tv.ClientRectangle.Top + 10;
            int scanEndY = tv.ClientRectangle.Bottom - 10;

            int startY = scanStartY;
            string lastKey = null;

            // Walk down and detect where owner changes
            for (int y = scanStartY; y < scanEndY; y++)
            {
                Point checkPoint = new Point(20, y); // 20px from left
                UIElement element = tlvElement.ElementFromPoint(checkPoint);

                if (element != null)
                {
                    object contextOwner = element.GetContext(typeof(Owner));
                    if (contextOwner is Owner owner)
                    {
                        if (owner.Key != lastKey)
                        {
                            if (lastKey != null)
                            {
                                // Found owner change
                                height = y - startY;
                                break;
                            }

                            // First row
                            lastKey = owner.Key;
                            startY = y;
                        }
                    }
                }
            }

            return height;
        }


        /// <summary>
        /// Moves each channel toward 255 by the clamped factor, keeping alpha. For example, R=100
        /// with factor 0.5 gives 100 + 155 × 0.5 = 177.5, which truncates to 177. Factor 0 returns
        /// the same colour, and factor 1 returns white.
        /// </summary>
        public static Color LightenColor(Color color, float factor)
        {
            factor = Math.Min(1f, Math.Max(0f, factor)); // clamp between 0 and 1

            int r = (int)(color.R + (255 - color.R) * factor);
            int g = (int)(color.G + (255 - color.G) * factor);
            int b = (int)(color.B + (255 - color.B) * factor);

            return Color.FromArgb(color.A, r, g, b);
        }
        /// <summary>
        /// Weights the channels by 0.299, 0.587 and 0.114, as in Rec. 601 luma, and normalises the
        /// sum to 0–1. Pure blue (0,0,255) gives 0.114, so white text. Yellow (255,255,0) gives
        /// 0.886, so black text.
        /// </summary>
        public static Color GetReadableFontColor(Color background)
        {
            double luminance = (0.299 * background.R + 0.587 * background.G + 0.114 * background.B) / 255;
            return luminance > 0.5 ? Color.Black : Color.White;
        }
        /// <summary>
        /// Scales each channel toward 0, keeping alpha. For example, R=200 with factor 0.25 gives
        /// 150. Factor 1 returns black with the original alpha.
        /// </summary>
        public static Color DarkenColor(Color color, float factor)
        {
            factor = Math.Min(1f, Math.Max(0f, factor)); // clamp between 0 and 1

            int r = (int)(color.R * (1 - factor));
            int g = (int)(color.G * (1 - factor));
            int b = (int)(color.B * (1 - factor));

            return Color.FromArgb(color.A, r, g, b);
        }
        /// <summary>
        /// Raises only the HSL lightness, capped at 1, and keeps hue, saturation and alpha, so the
        /// tint stays the same hue.
        /// </summary>
        public static Color LightenColorHSL(Color color, float amount)
        {
            RgbToHsl(color, out float h, out float s, out float l);
            l = Math.Min(1f, l + amount); // lighten

            return HslToRgb(h, s, l, color.A);
        }
        /// <summary>
        /// Lowers the HSL lightness, floored at 0, and keeps hue, saturation and alpha.
        /// </summary>
        public static Color DarkenColorHSL(Color color, float amount)
        {
            RgbToHsl(color, out float h, out float s, out float l);
            l = Math.Max(0f, l - amount); // darken

            return HslToRgb(h, s, l, color.A);
        }
        /// <summary>
        /// Keeps the background's hue and saturation and moves its lightness by minContrast away
        /// from the background's side of 0.5. A lightness of 0.3 gives 0.8, and 0.7 gives 0.2, each
        /// clamped to 0–1.
        /// </summary>
        public static Color GetToneMatchedFontColor(Color background, float minContrast = 0.5f)
        {
            RgbToHsl(background, out float h, out float s, out float l);

            if (l < 0.5f)
            {
                // It's a dark color — make font lighter
                l = Math.Min(1f, l + minContrast);
            }
            else
            {
                // It's a light color — make font darker
                l = Math.Max(0f, l - minContrast);
            }

            return HslToRgb(h, s, l, background.A);
        }

        /// <summary>
        /// Converts to HSL with h, s and l all in 0–1, where h is a fraction of the colour wheel.
        /// Red (255,0,0) gives max 1, min 0, l 0.5, d 1, s 1 and h 0. A grey has max equal to min,
        /// so s and h are set to 0.
        /// </summary>
        private static void RgbToHsl(Color color, out float h, out float s, out float l)
        {
            float r = color.R / 255f;
            float g = color.G / 255f;
            float b = color.B / 255f;

            float max = Math.Max(r, Math.Max(g, b));
            float min = Math.Min(r, Math.Min(g, b));
            l = s = h = (max + min) / 2f;

            if (max == min)
            {
                s = h = 0; // achromatic
            }
            else
            {
                float d = max - min;
                s = l > 0.5f ? d / (2f - max - min) : d / (max + min);

                // When red is the largest channel and g < b, adding 6 wraps the negative hue so
                // that h lies in 0–6 before the division by 6.
                if (max == r)
                    h = (g - b) / d + (g < b ? 6f : 0f);
                else if (max == g)
                    h = (b - r) / d + 2f;
                else
                    h = (r - g) / d + 4f;

                h /= 6f;
            }
        }

        /// <summary>
        /// Turns HSL back into RGB, with alpha passed through. Channels are truncated, not rounded,
        /// so 0.999 × 255 becomes 254. A round trip through RgbToHsl can therefore come back one
        /// step lower per channel.
        /// </summary>
        private static Color HslToRgb(float h, float s, float l, int alpha = 255)
        {
            float r, g, b;

            if (s == 0f)
            {
                r = g = b = l; // achromatic
            }
            else
            {
                float q = l < 0.5f ? l * (1f + s) : l + s - l * s;
                float p = 2f * l - q;
                r = HueToRgb(p, q, h + 1f / 3f);
                g = HueToRgb(p, q, h);
                b = HueToRgb(p, q, h - 1f / 3f);
            }

            return Color.FromArgb(alpha, (int)(r * 255), (int)(g * 255), (int)(b * 255));
        }

        /// <summary>
        /// Wraps t into 0–1 only once. That is enough, because the callers pass h ± 1/3 with h in
        /// 0–1, which stays within -1/3 to 4/3.
        /// </summary>
        private static float HueToRgb(float p, float q, float t)
        {
            if (t < 0f) t++;
            if (t > 1f) t--;
            if (t < 1f / 6f) return p + (q - p) * 6f * t;
            if (t < 1f / 2f) return q;
            if (t < 2f / 3f) return p + (q - p) * (2f / 3f - t) * 6f;
            return p;
        }


        /// <summary>
        /// Sets task_color through ref and returns a font colour for it. An empty code takes the
        /// colour from update_random_color for the owner number. Otherwise the code is read as a
        /// 0xAARRGGBB integer, so a value without its alpha byte gives a transparent colour, and an
        /// unparseable code gives 0.
        /// </summary>
        private Color get_employee_font_colors(ref Color task_color, string color_code, int task_owner_no)
        {
            Color FontColor;

            if (string.IsNullOrEmpty(color_code))
            {
                using (db_conn sl_set_task_color = new db_conn())
                {
                    task_color = Color.FromArgb(Landaro.DAL.db_employees_func.update_random_color(task_owner_no, sl_set_task_color.da, sl_set_task_color.cn));
                }
            }
            else
            {
                int ThisColorCode = 0;
                int.TryParse(color_code, out ThisColorCode);
                task_color = Color.FromArgb(ThisColorCode);
            }

            // Make font from background colors
            FontColor = Color.FromArgb(45, 45, 45);
            // Extract RGB components
            int r = task_color.R;
            int g = task_color.G;
            int b = task_color.B;

            int sum = r + g + b;

            // Convert to HSL
            float hue = task_color.GetHue();        // 0–360
            float saturation = task_color.GetSaturation(); // 0–1
            float brightness = task_color.GetBrightness();  // 0–1

            // Check if it's a kind of "light and dim" color
            if ((hue > 180 && brightness < 0.6) || sum < 382)
            {
                FontColor = Color.FromArgb(255, 255, 255);
            }

            return FontColor;
        }

        /// <summary>
        /// Runs as async void, so its caller does not wait for the save or the mobile push. The
        /// views are checked in the order day, week, month, timeline, and only the first visible
        /// one supplies the time. Owners are taken only from the day and timeline views.
        /// </summary>
        private async void AppointmentAdd()
        {
            _tip.Hide();

            DateTime StartDateTime = new DateTime();
            DateTime EndDateTime = new DateTime();
            string OwnerKey = "";

            if (CalendarDayView.Visible is true)
            {
                if (CalendarDayView.SelectedTimeSlotRange != null)
                {
                    StartDateTime = CalendarDayView.SelectedTimeSlotRange.StartDateTime;
                    // One second is added to the selected range's end. A selection ending at
                    // 09:29:59 therefore gives an appointment ending at 09:30:00.
                    EndDateTime = CalendarDayView.SelectedTimeSlotRange.EndDateTime.AddSeconds(1);
                }
                else
                {
                    // With no slot selected, the time under the stored mousePoint is used,
                    // round-tripped through a string. If that parse fails, StartDateTime becomes
                    // DateTime.MinValue. The default length is one hour.
                    DateTime.TryParse(
                    CalendarDayView.DateTimeFromPoint(mousePoint).ToString(), out StartDateTime
                    );
                    EndDateTime = StartDateTime.AddHours(1);
                }
                Owner owner = CalendarDayView.OwnerFromPoint(mousePoint);
                if (owner != null) OwnerKey = owner.Key;
            }
            else if (CalendarWeekView.Visible is true)
            {
                // Week and month views carry no time of day, so the appointment starts at 08:00 on
                // the day under the mouse, or at 08:00 today if there is no day there.
                Day mDay = CalendarWeekView.GetDayFromPoint(mousePoint);
                if (mDay != null) StartDateTime = mDay.Date.AddHours(8);
                else StartDateTime = DateTime.Now.Date.AddHours(8);
                EndDateTime = StartDateTime.AddHours(1);
            }
            else if (CalendarMonthView.Visible is true)
            {
                Day mDay = CalendarMonthView.GetDayFromPoint(mousePoint);
                if (mDay != null) StartDateTime = mDay.Date.AddHours(8);
                else StartDateTime = DateTime.Now.Date.AddHours(8);
                EndDateTime = StartDateTime.AddHours(1);
            }
            else if (CalendarTimeLineView.Visible is true)
            {
                if (CalendarTimeLineView.SelectedDateTimeRange != null)
                {
                    StartDateTime = CalendarTimeLineView.SelectedDateTimeRange.StartDateTime;
                    EndDateTime = CalendarTimeLineView.SelectedDateTimeRange.EndDateTime.AddSeconds(1);
                }
                else
                {
                    // The timeline view refreshes mousePoint from the current cursor position. The
                    // day view instead uses whatever mousePoint already holds.
                    mousePoint = CalendarTimeLineView.PointToClient(Cursor.Position);

                    DateTime.TryParse(
                    CalendarTimeLineView.DateTimeFromPoint(mousePoint).ToString(), out StartDateTime
                    );
                    EndDateTime = StartDateTime.AddHours(1);
                }

                Owner owner = CalendarTimeLineView.OwnerFromPoint(mousePoint);
                if (owner != null) OwnerKey = owner.Key;
            }

            using (db_conn sl_set_task_color = new db_conn())
            {
                // The dialog opens in add mode with a prefilled appointment. Its details start
                // with data_key 0, no work order and type "workorder", and the dialog may change
                // any of these.
                Work_hour_change_data EmpWorkHourData = new Work_hour_change_data(add_edit_delete.add, true);

                Infragistics.Win.UltraWinSchedule.Appointment ThisAppointment =
                   new Infragistics.Win.UltraWinSchedule.Appointment(StartDateTime, EndDateTime);

                if (!string.IsNullOrEmpty(OwnerKey)) ThisAppointment.OwnerKey = OwnerKey;

                EmpWorkHourData.ThisAppointment = ThisAppointment;
                AppointmentDetails ThisAppointmentDetail = new AppointmentDetails()
                {
                    data_key = 0,
                    work_order_no = 0,
                    work_order_title = "",
                    appointment_type = "workorder",
                    start_date = ThisAppointment.StartDateTime.Date,
                    start_datetime = ThisAppointment.StartDateTime,
                    end_date = ThisAppointment.EndDateTime.Date,
                    end_datetime = ThisAppointment.EndDateTime
                };
                EmpWorkHourData.ThisAppointmentDetails = ThisAppointmentDetail;

                // Nothing is saved unless the dialog returns OK.
                if (EmpWorkHourData.ShowDialog() == DialogResult.OK)
                {
                    // The owner key is read as the employee id. A missing or non-numeric key
                    // leaves it at 0, which is then stored as owner "0".
                    int EmployeeId = 0;
                    if (EmpWorkHourData.ThisAppointment.OwnerKey != null)
                        int.TryParse(Convert.ToString(EmpWorkHourData.ThisAppointment.OwnerKey), out EmployeeId);

                    using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // PROCESS FOR MOBILE APP - START
                        try
                        {
                            // The record is built from the dialog's edited appointment, not from
                            // the one prefilled above. A null appointment_type is stored as "".
                            // ScheduleFunctions writes the row, and its new id becomes data_key
                            // before the mobile app is updated.
                            AppointmentDetails AddAppointment = new AppointmentDetails()
                            {
                                work_order_no = EmpWorkHourData.ThisAppointmentDetails.work_order_no,
                                owner_key = EmployeeId.ToString(),
                                start_date = EmpWorkHourData.ThisAppointment.StartDateTime.Date,
                                start_datetime = EmpWorkHourData.ThisAppointment.StartDateTime,
                                end_date = EmpWorkHourData.ThisAppointment.EndDateTime.Date,
                                end_datetime = EmpWorkHourData.ThisAppointment.EndDateTime,
                                subject = EmpWorkHourData.ThisAppointment.Subject,
                                description = EmpWorkHourData.ThisAppointment.Description,
                                all_day_event = EmpWorkHourData.ThisAppointment.AllDayEvent,
                                appointment_type = EmpWorkHourData.ThisAppointmentDetails.appointment_type == null ? "" : EmpWorkHourData.ThisAppointmentDetails.appointment_type,
                                internal_type = EmpWorkHourData.ThisAppointmentDetails.internal_type,
                                location = EmpWorkHourData.ThisAppointmentDetails.location,
                                internal_note = EmpWorkHourData.ThisAppointmentDetails.internal_note,
                            };

                            OPG_employee_work_hours NewAppointment = ScheduleFunctions.AddScheduleAppointment(AddAppointment);

                            AddAppointment.data_key = NewAppointment.id;

                            await LandaroMobileFunctions.CalendarLandaroToApp_Single(AddAppointment);
                        }
                        catch (Exception ex)
                        {
                            // A failure in saving or in the mobile push is logged and shown to the
                            // user. The method still goes on to link the work order, save and
                            // reload.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CalendarView.cs AppointmentAdd (#MobileApp)", ex);
                            LandaroMessageBox.Show("Der opstod en fejl under oprettelse af aftalen." + Environment.NewLine + ex.Message, "Opret aftale", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // PROCESS FOR MOBILE APP - END


                        if (EmpWorkHourData.ThisAppointmentDetails.work_order_no > 0)
                        {
                            // Only OPGHVD_TMP is searched for the work order number, scoped to the
                            // active company. Without a match, no employee link is added.
                            OPGHVD_TMP Wo = EF_DataContext.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == EmpWorkHourData.ThisAppointmentDetails.work_order_no);

                            if (Wo != null)
                            {
                                // The Any check stops a second link being added for the same
                                // employee, work order and company.
                                if (!EF_DataContext.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.MedarbejderId == EmployeeId && w.OpgaveId == Wo.Id).Any())
                                {
                                    OPGMedarbejder AddWoMedarbejder = new OPGMedarbejder()
                                    {
                                        Company = GlobalVar.ActiveId,
                                        OpgaveId = Wo.Id,
                                        MedarbejderId = EmployeeId,
                                        Archived = false,
                                        c_date = DateTime.Now,
                                        c_by = GlobalVar._CurrentUserId,
                                        m_date = DateTime.Now,
                                        m_by = GlobalVar._CurrentUserId,
                                    };

                                    EF_DataContext.OPGMedarbejder.Add(AddWoMedarbejder);
                                }
                            }
                        }

                        // Commits only what was added to this context, which here is the
                        // employee-to-work-order link. The appointment row itself was written
                        // through ScheduleFunctions, which is not given this context.
                        EF_DataContext.SaveChanges();
                    }

                    // Reloads the calendar data so the new appointment appears with the data_key
                    // it was given.
                    LoadData(false);
                }
            }
        }

        #endregion LIBRARY METHODS
    }
}
