/*
 * Draws a borderless, topmost popup that shows one scheduler appointment. The constructor builds
 * the fixed layout once: coloured side stripes, a coloured header holding the title, and a white
 * content panel with a one-column table for the time, location and description rows. UpdateContent
 * must be called for each appointment. It copies the appointment's colours and text into those
 * controls, sizes the form to the content plus header and arrow strip, reshapes the window region
 * and repaints. Paint handling then draws a grey rounded border and a triangular pointer outline.
 * The Resize handler reapplies the rounded region whenever the size changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule;

namespace Landaro.Shared_forms.Schedule
{ 
    public class AppointmentToolTipForm : Form
    {
        /// <summary>
        /// Passed to RoundedRect as the bounding box of each corner arc, so the visible corner
        /// radius is half of this, 4 pixels.
        /// </summary>
        private const int Radius = 8;          // corner radius
        /// <summary>
        /// Also used as the left padding of the title and content, and as half the pointer's base,
        /// so the base is 24 pixels wide.
        /// </summary>
        private const int ArrowHeight = 12;      // height of arrow
        private const int StripeWidth = 4;       // width of side color stripes
        private const int HeaderHeight = 32;     // height of colored title bar

        // ── helper drawing controls ──────────────
        private readonly Panel _stripe_left, _stripe_right, _stripe_bottom;
        private readonly Panel _header;          // HeaderHeight‑tall, back colored
        private readonly Panel _content;         // WHITE area
        private readonly Label _title, _time, _location, _desc;
        private readonly PictureBox _icon;

        /// <summary>
        /// Creates every child control once; UpdateContent only changes their colours and text
        /// afterwards.
        /// </summary>
        public AppointmentToolTipForm()
        {
            // ── basic form ───────────────────────
            this.DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            ShowInTaskbar = false;
            TopMost = true;

            // Starting height only; UpdateContent replaces it through ClientSize.
            Height = 100;

            // Colored side stripes
            _stripe_left = new Panel { Dock = DockStyle.Left, Width = StripeWidth };
            _stripe_left.BringToFront();                       // topmost child
            Controls.Add(_stripe_left);

            _stripe_right = new Panel { Dock = DockStyle.Right, Width = StripeWidth };
            _stripe_right.BringToFront();                       // topmost child
            Controls.Add(_stripe_right);

            // Top header band:
            _header = new Panel { Dock = DockStyle.Top, Height = HeaderHeight };
            Controls.Add(_header);                                   // normal order

            _title = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("Segoe UI Semibold", 11),
                ForeColor = Color.White,
                Padding = new Padding(ArrowHeight, 0, 8, 0)
            };
            _header.Controls.Add(_title);

            // WHITE content panel
            _content = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(ArrowHeight, 40, 8, 20)
            };
            _content.SendToBack();
            Controls.Add(_content);

            //  Layout: self‑sizing rows 
            var layout = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            // One column at 100 percent, so each row label gets the full content width.
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Clear();        // auto‑size rows
            _content.Controls.Add(layout);

            // helper to create a label row
            Label AddRow(Font f, Color fg, int row, bool fill = true)
            {
                // Local helper that captures layout. fill chooses between docking the label to
                // fill its cell and leaving it at its own auto-sized width.
                var l = new Label
                {
                    AutoSize = true,
                    Font = f,
                    ForeColor = fg,
                    Dock = fill ? DockStyle.Fill : DockStyle.None
                };
                layout.Controls.Add(l, 0, row);
                return l;
            }

            _time = AddRow(new Font("Segoe UI", 9), Color.FromArgb(60, 60, 60), 0);
            _location = AddRow(new Font("Segoe UI", 9), Color.FromArgb(60, 60, 60), 1);

            // spacer row
            var spacer = new Panel { Height = 10 };
            // Row 2 is an empty 10-pixel panel that separates location from description.
            layout.Controls.Add(spacer, 0, 2);

            // Not docked, so this AutoSize label grows to its widest text line and adds height for
            // each line break in the text.
            _desc = AddRow(new Font("Segoe UI", 9), Color.FromArgb(30, 30, 30), 3, false);

            // Keeps the rounded clip region matched to the current size.
            Resize += (s, e) => ApplyRegion();
            Paint += Overlay_Paint;
        }

        /// <summary>
        /// Fills the tooltip from a scheduler appointment and its extra details, then resizes and
        /// redraws it. ApptDetails is read without a null check, so it must be supplied.
        /// </summary>
        public void UpdateContent(Appointment appt, AppointmentDetails ApptDetails)
        {
            // color bits
            Color col = appt.Appearance.BackColor;
            // Stripes and header share the appointment's back colour, and the title uses its fore
            // colour, replacing the white set in the constructor.
            _stripe_left.BackColor = col;
            _stripe_right.BackColor = col;
            _header.BackColor = col;
            _title.ForeColor = appt.Appearance.ForeColor;

            _title.Text = appt.Subject;
            // Only the time of the end is shown, so an appointment that ends on a later day shows
            // no end date. The month abbreviation follows the current culture.
            _time.Text = $"{appt.StartDateTime:dd MMM yyyy HH:mm} – {appt.EndDateTime:HH:mm}";
            // A whitespace-only location is shown as empty.
            _location.Text = string.IsNullOrWhiteSpace(appt.Location) ? "" : appt.Location;
            _desc.Text = BuildDescription(appt, ApptDetails);

            // resize to fit content ( header + content + arrow )
            Size pref = _content.PreferredSize;
            // Height adds the header and arrow strip to the content. For example, a preferred size
            // of 300×120 gives a client size of 300×164.
            ClientSize = new Size(pref.Width, HeaderHeight + pref.Height + ArrowHeight);
            // Called directly because setting ClientSize raises Resize only when the size actually
            // changes.
            ApplyRegion();
            Invalidate();
        }

        /// <summary>
        /// Builds the description row text from the appointment type. Lines are joined with
        /// Environment.NewLine.
        /// </summary>
        private string BuildDescription(Appointment appt, AppointmentDetails ApptDetails)
        {
            string desc = "";

            if (ApptDetails.appointment_type == "workorder")
            {
                // Reads appt.Owner.Name, so a work-order appointment needs an owner set.
                desc += "Medarbejder: " + appt.Owner.Name + Environment.NewLine;
                desc += "Arbejdsordre: " + ApptDetails.work_order_no.ToString();
                // Description and internal note are each added, under their own heading line, only
                // when they are non-empty.
                if (!string.IsNullOrEmpty(ApptDetails.description)) desc += Environment.NewLine + "Beskrivelse: " + Environment.NewLine + ApptDetails.description;
                if (!string.IsNullOrEmpty(ApptDetails.internal_description)) desc += Environment.NewLine + "Intern note: " + Environment.NewLine + ApptDetails.internal_description;
            }
            else if (ApptDetails.appointment_type == "internal")
            {
                // Internal entries take their text from the scheduler appointment's Description,
                // not from ApptDetails.description.
                desc += appt.Description + Environment.NewLine;
                desc += "Intern: " + ApptDetails.internal_type_name;
            }

            // Returns an empty string for any other appointment type.
            return desc;
        }

        //  custom paint: default frame + arrow ────────────────────────────
        private void Overlay_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // ── 1. Thin border around the rounded rectangle ───────────────
            Rectangle frameRect = new Rectangle(0, 0, Width - 1, Height - 1 - ArrowHeight);

            using (var borderPath = RoundedRect(frameRect, Radius))
            {
                // Pen draws a thin line, not a 1-pixel solid brush
                using (Pen pen = new Pen(Color.Gray, 1))
                {
                    g.DrawPath(pen, borderPath);
                }
            }

            // ── 2. Pointer arrow (outlined) ─────────────────────
            int cx = Width / 2;

            // Triangle centred at the bottom. With Width 300 and Height 164, the points are
            // (138,152), (162,152) and (150,164).
            Point[] pointer = {
                new Point(cx - ArrowHeight, Height - ArrowHeight),
                new Point(cx + ArrowHeight, Height - ArrowHeight),
                new Point(cx, Height)
            };

            using (Pen p = new Pen(Color.Gray, 1))
            {
                g.DrawPolygon(p, pointer); // outline with the same thin pen
            }
        }

        //  region shaper with rounded corners ──────────────────
        private void ApplyRegion()
        {
            // 1) compute rect

            Rectangle body = new Rectangle(
                0, 0, Width, Height - ArrowHeight);

            // 2) build new path, disposing the previous one
            _formPath?.Dispose();
            _formPath = RoundedRect(body, Radius);

            // 3) apply
            Region = new Region(_formPath);
        }

        /// <summary>
        /// Builds a closed rounded rectangle from four quarter arcs, clockwise from the top-left. d
        /// is the arc's width and height. Consecutive arcs in one figure are joined by straight
        /// lines, which form the edges, and CloseAllFigures adds the left edge.
        /// </summary>
        private GraphicsPath RoundedRect(Rectangle r, int d)
        {
            GraphicsPath p = new GraphicsPath();

            p.AddArc(r.X, r.Y, d, d, 180, 90);                 // NW corner
            p.AddArc(r.Right - d, r.Y, d, d, 270, 90);         // NE corner
            p.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);  // SE corner
            p.AddArc(r.X, r.Bottom - d, d, d, 90, 90);         // SW corner
            p.CloseAllFigures();

            return p;
        }


        // stored path for region
        private GraphicsPath _formPath;       // returned rounded path
    }
}
