/*
 * Records, for diagnostics, when MDI child forms are registered and closed, and renders them as a
 * text table. Register returns without doing anything unless DiagnosticsConfig.Enabled is true and
 * the form implements ITrackableMdiForm, so a null form is also skipped. Otherwise it adds a
 * FormInfo snapshot to one shared static list and hooks the form's FormClosed event to stamp the
 * close time. Dump reads that list at any time, even while disabled, and forms passed to Register
 * while Enabled was false are not in it.
 */
using Landaro.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Landaro.Utilities.Diagnostics
{
    public static class DiagnosticsConfig
    {
        /// <summary>
        /// Defaults to false, so tracking stays off until something sets it; setting it back to
        /// false does not clear entries already recorded.
        /// </summary>
        public static bool Enabled { get; set; }
    }

    /// <summary>
    /// Snapshotinformation for et formular i MDI-structuren.
    /// </summary>
    public sealed class FormInfo
    {
        public string Name { get; private set; }
        public string Type { get; private set; }
        public DateTime CreatedAt { get; private set; }
        public DateTime ClosedAt { get; private set; }
        public bool IsClosed { get; private set; }
        public FormInfo(Form form)
        {
            Name = form.Name;
            Type = form.GetType().FullName;
            CreatedAt = DateTime.Now;
            IsClosed = false;
        }
        public void MarkClosed()
        {
            ClosedAt = DateTime.Now;
            IsClosed = true;
        }
    }

    /// <summary>
    /// Simpel, diagnostisk MDI-child tracker.
    /// Registrerer formularer, der markeres som ITrackableMdiForm, og genererer snapshots.
    /// </summary>
    public static class FormTracker
    {
        /// <summary>
        /// Entries are only added, never removed, so closed forms stay listed as closed;
        /// registering the same form twice adds two entries and two FormClosed handlers.
        /// </summary>
        private static readonly List<FormInfo> _forms = new List<FormInfo>();

        /// <summary>
        /// Registrerer en MDI-child form til diagnostik.
        /// </summary>
        public static void Register(Form form)
        {
            if (!DiagnosticsConfig.Enabled) return;
            if (!(form is ITrackableMdiForm)) return;

            var info = new FormInfo(form);
            _forms.Add(info);

            form.FormClosed += (_, __) => { info.MarkClosed(); };
        }
       
        /// <summary>
        /// Genererer en diagnostisk tekststreng med alle registrerede MDI-forms.
        /// </summary>
        public static string Dump()
        {
            var sb = new StringBuilder(512);

            sb.AppendLine("MDI Forms Snapshot " + DateTime.Now);
            sb.AppendLine(new string('-', 70));

            foreach (var f in _forms)
            {
                sb.AppendLine(string.Format(
                    "{0,-20} {1,-40} Created={2:HH:mm:ss} Closed={3}",
                    f.Name,
                    f.Type,
                    f.CreatedAt,
                    f.IsClosed ? f.ClosedAt.ToString("HH:mm:ss") : "OPEN"));
            }

            return sb.ToString();
        }
    }
}
