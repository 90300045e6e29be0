/*
 * Paints an appointment's subject, description, location and start and end times as text over each
 * appointment element of a timeline view, after the control has finished drawing that element.
 * GetPhasesToFilter asks for the after-draw phase only for appointment elements, so DrawElement
 * runs only for those. DrawElement fills a box inside the element with the appointment's back
 * colour and writes the text on it in the appointment's fore colour. A new brush and font are
 * created and disposed on every paint.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using System.Drawing;
using System.Windows.Forms;

public class AppointmentDescriptionDrawFilter : IUIElementDrawFilter
{
    /// <summary>
    /// Returning None for every other element keeps the filter out of their painting entirely;
    /// requesting only AfterDrawElement makes the text land on top of what the control has already
    /// drawn.
    /// </summary>
    public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
    {
        if (drawParams.Element is AppointmentUIElement)
            return DrawPhase.AfterDrawElement;

        return DrawPhase.None;
    }

    public bool DrawElement__(Infragistics.Win.DrawPhase phase, ref Infragistics.Win.UIElementDrawParams drawParams)
    {
        if (phase == DrawPhase.AfterDrawElement && drawParams.Element is Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentUIElement appointmentElement)
        {
            Infragistics.Win.UltraWinSchedule.Appointment appt = appointmentElement.Appointment;
            string subject = appt.Subject ?? "";
            string description = appt.Description ?? "";
            string location = appt.Location ?? "";
            string startTime = appt.Start.ToString("HH:mm");
            string endTime = appt.End.ToString("HH:mm");

            // Compose tooltip-like text
            string text = subject + "\n" + description + "\nLocation: " + location +
                          "\n" + startTime + " - " + endTime;

            // Draw inside the element
            Rectangle rect = appointmentElement.Rect;
            Rectangle textRect = new Rectangle(rect.X + 4, rect.Y + 4, rect.Width - 8, rect.Height - 8);

            var appearance = appt.Appearance ?? new Infragistics.Win.Appearance();

            Color foreColor = appearance.ForeColor.IsEmpty ? Color.Black : appearance.ForeColor;
            Color backColor = appearance.BackColor.IsEmpty ? Color.White : appearance.BackColor;

            // Fill background for readability
            using (var backgroundBrush = new SolidBrush(backColor))
            {
                drawParams.Graphics.FillRectangle(backgroundBrush, textRect);
            }

            // Draw text
            using (var font = new Font("Segoe UI", 8.5f))
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak;
                TextRenderer.DrawText(drawParams.Graphics, text, font, textRect, foreColor, flags);
            }

            return true; // We handled this phase
        }

        return false; // Let other filters handle other elements
    }

    /// <summary>
    /// Builds five lines: subject, description, a Location line and a Start/Stop line. Null text
    /// fields are shown as empty, so an appointment with no location still shows the "Location: "
    /// label. Times use the 24-hour HH:mm pattern, so 9:05 PM becomes 21:05.
    /// </summary>
    public bool DrawElement(Infragistics.Win.DrawPhase phase, ref Infragistics.Win.UIElementDrawParams drawParams)
    {
        if (phase == DrawPhase.AfterDrawElement && drawParams.Element is AppointmentUIElement appointmentElement)
        {
            Infragistics.Win.UltraWinSchedule.Appointment appt = appointmentElement.Appointment;
            string subject = appt.Subject ?? "";
            string description = appt.Description ?? "";
            string location = appt.Location ?? "";
            string startTime = appt.Start.ToString("HH:mm");
            string endTime = appt.End.ToString("HH:mm");

            // Compose text to display under subject
            string text = subject + "\n" + description + "\nLocation: " + location +
                          "\nStart: " + startTime + " - Stop: " + endTime;

            // Draw below the subject area of the appointment element
            Rectangle rect = appointmentElement.Rect;

            // The box starts 15 pixels below the element's top and leaves 4 pixels on the other
            // sides: an element at (100, 50) sized 120 by 40 gives a text box at (104, 65) sized
            // 112 by 21. An element shorter than 19 pixels gives a box of zero or negative height.
            int offsetY = 15; // pixels to skip for subject text

            Rectangle textRect = new Rectangle(
                rect.X + 4,
                rect.Y + offsetY,  // move down a bit to avoid subject
                rect.Width - 8,
                rect.Height - offsetY - 4 // adjust height accordingly
            );

            // Use appearance, fallback to default
            var appearance = appt.Appearance ?? new Infragistics.Win.Appearance();

            Color foreColor = appearance.ForeColor.IsEmpty ? Color.Black : appearance.ForeColor;
            Color backColor = appearance.BackColor.IsEmpty ? Color.White : appearance.BackColor;

            // Fill background
            using (var backgroundBrush = new SolidBrush(backColor))
            {
                drawParams.Graphics.FillRectangle(backgroundBrush, textRect);
            }

            // Draw the description text
            using (var font = new Font("Segoe UI", 8.5f))
            {
                // With WordBreak alone, lines that do not fit the box are cut off at its bottom
                // edge, and no ellipsis marks the missing text.
                TextRenderer.DrawText(
                    drawParams.Graphics,
                    text,
                    font,
                    textRect,
                    foreColor,
                    TextFormatFlags.WordBreak // no ellipsis
                );
            }

            return true; // handled
        }

        return false; // not handled
    }
}
