using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SplashScreen
{
    /// <summary>
    /// A small borderless wait form, shown on the caller's thread (on the UI thread when the caller is a worker
    /// thread): each text set repaints it at once, while the caller's thread does the work. The caller shows it,
    /// sets its texts while it works and closes it again (CloseWaitForm, then Dispose). Texts set before Show are
    /// kept and shown. The int argument of the text methods is a pause in milliseconds after the text is set, so
    /// the user can read it.
    /// </summary>
    public class WaitFormBase : Form
    {
        public Label lAppName;
        public Label lAppText;
        public Label lWaitText1;
        public Label lWaitText2;
        public PictureBox pLogo;

        private Form _owner;

        // One set of fonts for all wait forms: fonts made per form were finalized on the finalizer thread while the
        // UI thread drew with others, which libgdiplus does not bear.
        private static readonly Font TextFont = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
        private static readonly Font SmallFont = new Font(SystemFonts.DefaultFont.FontFamily, 7.5f);
        private static readonly Font NameFont = new Font(SystemFonts.DefaultFont.FontFamily, 11f, FontStyle.Bold);

        public WaitFormBase()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            BackColor = Color.White;
            ClientSize = new Size(420, 130);
            Text = "";

            lWaitText2 = NewLabel(TextFont, 24);
            lWaitText1 = NewLabel(TextFont, 40);
            lAppText = NewLabel(SmallFont, 20);
            lAppName = NewLabel(NameFont, 26);
            pLogo = new PictureBox { Dock = DockStyle.Right, Width = 0, SizeMode = PictureBoxSizeMode.Zoom, Visible = false };

            Controls.Add(lWaitText2);
            Controls.Add(lWaitText1);
            Controls.Add(lAppText);
            Controls.Add(lAppName);
            Controls.Add(pLogo);
            ResumeLayout(false);
        }

        private static Label NewLabel(Font font, int height)
        {
            return new Label { Dock = DockStyle.Top, Height = height, Font = font, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8, 0, 8, 0) };
        }

        /// <summary>The form given to Show(owner).</summary>
        public new Form Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>Shows the form and paints it at once; one already disposed (callers show theirs again after it) shows nothing.</summary>
        public new void Show()
        {
            OnUi(() => { base.Show(); Refresh(); });
        }

        public new void Show(IWin32Window owner)
        {
            _owner = owner as Form;
            Show();
        }

        /// <summary>
        /// The main form when this form is used on another thread than the main form's (the background posting loop):
        /// Mono's X11 driver keeps one window state for all threads, and a window made and painted on a worker thread
        /// races with the UI thread's event loop, so the wait form is shown, changed and closed on the UI thread.
        /// </summary>
        private static Form UiForm()
        {
            Form main = Landaro.Utilities.GlobalVar.MainForm;
            return main != null && main.IsHandleCreated && main.InvokeRequired ? main : null;
        }

        /// <summary>Runs the action unless the form is gone, on the UI thread when it is called on another.</summary>
        protected void OnUi(Action action)
        {
            Form ui = UiForm();
            if (ui != null)
            {
                ui.BeginInvoke((MethodInvoker)(() => { if (!IsDisposed) action(); }));
                return;
            }
            if (IsDisposed) return;
            action();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OnUi(() => base.Dispose(true));
            else
                base.Dispose(false);
        }

        private static void Pause(int wait)
        {
            if (wait > 0) Thread.Sleep(wait);
        }

        private void SetLabel(Label label, string text)
        {
            OnUi(() =>
            {
                label.Text = text;
                if (label.IsHandleCreated) label.Refresh();
            });
        }

        /// <summary>Sets the program name and the line under it (version/copyright).</summary>
        public void Apptext(string appName, string appText, int wait = 0)
        {
            SetLabel(lAppName, appName);
            SetLabel(lAppText, appText);
            Pause(wait);
        }

        /// <summary>Sets the wait text (what is being done now).</summary>
        public void settext1(string text, int wait = 0)
        {
            SetLabel(lWaitText1, text);
            Pause(wait);
        }

        /// <summary>Sets the wait text in two parts: the step and what it works on.</summary>
        public void settext1(string text, string text2, int wait = 0)
        {
            SetLabel(lWaitText1, text);
            SetLabel(lWaitText2, text2);
            Pause(wait);
        }

        /// <summary>Sets the wait text in three parts; the last two go on the second line.</summary>
        public void settext1(string text, string text2, string text3, int wait = 0)
        {
            settext1(text, text2 + text3, wait);
        }

        /// <summary>Sets the second text line.</summary>
        public void settext2(string text, int wait = 0)
        {
            SetLabel(lWaitText2, text);
            Pause(wait);
        }

        /// <summary>
        /// Sets the wait text (what is being done now) and pauses waitSpeed milliseconds; callers
        /// that close the form next name the pause setDelayBeforeClose.
        /// </summary>
        public void SetLoaderText(string text, int waitSpeed = 0, int setDelayBeforeClose = 0)
        {
            settext1(text, waitSpeed + setDelayBeforeClose);
        }

        /// <summary>Waits extra_wait (or waitSpeed) milliseconds, then closes the form.</summary>
        public void CloseWaitForm(int extra_wait = 0, int waitSpeed = 0)
        {
            Pause(extra_wait + waitSpeed);
            CloseForm();
        }

        public new void Close()
        {
            CloseForm();
        }

        public new void Hide()
        {
            OnUi(() => { base.Hide(); });
        }

        public new void BringToFront()
        {
            OnUi(() => { base.BringToFront(); });
        }

        private void CloseForm()
        {
            OnUi(() => { base.Close(); });
        }
    }
}
