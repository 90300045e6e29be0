/*
 * A modal Windows Forms dialog that collects a teacher number and a from/to date range, then
 * closes with OK or Cancel so the caller can read the public editors. Because KeyPreview is set,
 * key handling on the form itself maps F6 and Return to OK and F7 to Cancel, matching the button
 * captions. Each date editor selects its whole text when it gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public class print_students_pr_teacher_list : Form
    {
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
        private Infragistics.Win.Misc.UltraLabel lbl_teacher_no;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_date;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_student_no;
        /// <summary>
        /// Public so the caller can read the entered teacher number after the dialog returns.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_teacher_no;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_to;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_from;
        private System.ComponentModel.IContainer components = null;

        public print_students_pr_teacher_list()
        {
            InitializeComponent();
        }

        private void print_students_pr_teacher_list_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With KeyPreview on, the form gets these keys before the focused editor does, so Return
        /// confirms even while typing in a field.
        /// </summary>
        private void print_students_pr_teacher_list_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                // DialogResult is set before Close so that a ShowDialog caller sees OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void cal_date_from_Enter(object sender, EventArgs e)
        {
            cal_date_from.SelectionStart = 0;
            // Ten characters span the full dd-MM-yyyy text, for example "08-02-2009", so typing
            // replaces the whole date.
            cal_date_from.SelectionLength = 10;
        }

        private void cal_date_to_Enter(object sender, EventArgs e)
        {
            cal_date_to.SelectionStart = 0;
            cal_date_to.SelectionLength = 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container holds ultraFormManager1, so disposing it also releases the form
                // manager.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceDateTo = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrementTo = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearanceDateFrom = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrementFrom = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearanceLblDateTo = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLblDateFrom = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLblTeacherNo = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCancel = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceOk = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_students_pr_teacher_list));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cal_date_to = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cal_date_from = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.help_date = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.help_student_no = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbl_date_to = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_date_from = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_teacher_no = new Infragistics.Win.Misc.UltraLabel();
            this.tb_teacher_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.help_date);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.help_student_no);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_teacher_no);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_teacher_no);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(295, 201);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cal_date_to
            // 
            appearanceDateTo.BackColor = System.Drawing.Color.White;
            appearanceDateTo.BackColorDisabled = System.Drawing.Color.White;
            appearanceDateTo.ForeColor = System.Drawing.Color.Black;
            appearanceDateTo.ForeColorDisabled = System.Drawing.Color.Black;
            appearanceDateTo.TextHAlignAsString = "Center";
            this.cal_date_to.Appearance = appearanceDateTo;
            this.cal_date_to.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_to.BackColor = System.Drawing.Color.White;
            this.cal_date_to.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_to.FormatString = "dd-MM-yyyy";
            this.cal_date_to.Location = new System.Drawing.Point(121, 91);
            this.cal_date_to.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_to.Name = "cal_date_to";
            this.cal_date_to.NullText = "00-00-0000";
            this.cal_date_to.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrementTo.Days = 1;
            this.cal_date_to.SpinIncrement = dateTimeIncrementTo;
            this.cal_date_to.TabIndex = 30;
            this.cal_date_to.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.Enter += new System.EventHandler(this.cal_date_to_Enter);
            // 
            // cal_date_from
            // 
            appearanceDateFrom.BackColor = System.Drawing.Color.White;
            appearanceDateFrom.BackColorDisabled = System.Drawing.Color.White;
            appearanceDateFrom.ForeColor = System.Drawing.Color.Black;
            appearanceDateFrom.ForeColorDisabled = System.Drawing.Color.Black;
            appearanceDateFrom.TextHAlignAsString = "Center";
            this.cal_date_from.Appearance = appearanceDateFrom;
            this.cal_date_from.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_from.BackColor = System.Drawing.Color.White;
            this.cal_date_from.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_from.FormatString = "dd-MM-yyyy";
            this.cal_date_from.Location = new System.Drawing.Point(121, 65);
            this.cal_date_from.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_from.Name = "cal_date_from";
            this.cal_date_from.NullText = "00-00-0000";
            this.cal_date_from.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrementFrom.Days = 1;
            this.cal_date_from.SpinIncrement = dateTimeIncrementFrom;
            this.cal_date_from.TabIndex = 20;
            this.cal_date_from.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.Enter += new System.EventHandler(this.cal_date_from_Enter);
            // 
            // help_date
            // 
            this.help_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_date.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_date.Image = resources.GetObject("help_date.Image");
            this.help_date.Location = new System.Drawing.Point(267, 83);
            this.help_date.Name = "help_date";
            this.help_date.Size = new System.Drawing.Size(12, 12);
            this.help_date.TabIndex = 667;
            // 
            // help_student_no
            // 
            this.help_student_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_student_no.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_student_no.Image = resources.GetObject("help_student_no.Image");
            this.help_student_no.Location = new System.Drawing.Point(267, 43);
            this.help_student_no.Name = "help_student_no";
            this.help_student_no.Size = new System.Drawing.Size(12, 12);
            this.help_student_no.TabIndex = 665;
            // 
            // lbl_date_to
            // 
            appearanceLblDateTo.TextVAlignAsString = "Middle";
            this.lbl_date_to.Appearance = appearanceLblDateTo;
            this.lbl_date_to.Location = new System.Drawing.Point(6, 92);
            this.lbl_date_to.Name = "lbl_date_to";
            this.lbl_date_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_to.TabIndex = 643;
            this.lbl_date_to.Text = "Til køre dato:";
            // 
            // lbl_date_from
            // 
            appearanceLblDateFrom.TextVAlignAsString = "Middle";
            this.lbl_date_from.Appearance = appearanceLblDateFrom;
            this.lbl_date_from.Location = new System.Drawing.Point(6, 65);
            this.lbl_date_from.Name = "lbl_date_from";
            this.lbl_date_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_from.TabIndex = 641;
            this.lbl_date_from.Text = "Fra køre dato:";
            // 
            // lbl_teacher_no
            // 
            appearanceLblTeacherNo.TextVAlignAsString = "Middle";
            this.lbl_teacher_no.Appearance = appearanceLblTeacherNo;
            this.lbl_teacher_no.Location = new System.Drawing.Point(6, 38);
            this.lbl_teacher_no.Name = "lbl_teacher_no";
            this.lbl_teacher_no.Size = new System.Drawing.Size(100, 21);
            this.lbl_teacher_no.TabIndex = 637;
            this.lbl_teacher_no.Text = "Kørelærernr.:";
            // 
            // tb_teacher_no
            // 
            this.tb_teacher_no.Location = new System.Drawing.Point(121, 38);
            this.tb_teacher_no.Name = "tb_teacher_no";
            this.tb_teacher_no.Size = new System.Drawing.Size(123, 21);
            this.tb_teacher_no.TabIndex = 10;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearanceCancel.Image = resources.GetObject("appearance2.Image");
            this.buCancel.Appearance = appearanceCancel;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(158, 138);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 60;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearanceOk.Image = resources.GetObject("appearance1.Image");
            this.buOk.Appearance = appearanceOk;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(22, 138);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 50;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 201);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(303, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 201);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(311, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 233);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(311, 8);
            // 
            // print_students_pr_teacher_list
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(311, 241);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "print_students_pr_teacher_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.print_students_pr_teacher_list_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.print_students_pr_teacher_list_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_teacher_no)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
