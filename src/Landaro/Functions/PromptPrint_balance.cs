/*
 * Shows a modal dialog that collects print options for a balance report: output type, number of
 * copies, balance type and, when licensed, a dimension. The constructor stores the email flag and
 * the report strings. The Load handler then fills the three combo boxes from an enum table and a
 * dimension lookup, and drops the email output types when email is not allowed. Return, F6 or the
 * OK button close the dialog with OK, and F7 or the cancel button close it with Cancel. The combos
 * and the copies editor are public, so their chosen values can still be read from the form after
 * it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
namespace Landaro.Functions
{
    public class PromptPrint_balance : Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNumberOfCopies;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_report;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbDim;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;

        /// <summary>
        /// Holds the rows behind cbPrintTypeOutput; Load replaces the empty table built here with
        /// one built from the RepOutputType enum.
        /// </summary>
        DataTable _dtRepOutputType = new DataTable();
        RepOutputType _RepOutputType = RepOutputType.Print;
        bool to_email = false;

        string report_name = "";
        string report_display = "";
        string report_type = "";
        /// <summary>
        /// Its enum value is used in Load as the row position of the default balance type.
        /// </summary>
        BalanceTypes _BalanceTypes = BalanceTypes.Bank;

        /// <summary>
        /// Constructor
        /// </summary>
        public PromptPrint_balance(bool _to_email, string _report_name, string _report_display, string _report_type)
        {
            InitializeComponent();
            _BalanceTypes = BalanceTypes.Bank;
            to_email = _to_email;

            report_name = _report_name;
            report_display = _report_display;
            report_type = _report_type;
        }

        /// <summary>
        /// Form load event
        /// </summary>
        private void PromptPrint_lang_Load(object sender, EventArgs e)
        {
            // EnumToDataTable is handed the enum's Type, so the rows come from RepOutputType
            // itself, not from the Print value held in the field.
            _dtRepOutputType = SystemEnums.EnumToDataTable(_RepOutputType.GetType());
            if (!to_email)
            {
                //Remove the email from dt 
                DataRow[] rows = _dtRepOutputType.Select("ID= '" + (int)RepOutputType.EmailAsXls + 
                    "' OR ID = '" + (int)RepOutputType.EmailAsPdf + "' ");
                // Delete only marks the rows, and AcceptChanges then removes them for good, so the
                // combo bound below never lists the email choices.
                for (int i = 0; i < rows.Length; i++) rows[i].Delete();
                _dtRepOutputType.AcceptChanges();
            }


            DataTable _dim = new DataTable();
            _dim = Landaro.DAL.DBDimensionerFunc.GetDimensioner();
            cbDim.DataSource = _dim;
            cbDim.DisplayMember = "Value";
            cbDim.ValueMember = "Id";
            // An index of -1 leaves no dimension selected, so the user must pick one on purpose.
            cbDim.SelectedIndex = -1;

            // The designer starts cbDim hidden, and this license flag decides whether it is shown.
            if (Landaro.Utilities.LicenseUtils.ModDim == true)
            {
                cbDim.Visible = true;
            }
            else if (Landaro.Utilities.LicenseUtils.ModDim == false)
            {
                cbDim.Visible = false;
            }

            cbPrintTypeOutput.DataSource = _dtRepOutputType;
            cbPrintTypeOutput.DisplayMember = "Description";
            cbPrintTypeOutput.ValueMember = "ID";
            // Index 1 is the second remaining row, counted after any email rows have been removed.
            cbPrintTypeOutput.SelectedIndex = 1;

            DataTable bal = new DataTable();
            bal = SystemEnums.EnumToDataTable(_BalanceTypes.GetType());
            cb_report.DataSource = bal;
            cb_report.DisplayMember = "Description";
            cb_report.ValueMember = "ID";
            // SelectedIndex takes a position, not an ID, so Bank's integer value picks the row at
            // that position in the enum table.
            cb_report.SelectedIndex = (int)_BalanceTypes;
        }

        //keyevent
        private void PromptPrint_lang_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form even while a child
            // control has focus.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// The button's DialogResult is also set to OK in the designer, and this handler sets it
        /// again and closes the form explicitly.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds ultraFormManager1, so disposing it also releases that
            // manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }



        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptPrint_balance));
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbDim = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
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
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cb_report);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbDim);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbNumberOfCopies);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbPrintTypeOutput);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel4);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(457, 232);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cbDim
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.cbDim.Appearance = appearance2;
            this.cbDim.BackColor = System.Drawing.Color.White;
            this.cbDim.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbDim.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cbDim.Location = new System.Drawing.Point(95, 131);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(181, 28);
            this.cbDim.TabIndex = 654;
            this.cbDim.Visible = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(19, 106);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel3.TabIndex = 652;
            this.ultraLabel3.Text = "Balance type";
            // 
            // cb_report
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.cb_report.Appearance = appearance1;
            this.cb_report.BackColor = System.Drawing.Color.White;
            this.cb_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_report.LimitToList = true;
            this.cb_report.Location = new System.Drawing.Point(95, 97);
            this.cb_report.Name = "cb_report";
            this.cb_report.Size = new System.Drawing.Size(340, 28);
            this.cb_report.SyncWithCurrencyManager = true;
            this.cb_report.TabIndex = 651;
            this.cb_report.UseAppStyling = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(19, 73);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel2.TabIndex = 640;
            this.ultraLabel2.Text = "Antal kopier";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(19, 38);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel1.TabIndex = 639;
            this.ultraLabel1.Text = "Output til";
            // 
            // tbNumberOfCopies
            // 
            this.tbNumberOfCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumberOfCopies.Location = new System.Drawing.Point(95, 63);
            this.tbNumberOfCopies.MinValue = 1;
            this.tbNumberOfCopies.Name = "tbNumberOfCopies";
            this.tbNumberOfCopies.NullText = "1";
            this.tbNumberOfCopies.PromptChar = ' ';
            this.tbNumberOfCopies.Size = new System.Drawing.Size(181, 28);
            this.tbNumberOfCopies.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbNumberOfCopies.SpinIncrement = 1;
            this.tbNumberOfCopies.TabIndex = 636;
            this.tbNumberOfCopies.UseAppStyling = false;
            this.tbNumberOfCopies.Value = 1;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance20;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(231, 178);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance15.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance15;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(106, 178);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // cbPrintTypeOutput
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance19.TextHAlignAsString = "Center";
            this.cbPrintTypeOutput.Appearance = appearance19;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbPrintTypeOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(95, 29);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(181, 28);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 107;
            this.cbPrintTypeOutput.UseAppStyling = false;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(19, 140);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel4.TabIndex = 655;
            this.ultraLabel4.Text = "Dimension:";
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 232);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(465, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 232);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(473, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 264);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(473, 8);
            // 
            // PromptPrint_balance
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(473, 272);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptPrint_balance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.PromptPrint_lang_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptPrint_lang_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
