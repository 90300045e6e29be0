/*
 * Modal filter dialog for a settlement printout. It shows editors for a student-number range,
 * categories, a teacher-number range, groups, a driving-date range and instructor types, and
 * exposes them as public fields so the caller can read the values once the dialog closes. Because
 * the form previews keys, F6 or Enter close it with OK and F7 with Cancel wherever focus is, and
 * the OK and Cancel buttons carry the same results. Each date editor selects its whole text on
 * entry so that typing replaces the date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public class print_monthly_settlement_list : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel lbl_date_to;
        private Infragistics.Win.Misc.UltraLabel lbl_date_from;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_from;
        /// <summary>
        /// Public so the opening code can read the entered range after an OK result; the other
        /// public editors below serve the same purpose.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_teacher_no_to;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_teacher_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_teacher_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_teacher_no_from;
        private Infragistics.Win.Misc.UltraLabel lbl_systems;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_systems;
        private Infragistics.Win.Misc.UltraLabel lbl_categories;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_categories;
        private Infragistics.Win.Misc.UltraLabel lbl_instructor_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_instructor_types;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_to;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_from;
        /// <summary>
        /// Owns the form manager created in InitializeComponent, which Dispose releases through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public print_monthly_settlement_list()
        {

            // Creates and lays out every control and wires the Load, KeyDown and Enter handlers;
            // the control fields stay null until this call.
            InitializeComponent();
        }

        private void print_monthly_settlement_list_Load(object sender, System.EventArgs e)
        {

        }

        private void print_monthly_settlement_list_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The condition reduces to "key is F6 or Return": for F6 the inner test is false, and
            // negating it gives true. Any other key except F7 is ignored.
            if (!(e.KeyCode != System.Windows.Forms.Keys.F6 && e.KeyCode != System.Windows.Forms.Keys.Return) || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

                this.Close();
            }
        }

        private void cal_date_from_Enter(object sender, System.EventArgs e)
        {
            cal_date_from.SelectionStart = 0;
            // Ten matches the ten characters of the dd-mm-yyyy mask, so the selection spans day,
            // month and year.
            cal_date_from.SelectionLength = 10;
        }
        private void cal_date_to_Enter(object sender, System.EventArgs e)
        {
            cal_date_to.SelectionStart = 0;
            cal_date_to.SelectionLength = 10;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container; the finalizer path skips it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both date editors start at a fixed date and format with Danish culture. TabIndex values
        /// step by ten from the student fields down through the buttons, which sets the focus
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Functions.print_monthly_settlement_list));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cal_date_to = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cal_date_from = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbl_instructor_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_instructor_types = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_categories = new Infragistics.Win.Misc.UltraLabel();
            this.tb_categories = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_systems = new Infragistics.Win.Misc.UltraLabel();
            this.tb_systems = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_teacher_no_to = new Infragistics.Win.Misc.UltraLabel();
            this.tb_teacher_no_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_teacher_no_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_teacher_no_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_instructor_types)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_systems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_from)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel.ClientArea
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_instructor_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_instructor_types);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_categories);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_categories);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_systems);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_systems);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_teacher_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_teacher_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_teacher_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_teacher_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_student_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_student_no_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_student_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_student_no_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(311, 351);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cal_date_to
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Black;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            appearance14.TextHAlignAsString = "Center";
            this.cal_date_to.Appearance = appearance14;
            this.cal_date_to.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_to.BackColor = System.Drawing.Color.White;
            this.cal_date_to.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_to.FormatString = "dd-MM-yyyy";
            this.cal_date_to.Location = new System.Drawing.Point(121, 226);
            this.cal_date_to.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_to.Name = "cal_date_to";
            this.cal_date_to.NullText = "00-00-0000";
            this.cal_date_to.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement1.Days = 1;
            this.cal_date_to.SpinIncrement = dateTimeIncrement1;
            this.cal_date_to.TabIndex = 80;
            this.cal_date_to.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.Enter += new System.EventHandler(this.cal_date_to_Enter);
            // 
            // cal_date_from
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.ForeColor = System.Drawing.Color.Black;
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            appearance13.TextHAlignAsString = "Center";
            this.cal_date_from.Appearance = appearance13;
            this.cal_date_from.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_from.BackColor = System.Drawing.Color.White;
            this.cal_date_from.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_from.FormatString = "dd-MM-yyyy";
            this.cal_date_from.Location = new System.Drawing.Point(121, 200);
            this.cal_date_from.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_from.Name = "cal_date_from";
            this.cal_date_from.NullText = "00-00-0000";
            this.cal_date_from.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement2.Days = 1;
            this.cal_date_from.SpinIncrement = dateTimeIncrement2;
            this.cal_date_from.TabIndex = 70;
            this.cal_date_from.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.Enter += new System.EventHandler(this.cal_date_from_Enter);
            // 
            // lbl_instructor_from
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.lbl_instructor_from.Appearance = appearance9;
            this.lbl_instructor_from.Location = new System.Drawing.Point(6, 254);
            this.lbl_instructor_from.Name = "lbl_instructor_from";
            this.lbl_instructor_from.Size = new System.Drawing.Size(109, 21);
            this.lbl_instructor_from.TabIndex = 680;
            this.lbl_instructor_from.Text = "Instruktør typer.:";
            // 
            // tb_instructor_types
            // 
            this.tb_instructor_types.Location = new System.Drawing.Point(121, 254);
            this.tb_instructor_types.Name = "tb_instructor_types";
            this.tb_instructor_types.Size = new System.Drawing.Size(123, 21);
            this.tb_instructor_types.TabIndex = 90;
            // 
            // lbl_categories
            // 
            appearance10.TextVAlignAsString = "Middle";
            this.lbl_categories.Appearance = appearance10;
            this.lbl_categories.Location = new System.Drawing.Point(6, 92);
            this.lbl_categories.Name = "lbl_categories";
            this.lbl_categories.Size = new System.Drawing.Size(100, 21);
            this.lbl_categories.TabIndex = 678;
            this.lbl_categories.Text = "Kategorier:";
            // 
            // tb_categories
            // 
            this.tb_categories.Location = new System.Drawing.Point(121, 92);
            this.tb_categories.Name = "tb_categories";
            this.tb_categories.Size = new System.Drawing.Size(123, 21);
            this.tb_categories.TabIndex = 30;
            // 
            // lbl_systems
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.lbl_systems.Appearance = appearance11;
            this.lbl_systems.Location = new System.Drawing.Point(6, 173);
            this.lbl_systems.Name = "lbl_systems";
            this.lbl_systems.Size = new System.Drawing.Size(109, 21);
            this.lbl_systems.TabIndex = 676;
            this.lbl_systems.Text = "Grupper";
            // 
            // tb_systems
            // 
            this.tb_systems.Location = new System.Drawing.Point(121, 173);
            this.tb_systems.Name = "tb_systems";
            this.tb_systems.Size = new System.Drawing.Size(123, 21);
            this.tb_systems.TabIndex = 60;
            // 
            // lbl_teacher_no_to
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.lbl_teacher_no_to.Appearance = appearance12;
            this.lbl_teacher_no_to.Location = new System.Drawing.Point(6, 146);
            this.lbl_teacher_no_to.Name = "lbl_teacher_no_to";
            this.lbl_teacher_no_to.Size = new System.Drawing.Size(109, 21);
            this.lbl_teacher_no_to.TabIndex = 673;
            this.lbl_teacher_no_to.Text = "Til kørelærer.:";
            // 
            // tb_teacher_no_to
            // 
            this.tb_teacher_no_to.Location = new System.Drawing.Point(121, 146);
            this.tb_teacher_no_to.Name = "tb_teacher_no_to";
            this.tb_teacher_no_to.Size = new System.Drawing.Size(123, 21);
            this.tb_teacher_no_to.TabIndex = 50;
            // 
            // lbl_teacher_no_from
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.lbl_teacher_no_from.Appearance = appearance5;
            this.lbl_teacher_no_from.Location = new System.Drawing.Point(6, 119);
            this.lbl_teacher_no_from.Name = "lbl_teacher_no_from";
            this.lbl_teacher_no_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_teacher_no_from.TabIndex = 672;
            this.lbl_teacher_no_from.Text = "Fra kørelærer.:";
            // 
            // tb_teacher_no_from
            // 
            this.tb_teacher_no_from.Location = new System.Drawing.Point(121, 119);
            this.tb_teacher_no_from.Name = "tb_teacher_no_from";
            this.tb_teacher_no_from.Size = new System.Drawing.Size(123, 21);
            this.tb_teacher_no_from.TabIndex = 40;
            // 
            // lbl_date_to
            // 
            appearance6.TextVAlignAsString = "Middle";
            this.lbl_date_to.Appearance = appearance6;
            this.lbl_date_to.Location = new System.Drawing.Point(6, 227);
            this.lbl_date_to.Name = "lbl_date_to";
            this.lbl_date_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_to.TabIndex = 643;
            this.lbl_date_to.Text = "Til køre dato:";
            // 
            // lbl_date_from
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.lbl_date_from.Appearance = appearance7;
            this.lbl_date_from.Location = new System.Drawing.Point(6, 200);
            this.lbl_date_from.Name = "lbl_date_from";
            this.lbl_date_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_from.TabIndex = 641;
            this.lbl_date_from.Text = "Fra køre dato:";
            // 
            // lbl_student_no_to
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.lbl_student_no_to.Appearance = appearance8;
            this.lbl_student_no_to.Location = new System.Drawing.Point(6, 65);
            this.lbl_student_no_to.Name = "lbl_student_no_to";
            this.lbl_student_no_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_student_no_to.TabIndex = 639;
            this.lbl_student_no_to.Text = "Til elevnr.:";
            // 
            // tb_student_no_to
            // 
            this.tb_student_no_to.Location = new System.Drawing.Point(121, 65);
            this.tb_student_no_to.Name = "tb_student_no_to";
            this.tb_student_no_to.Size = new System.Drawing.Size(123, 21);
            this.tb_student_no_to.TabIndex = 20;
            // 
            // lbl_student_no_from
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lbl_student_no_from.Appearance = appearance1;
            this.lbl_student_no_from.Location = new System.Drawing.Point(6, 38);
            this.lbl_student_no_from.Name = "lbl_student_no_from";
            this.lbl_student_no_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_student_no_from.TabIndex = 637;
            this.lbl_student_no_from.Text = "Fra elevnr.:";
            // 
            // tb_student_no_from
            // 
            this.tb_student_no_from.Location = new System.Drawing.Point(121, 38);
            this.tb_student_no_from.Name = "tb_student_no_from";
            this.tb_student_no_from.Size = new System.Drawing.Size(123, 21);
            this.tb_student_no_from.TabIndex = 10;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(164, 290);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 110;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance3;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(28, 290);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 100;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 351);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(319, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 351);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(327, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 383);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(327, 8);
            // 
            // print_monthly_settlement_list
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(327, 391);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "print_monthly_settlement_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.print_monthly_settlement_list_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.print_monthly_settlement_list_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_instructor_types)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_categories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_systems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_from)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
