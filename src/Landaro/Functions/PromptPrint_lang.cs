/*
 * Shows a modal print prompt where the user picks an output destination, a report layout and a
 * number of copies. The constructors only record which destinations are allowed and which report
 * is meant. Load then builds the destination list from the RepOutputType enum, drops the disabled
 * entries, and fills the layout list from the matching files in the report type's folder under the
 * application directory. The two private helpers split a name such as "Invoice_uk" into its base
 * name and its layout suffix, and the suffix must be read first because the base-name call
 * overwrites report_name. The dialog ends through the OK and Cancel buttons or the F6, Return and
 * F7 keys.
 */
#region Using
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Landaro.DAL;
#endregion Using
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using System.ComponentModel;
using System.IO;
using Infragistics.Win.Printing;
namespace Landaro.Functions
{
    /// <summary>
    /// The dialog has no result properties. cbPrintTypeOutput, tbNumberOfCopies and cb_report are
    /// public fields, so a caller can read the chosen output, copy count and layout suffix from
    /// them after the dialog closes.
    /// </summary>
    public class PromptPrint_lang : System.Windows.Forms.Form
    {
        /// <summary>
        /// The constructors only store the options. The output list and layout list are built in
        /// Load, because they depend on these fields. Screen and printer default to enabled here,
        /// and Outlook to disabled.
        /// </summary>
        public PromptPrint_lang(bool _to_mailservice, string _report_name, string _report_display, string _report_type)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                to_screen = true;
                to_printer = true;
                to_mailservice = _to_mailservice;
                to_outlook = false;
                report_name = _report_name;
                report_display = _report_display;
                report_type = _report_type;
            }
            catch (Exception exp)
            {
                // The timestamp has slashes, spaces and colons stripped, which suggests it is used
                // in a file name. A failure in InitializeComponent is logged, and the form is
                // still returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PromptPrint_lang.cs PromptPrint_lang (#FULL)", exp, "");
            }
        }

        /// <summary>
        /// This overload matches the first one, except that the caller decides whether Outlook is
        /// offered as a destination.
        /// </summary>
        public PromptPrint_lang(bool _to_mailservice, bool _to_outlook, string _report_name, string _report_display, string _report_type)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                to_screen = true;
                to_printer = true;
                to_mailservice = _to_mailservice;
                to_outlook = _to_outlook;
                report_name = _report_name;
                report_display = _report_display;
                report_type = _report_type;
            }
            catch (Exception exp)
            {
                // The log call is the same as in the first constructor, with the same source
                // label, so the log entry does not show which overload failed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PromptPrint_lang.cs PromptPrint_lang (#FULL)", exp, "");
            }
        }

        /// <summary>
        /// This overload lets the caller turn off screen or printer output as well. If all four are
        /// false, Load re-enables screen.
        /// </summary>
        public PromptPrint_lang(bool _to_screen,bool _to_printer,bool _to_mailservice, bool _to_outlook, string _report_name, string _report_display, string _report_type)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                to_screen = _to_screen;
                to_printer = _to_printer;
                to_mailservice = _to_mailservice;
                to_outlook = _to_outlook;
                report_name = _report_name;
                report_display = _report_display;
                report_type = _report_type;
            }
            catch (Exception exp)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PromptPrint_lang.cs PromptPrint_lang (#FULL)", exp, "");
            }
        }






        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        /// <summary>
        /// The value of this field is the ID column of the enum table bound in Load, not a position
        /// in the list, because entries may have been removed.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
        /// <summary>
        /// The designer sets MinValue 1, a starting Value of 1 and NullText "1", so the spinner
        /// cannot go below one copy.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tbNumberOfCopies;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// This table is rebuilt from the RepOutputType enum on each Load. The entries for disabled
        /// outputs are then deleted from it.
        /// </summary>
        private System.Data.DataTable _dtRepOutputType = new System.Data.DataTable();
        /// <summary>
        /// This instance is used only for its GetType(), which lets EnumToDataTable read the enum's
        /// members.
        /// </summary>
        private RepOutputType _RepOutputType = new RepOutputType();
        /// <summary>
        /// These four flags decide which destination rows survive in Load. Load may switch
        /// to_screen back on, so their values after Load can differ from what the constructor
        /// stored.
        /// </summary>
        private bool to_mailservice = false;
        private bool to_outlook = false;
        private bool to_screen = true;
        private bool to_printer = true;
        /// <summary>
        /// When the name contains an underscore, Load replaces it with the part before the last
        /// underscore. It then uses that part as the file search prefix.
        /// </summary>
        private string report_name = "";
        /// <summary>
        /// This text prefixes every layout entry, so report_display "Invoice" and a file suffix
        /// "uk" show as "Invoice (uk)".
        /// </summary>
        private string report_display = "";
        /// <summary>
        /// This names the subfolder under Reports\frx\_Org that is searched for layout files.
        /// </summary>
        private string report_type = "";
        /// <summary>
        /// Callers may set this before showing the form. Load copies it into the title and replaces
        /// the designer text.
        /// </summary>
        public string form_name = "Print output";
        /// <summary>
        /// After Load, the value of this combo is the suffix string of the selected layout file,
        /// taken from the "suffix" column.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_report;
        public System.Windows.Forms.Label label5;
        /// <summary>
        /// Only ultraFormManager1 is created with this container. The other controls are reached
        /// through the Controls collection instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The handler runs once, before the form is first shown. It sets the title, builds and
        /// binds the destination list, and then builds and binds the layout list. The layout part
        /// depends on report_name and report_type, which the constructor set.
        /// </summary>
        private void PromptPrint_lang_Load(object sender, System.EventArgs e)
        {
            this.Text = form_name;
            // The resulting table must have ID and Description columns, because the Select filters
            // and the combo binding below refer to them by name.
            _dtRepOutputType = SystemEnums.EnumToDataTable(_RepOutputType.GetType());
            
            
            // With every output disabled the list would be empty, so screen output is turned back
            // on as the fallback.
            if (to_screen == false && to_printer == false && to_mailservice == false && to_outlook == false)
                to_screen = true;


            if (to_screen == false)
            {
                System.Data.DataRow[] _foundRows;//Slet den/​​​​dem i _dt
                // The filter compares ID with a quoted number, so it relies on the DataTable
                // expression engine converting the string to the column type. Deleting rows and
                // then calling AcceptChanges removes them for good, so they will not reappear in
                // the bound combo.
                _foundRows = _dtRepOutputType.Select("ID= '" + (int)RepOutputType.Screen + "'");
                // Only Delete is the loop body. AcceptChanges is a separate statement and runs
                // once after the loop, even when no row matched.
                for (int i = 0; i < _foundRows.Length; i++)  _foundRows[i].Delete(); _dtRepOutputType.AcceptChanges();
            }
            //Slet Printer
            if (to_printer == false)
            {
                System.Data.DataRow[] _foundRows;//Slet den/​​​​dem i _dt
                // The same delete-and-accept pattern is used for the printer entry.
                _foundRows = _dtRepOutputType.Select("ID= '" + (int)RepOutputType.Printer + "'");
                for (int i = 0; i < _foundRows.Length; i++)  _foundRows[i].Delete(); _dtRepOutputType.AcceptChanges();
            }
            //Slet MailServicen
            if (to_mailservice == false)
            {
                System.Data.DataRow[] _foundRows;//Slet den/​​​​dem i _dt
                // The same pattern removes the mail-service entry when it is not allowed.
                _foundRows = _dtRepOutputType.Select("ID= '" + (int)RepOutputType.MailService + "'");
                for (int i = 0; i < _foundRows.Length; i++)  _foundRows[i].Delete(); _dtRepOutputType.AcceptChanges();
            }
            //Slet Outlook
            if (to_outlook == false)
            {
                System.Data.DataRow[] _foundRows;//Slet den/​​​​dem i _dt
                // The same pattern removes the Outlook entry when it is not allowed.
                _foundRows = _dtRepOutputType.Select("ID= '" + (int)RepOutputType.Outlook + "'");
                for (int i = 0; i < _foundRows.Length; i++)  _foundRows[i].Delete(); _dtRepOutputType.AcceptChanges();
            }


            // The table is bound only after all deletions, so the combo never lists a disabled
            // destination.
            cbPrintTypeOutput.DataSource = _dtRepOutputType;
            cbPrintTypeOutput.DisplayMember = "Description";
            cbPrintTypeOutput.ValueMember = "ID";
            // The output list has already lost the disabled entries, so index 1 is the second
            // remaining entry, not a fixed output type. If only one entry remains, that entry is
            // selected instead.
            cbPrintTypeOutput.SelectedIndex = _dtRepOutputType.Rows.Count > 1 ? 1 : 0;

            //Indled layout til rapport
            //Navndt aktive folder
            string appDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            //Navndt aktive folder
            string rep_Org_dir = appDirectory + @"\Reports\frx\_Org\" + report_type + @"\";
            //Layout til standard hvis intet fundet
            string filename_suffix_this = "dk";
            // This is set once some file's suffix equals the requested suffix. If it stays false,
            // the requested suffix falls back to "dk".
            bool found_filename_suffix_this = false;
            //Læs eventuel layout/dialogfrx fra rapportnavnet
            if (report_name.Contains("_"))
            {
                // The suffix has to be read before report_name is shortened. Both helpers only run
                // while report_name is non-empty, and get_raport_name overwrites it.
                filename_suffix_this = get_filename_suffix(report_name);
                report_name = get_raport_name(report_name);
            }


            //DIR: Vis alle rapportefilerne
            //Vis alle mulige valg for layout
            string fileTypes = report_name + "_*.*";            
            // An example: a caller passes "Invoice_uk", so the suffix becomes "uk" and the search
            // pattern becomes "Invoice_*.*". A name with no underscore is used unchanged as the
            // prefix.
            DirectoryInfo dirInfo = new DirectoryInfo(rep_Org_dir);
            // GetFiles throws if the report_type folder does not exist. Load has no catch of its
            // own.
            FileInfo[] files = dirInfo.GetFiles(fileTypes);

            // The filename column is stored but bound to no combo member. Only display and suffix
            // are used by cb_report.
            System.Data.DataTable dtFakType = new System.Data.DataTable();
            dtFakType.Columns.Add("filename",typeof(string));
            dtFakType.Columns.Add("display", typeof(string));
            dtFakType.Columns.Add("suffix", typeof(string));

            foreach (FileInfo File in files)
            {
                string _filename = File.Name;//filenamen
                // This is the static helper on file_tools, not the private get_filename_suffix
                // below. Its result is both the text in brackets and the value matched against the
                // requested suffix.
                string _filename_frx = file_tools.get_filename_suffix(_filename);
                dtFakType.Rows.Add(_filename, report_display + " (" + _filename_frx + ")", _filename_frx);
                //indlæs default
                if (!found_filename_suffix_this)  if (_filename_frx == filename_suffix_this) found_filename_suffix_this = true;

            }
            //hvis ikke nuværende fundet vælg standard
            if (!found_filename_suffix_this) filename_suffix_this = "dk";

            // Binding replaces whatever list the combo had. Selection is by value, so the chosen
            // entry depends on the suffix text and not on the file order.
            cb_report.DataSource = dtFakType;
            cb_report.DisplayMember = "display";
            cb_report.ValueMember = "suffix";
            // The combo value is matched against the "suffix" column. If "dk" is not present
            // either, nothing is selected.
            cb_report.Value = filename_suffix_this;
        }
 
        private string get_raport_name(string filename)
        {
            // The guard checks the report_name field, not the argument. The name is cut at the
            // last underscore, so "Invoice_uk" becomes "Invoice", and "A_B_uk" becomes "A_B".
            if (!string.IsNullOrEmpty(report_name))
            {
                string startTag = "";
                int startIndex = 0;

                startTag = "_";
                int endIndex = filename.LastIndexOf(startTag);

                // The second argument of Substring is a length. Because startIndex is 0, it equals
                // the cut position. Load only calls this when the name contains an underscore, so
                // LastIndexOf is never -1 here.
                return filename.Substring(startIndex, endIndex);
            }
            else return "";
        }
        private string get_filename_suffix(string filename)
        {
            if (!string.IsNullOrEmpty(report_name))
            {
                string startTag = "";
                string endTag = "";

                startTag = "_";
                endTag = ".";
                // The suffix starts after the first underscore and ends at the last dot. For
                // "Invoice_uk.frx" that gives "uk". For a name with no dot the suffix runs to the
                // end of the name.
                int startIndex = filename.IndexOf(startTag) + startTag.Length;
                int endIndex = filename.LastIndexOf(endTag);
                // The check also covers a dot placed before the underscore. For "v1.x_dk",
                // startIndex is 5 and the last dot is at 2, so endIndex becomes 7 and the result
                // is "dk".
                if (endIndex < startIndex) endIndex = filename.Length;

                // With several underscores, the two helpers split at different places. For
                // "A_B_uk" this returns "B_uk", while get_raport_name returns "A_B".
                return filename.Substring(startIndex, endIndex - startIndex);
            }
            else return "";
        }
        /// <summary>
        /// KeyPreview is set, so the form sees F6 and Return before its controls do. That makes
        /// them confirm from any field, and F7 cancels.
        /// </summary>
        private void PromptPrint_lang_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F6 || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // The DialogResult set here is the result the caller gets from ShowDialog. Return
                // is caught here before the AcceptButton would handle it, and it has the same
                // effect.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        #region Dispose
        /// <summary>
        /// The base Form.Dispose disposes the child controls in Controls. The components container
        /// only adds the form manager that was created with it.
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
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Landaro.Functions.PromptPrint_lang));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._FakPrompt_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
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
            this.FakPrompt_Fill_Panel.Size = new System.Drawing.Size(296, 211);
            this.FakPrompt_Fill_Panel.TabIndex = 0;
            // 
            // cb_report
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Center";
            this.cb_report.Appearance = appearance2;
            this.cb_report.BackColor = System.Drawing.Color.White;
            this.cb_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_report.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cb_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cb_report.LimitToList = true;
            this.cb_report.Location = new System.Drawing.Point(95, 97);
            this.cb_report.Name = "cb_report";
            this.cb_report.Size = new System.Drawing.Size(181, 31);
            this.cb_report.SyncWithCurrencyManager = true;
            this.cb_report.TabIndex = 651;
            this.cb_report.UseAppStyling = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(17, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 650;
            this.label5.Text = "Rapportlayout";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(20, 73);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel2.TabIndex = 640;
            this.ultraLabel2.Text = "Antal kopier";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(20, 35);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel1.TabIndex = 639;
            this.ultraLabel1.Text = "Output til";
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
            this.tbNumberOfCopies.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnRight;
            this.tbNumberOfCopies.SpinIncrement = 1;
            this.tbNumberOfCopies.TabIndex = 636;
            this.tbNumberOfCopies.UseAppStyling = false;
            this.tbNumberOfCopies.Value = 1;
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buCancel.Appearance = appearance5;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(156, 156);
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
            appearance6.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buOk.Appearance = appearance6;
            this.buOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(20, 156);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(120, 40);
            this.buOk.TabIndex = 634;
            this.buOk.Text = "Ok (F6)";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbPrintTypeOutput
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance1.TextHAlignAsString = "Center";
            this.cbPrintTypeOutput.Appearance = appearance1;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbPrintTypeOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Alt";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Følgeseddel";
            valueListItem6.DataValue = ((short)(2));
            valueListItem6.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(95, 23);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(181, 31);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 107;
            this.cbPrintTypeOutput.UseAppStyling = false;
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
            this._FakPrompt_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 211);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 211);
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
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 243);
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(312, 8);
            // 
            // PromptPrint_lang
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(312, 251);
            this.Controls.Add(this.FakPrompt_Fill_Panel);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptPrint_lang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print output";
            this.Load += new System.EventHandler(this.PromptPrint_lang_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PromptPrint_lang_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

    }


}
