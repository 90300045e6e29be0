/*
 * Shows a modal prompt that gathers filter criteria: student and instructor number ranges,
 * instructor types, a from and to date, and a team number. The editors are public so the caller
 * can read their values after the dialog closes. KeyPreview lets the form's KeyDown handler see
 * keys before the focused editor does, so F6 or Enter closes the dialog with OK and F7 closes it
 * with Cancel. The OK and Cancel buttons set the same two results.
 */
namespace Landaro.Functions
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class print_attendance_list_pr_instructor : Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel lbl_course_teams;
        private Infragistics.Win.Misc.UltraLabel lbl_date_to;
        private Infragistics.Win.Misc.UltraLabel lbl_date_from;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_to;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_course_teams;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor_no_to;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_instructor_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_instructor_no_from;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_instructor_types;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_to;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_from;
        /// <summary>
        /// Owns the form manager created in InitializeComponent, so Dispose releases it along with
        /// the form.
        /// </summary>
        private IContainer components = null;

        public print_attendance_list_pr_instructor()
        {
            this.InitializeComponent();
        }

        private void print_attendance_list_pr_instructor_Load(object sender, EventArgs e)
        {
        }

        private void print_attendance_list_pr_instructor_KeyDown(object sender, KeyEventArgs e)
        {
            // The test reduces to F6 or Enter, and either key sets OK before closing so the caller
            // sees the accepted result.
            if (!((e.KeyCode != Keys.F6) && (e.KeyCode != Keys.Return)) || (e.KeyCode == Keys.Return))
            {
                base.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                base.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void cal_date_from_Enter(object sender, EventArgs e)
        {
            // Selecting the first ten characters covers the whole dd-mm-yyyy mask, so typing
            // replaces the entire date instead of inserting into it.
            this.cal_date_from.SelectionStart = 0;
            this.cal_date_from.SelectionLength = 10;
        }

        private void cal_date_to_Enter(object sender, EventArgs e)
        {
            // Makes the same whole-date selection as the from editor.
            this.cal_date_to.SelectionStart = 0;
            this.cal_date_to.SelectionLength = 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order follows the TabIndex values 10 to 100: the student range, the instructor
        /// range, the types, the from and to dates, the team, then OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement increment = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement increment2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_attendance_list_pr_instructor));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cal_date_to = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cal_date_from = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_instructor_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_instructor_types = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_instructor_no_to = new Infragistics.Win.Misc.UltraLabel();
            this.tb_instructor_no_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_instructor_no_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_instructor_no_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_course_teams = new Infragistics.Win.Misc.UltraLabel();
            this.tb_course_teams = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_date_to = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_date_from = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_student_no_to = new Infragistics.Win.Misc.UltraLabel();
            this.tb_student_no_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_student_no_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_student_no_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize) this.ultraFormManager1).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.cal_date_to).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.cal_date_from).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_types).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_no_to).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_no_from).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_course_teams).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_student_no_to).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_student_no_from).BeginInit();
            base.SuspendLayout();
            this.ultraFormManager1.Form = this;
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_instructor_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_instructor_types);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_instructor_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_instructor_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_instructor_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_instructor_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_course_teams);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_course_teams);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_student_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_student_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_student_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_student_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.Cursor = Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new Point(8, 0x20);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new Size(0x137, 0x14c);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            appearance2.BackColor = Color.White;
            appearance2.BackColorDisabled = Color.White;
            appearance2.ForeColor = Color.Black;
            appearance2.ForeColorDisabled = Color.Black;
            appearance2.TextHAlignAsString = "Center";
            this.cal_date_to.Appearance = appearance2;
            this.cal_date_to.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_to.BackColor = Color.White;
            this.cal_date_to.DateTime = new DateTime(0x7d9, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.FormatProvider = new CultureInfo("da-DK");
            this.cal_date_to.FormatString = "dd-MM-yyyy";
            this.cal_date_to.Location = new Point(0x79, 200);
            this.cal_date_to.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_to.Name = "cal_date_to";
            this.cal_date_to.NullText = "00-00-0000";
            this.cal_date_to.Size = new Size(0x7b, 0x15);
            increment.Days = 1;
            this.cal_date_to.SpinIncrement = increment;
            this.cal_date_to.TabIndex = 70;
            this.cal_date_to.Value = new DateTime(0x7d9, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.Enter += new EventHandler(this.cal_date_to_Enter);
            appearance4.BackColor = Color.White;
            appearance4.BackColorDisabled = Color.White;
            appearance4.ForeColor = Color.Black;
            appearance4.ForeColorDisabled = Color.Black;
            appearance4.TextHAlignAsString = "Center";
            this.cal_date_from.Appearance = appearance4;
            this.cal_date_from.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_from.BackColor = Color.White;
            this.cal_date_from.DateTime = new DateTime(0x7d9, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.FormatProvider = new CultureInfo("da-DK");
            this.cal_date_from.FormatString = "dd-MM-yyyy";
            this.cal_date_from.Location = new Point(0x79, 0xad);
            this.cal_date_from.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_from.Name = "cal_date_from";
            this.cal_date_from.NullText = "00-00-0000";
            this.cal_date_from.Size = new Size(0x7b, 0x15);
            increment2.Days = 1;
            this.cal_date_from.SpinIncrement = increment2;
            this.cal_date_from.TabIndex = 60;
            this.cal_date_from.Value = new DateTime(0x7d9, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.Enter += new EventHandler(this.cal_date_from_Enter);
            appearance3.TextVAlignAsString = "Middle";
            this.lbl_instructor_from.Appearance = appearance3;
            this.lbl_instructor_from.Location = new Point(6, 0x92);
            this.lbl_instructor_from.Name = "lbl_instructor_from";
            this.lbl_instructor_from.Size = new Size(0x6d, 0x15);
            this.lbl_instructor_from.TabIndex = 0x2a4;
            this.lbl_instructor_from.Text = "Instruktør typer.:";
            this.tb_instructor_types.Location = new Point(0x79, 0x92);
            this.tb_instructor_types.Name = "tb_instructor_types";
            this.tb_instructor_types.Size = new Size(0x7b, 0x15);
            this.tb_instructor_types.TabIndex = 50;
            appearance5.TextVAlignAsString = "Middle";
            this.lbl_instructor_no_to.Appearance = appearance5;
            this.lbl_instructor_no_to.Location = new Point(6, 0x77);
            this.lbl_instructor_no_to.Name = "lbl_instructor_no_to";
            this.lbl_instructor_no_to.Size = new Size(0x6d, 0x15);
            this.lbl_instructor_no_to.TabIndex = 0x2a1;
            this.lbl_instructor_no_to.Text = "Til instruktørnr.:";
            this.tb_instructor_no_to.Location = new Point(0x79, 0x77);
            this.tb_instructor_no_to.Name = "tb_instructor_no_to";
            this.tb_instructor_no_to.Size = new Size(0x7b, 0x15);
            this.tb_instructor_no_to.TabIndex = 40;
            appearance6.TextVAlignAsString = "Middle";
            this.lbl_instructor_no_from.Appearance = appearance6;
            this.lbl_instructor_no_from.Location = new Point(6, 92);
            this.lbl_instructor_no_from.Name = "lbl_instructor_no_from";
            this.lbl_instructor_no_from.Size = new Size(100, 0x15);
            this.lbl_instructor_no_from.TabIndex = 0x2a0;
            this.lbl_instructor_no_from.Text = "Fra instruktørnr.:";
            this.tb_instructor_no_from.Location = new Point(0x79, 92);
            this.tb_instructor_no_from.Name = "tb_instructor_no_from";
            this.tb_instructor_no_from.Size = new Size(0x7b, 0x15);
            this.tb_instructor_no_from.TabIndex = 30;
            appearance7.TextVAlignAsString = "Middle";
            this.lbl_course_teams.Appearance = appearance7;
            this.lbl_course_teams.Location = new Point(6, 0xe3);
            this.lbl_course_teams.Name = "lbl_course_teams";
            this.lbl_course_teams.Size = new Size(100, 0x15);
            this.lbl_course_teams.TabIndex = 0x285;
            this.lbl_course_teams.Text = "Hold nr:";
            this.tb_course_teams.Location = new Point(0x79, 0xe3);
            this.tb_course_teams.Name = "tb_course_teams";
            this.tb_course_teams.Size = new Size(0x7b, 0x15);
            this.tb_course_teams.TabIndex = 80;
            appearance8.TextVAlignAsString = "Middle";
            this.lbl_date_to.Appearance = appearance8;
            this.lbl_date_to.Location = new Point(6, 200);
            this.lbl_date_to.Name = "lbl_date_to";
            this.lbl_date_to.Size = new Size(100, 0x15);
            this.lbl_date_to.TabIndex = 0x283;
            this.lbl_date_to.Text = "Til køre dato:";
            appearance9.TextVAlignAsString = "Middle";
            this.lbl_date_from.Appearance = appearance9;
            this.lbl_date_from.Location = new Point(6, 0xad);
            this.lbl_date_from.Name = "lbl_date_from";
            this.lbl_date_from.Size = new Size(100, 0x15);
            this.lbl_date_from.TabIndex = 0x281;
            this.lbl_date_from.Text = "Fra køre dato:";
            appearance10.TextVAlignAsString = "Middle";
            this.lbl_student_no_to.Appearance = appearance10;
            this.lbl_student_no_to.Location = new Point(6, 0x41);
            this.lbl_student_no_to.Name = "lbl_student_no_to";
            this.lbl_student_no_to.Size = new Size(100, 0x15);
            this.lbl_student_no_to.TabIndex = 0x27f;
            this.lbl_student_no_to.Text = "Til elevnr.:";
            this.tb_student_no_to.Location = new Point(0x79, 0x41);
            this.tb_student_no_to.Name = "tb_student_no_to";
            this.tb_student_no_to.Size = new Size(0x7b, 0x15);
            this.tb_student_no_to.TabIndex = 20;
            appearance11.TextVAlignAsString = "Middle";
            this.lbl_student_no_from.Appearance = appearance11;
            this.lbl_student_no_from.Location = new Point(6, 0x26);
            this.lbl_student_no_from.Name = "lbl_student_no_from";
            this.lbl_student_no_from.Size = new Size(100, 0x15);
            this.lbl_student_no_from.TabIndex = 0x27d;
            this.lbl_student_no_from.Text = "Fra elevnr.:";
            this.tb_student_no_from.Location = new Point(0x79, 0x26);
            this.tb_student_no_from.Name = "tb_student_no_from";
            this.tb_student_no_from.Size = new Size(0x7b, 0x15);
            this.tb_student_no_from.TabIndex = 10;
            this.buCancel.Anchor = AnchorStyles.Bottom;
            appearance.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearance;
            this.buCancel.Cursor = Cursors.Hand;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new Point(0xa4, 0x10f);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new Size(120, 40);
            this.buCancel.TabIndex = 100;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Anchor = AnchorStyles.Bottom;
            appearance12.Image = resources.GetObject("appearance1.Image");
            this.buOk.Appearance = appearance12;
            this.buOk.Cursor = Cursors.Hand;
            this.buOk.DialogResult = DialogResult.OK;
            this.buOk.Location = new Point(0x1c, 0x10f);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new Size(120, 40);
            this.buOk.TabIndex = 90;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new Point(0, 0x20);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new Size(8, 0x14c);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new Point(0x13f, 0x20);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new Size(8, 0x14c);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new Size(0x14f, 0x20);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new Point(0, 0x16c);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new Size(0x14f, 8);
            this.AcceptButton = this.buOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            base.ClientSize = new Size(0x14f, 0x174);
            base.Controls.Add(this.FakPrompt_Fill_Panel);
            base.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            base.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            base.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            base.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "print_attendance_list_pr_instructor";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Print output";
            base.Load += new EventHandler(this.print_attendance_list_pr_instructor_Load);
            base.KeyDown += new KeyEventHandler(this.print_attendance_list_pr_instructor_KeyDown);
            ((System.ComponentModel.ISupportInitialize) this.ultraFormManager1).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.cal_date_to).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.cal_date_from).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_types).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_no_to).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_instructor_no_from).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_course_teams).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_student_no_to).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.tb_student_no_from).EndInit();
            base.ResumeLayout(false);
        }
    }
}
