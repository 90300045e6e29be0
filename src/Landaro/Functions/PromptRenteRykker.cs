/*
 * Modal dialog that collects how a rente run and a rykker run should produce their output, and
 * shows read-only totals for the run. Each option group has a visible radio set, a hidden combo
 * bound to a table built from the OutputMetodeRenteRykker enum, and print and PDF check boxes.
 * Changing a radio copies its index into the hidden combo and enables or clears the check boxes.
 * The option controls and the totals are public, so code outside the form can fill and read them.
 * OK and Cancel come from the buttons or the keys Return/F6 and Escape/F7, and each sets
 * DialogResult.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

#endregion

namespace Landaro.Functions
{
    public class PromptRenteRykker : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel PromptRenteRykker_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PromptRenteRykker_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PromptRenteRykker_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PromptRenteRykker_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _PromptRenteRykker_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox gbRykkerOptions;
        private Infragistics.Win.Misc.UltraButton buRykkerDefaultPrinter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox gbRenteOptions;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutputRente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton buRenteDefaultPrinter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutputRykker;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOIORykker;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPDFRykker;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbRykkerDefaultPrinter;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbRenteDefaultPrinter;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintRente;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPDFRente;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rb_rykker;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rb_rente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOIORente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintRykker;
        /// <summary>
        /// Read-only totals with NullText "0", so an unset value shows as zero rather than blank.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRenteOverAll;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbGebyrOverAll;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDebitorAll;
        /// <summary>
        /// Public label in the totals box, so its designer text can be changed from outside the
        /// form.
        /// </summary>
        public System.Windows.Forms.Label l_rykker_this;
        /// <summary>
        /// Only its type is used, in Load, to build both enum tables; the initial value itself is
        /// never read in this form.
        /// </summary>
        private OutputMetodeRenteRykker _outPutMetode = OutputMetodeRenteRykker.Rykker_Mail;
        private System.ComponentModel.IContainer components = null;
        #region Constructor

        public PromptRenteRykker()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// KeyPreview lets the form's KeyDown handler see keys before the focused control does,
        /// which the F6/F7/Return/Escape shortcuts depend on.
        /// </summary>
        private void PromptRenteRykker_Load(System.Object sender, System.EventArgs e)
        {
            KeyPreview = true;

            //  RykkerOptions
            DataTable DataSource = SystemEnums.EnumToDataTable(_outPutMetode.GetType());
            //  Fjern INGEN UDSKRIVNING

            if (DataSource.Rows.Count == 3)
            {
                // rb_rykker has only two items, so the third row is dropped to keep the combo rows
                // in step with its CheckedIndex values 0 and 1; AcceptChanges removes the deleted
                // row from the table instead of leaving it marked as deleted.
                DataSource.Rows[2].Delete();
                DataSource.AcceptChanges();
            }

            cbPrintTypeOutputRykker.DataSource = DataSource;
            cbPrintTypeOutputRykker.DisplayMember = "Description";
            cbPrintTypeOutputRykker.ValueMember = "ID";
            // Index 0 matches the designer default CheckedIndex = 0 on the radio set, so the combo
            // and the radios start in agreement before any ValueChanged fires.
            cbPrintTypeOutputRykker.SelectedIndex = 0;

            //  RenteOptions
            DataTable DataSourceRente = SystemEnums.EnumToDataTable(_outPutMetode.GetType());

            // The full table is kept here because rb_rente has three items, so CheckedIndex 2
            // selects the third row.
            cbPrintTypeOutputRente.DataSource = DataSourceRente;
            cbPrintTypeOutputRente.DisplayMember = "Description";
            cbPrintTypeOutputRente.ValueMember = "ID";
            cbPrintTypeOutputRente.SelectedIndex = 0;
        }

        /// <summary>
        /// Cancelling the dialog clears any earlier choice and leaves the box empty; the control is
        /// read-only, so this button is the only way the user can set it.
        /// </summary>
        private void buRykkerDefaultPrinter_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.PrintDialog pd = new System.Windows.Forms.PrintDialog();
            if (pd.ShowDialog() == DialogResult.OK)
            {
                tbRykkerDefaultPrinter.Text = pd.PrinterSettings.PrinterName;
            }
            else
            {
                tbRykkerDefaultPrinter.Text = "";
            }
        }

        private void buRenteDefaultPrinter_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.PrintDialog pd = new System.Windows.Forms.PrintDialog();
            if (pd.ShowDialog() == DialogResult.OK)
            {
                tbRenteDefaultPrinter.Text = pd.PrinterSettings.PrinterName;
            }
            else
            {
                tbRenteDefaultPrinter.Text = "";
            }
        }

        /// <summary>
        /// buOk also has DialogResult = OK in the designer and is the AcceptButton; the explicit
        /// set and Close give the same result when the button is clicked.
        /// </summary>
        private void buOk_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buCancel_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        private void rb_rente_ValueChanged(object sender, EventArgs e)
        {
            // Relies on the enum rows and the radio items being in the same order, e.g. the second
            // radio (index 1) selects the second row.
            cbPrintTypeOutputRente.SelectedIndex = rb_rente.CheckedIndex;
            // Only index 1 enables the check boxes: Print starts checked and PDF unchecked. Index
            // 0 and index 2 disable both and clear them, so no stale tick survives a switch away.
            if (rb_rente.CheckedIndex == 1)
            {
                //	Enable
                cbPrintRente.Enabled = true;
                cbPrintRente.CheckState = CheckState.Checked;
                cbPDFRente.Enabled = true;
                cbPDFRente.CheckState = CheckState.Unchecked;
            }
            else
            {
                //	Disable
                cbPrintRente.Enabled = false;
                cbPrintRente.CheckState = CheckState.Unchecked;
                cbPDFRente.Enabled = false;
                cbPDFRente.CheckState = CheckState.Unchecked;
            }
        }

        private void rb_rykker_ValueChanged(object sender, EventArgs e)
        {
            cbPrintTypeOutputRykker.SelectedIndex = rb_rykker.CheckedIndex;
            // Same rule as rb_rente, but this set has only items 0 and 1, so the else branch
            // covers only index 0.
            if (rb_rykker.CheckedIndex == 1)
            {
                //	Enable
                cbPrintRykker.Enabled = true;
                cbPrintRykker.CheckState = CheckState.Checked;
                cbPDFRykker.Enabled = true;
                cbPDFRykker.CheckState = CheckState.Unchecked;
            }
            else
            {
                //	Disable
                cbPrintRykker.Enabled = false;
                cbPrintRykker.CheckState = CheckState.Unchecked;
                cbPDFRykker.Enabled = false;
                cbPDFRykker.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Only DialogResult is set here; on a form shown modally that alone closes it. Return also
        /// reaches the AcceptButton, and both paths give OK.
        /// </summary>
        private void PromptRenteRykker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Return)
                DialogResult = DialogResult.OK;
            else if (e.KeyCode == Keys.F7 || e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }


        #region InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The output combos and both OIO check boxes are created with Visible =
        /// false, so users choose only through the radio sets. The totals editors are read-only
        /// with numeric masks, and tbDebitorAll starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptRenteRykker));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.PromptRenteRykker_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.l_rykker_this = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbRenteOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label31 = new System.Windows.Forms.Label();
            this.tbGebyrOverAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tbDebitorAll = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.gbRenteOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.rb_rente = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cbPrintTypeOutputRente = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.buRenteDefaultPrinter = new Infragistics.Win.Misc.UltraButton();
            this.tbRenteDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPrintRente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPDFRente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbOIORente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gbRykkerOptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbPrintRykker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.rb_rykker = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cbPrintTypeOutputRykker = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.buRykkerDefaultPrinter = new Infragistics.Win.Misc.UltraButton();
            this.tbRykkerDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPDFRykker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbOIORykker = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.PromptRenteRykker_Fill_Panel.ClientArea.SuspendLayout();
            this.PromptRenteRykker_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteOverAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyrOverAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRenteOptions)).BeginInit();
            this.gbRenteOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_rente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutputRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIORente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRykkerOptions)).BeginInit();
            this.gbRykkerOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintRykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rb_rykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutputRykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRykkerDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFRykker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIORykker)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // PromptRenteRykker_Fill_Panel
            // 
            // 
            // PromptRenteRykker_Fill_Panel.ClientArea
            // 
            this.PromptRenteRykker_Fill_Panel.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.PromptRenteRykker_Fill_Panel.ClientArea.Controls.Add(this.gbRenteOptions);
            this.PromptRenteRykker_Fill_Panel.ClientArea.Controls.Add(this.gbRykkerOptions);
            this.PromptRenteRykker_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PromptRenteRykker_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PromptRenteRykker_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.PromptRenteRykker_Fill_Panel.Name = "PromptRenteRykker_Fill_Panel";
            this.PromptRenteRykker_Fill_Panel.Size = new System.Drawing.Size(481, 653);
            this.PromptRenteRykker_Fill_Panel.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.l_rykker_this);
            this.ultraGroupBox1.Controls.Add(this.label32);
            this.ultraGroupBox1.Controls.Add(this.tbRenteOverAll);
            this.ultraGroupBox1.Controls.Add(this.label31);
            this.ultraGroupBox1.Controls.Add(this.tbGebyrOverAll);
            this.ultraGroupBox1.Controls.Add(this.label24);
            this.ultraGroupBox1.Controls.Add(this.label26);
            this.ultraGroupBox1.Controls.Add(this.tbDebitorAll);
            this.ultraGroupBox1.Controls.Add(this.buOk);
            this.ultraGroupBox1.Controls.Add(this.buCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance1;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 400);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(481, 253);
            this.ultraGroupBox1.TabIndex = 638;
            this.ultraGroupBox1.Text = "***** U D F Ø R eller F O R T R Y D *****";
            // 
            // l_rykker_this
            // 
            this.l_rykker_this.AutoSize = true;
            this.l_rykker_this.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_rykker_this.Location = new System.Drawing.Point(282, 84);
            this.l_rykker_this.Name = "l_rykker_this";
            this.l_rykker_this.Size = new System.Drawing.Size(160, 29);
            this.l_rykker_this.TabIndex = 1019;
            this.l_rykker_this.Text = "R Y K K E R 1";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(16, 94);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(66, 15);
            this.label32.TabIndex = 1017;
            this.label32.Text = "Renter i alt";
            // 
            // tbRenteOverAll
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.tbRenteOverAll.Appearance = appearance2;
            this.tbRenteOverAll.AutoSize = false;
            this.tbRenteOverAll.BackColor = System.Drawing.Color.White;
            this.tbRenteOverAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRenteOverAll.Location = new System.Drawing.Point(108, 89);
            this.tbRenteOverAll.MaskInput = "{double:-8.2}";
            this.tbRenteOverAll.Name = "tbRenteOverAll";
            this.tbRenteOverAll.Nullable = true;
            this.tbRenteOverAll.NullText = "0";
            this.tbRenteOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbRenteOverAll.PromptChar = ' ';
            this.tbRenteOverAll.ReadOnly = true;
            this.tbRenteOverAll.Size = new System.Drawing.Size(140, 25);
            this.tbRenteOverAll.TabIndex = 1018;
            this.tbRenteOverAll.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbRenteOverAll.TabStop = false;
            this.tbRenteOverAll.UseAppStyling = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(16, 125);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(72, 15);
            this.label31.TabIndex = 1015;
            this.label31.Text = "Gebyrer i alt";
            // 
            // tbGebyrOverAll
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.tbGebyrOverAll.Appearance = appearance12;
            this.tbGebyrOverAll.AutoSize = false;
            this.tbGebyrOverAll.BackColor = System.Drawing.Color.White;
            this.tbGebyrOverAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbGebyrOverAll.Location = new System.Drawing.Point(108, 120);
            this.tbGebyrOverAll.MaskInput = "{double:-8.2}";
            this.tbGebyrOverAll.Name = "tbGebyrOverAll";
            this.tbGebyrOverAll.Nullable = true;
            this.tbGebyrOverAll.NullText = "0";
            this.tbGebyrOverAll.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbGebyrOverAll.PromptChar = ' ';
            this.tbGebyrOverAll.ReadOnly = true;
            this.tbGebyrOverAll.Size = new System.Drawing.Size(140, 25);
            this.tbGebyrOverAll.TabIndex = 1016;
            this.tbGebyrOverAll.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbGebyrOverAll.TabStop = false;
            this.tbGebyrOverAll.UseAppStyling = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(16, 63);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 15);
            this.label24.TabIndex = 1013;
            this.label24.Text = "Antal debitorer";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(105, 40);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 15);
            this.label26.TabIndex = 1012;
            this.label26.Text = "T O T A L E R";
            // 
            // tbDebitorAll
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.tbDebitorAll.Appearance = appearance5;
            this.tbDebitorAll.AutoSize = false;
            this.tbDebitorAll.BackColor = System.Drawing.Color.White;
            this.tbDebitorAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDebitorAll.Location = new System.Drawing.Point(108, 58);
            this.tbDebitorAll.MaskInput = "{LOC}nn,nnn,nnn";
            this.tbDebitorAll.Name = "tbDebitorAll";
            this.tbDebitorAll.Nullable = true;
            this.tbDebitorAll.NullText = "0";
            this.tbDebitorAll.PromptChar = ' ';
            this.tbDebitorAll.ReadOnly = true;
            this.tbDebitorAll.Size = new System.Drawing.Size(140, 25);
            this.tbDebitorAll.TabIndex = 1014;
            this.tbDebitorAll.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbDebitorAll.TabStop = false;
            this.tbDebitorAll.UseAppStyling = false;
            this.tbDebitorAll.Value = 1;
            // 
            // buOk
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance6;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(140, 181);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 636;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance4;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(255, 181);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 637;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // gbRenteOptions
            // 
            this.gbRenteOptions.Controls.Add(this.ultraLabel6);
            this.gbRenteOptions.Controls.Add(this.rb_rente);
            this.gbRenteOptions.Controls.Add(this.cbPrintTypeOutputRente);
            this.gbRenteOptions.Controls.Add(this.ultraLabel1);
            this.gbRenteOptions.Controls.Add(this.buRenteDefaultPrinter);
            this.gbRenteOptions.Controls.Add(this.tbRenteDefaultPrinter);
            this.gbRenteOptions.Controls.Add(this.ultraLabel4);
            this.gbRenteOptions.Controls.Add(this.cbPrintRente);
            this.gbRenteOptions.Controls.Add(this.cbPDFRente);
            this.gbRenteOptions.Controls.Add(this.cbOIORente);
            this.gbRenteOptions.Dock = System.Windows.Forms.DockStyle.Top;
            appearance25.FontData.SizeInPoints = 10F;
            appearance25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbRenteOptions.HeaderAppearance = appearance25;
            this.gbRenteOptions.Location = new System.Drawing.Point(0, 200);
            this.gbRenteOptions.Name = "gbRenteOptions";
            this.gbRenteOptions.Size = new System.Drawing.Size(481, 200);
            this.gbRenteOptions.TabIndex = 616;
            this.gbRenteOptions.Text = "G E B Y R / R E N T E";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(19, 142);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel6.TabIndex = 681;
            this.ultraLabel6.Text = "Printer :";
            // 
            // rb_rente
            // 
            appearance26.FontData.SizeInPoints = 10F;
            this.rb_rente.Appearance = appearance26;
            this.rb_rente.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rb_rente.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Opsætning fra debitorkartotek";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Opsætning her";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Ingen udskrivning (Kun bogfør)";
            this.rb_rente.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.rb_rente.ItemSpacingVertical = 3;
            this.rb_rente.Location = new System.Drawing.Point(69, 52);
            this.rb_rente.Name = "rb_rente";
            this.rb_rente.Size = new System.Drawing.Size(223, 80);
            this.rb_rente.TabIndex = 680;
            this.rb_rente.Text = "Opsætning fra debitorkartotek";
            this.rb_rente.ValueChanged += new System.EventHandler(this.rb_rente_ValueChanged);
            // 
            // cbPrintTypeOutputRente
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.BackColorDisabled = System.Drawing.Color.White;
            this.cbPrintTypeOutputRente.Appearance = appearance28;
            this.cbPrintTypeOutputRente.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutputRente.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbPrintTypeOutputRente.LimitToList = true;
            this.cbPrintTypeOutputRente.Location = new System.Drawing.Point(298, 22);
            this.cbPrintTypeOutputRente.Name = "cbPrintTypeOutputRente";
            this.cbPrintTypeOutputRente.Size = new System.Drawing.Size(104, 21);
            this.cbPrintTypeOutputRente.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutputRente.TabIndex = 668;
            this.cbPrintTypeOutputRente.UseAppStyling = false;
            this.cbPrintTypeOutputRente.Visible = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(69, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(197, 17);
            this.ultraLabel1.TabIndex = 669;
            this.ultraLabel1.Text = "Udskrivningsmetode Rentenota";
            // 
            // buRenteDefaultPrinter
            // 
            appearance13.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance13.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buRenteDefaultPrinter.Appearance = appearance13;
            this.buRenteDefaultPrinter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buRenteDefaultPrinter.Location = new System.Drawing.Point(372, 138);
            this.buRenteDefaultPrinter.Name = "buRenteDefaultPrinter";
            this.buRenteDefaultPrinter.Padding = new System.Drawing.Size(3, 0);
            this.buRenteDefaultPrinter.ShowOutline = false;
            this.buRenteDefaultPrinter.Size = new System.Drawing.Size(30, 21);
            this.buRenteDefaultPrinter.TabIndex = 666;
            this.buRenteDefaultPrinter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRenteDefaultPrinter.Click += new System.EventHandler(this.buRenteDefaultPrinter_Click);
            // 
            // tbRenteDefaultPrinter
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRenteDefaultPrinter.Appearance = appearance11;
            this.tbRenteDefaultPrinter.BackColor = System.Drawing.Color.White;
            this.tbRenteDefaultPrinter.Location = new System.Drawing.Point(69, 138);
            this.tbRenteDefaultPrinter.Name = "tbRenteDefaultPrinter";
            this.tbRenteDefaultPrinter.ReadOnly = true;
            this.tbRenteDefaultPrinter.Size = new System.Drawing.Size(297, 21);
            this.tbRenteDefaultPrinter.TabIndex = 665;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(67, 163);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(299, 14);
            this.ultraLabel4.TabIndex = 667;
            this.ultraLabel4.Text = "(hvis ikke udfyldt bliver standard printer for rapporten valgt)";
            // 
            // cbPrintRente
            // 
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColor2 = System.Drawing.Color.White;
            appearance34.BackColorDisabled = System.Drawing.Color.White;
            appearance34.BackColorDisabled2 = System.Drawing.Color.White;
            appearance34.TextVAlignAsString = "Bottom";
            this.cbPrintRente.Appearance = appearance34;
            this.cbPrintRente.AutoSize = true;
            this.cbPrintRente.BackColor = System.Drawing.Color.White;
            this.cbPrintRente.BackColorInternal = System.Drawing.Color.White;
            this.cbPrintRente.Enabled = false;
            this.cbPrintRente.Location = new System.Drawing.Point(298, 66);
            this.cbPrintRente.Name = "cbPrintRente";
            this.cbPrintRente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPrintRente.Size = new System.Drawing.Size(100, 17);
            this.cbPrintRente.TabIndex = 614;
            this.cbPrintRente.Text = "Print Rentenota";
            this.cbPrintRente.UseAppStyling = false;
            // 
            // cbPDFRente
            // 
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.BackColor2 = System.Drawing.Color.White;
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.BackColorDisabled2 = System.Drawing.Color.White;
            appearance35.TextVAlignAsString = "Bottom";
            this.cbPDFRente.Appearance = appearance35;
            this.cbPDFRente.AutoSize = true;
            this.cbPDFRente.BackColor = System.Drawing.Color.White;
            this.cbPDFRente.BackColorInternal = System.Drawing.Color.White;
            this.cbPDFRente.Enabled = false;
            this.cbPDFRente.Location = new System.Drawing.Point(298, 89);
            this.cbPDFRente.Name = "cbPDFRente";
            this.cbPDFRente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPDFRente.Size = new System.Drawing.Size(124, 17);
            this.cbPDFRente.TabIndex = 612;
            this.cbPDFRente.Text = "PDF-Mail Rentenota";
            this.cbPDFRente.UseAppStyling = false;
            // 
            // cbOIORente
            // 
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColor2 = System.Drawing.Color.White;
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.BackColorDisabled2 = System.Drawing.Color.White;
            appearance36.TextVAlignAsString = "Bottom";
            this.cbOIORente.Appearance = appearance36;
            this.cbOIORente.AutoSize = true;
            this.cbOIORente.BackColor = System.Drawing.Color.White;
            this.cbOIORente.BackColorInternal = System.Drawing.Color.White;
            this.cbOIORente.Location = new System.Drawing.Point(298, 112);
            this.cbOIORente.Name = "cbOIORente";
            this.cbOIORente.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbOIORente.Size = new System.Drawing.Size(91, 17);
            this.cbOIORente.TabIndex = 613;
            this.cbOIORente.Text = "E - Rentenota";
            this.cbOIORente.UseAppStyling = false;
            this.cbOIORente.Visible = false;
            // 
            // gbRykkerOptions
            // 
            this.gbRykkerOptions.Controls.Add(this.cbPrintRykker);
            this.gbRykkerOptions.Controls.Add(this.ultraLabel5);
            this.gbRykkerOptions.Controls.Add(this.rb_rykker);
            this.gbRykkerOptions.Controls.Add(this.cbPrintTypeOutputRykker);
            this.gbRykkerOptions.Controls.Add(this.ultraLabel2);
            this.gbRykkerOptions.Controls.Add(this.buRykkerDefaultPrinter);
            this.gbRykkerOptions.Controls.Add(this.tbRykkerDefaultPrinter);
            this.gbRykkerOptions.Controls.Add(this.ultraLabel3);
            this.gbRykkerOptions.Controls.Add(this.cbPDFRykker);
            this.gbRykkerOptions.Controls.Add(this.cbOIORykker);
            this.gbRykkerOptions.Dock = System.Windows.Forms.DockStyle.Top;
            appearance27.FontData.SizeInPoints = 10F;
            appearance27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbRykkerOptions.HeaderAppearance = appearance27;
            this.gbRykkerOptions.Location = new System.Drawing.Point(0, 0);
            this.gbRykkerOptions.Name = "gbRykkerOptions";
            this.gbRykkerOptions.Size = new System.Drawing.Size(481, 200);
            this.gbRykkerOptions.TabIndex = 615;
            this.gbRykkerOptions.Text = "R Y K K E R";
            // 
            // cbPrintRykker
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BackColor2 = System.Drawing.Color.White;
            appearance32.BackColorDisabled = System.Drawing.Color.White;
            appearance32.BackColorDisabled2 = System.Drawing.Color.White;
            appearance32.TextVAlignAsString = "Bottom";
            this.cbPrintRykker.Appearance = appearance32;
            this.cbPrintRykker.AutoSize = true;
            this.cbPrintRykker.BackColor = System.Drawing.Color.White;
            this.cbPrintRykker.BackColorInternal = System.Drawing.Color.White;
            this.cbPrintRykker.Enabled = false;
            this.cbPrintRykker.Location = new System.Drawing.Point(298, 64);
            this.cbPrintRykker.Name = "cbPrintRykker";
            this.cbPrintRykker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPrintRykker.Size = new System.Drawing.Size(83, 17);
            this.cbPrintRykker.TabIndex = 681;
            this.cbPrintRykker.Text = "Print Rykker";
            this.cbPrintRykker.UseAppStyling = false;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(19, 143);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel5.TabIndex = 680;
            this.ultraLabel5.Text = "Printer :";
            // 
            // rb_rykker
            // 
            appearance33.FontData.SizeInPoints = 10F;
            this.rb_rykker.Appearance = appearance33;
            this.rb_rykker.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rb_rykker.CheckedIndex = 0;
            valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Opsætning fra debitorkartotek";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Opsætning her";
            this.rb_rykker.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.rb_rykker.ItemSpacingVertical = 3;
            this.rb_rykker.Location = new System.Drawing.Point(69, 53);
            this.rb_rykker.Name = "rb_rykker";
            this.rb_rykker.Size = new System.Drawing.Size(223, 80);
            this.rb_rykker.TabIndex = 679;
            this.rb_rykker.Text = "Opsætning fra debitorkartotek";
            this.rb_rykker.ValueChanged += new System.EventHandler(this.rb_rykker_ValueChanged);
            // 
            // cbPrintTypeOutputRykker
            // 
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            this.cbPrintTypeOutputRykker.Appearance = appearance37;
            this.cbPrintTypeOutputRykker.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutputRykker.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbPrintTypeOutputRykker.LimitToList = true;
            this.cbPrintTypeOutputRykker.Location = new System.Drawing.Point(298, 22);
            this.cbPrintTypeOutputRykker.Name = "cbPrintTypeOutputRykker";
            this.cbPrintTypeOutputRykker.Size = new System.Drawing.Size(104, 21);
            this.cbPrintTypeOutputRykker.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutputRykker.TabIndex = 668;
            this.cbPrintTypeOutputRykker.UseAppStyling = false;
            this.cbPrintTypeOutputRykker.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(69, 31);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(171, 17);
            this.ultraLabel2.TabIndex = 669;
            this.ultraLabel2.Text = "Udskrivningsmetode rykker";
            // 
            // buRykkerDefaultPrinter
            // 
            appearance38.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance38.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
            this.buRykkerDefaultPrinter.Appearance = appearance38;
            this.buRykkerDefaultPrinter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buRykkerDefaultPrinter.Location = new System.Drawing.Point(372, 139);
            this.buRykkerDefaultPrinter.Name = "buRykkerDefaultPrinter";
            this.buRykkerDefaultPrinter.Padding = new System.Drawing.Size(3, 0);
            this.buRykkerDefaultPrinter.ShowOutline = false;
            this.buRykkerDefaultPrinter.Size = new System.Drawing.Size(30, 21);
            this.buRykkerDefaultPrinter.TabIndex = 666;
            this.buRykkerDefaultPrinter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRykkerDefaultPrinter.Click += new System.EventHandler(this.buRykkerDefaultPrinter_Click);
            // 
            // tbRykkerDefaultPrinter
            // 
            appearance30.BackColor = System.Drawing.Color.White;
            appearance30.BackColorDisabled = System.Drawing.Color.White;
            appearance30.ForeColor = System.Drawing.Color.Black;
            appearance30.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRykkerDefaultPrinter.Appearance = appearance30;
            this.tbRykkerDefaultPrinter.BackColor = System.Drawing.Color.White;
            this.tbRykkerDefaultPrinter.Location = new System.Drawing.Point(69, 139);
            this.tbRykkerDefaultPrinter.Name = "tbRykkerDefaultPrinter";
            this.tbRykkerDefaultPrinter.ReadOnly = true;
            this.tbRykkerDefaultPrinter.Size = new System.Drawing.Size(297, 21);
            this.tbRykkerDefaultPrinter.TabIndex = 665;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(69, 162);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(299, 14);
            this.ultraLabel3.TabIndex = 667;
            this.ultraLabel3.Text = "(hvis ikke udfyldt bliver standard printer for rapporten valgt)";
            // 
            // cbPDFRykker
            // 
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColor2 = System.Drawing.Color.White;
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.BackColorDisabled2 = System.Drawing.Color.White;
            appearance31.TextVAlignAsString = "Bottom";
            this.cbPDFRykker.Appearance = appearance31;
            this.cbPDFRykker.AutoSize = true;
            this.cbPDFRykker.BackColor = System.Drawing.Color.White;
            this.cbPDFRykker.BackColorInternal = System.Drawing.Color.White;
            this.cbPDFRykker.Enabled = false;
            this.cbPDFRykker.Location = new System.Drawing.Point(298, 87);
            this.cbPDFRykker.Name = "cbPDFRykker";
            this.cbPDFRykker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPDFRykker.Size = new System.Drawing.Size(107, 17);
            this.cbPDFRykker.TabIndex = 612;
            this.cbPDFRykker.Text = "PDF-Mail Rykker";
            this.cbPDFRykker.UseAppStyling = false;
            // 
            // cbOIORykker
            // 
            appearance29.BackColor = System.Drawing.Color.White;
            appearance29.BackColor2 = System.Drawing.Color.White;
            appearance29.BackColorDisabled = System.Drawing.Color.White;
            appearance29.BackColorDisabled2 = System.Drawing.Color.White;
            appearance29.TextVAlignAsString = "Bottom";
            this.cbOIORykker.Appearance = appearance29;
            this.cbOIORykker.AutoSize = true;
            this.cbOIORykker.BackColor = System.Drawing.Color.White;
            this.cbOIORykker.BackColorInternal = System.Drawing.Color.White;
            this.cbOIORykker.Enabled = false;
            this.cbOIORykker.Location = new System.Drawing.Point(298, 110);
            this.cbOIORykker.Name = "cbOIORykker";
            this.cbOIORykker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbOIORykker.Size = new System.Drawing.Size(74, 17);
            this.cbOIORykker.TabIndex = 613;
            this.cbOIORykker.Text = "E - Rykker";
            this.cbOIORykker.UseAppStyling = false;
            this.cbOIORykker.Visible = false;
            // 
            // _PromptRenteRykker_UltraFormManager_Dock_Area_Left
            // 
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.Name = "_PromptRenteRykker_UltraFormManager_Dock_Area_Left";
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 653);
            // 
            // _PromptRenteRykker_UltraFormManager_Dock_Area_Right
            // 
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(489, 32);
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.Name = "_PromptRenteRykker_UltraFormManager_Dock_Area_Right";
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 653);
            // 
            // _PromptRenteRykker_UltraFormManager_Dock_Area_Top
            // 
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.Name = "_PromptRenteRykker_UltraFormManager_Dock_Area_Top";
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(497, 32);
            // 
            // _PromptRenteRykker_UltraFormManager_Dock_Area_Bottom
            // 
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 685);
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.Name = "_PromptRenteRykker_UltraFormManager_Dock_Area_Bottom";
            this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(497, 8);
            // 
            // PromptRenteRykker
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(497, 693);
            this.Controls.Add(this.PromptRenteRykker_Fill_Panel);
            this.Controls.Add(this._PromptRenteRykker_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._PromptRenteRykker_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._PromptRenteRykker_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._PromptRenteRykker_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptRenteRykker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Udfør Rente/Rykker kørsel";
            this.Load += new System.EventHandler(this.PromptRenteRykker_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptRenteRykker_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.PromptRenteRykker_Fill_Panel.ClientArea.ResumeLayout(false);
            this.PromptRenteRykker_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteOverAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGebyrOverAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDebitorAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRenteOptions)).EndInit();
            this.gbRenteOptions.ResumeLayout(false);
            this.gbRenteOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_rente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutputRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRenteDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIORente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRykkerOptions)).EndInit();
            this.gbRykkerOptions.ResumeLayout(false);
            this.gbRykkerOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintRykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rb_rykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutputRykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRykkerDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPDFRykker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOIORykker)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
