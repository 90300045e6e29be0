/*
 * A modal dialog that asks, before an invoice is printed, where the output should go, how many
 * copies to make and which invoice layout to use. The constructor stores the requested report name
 * and the mail flag. It hides the output and copy controls when nothing is printed. On Load, the
 * output list is built from an enum table and filtered, and the layout list is filled from layout
 * files found on disk. The choices are exposed through the public combo and copy editor fields.
 * OK, F6 or Return end the dialog with OK, and Cancel, F7 or Escape end it with Cancel.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Landaro.Utilities;

using System.Data.SqlClient;
using Landaro.Functions;
using Landaro.DAL;

using System.IO;

namespace Landaro.Functions
{
    /// <summary>
    /// The form's values are only meaningful once it has been shown, because both lists are filled
    /// in the Load handler and not in the constructor.
    /// </summary>
    public class PromptPrint_booked_invoice : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        DataTable _dtRepOutputType = new DataTable();
        /// <summary>
        /// Only the type of this field is used, to build the output table, so its unassigned
        /// default value does not matter.
        /// </summary>
        private Landaro.Utilities.RepOutputType _RepOutputType;
        /// <summary>
        /// Its value is a layout suffix string such as "dk", taken from the "suffix" column of the
        /// table built in Load.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_report;
        private Label label5;
        bool to_email = false;
        /// <summary>
        /// This is the requested report file name, and its suffix decides which layout is
        /// preselected.
        /// </summary>
        string report = null;
       
        #region Constructors
        /// <summary>
        /// The fields are assigned after InitializeComponent, which is still in time because Load
        /// reads them only when the form is shown.
        /// </summary>
        public PromptPrint_booked_invoice(bool _to_email, string _report, bool to_print)
        {
            this.InitializeComponent();

            // When not printing, the output and copy controls are hidden and the form shrunk,
            // leaving only the layout choice and buttons.
            if( !to_print )
            {
                this.Height = 200;
                this.tbNumberOfCopies.Visible = false;
                this.ultraLabel2.Visible = false;
                this.cbPrintTypeOutput.Visible = false;
                this.ultraLabel1.Visible = false;
            }

            report = _report;
            to_email = _to_email;
        }

        /// <summary>Without mail: the layout and, when printing, the output and copies.</summary>
        public PromptPrint_booked_invoice(string _report, bool to_print) : this(false, _report, to_print) { }

        /// <summary>Outputs that are not offered in the output list.</summary>
        public List<Landaro.Utilities.RepOutputType> RemoveFromList { get; set; } = new List<Landaro.Utilities.RepOutputType>();
        #endregion
        #region Fields

        #endregion
        #region UI Methods

        private void PromptPrint_Load(object sender, System.EventArgs e)
        {
            // The table must have ID and Description columns, since these are bound as ValueMember
            // and DisplayMember below.
            _dtRepOutputType = Landaro.Utilities.SystemEnums.EnumToDataTable(_RepOutputType.GetType());

            if (!to_email)
            {
                // Without mailing, rows with ID 2 and 3 are removed so only printer and screen
                // style outputs can be chosen.
                DataRow[] dr = _dtRepOutputType.Select("ID= '" + 2
                                                       + "' OR ID = '" + 3 +"' ");

                for (int i = 0; i < dr.Length; i++)
                    dr[i].Delete();

                // AcceptChanges removes the deleted rows from the table; without it they stay in
                // Rows with state Deleted while bound.
                _dtRepOutputType.AcceptChanges();
            }


            // IDs are compared as strings, so the ID column's type does not matter: an enum member
            // whose int value is 4 matches a row whose ID is 4 or "4". Deleting inside the loop is
            // allowed because Select() returns a separate array of rows.
            foreach (DataRow row in _dtRepOutputType.Select().Where(r => RemoveFromList.Any(o => Convert.ToString((int)o) == Convert.ToString(r["ID"]))))
                row.Delete();
            _dtRepOutputType.AcceptChanges();
            this.cbPrintTypeOutput.DataSource = _dtRepOutputType;
            this.cbPrintTypeOutput.DisplayMember = "Description";
            this.cbPrintTypeOutput.ValueMember = "ID";
            // Index 1 is the second remaining row, so the table must keep at least two rows after
            // the removal above.
            this.cbPrintTypeOutput.SelectedIndex = 1;


            // populate report names
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string rpt_dir = baseDir + @"\Reports\frx\_Org\System\";
            // The wildcard picks every file in the folder whose name starts with this prefix,
            // whatever its extension.
            string filename = "DebitorFakKre*.*"; 
            DirectoryInfo di = new DirectoryInfo(rpt_dir);
            // Throws if the report directory does not exist. An empty result leaves the layout
            // list empty.
            FileInfo[] files = di.GetFiles(filename);

            // Each row keeps the file name, the text shown in the list and the suffix, which
            // serves as the key.
            DataTable dt = new DataTable();
            dt.Columns.Add( "filename", typeof(string) );
            dt.Columns.Add( "display", typeof(string) );
            dt.Columns.Add( "suffix", typeof(string) );

            // The requested report name must contain a dot, or get_filename_suffix throws.
            string working_suffix = get_filename_suffix(report);

            bool finished = false;

            foreach( FileInfo fi in files )
            {
                string fname  = fi.Name;
                // Every matching file also needs a dot after its underscore. For example,
                // "DebitorFakKre_en.frx" gives the suffix "en" and the display text "Faktura
                // (en)".
                string suffix = get_filename_suffix(fname);

                dt.Rows.Add( new object[] { fname, 
                                         "Faktura (" + suffix + ")",
                                         suffix });

                // Records whether any layout file on disk has the requested suffix.
                if( !finished && suffix == working_suffix )
                    finished = true;
            }   
         
            // The fallback does not check that a "dk" file exists; if none does, the combo keeps
            // no matching value.
            if( !finished )
                working_suffix = "dk";   // fall back to dansk hvis det ikke eksisterer noget

            this.cb_report.DataSource = dt;
            this.cb_report.DisplayMember = "display";
            this.cb_report.ValueMember   = "suffix";
            // Matched against the "suffix" column, since that is the ValueMember.
            this.cb_report.Value = working_suffix;

        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot, e.g.
        /// "DebitorFakKre_dk.frx" gives "dk". With no underscore it starts at index 0. With no dot,
        /// or a dot before the underscore, Substring throws.
        /// </summary>
        string get_filename_suffix( string filename )
        {
            string ustr = "_";
            string pstr = ".";

            // For "DebitorFakKre_dk.frx", p1 is 13 + 1 = 14 and p2 is 16, so Substring(14, 2)
            // returns "dk".
            int p1 = filename.IndexOf( ustr ) + ustr.Length;
            int p2 = filename.LastIndexOf( pstr );

            return filename.Substring( p1, p2 - p1  );
        }

        #endregion

        /// <summary>
        /// This handler also sees keys meant for child controls, because KeyPreview is set on the
        /// form.
        /// </summary>
        private void PromptPrint_booked_invoice_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is tested twice; F6 and Return both confirm the dialog.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Return ||
                e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                //Close the form
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // The OK result is set before Close, so the caller's ShowDialog returns OK.
                this.Close();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                // F7 acts like the Cancel button.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// For Return, this handler runs before KeyDown.
        /// </summary>
        private void PromptPrint_booked_invoice_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;
            // Return is marked as an input key so it reaches the KeyDown handler below instead of
            // being consumed as dialog navigation.
            if (key != Keys.Return)
                return;
            e.IsInputKey = true;
        }

        /// <summary>
        /// The components container owns the form manager created in InitializeComponent, so
        /// disposing it releases that manager as well.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Functions.PromptPrint_booked_invoice));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.tbNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).BeginInit();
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
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.label5);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.tbNumberOfCopies);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buCancel);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.buOk);
            this.FakPrompt_Fill_Panel.ClientArea.Controls.Add(this.cbPrintTypeOutput);
            this.FakPrompt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_Fill_Panel.Name = "FakPrompt_Fill_Panel";
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(296, 198);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cbPrintTypeOutput
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.TextHAlignAsString = "Center";
            this.cbPrintTypeOutput.Appearance = appearance3;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbPrintTypeOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(95, 23);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(181, 31);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 107;
            this.cbPrintTypeOutput.UseAppStyling = false;
            // 
            // buOk
            // 
            this.buOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance9;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(20, 141);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(156, 141);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 635;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbNumberOfCopies
            // 
            this.tbNumberOfCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumberOfCopies.Location = new System.Drawing.Point(95, 60);
            this.tbNumberOfCopies.MinValue = 1;
            this.tbNumberOfCopies.Name = "tbNumberOfCopies";
            this.tbNumberOfCopies.NullText = "1";
            this.tbNumberOfCopies.PromptChar = ' ';
            this.tbNumberOfCopies.Size = new System.Drawing.Size(181, 31);
            this.tbNumberOfCopies.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbNumberOfCopies.SpinIncrement = 1;
            this.tbNumberOfCopies.TabIndex = 636;
            this.tbNumberOfCopies.UseAppStyling = false;
            this.tbNumberOfCopies.Value = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(20, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel1.TabIndex = 639;
            this.ultraLabel1.Text = "Output til";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(20, 73);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel2.TabIndex = 640;
            this.ultraLabel2.Text = "Antal kopier";
            // 
            // cb_report
            // 
            this.cb_report.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Center";
            this.cb_report.Appearance = appearance2;
            this.cb_report.BackColor = System.Drawing.Color.White;
            this.cb_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Alt";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Følgeseddel";
            valueListItem6.DataValue = ((short)(2));
            valueListItem6.DisplayText = "Lever nu";
            this.cb_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cb_report.LimitToList = true;
            this.cb_report.Location = new System.Drawing.Point(95, 97);
            this.cb_report.Name = "cb_report";
            this.cb_report.Size = new System.Drawing.Size(181, 31);
            this.cb_report.SyncWithCurrencyManager = true;
            this.cb_report.TabIndex = 649;
            this.cb_report.UseAppStyling = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(17, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 648;
            this.label5.Text = "Rapportlayout";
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 198);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(304, 32);
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 198);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(312, 32);
            // 
            // _FakPrompt_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 230);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(312, 8);
            // 
            // PromptPrint_booked_invoice
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(312, 238);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PromptPrint_booked_invoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.KeyPreview = true;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PromptPrint_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptPrint_booked_invoice_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PromptPrint_booked_invoice_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        UltraFormManager ultraFormManager1;
        private UltraPanel FakPrompt_Fill_Panel;
        private UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private UltraButton buCancel;
        private UltraButton buOk;
        /// <summary>
        /// The selected value comes from the ID column of the filtered output table.
        /// </summary>
        public UltraComboEditor cbPrintTypeOutput;
        /// <summary>
        /// The minimum value is 1, and the editor starts at 1.
        /// </summary>
        public UltraNumericEditor tbNumberOfCopies;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;

    }
}
