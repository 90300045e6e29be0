namespace Landaro.Functions
{
    partial class print_attendance_list
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;

        /// <summary>
        ///Påkræved hfor designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frigør alle anvendte resourcer.
        /// </summary>
        /// <param name="disposing">externt/true hvis vi alle managerede resourcer skulle frigøres; ellers falsk.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Konstruktørmetoden Vi den krevede opfang producerte - ændre ikke - indholdet.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(print_attendance_list));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cal_date_to = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cal_date_from = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.help_student_teams = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.help_date = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.help_student_no = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lbl_course_team_to = new Infragistics.Win.Misc.UltraLabel();
            this.tb_course_team_to = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_course_team_from = new Infragistics.Win.Misc.UltraLabel();
            this.tb_course_team_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.tb_course_team_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_course_team_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_from)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_Fill_Panel
            // 
            // 
            // FakPrompt_Fill_Panel.ClientArea
            // 
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cal_date_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.help_student_teams);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.help_date);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.help_student_no);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_course_team_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_course_team_to);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.lbl_course_team_from);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tb_course_team_from);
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
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(295, 280);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cal_date_to
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Center";
            this.cal_date_to.Appearance = appearance2;
            this.cal_date_to.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_to.BackColor = System.Drawing.Color.White;
            this.cal_date_to.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_to.FormatString = "dd-MM-yyyy";
            this.cal_date_to.Location = new System.Drawing.Point(121, 119);
            this.cal_date_to.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_to.Name = "cal_date_to";
            this.cal_date_to.NullText = "00-00-0000";
            this.cal_date_to.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement1.Days = 1;
            this.cal_date_to.SpinIncrement = dateTimeIncrement1;
            this.cal_date_to.TabIndex = 40;
            this.cal_date_to.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_to.Enter += new System.EventHandler(this.cal_date_to_Enter);
            // 
            // cal_date_from
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Center";
            this.cal_date_from.Appearance = appearance4;
            this.cal_date_from.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.cal_date_from.BackColor = System.Drawing.Color.White;
            this.cal_date_from.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.cal_date_from.FormatString = "dd-MM-yyyy";
            this.cal_date_from.Location = new System.Drawing.Point(121, 91);
            this.cal_date_from.MaskInput = "{LOC}dd-mm-yyyy";
            this.cal_date_from.Name = "cal_date_from";
            this.cal_date_from.NullText = "00-00-0000";
            this.cal_date_from.Size = new System.Drawing.Size(123, 21);
            dateTimeIncrement2.Days = 1;
            this.cal_date_from.SpinIncrement = dateTimeIncrement2;
            this.cal_date_from.TabIndex = 30;
            this.cal_date_from.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.cal_date_from.Enter += new System.EventHandler(this.cal_date_from_Enter);
            // 
            // help_student_teams
            // 
            this.help_student_teams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_student_teams.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_student_teams.Image = ((object)(resources.GetObject("help_student_teams.Image")));
            this.help_student_teams.Location = new System.Drawing.Point(267, 164);
            this.help_student_teams.Name = "help_student_teams";
            this.help_student_teams.Size = new System.Drawing.Size(12, 12);
            this.help_student_teams.TabIndex = 669;
            // 
            // help_date
            // 
            this.help_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_date.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_date.Image = ((object)(resources.GetObject("help_date.Image")));
            this.help_date.Location = new System.Drawing.Point(267, 110);
            this.help_date.Name = "help_date";
            this.help_date.Size = new System.Drawing.Size(12, 12);
            this.help_date.TabIndex = 667;
            // 
            // help_student_no
            // 
            this.help_student_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_student_no.BorderShadowColor = System.Drawing.Color.Empty;
            this.help_student_no.Image = ((object)(resources.GetObject("help_student_no.Image")));
            this.help_student_no.Location = new System.Drawing.Point(267, 56);
            this.help_student_no.Name = "help_student_no";
            this.help_student_no.Size = new System.Drawing.Size(12, 12);
            this.help_student_no.TabIndex = 665;
            // 
            // lbl_course_team_to
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.lbl_course_team_to.Appearance = appearance8;
            this.lbl_course_team_to.Location = new System.Drawing.Point(6, 173);
            this.lbl_course_team_to.Name = "lbl_course_team_to";
            this.lbl_course_team_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_course_team_to.TabIndex = 647;
            this.lbl_course_team_to.Text = "Til hold:";
            // 
            // tb_course_team_to
            // 
            this.tb_course_team_to.Location = new System.Drawing.Point(121, 173);
            this.tb_course_team_to.Name = "tb_course_team_to";
            this.tb_course_team_to.Size = new System.Drawing.Size(123, 21);
            this.tb_course_team_to.TabIndex = 60;
            // 
            // lbl_course_team_from
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.lbl_course_team_from.Appearance = appearance9;
            this.lbl_course_team_from.Location = new System.Drawing.Point(6, 146);
            this.lbl_course_team_from.Name = "lbl_course_team_from";
            this.lbl_course_team_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_course_team_from.TabIndex = 645;
            this.lbl_course_team_from.Text = "Fra hold:";
            // 
            // tb_course_team_from
            // 
            this.tb_course_team_from.Location = new System.Drawing.Point(121, 146);
            this.tb_course_team_from.Name = "tb_course_team_from";
            this.tb_course_team_from.Size = new System.Drawing.Size(123, 21);
            this.tb_course_team_from.TabIndex = 50;
            // 
            // lbl_date_to
            // 
            appearance10.TextVAlignAsString = "Middle";
            this.lbl_date_to.Appearance = appearance10;
            this.lbl_date_to.Location = new System.Drawing.Point(6, 119);
            this.lbl_date_to.Name = "lbl_date_to";
            this.lbl_date_to.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_to.TabIndex = 643;
            this.lbl_date_to.Text = "Til køre dato:";
            // 
            // lbl_date_from
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.lbl_date_from.Appearance = appearance12;
            this.lbl_date_from.Location = new System.Drawing.Point(6, 92);
            this.lbl_date_from.Name = "lbl_date_from";
            this.lbl_date_from.Size = new System.Drawing.Size(100, 21);
            this.lbl_date_from.TabIndex = 641;
            this.lbl_date_from.Text = "Fra køre dato:";
            // 
            // lbl_student_no_to
            // 
            appearance5.TextVAlignAsString = "Middle";
            this.lbl_student_no_to.Appearance = appearance5;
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
            appearance6.TextVAlignAsString = "Middle";
            this.lbl_student_no_from.Appearance = appearance6;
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
            appearance7.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance7;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(158, 217);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 80;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance1;
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(22, 217);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 70;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 280);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 280);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 312);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(311, 8);
            // 
            // print_attendance_list
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(311, 320);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "print_attendance_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.print_attendance_list_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.print_attendance_list_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cal_date_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_course_team_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_course_team_from)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_to)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_student_no_from)).EndInit();
            this.ResumeLayout(false);
        }

       
        #endregion
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraLabel lbl_course_team_to;
        private Infragistics.Win.Misc.UltraLabel lbl_course_team_from;
        private Infragistics.Win.Misc.UltraLabel lbl_date_to;
        private Infragistics.Win.Misc.UltraLabel lbl_date_from;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_to;
        private Infragistics.Win.Misc.UltraLabel lbl_student_no_from;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_student_teams;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_date;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox help_student_no;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_student_no_to;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_course_team_from;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_course_team_to;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_from;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cal_date_to;
    }
}
