/*
 * A Windows Forms screen that imports sales orders from a file according to a saved import
 * profile. Loading fills the combo boxes with fallback line types, payment terms, order statuses
 * and the import profiles of the sales-invoice-file type. Choosing a profile loads its settings
 * and writes them into the controls. "Show file" lists the raw file rows, while "show lines"
 * builds the file data and then the line list, and enables creation only when that list reports no
 * errors. The toolbar's add tool runs the line check and the creation one after the other, keeping
 * the form disabled during the check.
 */
#region Imports
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Functions.EF;
//using Landaro.Functions.EF; (declaring it would hide EF in Landaro.Functions)
using Landaro.GemDocuments;
using Z.BulkOperations;


using ToolLib;
using GemBox.Spreadsheet;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Renci.SshNet;

using LicenseManager = Z.BulkOperations.LicenseManager;
#endregion

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : Form
    {


        #region Vars
        /// <summary>
        /// Public and reused: the load handler and the add tool each create a new wait form here,
        /// then close and dispose it when their work ends.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ImportSalesOrder_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportSalesOrder_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportSalesOrder_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportSalesOrder_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportSalesOrder_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private UltraGrid GridFileList;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton BtnLocateFile;
        private UltraCombo CbImportProfile;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton BtnShowLines;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton BtnShowFile;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private System.Windows.Forms.PictureBox pictureBox9;
        private Infragistics.Win.Misc.UltraButton BtnCreate;
        private Infragistics.Win.Misc.UltraButton BtnSaveSettings;
        private UltraTextEditor TbxFallbackLineItemNo;
        private UltraCombo CbFallbackLineTypes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private UltraTextEditor TbxFallbackDebitor;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private UltraCombo CbDebitorColumns;
        private UltraComboEditor cbFallbackStatus;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private UltraCheckEditor CbxDateOnText;
        private UltraOptionSet RbDatePosition;
        private UltraCombo CbPaymentTerms;
        private System.Windows.Forms.Label label13;
        private List<sales_line_class.sales_line_data> Insert_Items = new List<sales_line_class.sales_line_data>();
        private DataTable _dtFileData = new DataTable();
        /// <summary>
        /// Gets its columns (VarNr, ErrorStatus, Date) in the load handler.
        /// </summary>
        private DataTable _dtNotValFileLines = new DataTable();
        private DataTable _dtImportDef = new DataTable();
        private DataTable dt_FallbackLineTypes = new DataTable();
        private DataTable dt_Accounts = new DataTable();
        private DataTable dt_Currentcy = new DataTable();
        private DataTable dt_Dimesions = new DataTable();
        private DataTable dt_Location = new DataTable();
        private DataTable dt_debitor = new DataTable();
        private DataTable dt_payment = new DataTable();
        private SalesLineTypes enum_line_types = new SalesLineTypes();
        private List<ColumnSettings> FileColumnSettings = new List<ColumnSettings>();
        public FilProfileSettings _FileSettings = new FilProfileSettings();
        private SalesOrderSettings _SalesOrderSettings = new SalesOrderSettings();
        MemoryStream SettingStream = new MemoryStream();
        private System.ComponentModel.IContainer components = null;


        bool import_has_error = false;
        /// <summary>
        /// Cleared while a chosen profile's values are written into the controls, and set back to
        /// true at the end of that handler.
        /// </summary>
        bool allow_BuildCustomSettings = true;
        bool line_types_changed = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The controls must exist before they can be styled. The menu cache also receives the
        /// application path, and the language prefix is set, before the toolbar tab is created.
        /// </summary>
        public ImportSalesOrder()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab("VareImportLev", ultraToolbarsManager1);

        }
        #endregion
        #region Functions

        private void ImportSalesOrder_Load(object sender, EventArgs e)
        {

            // With key preview on, the form's KeyDown handler sees key presses before the focused
            // control does, which the shortcut handling depends on.
            this.KeyPreview = true;

            LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;

            list_has_row();

            // The wait form covers the whole setup and is closed and disposed on both the success
            // path and the error path.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Import (Salgsfaktura) ]..", 500);


            try
            {

                // Opsætning af linjetyper

                enum_line_types = new SalesLineTypes();
                dt_FallbackLineTypes = SystemEnums.EnumToDataTable(enum_line_types.GetType());

                // The loop runs backwards so that deleting a row cannot shift the index of rows
                // still to be visited.
                for (int i = dt_FallbackLineTypes.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = dt_FallbackLineTypes.Rows[i];
                    if (Convert.ToString(row["ID"]) == "0") { row.Delete(); }
                }

                // Accepting the changes removes the deleted rows for good, so the line type with
                // ID "0" never reaches the combo box.
                dt_FallbackLineTypes.AcceptChanges();

                CbFallbackLineTypes.DataSource = dt_FallbackLineTypes;
                CbFallbackLineTypes.DisplayMember = "Description";
                CbFallbackLineTypes.ValueMember = "ID";

                dt_Currentcy = ListConverter.ListConverter_ToDataTable<VALUTA>(InMemoryLists.Currencies());

                // Locations and payment terms are read over one connection, which is disposed as
                // soon as both reads finish.
                using (db_conn c = new db_conn())
                {
                    dt_Location = db_inven_locations_func.get_all_inven_locations(c.da);
                    dt_payment = db_payment_func.get_all_payment_terms(c.da);
                }

                // Only accounts of the active company with KontoType "Konto" are kept, sorted by
                // account_no.
                dt_Accounts = ListConverter.ListConverter_ToDataTable<FinansKonti>(InMemoryLists.FinancialAccounts().Where(w => w.Company == GlobalVar.ActiveId && w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList());
                dt_Dimesions = DBDimensionerFunc.GetDimensioner();

                // Opsætning af Betalingsbetingelser


                List<combobox_values> inds = new List<combobox_values>();
                // A blank first entry with value "0" lets the payment terms stay empty. A saved
                // PaymentTerms of "0" selects this entry.
                combobox_values ac1 = new combobox_values();
                ac1.DisplayMember = "";
                ac1.ValueMember = "0";

                inds.Add(ac1);

                foreach (DataRow row in dt_payment.Rows)
                {
                    combobox_values ac = new combobox_values();
                    // Payment-term rows map Tekst to the shown text and Nr to the value, both as
                    // strings, so a saved setting must match Nr as text.
                    ac.DisplayMember = Convert.ToString(row["Tekst"]);
                    ac.ValueMember = Convert.ToString(row["Nr"]);
                    inds.Add(ac);

                }

                CbPaymentTerms.DataSource = inds;
                CbPaymentTerms.DisplayMember = "DisplayMember";
                CbPaymentTerms.ValueMember = "ValueMember";


                // Opsætning af Status


                Landaro.Utilities.OrdreStatus orderStatus = new Landaro.Utilities.OrdreStatus();

                DataTable stat = new DataTable();
                stat = Landaro.Utilities.SystemEnums.EnumToDataTable(orderStatus.GetType());

                // Statuses with id 5 are dropped. Nothing accepts the changes here, but the
                // table's default view, which binding uses, leaves deleted rows out. "id" finds
                // the "ID" column because DataRow column lookup falls back to a case-insensitive
                // match.
                for (int i = stat.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = stat.Rows[i];
                    if ((int)row["id"] == 5) { row.Delete(); }
                }

                cbFallbackStatus.DataSource = stat;
                cbFallbackStatus.DisplayMember = "Description";
                cbFallbackStatus.ValueMember = "ID";


                // Opsætning af Error DataTable

                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));

                // Henter Importprofiler man har oprettet. 
                // Skubber profilerne ind i CbImportProfile.

                _dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.SalesInvoiceFile);
                CbImportProfile.DataSource = _dtImportDef;
                CbImportProfile.DisplayMember = "Name";
                CbImportProfile.ValueMember = "Id";

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                // Every setup step after the one that failed is skipped, so later combo boxes can
                // stay unbound. The wait form then closes with a longer delay.
                LandaroMessageBox.Show("Error: " + ex.Message);
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }
        private void ImportSalesOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's name and the pressed keys go to the shared shortcut runner, which decides
            // what each key does.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;


            shortcuts.run_general_shortcuts(_shortcuts);
        }
        #endregion
        #region Event Handlers

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lowercased, so "Add" and "add" match alike. The order of the case
            // labels has no effect on which one is chosen.
            switch (e.Tool.Key.ToLower())
            {

                case "add":

                    // Both an active profile row and non-empty combo text are required; otherwise
                    // only an error message is shown.
                    if ((CbImportProfile.ActiveRow != null) && (CbImportProfile.Text != ""))
                    {

                        // The wait form disables its owner, so this form stays locked until the
                        // line check below is done and enables it again.
                        if (tbFileName.Text != "" && File.Exists(tbFileName.Text))
                        {

                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.SetLoaderText("Henter vare [START]");
                            _runWaitForm.Show(this);
                            // Showing the wait form with this form as its argument makes this form
                            // its owner, so this line disables this very form.
                            _runWaitForm.Owner.Enabled = false;
                            // The import is the screen's own line check, then the creation where
                            // the check found no errors.
                            BtnShowLines_Click(sender, EventArgs.Empty);
                            _runWaitForm.Owner.Enabled = true;
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            // Creation runs only if the line check left the create button enabled,
                            // meaning its error list was empty.
                            if (BtnCreate.Enabled) BtnCreate_Click(sender, EventArgs.Empty);

                        }
                        else
                        {
                            LandaroMessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Ingen leverandør valgt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                default:
                    break;
                case "exitform":
                    this.Close();
                    break;

            }
        }

        private void BtnLocateFile_Click(object sender, EventArgs e)
        {

            OpenFileDialog fs = new OpenFileDialog();
            // The dialog result is not checked. Cancelling leaves FileName empty, which clears the
            // file box.
            fs.ShowDialog(this);
            tbFileName.Text = fs.FileName;
            fs.Dispose();

        }

        private void CbImportProfile_ValueChanged(object sender, EventArgs e)
        {
            // With no profile row selected, only validation runs, and the controls keep their
            // current values.
            if (CbImportProfile.ActiveRow == null) { ValidateAddedSettings(); return; }

            // Hent de valgte indstillinger.
            GetFilProfileSettings();

            // Byg databrikker til påfyldelse.
            BuildCustomSettings(false);
            BuildFileColumnSettings();


            // Tilføjet til at passe med Combobox på UI.
            ColumnSettings cost = new ColumnSettings();
            cost.FromFeltNavn = "";
            FileColumnSettings.Add(cost);

            CbDebitorColumns.DataSource = FileColumnSettings.OrderBy(o => o.FromFeltNavn).ToList();
            CbDebitorColumns.DisplayMember = "FromFeltNavn";
            CbDebitorColumns.ValueMember = "FromFeltNavn";

            // The saved DebitorColumn selects the entry whose FromFeltNavn matches it.
            CbDebitorColumns.Value = _SalesOrderSettings.DebitorColumn;


            allow_BuildCustomSettings = false;

            tbFileName.Value = _SalesOrderSettings.ImporFile;
            TbxFallbackDebitor.Text = _SalesOrderSettings.DebitorNo;

            CbFallbackLineTypes.Value = _SalesOrderSettings.LineType;
            TbxFallbackLineItemNo.Text = _SalesOrderSettings.LineItemNo;
            cbFallbackStatus.Value = _SalesOrderSettings.Status;

            CbPaymentTerms.Value = _SalesOrderSettings.PaymentTerms;

            CbxDateOnText.Checked = _SalesOrderSettings.DateOnText;
            RbDatePosition.Value = _SalesOrderSettings.DatePosition;

            // Validation runs once, after every control holds the profile's values.
            ValidateAddedSettings();

            allow_BuildCustomSettings = true;

        }
        private void BtnShowFile_Click(object sender, EventArgs e)
        {

            // Removing a delegate that is not subscribed does nothing. Removing both layout
            // handlers before adding one means exactly one layout handler stays attached, however
            // often the button is clicked.
            this.GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_SalesOrdre);
            this.GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            // The row handler is detached so that raw file rows are shown without the per-row
            // handling of the sales-order view.
            this.GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);
            this.GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);

            BuildFileData();
            GridFileList.DataSource = _dtFileData;

            // The raw file view is not a checked line list, so creation stays off until "show
            // lines" runs again.
            BtnCreate.Enabled = false;
        }
        private void BtnShowLines_Click(object sender, EventArgs e)
        {
            // The grid is emptied before its layout handler is switched to the sales-order layout.
            GridFileList.DataSource = null;

            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_SalesOrdre);
            GridFileList.InitializeLayout -= new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_File);
            GridFileList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridFileList_InitializeLayout_SalesOrdre);

            // Removing the row handler and then adding it again leaves a single subscription on
            // repeated clicks.
            GridFileList.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);
            GridFileList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFileList_InitializeRow);


            BuildFileData();

            // The returned list holds one entry per missing product or customer found while
            // building the lines. The entries are counted to decide whether creation is allowed.
            List<ImportErrors> li = BuildLineList(null);

            // Creation is allowed only when no product or customer is missing; any entry in the
            // error list disables the create button.
            if (li.Count == 0)
            {
                BtnCreate.Enabled = true;
            }
            else
            {
                BtnCreate.Enabled = false;
                string str = "";
                // Only the categories "product" and "debitor" add text. For example, two missing
                // products and one missing debitor give three message lines. Entries of other
                // categories still disable creation, but add nothing to the message.
                foreach (var list in li)
                {
                    if (list.Category == "product")
                    {
                        str = str + "Vare " + list.Text + " findes ikke." + Environment.NewLine;
                    }
                    else if (list.Category == "debitor")
                    {
                        str = str + "Debitor " + list.Text + " findes ikke." + Environment.NewLine;
                    }
                }

                // The message box appears only when at least one entry produced text.
                if (!string.IsNullOrEmpty(str))
                    LandaroMessageBox.Show("Mangler i Import", str);
            }
        }
        #endregion
    }
}
