/*
 * A Windows Forms screen that reads a file through a saved import profile, checks its lines and
 * creates sales orders from them. Load fills lookup tables and the fallback combo boxes, and
 * choosing a profile copies that profile's stored sales-order settings into the fallback controls.
 * Show File binds the raw file rows to the grid, while Show Lines rebuilds the file data, checks
 * every line through BuildLineList and enables Create when no errors come back. The toolbar "add"
 * command runs that check and then the creation in one step. The grid's layout and row handlers,
 * _dtFileData and _SalesOrderSettings are shared by these paths, so each grid mode swaps its
 * handlers before it rebinds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.GemDocuments;
using ToolLib;
using System.Linq.Expressions;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Landaro.ImportDef
{
    public partial class ImportFileSalesOrder : Form
    {
        /// <summary>
        /// Reassigned both in Load and in the toolbar "add" command, and disposed after each use,
        /// so between uses this field holds a disposed instance.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ImportFileSalesOrder_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSalesOrder_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSalesOrder_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSalesOrder_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportFileSalesOrder_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcPriceUpdate;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridFileList;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton BtnLocateFile;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbImportProfile;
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
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFallbackLineItemNo;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbFallbackLineTypes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxFallbackDebitor;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbDebitorColumns;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbFallbackStatus;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDateOnText;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet RbDatePosition;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbPaymentTerms;
        private System.Windows.Forms.Label label13;

        private List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> Insert_Items =
            new List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();

        /// <summary>
        /// Filled by BuildFileData and bound straight to the grid by Show File; Show Lines rebuilds
        /// it before checking lines.
        /// </summary>
        private DataTable _dtFileData = new DataTable();
        /// <summary>
        /// Its three columns are added once in Load, so rows can only be added after the form has
        /// loaded.
        /// </summary>
        private DataTable _dtNotValFileLines = new DataTable();
        private DataTable _dtImportDef = new DataTable();
        private DataTable dt_FallbackLineTypes = new DataTable();
        private DataTable dt_Accounts = new DataTable();
        private DataTable dt_Currentcy = new DataTable();
        private DataTable dt_VAT = new DataTable();
        private DataTable dt_Dimesions = new DataTable();
        private DataTable dt_Location = new DataTable();
        private DataTable dt_debitor = new DataTable();
        private DataTable dt_payment = new DataTable();

        /// <summary>
        /// Rebuilt by BuildFileColumnSettings on each profile change and then given an entry with
        /// an empty FromFeltNavn, so the debitor column combo offers a blank choice.
        /// </summary>
        private List<ColumnSettings> FileColumnSettings = new List<ColumnSettings>();
        private MemoryStream SettingStream = new MemoryStream();

        private FakturaLineTypes enum_line_types = new FakturaLineTypes();

        public FilProfileSettings _FileSettings = new FilProfileSettings();
        private SalesOrderSettings _SalesOrderSettings = new SalesOrderSettings();

        private bool import_has_error = false;
        /// <summary>
        /// True by default and false only while CbImportProfile_ValueChanged writes a profile's
        /// stored values into the controls.
        /// </summary>
        private bool allow_BuildCustomSettings = true;
        private bool line_types_changed = false;

        private System.ComponentModel.IContainer components = null;

        public ImportFileSalesOrder()
        {
            // InitializeComponent must run first, because CreateTab adds its tab to
            // ultraToolbarsManager1, which only exists after it.
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is set on the shared global cache, so it holds for every screen
            // that reads that cache, not only this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab("VareImportLev", this.ultraToolbarsManager1);
        }

        private void ImportFileSalesOrder_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees keys before the focused control, so the
            // general shortcuts work whatever field has focus.
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME",
                "YOUR_LICENSE_KEY");
            Infragistics.Win.AppStyling.StyleManager.Load(GlobalCacheAll.GlobalCache.Instance._appPath + @"\arkacolor.isl");
            list_has_row();
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName,
                "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Import (Salgsfaktura) ]..", 500);
            try
            {
                CacheSettings.GetCompanyAddressCacheSettings();
                // Only the enum's type is used below, since GetType on an enum value returns the
                // enum type whatever member it holds.
                enum_line_types = FakturaLineTypes.Produkt;
                dt_FallbackLineTypes = SystemEnums.EnumToDataTable(enum_line_types.GetType());
                // Walking backwards keeps the remaining indexes valid whether Delete removes the
                // row at once or only marks it. For example, with rows ID 0, 1 and 2, the loop
                // checks index 2, then 1, then 0, and deletes the ID 0 row last without shifting
                // the rows it has not yet checked.
                for (int i = dt_FallbackLineTypes.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dataRow = dt_FallbackLineTypes.Rows[i];
                    if (Convert.ToString(dataRow["ID"]) == "0") dataRow.Delete();
                }
                // AcceptChanges commits the deletion, so a row that was only marked deleted drops
                // out before the table is bound to the combo.
                dt_FallbackLineTypes.AcceptChanges();
                CbFallbackLineTypes.DataSource = dt_FallbackLineTypes;
                CbFallbackLineTypes.DisplayMember = "Description";
                CbFallbackLineTypes.ValueMember = "ID";

                // The connection is disposed as soon as these four lookups are read, while the
                // account and dimension tables below are fetched through their own functions.
                using (db_conn conn = new db_conn(GlobalCacheAll.GlobalCache.Instance.ConnStr))
                {
                    dt_VAT = db_VAT_accounts_func.get_all_VAT_accounts(conn.da);
                    dt_Currentcy = db_currency_func.get_all_currency(conn.da);
                    dt_Location = db_inven_locations_func.get_all_inven_locations(conn.da);
                    dt_payment = db_payment_func.get_all_payment_terms(conn.da);
                }

                dt_Accounts = DBFinansKontiFunc.GetAllFinansKontiPrimo();
                dt_Dimesions = DBDimensionerFunc.GetDimensioner();

                // A leading entry with an empty text and the value "0" lets "no payment terms" be
                // selected. Values are the Nr column as strings, so a stored PaymentTerms value
                // must use the same string form to select an entry.
                List<combobox_values> ca = new List<combobox_values>();
                combobox_values c = new combobox_values();
                c.DisplayMember = "";
                c.ValueMember = "0";
                ca.Add(c);
                foreach (DataRow row in dt_payment.Rows)
                {
                    combobox_values cbv = new combobox_values();
                    cbv.DisplayMember = Convert.ToString(row["Tekst"]);
                    cbv.ValueMember = Convert.ToString(row["Nr"]);
                    ca.Add(cbv);
                }

                CbPaymentTerms.DataSource = ca;
                CbPaymentTerms.DisplayMember = "DisplayMember";
                CbPaymentTerms.ValueMember = "ValueMember";

                // The instance is only used for its enum type. The loop then removes the status
                // row whose id is 5, walking backwards for the same reason as above, and the cast
                // requires that column to hold int values.
                OrdreStatus FakturaStatus = new OrdreStatus();
                DataTable stat = new DataTable();
                stat = SystemEnums.EnumToDataTable(FakturaStatus.GetType());
                for (int i = stat.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = stat.Rows[i];
                    if ((int)row["id"] == 5) row.Delete();
                }
                cbFallbackStatus.DataSource = stat;
                cbFallbackStatus.DisplayMember = "Description";
                cbFallbackStatus.ValueMember = "ID";

                _dtNotValFileLines.Columns.Add("VarNr", typeof(string));
                _dtNotValFileLines.Columns.Add("ErrorStatus", typeof(string));
                _dtNotValFileLines.Columns.Add("Date", typeof(DateTime));
                // Profiles are limited to the SalgsFaktura import type, and the combo's value is
                // the profile's Id.
                _dtImportDef = DBImportDefFunc.GetImportDefByType(ImportDefType.SalgsFaktura, "Name");
                CbImportProfile.DataSource = _dtImportDef;
                CbImportProfile.DisplayMember = "Name";
                CbImportProfile.ValueMember = "Id";
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
        }

        private void ImportFileSalesOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's Name is passed along with the key event, so the shared shortcut handler
            // can tell which screen raised it.
            shortcuts _shortcut = new shortcuts();
            _shortcut.name = Name;
            _shortcut.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcut);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lowered first, so their comparison ignores case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // A profile must be selected and show text, and the file path must point to an
                    // existing file, before anything is imported.
                    if ((CbImportProfile.ActiveRow != null) && (CbImportProfile.Text != ""))
                    {
                        if ((tbFileName.Text != "") && (File.Exists(tbFileName.Text)))
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Apptext(Application.ProductName,
                                "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright,
                                100);
                            _runWaitForm.settext1("Henter vare [START]");
                            _runWaitForm.Show(this);
                            // Show(this) makes this form the wait form's owner, so disabling the
                            // owner blocks input to the import screen while the check runs.
                            _runWaitForm.Owner.Enabled = false;
                            // The import is the screen's own line check, then the creation where
                            // the check found no errors.
                            BtnShowLines_Click(sender, EventArgs.Empty);
                            _runWaitForm.Owner.Enabled = true;
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                            // Creation runs only when the Create button is enabled at this point,
                            // which the check does when BuildLineList reports no errors.
                            if (BtnCreate.Enabled) BtnCreate_Click(sender, EventArgs.Empty);
                        }
                        else
                        {
                            MessageBox.Show("Ingen fil valgt, eller filen findes ikke!", "www.company.example",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ingen leverandør valgt!", "www.company.example",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
                case "exitform":
                    Close();
                    break;
            }
        }

        private void BtnLocateFile_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked: a cancelled dialog leaves FileName empty, so the
            // path box is then cleared.
            OpenFileDialog o = new OpenFileDialog();
            o.ShowDialog(this);
            tbFileName.Text = o.FileName;
        }

        private void CbImportProfile_ValueChanged(object sender, EventArgs e)
        {
            // The profile settings must be loaded before the custom and column settings are built
            // from them, and all of these must exist before the debitor column combo is filled.
            GetFilProfileSettings();
            BuildCustomSettings(false);
            BuildFileColumnSettings();
            ColumnSettings cs = new ColumnSettings();
            cs.FromFeltNavn = "";
            FileColumnSettings.Add(cs);
            // Sorting by FromFeltNavn puts the blank entry first, since an empty string sorts
            // before any non-empty name.
            CbDebitorColumns.DataSource =
                FileColumnSettings.OrderBy(o => o.FromFeltNavn).ToList<ColumnSettings>();
            CbDebitorColumns.DisplayMember = "FromFeltNavn";
            CbDebitorColumns.ValueMember = "FromFeltNavn";
            CbDebitorColumns.Value = _SalesOrderSettings.DebitorColumn;

            // The flag stays false through ValidateAddedSettings and is only restored after it, so
            // writing the profile's values into the controls happens while it is off.
            allow_BuildCustomSettings = false;
            tbFileName.Value = _SalesOrderSettings.ImporFile;
            TbxFallbackDebitor.Text = _SalesOrderSettings.DebitorNo;
            CbFallbackLineTypes.Value = _SalesOrderSettings.LineType;
            TbxFallbackLineItemNo.Text = _SalesOrderSettings.LineItemNo;
            cbFallbackStatus.Value = _SalesOrderSettings.Status;
            CbPaymentTerms.Value = _SalesOrderSettings.PaymentTerms;
            CbxDateOnText.Checked = _SalesOrderSettings.DateOnText;
            RbDatePosition.Value = _SalesOrderSettings.DatePosition;
            ValidateAddedSettings();
            allow_BuildCustomSettings = true;
        }

        private void BtnShowFile_Click(object sender, EventArgs e)
        {
            // Removing all three handlers before adding one keeps repeated clicks from attaching a
            // handler twice, and removing a handler that is not attached does nothing. After two
            // Show File clicks, only one file layout handler is attached.
            this.GridFileList.InitializeLayout -= this.GridFileList_InitializeLayout_SalesOrdre;
            this.GridFileList.InitializeLayout -= this.GridFileList_InitializeLayout_File;
            this.GridFileList.InitializeRow -= this.GridFileList_InitializeRow;

            this.GridFileList.InitializeLayout += this.GridFileList_InitializeLayout_File;

            BuildFileData();
            GridFileList.DataSource = _dtFileData;
            // Create is disabled because the raw file view has not been checked.
            BtnCreate.Enabled = false;
        }

        private void BtnShowLines_Click(object sender, EventArgs e)
        {
            // The grid is unbound first so the file layout is not left showing while the
            // sales-order handlers are swapped in.
            GridFileList.DataSource = null;
            this.GridFileList.InitializeLayout -= this.GridFileList_InitializeLayout_SalesOrdre;
            this.GridFileList.InitializeLayout -= this.GridFileList_InitializeLayout_File;
            this.GridFileList.InitializeRow -= this.GridFileList_InitializeRow;
            
            this.GridFileList.InitializeLayout += this.GridFileList_InitializeLayout_SalesOrdre;
            this.GridFileList.InitializeRow += this.GridFileList_InitializeRow;

            BuildFileData();
            // BuildLineList returns the errors it finds, and an empty list means every line passed
            // the check.
            List<ImportErrors> productErrors = BuildLineList(null);

            if (productErrors.Count == 0)
                BtnCreate.Enabled = true;
            else
            {
                string errorMessage = "";
                
                // Only the "product" and "debitor" categories add text here. Errors of any other
                // category leave the message empty, so no box is shown, and Create is still not
                // enabled by this call.
                foreach (var productError in productErrors)
                    if (productError.Category == "product")
                        errorMessage += "Vare " + productError.Text + " findes ikke." + Environment.NewLine;
                    else if (productError.Category == "debitor")
                        errorMessage += "Debitor " + productError.Text + " findes ikke." + Environment.NewLine;

                if (!string.IsNullOrEmpty(errorMessage))
                    Landaro.Utilities.MessageBoxLandaro.Show("Mangler i Import", errorMessage);
            }
        }
    }
}
