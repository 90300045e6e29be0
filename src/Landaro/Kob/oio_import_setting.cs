/*
 * Edits the OIO import settings records in a Windows Forms screen with two tabs: a grid list and a
 * detail page. Load fills the settings table and the creditor and product lookup tables. It binds
 * the grid and every detail editor to one BindingSource, so the grid's current row is the record
 * the editors show and write to. Toolbar clicks and grid double-clicks switch the screen between
 * list mode (tab 0 enabled) and edit mode (tab 1 enabled). They also enable or disable the toolbar
 * tools and group boxes, and hand save, cancel and delete to shared DbFunctionsAll helpers that
 * work on the table "oio_import_settings". The order-reference options live in the static
 * OIO_import_setting_xml. They are reloaded from the active row's ParmXmlFile cell whenever a grid
 * row activates, and written back into that cell on save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using SplashScreen;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;


namespace Landaro.Kob
{
    /// <summary>
    /// The toolbar and double-click handlers enable one of the two tabs and disable the other. Tab
    /// 0 (the grid) is where a record is picked, and tab 1 (the group boxes) is where it is
    /// changed.
    /// </summary>
    public class oio_import_setting : Form
    {
        #region Setup wait form

        /// <summary>
        /// Load and each F5 key handler assign a fresh wait form here, show it during their data
        /// loading, and close and dispose it afterwards. The field keeps a disposed instance
        /// between uses.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;     
     
        #endregion Setup wait form

        #region Controls

        /// <summary>
        /// Its ToolClick event is wired to ultraToolbarsManager1_ToolClick. The constructor asks
        /// MenuClass to build the ribbon tab for this form's Name on it.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ribbon_toolbar;
        /// <summary>
        /// Bound to bs_oio_import, the same source as the detail editors. Activating a grid row
        /// therefore moves the editors to that record.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_oio_Import;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox gb_generelt;
        private System.Windows.Forms.Button btn_import_path_browse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_import_path;
        private Infragistics.Win.Misc.UltraLabel lbl_path;
        private System.Windows.Forms.TextBox tbx_name;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_format;
        private System.Windows.Forms.FolderBrowserDialog folder_select;
        /// <summary>
        /// Filled in Load from a table built from the oio_purchase_import_formats enum. The
        /// designer makes it disabled and read-only, so it displays the stored format rather than
        /// letting it be picked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_format;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// cb_creditor and cb_creditor_name use the same dt_creditors table. Their row indexes line
        /// up, and the RowSelected handlers rely on that to keep the two in step.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_creditor;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_creditor_name;
        /// <summary>
        /// Bound by Text to the product column of the current record. Its list comes from the
        /// shared product table.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_import_product;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.Misc.UltraGroupBox gb_orders;
        private System.Windows.Forms.TextBox tbx_ftp_password;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbx_ftp_username;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbx_ftp_folder_order;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbx_ftp_address;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraGroupBox gb_import;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_receive_invoices;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_send_orders;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_import_ftp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbx_ftp_folder_invoice;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.Misc.UltraGroupBox gb_export;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_export_ftp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_export_path;
        private System.Windows.Forms.Button btn_export_path_browse;
        private System.Windows.Forms.TextBox tbx_account_no;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// The designer limits this editor to one character. Its value goes into
        /// OIO_import_setting_xml on save, not into a bound column.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_start_char;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Also limited to one character. Like the start character, it is stored through
        /// OIO_import_setting_xml and the row's ParmXmlFile cell.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_split_char;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Holds one of the two value-list items set in the designer, with "Arbejdsordre" as
        /// NullText. Its Text is stored through OIO_import_setting_xml.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_put_line_to_module;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;

        /// <summary>
        /// Owns the toolbar manager and the tooltip manager, both created with this container.
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Controls
        
        #region Setup forms

        /// <summary>
        /// Replaced in Load by the table from DBOioImportFunc and then added to ds_oio_import. The
        /// tool handlers look it up there as "oio_import_settings", so the DAL table must carry
        /// that name.
        /// </summary>
        DataTable dt_oio_import = new DataTable();
        /// <summary>
        /// The DataSet handed to the shared delete, save and cancel helpers, which find the
        /// settings table by name inside it.
        /// </summary>
        DataSet ds_oio_import = new DataSet();
        /// <summary>
        /// The single currency manager for the grid and all detail bindings. Its Current is a
        /// DataRowView, whose Row the delete and save cases resolve back to a table index.
        /// </summary>
        BindingSource bs_oio_import = new BindingSource();

        /// <summary>
        /// Active creditors. Reloaded by the F5 handlers when it has no rows.
        /// </summary>
        DataTable dt_creditors = new DataTable();
		/// <summary>
		/// Points at the shared static product DataSet's table, so it is the same table other users
		/// of GlobalVar._dsStaticVare see.
		/// </summary>
		DataTable dt_products = new DataTable();
        

        /// <summary>
        /// Sets the app path and the "GB" language prefix on the global caches before building the
        /// ribbon tab. The toolbar therefore exists before Load enables or disables any of its
        /// tools.
        /// </summary>
        public oio_import_setting()
        {
            InitializeComponent();

            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // Create a tab and then a toolbar
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ribbon_toolbar);
        }

        /// <summary>
        /// Order matters here. The lookup tables are loaded and bound to their combos first. The
        /// settings table then goes into the binding source, DataSet and grid, and the detail
        /// bindings are added last, once bs_oio_import has a data source to bind against.
        /// </summary>
        private void OIO_import_setting_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown see keys pressed inside child controls, so the general
            // shortcuts work from any field.
            this.KeyPreview = true;

            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
            
            #region Show wait form and load data

            this._runWaitForm = new SplashScreen.CWaitFormSmall();
            this._runWaitForm.Show();
            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

            this._runWaitForm.settext1("Indlæser [ Købsordre ]", 100);

            #region Load data

            // If any step throws, the wait form is closed and the error is logged. The form still
            // opens with whatever bindings were made before the failure.
            try
            {
                using (Landaro.DAL.db_conn dbc = new db_conn())
                {
                    this._runWaitForm.settext1("Indlæser [ Kreditorer ]");
                    // Only creditors with the active status are loaded. The null argument is
                    // passed through unchanged to the DAL.
                    this.dt_creditors = Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status._aktiv, null, dbc.da);

                    this._runWaitForm.settext1("Indlæser [ Vare ]");
                    // The product list is fetched once and kept in a shared static DataSet. If the
                    // table is missing, a new DataSet replaces the old one and gets the freshly
                    // loaded table. AcceptChanges leaves its rows unchanged.
                    if (!Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                    {
                        Landaro.Utilities.GlobalVar._dsStaticVare = new DataSet();
                        Landaro.Utilities.GlobalVar._dtStaticVare = Landaro.DAL.db_products_func.get_product_list(Landaro.Utilities.active_status._aktiv, dbc.da);
                        Landaro.Utilities.GlobalVar._dsStaticVare.Tables.Add(Landaro.Utilities.GlobalVar._dtStaticVare);
                        Landaro.Utilities.GlobalVar._dsStaticVare.AcceptChanges();
                    }
                    // DataTableCollection name lookup ignores case when only one table matches, so
                    // "Vare" finds the table checked above under "VARE".
                    this.dt_products = Landaro.Utilities.GlobalVar._dsStaticVare.Tables["Vare"];

                    // Both creditor combos use KreditorNr as their value. Only the displayed
                    // column differs (number here, name below), so either combo identifies the
                    // same creditor.
                    this.cb_creditor.DataSource = this.dt_creditors;
                    this.cb_creditor.DisplayMember = "KreditorNr";
                    this.cb_creditor.ValueMember = "KreditorNr";

                    this.cb_creditor_name.DataSource = this.dt_creditors;
                    this.cb_creditor_name.DisplayMember = "Navn";
                    this.cb_creditor_name.ValueMember = "KreditorNr";

                    this.cb_import_product.DataSource = this.dt_products;
                    this.cb_import_product.DisplayMember = "VareNr";
                    this.cb_import_product.ValueMember = "VareNr";


                    // Binding the table to bs_oio_import before SetDataBinding lets the grid and
                    // the later control bindings share one current position.
                    this.dt_oio_import = Landaro.DAL.DBOioImportFunc.all_oio_import;
                    this.bs_oio_import.DataSource = this.dt_oio_import;

                    this.ds_oio_import.Tables.Add(this.dt_oio_import);
                    // Marks every loaded row as unchanged, so the save helper later sees only the
                    // user's edits as pending changes.
                    this.ds_oio_import.AcceptChanges();
                    // An empty data member binds the grid to the list itself. This raises
                    // InitializeLayout and then InitializeRow for each row.
                    this.grid_oio_Import.SetDataBinding(this.bs_oio_import, "");


                    // The variable is used only for its type. EnumToDataTable turns the enum into
                    // rows whose ID and Description columns feed cb_format.
                    oio_purchase_import_formats format = oio_purchase_import_formats.default_format;
                    DataTable dt_format = new DataTable();
                    dt_format = Landaro.Utilities.SystemEnums.EnumToDataTable(format.GetType());

                    cb_format.DataSource = dt_format;
                    cb_format.DisplayMember = "Description";
                    cb_format.ValueMember = "ID";

                    // These Text bindings use the default OnValidation update mode. An edited
                    // value reaches the current DataRow when the control validates.
                    tbx_name.DataBindings.Add("Text", this.bs_oio_import, "name");
                    // Binding Value to format selects the enum row whose ID equals the stored
                    // integer. ReadValue pushes the current record's value into the combo straight
                    // away.
                    cb_format.DataBindings.Add("Value", this.bs_oio_import, "format").ReadValue();
                    // Checkbox bindings turn on formatting so Checked can be converted to and from
                    // the column value. ReadValue shows the current record's state immediately.
                    cbx_send_orders.DataBindings.Add("Checked", this.bs_oio_import, "send_orders", true, DataSourceUpdateMode.OnValidation).ReadValue();
                    cbx_receive_invoices.DataBindings.Add("Checked", this.bs_oio_import, "receive_invoices", true, DataSourceUpdateMode.OnValidation).ReadValue();
                    // Binding the creditor column to the combo's Text means picking a row, or
                    // setting Text after an F5 search, writes the KreditorNr into the record.
                    this.cb_creditor.DataBindings.Add("Text", this.bs_oio_import, "creditor");
                    tbx_account_no.DataBindings.Add("Text", this.bs_oio_import, "account_no");
                    tbx_ftp_address.DataBindings.Add("Text", this.bs_oio_import, "ftp_address");
                    tbx_ftp_folder_order.DataBindings.Add("Text", this.bs_oio_import, "ftp_folder_order");
                    tbx_ftp_folder_invoice.DataBindings.Add("Text", this.bs_oio_import, "ftp_folder_invoice");
                    tbx_ftp_username.DataBindings.Add("Text", this.bs_oio_import, "ftp_username");
                    tbx_ftp_password.DataBindings.Add("Text", this.bs_oio_import, "ftp_password");
                    tbx_import_path.DataBindings.Add("Text", this.bs_oio_import, "path_import");
                    cb_import_product.DataBindings.Add("Text", this.bs_oio_import, "product");
                    cbx_import_ftp.DataBindings.Add("Checked", this.bs_oio_import, "ftp_import", true, DataSourceUpdateMode.OnValidation).ReadValue();
                    tbx_export_path.DataBindings.Add("Text", this.bs_oio_import, "path_export");
                    cbx_export_ftp.DataBindings.Add("Checked", this.bs_oio_import, "ftp_export", true, DataSourceUpdateMode.OnValidation).ReadValue();
                }
            }
            catch (Exception er)
            {
                // Closes and disposes the wait form here so a failed load does not leave it on
                // screen. The logging call below then records the exception.
                _runWaitForm.settext1("Indlæser [ Fejl ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The log name is built from DateTime.Now.ToString() by turning slashes and spaces
                // into underscores and dropping colons. A time part such as 14:30:15 becomes
                // 143015.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "oio_settings.cs oio_files (#get_files)", er, "");
            }

            #endregion Load data

            // Runs after both the success and the error path and closes the wait form at the end
            // of Load.
            this._runWaitForm.settext1("Indlæser  [ Succesfuldt ]", 100);
            this._runWaitForm.CloseWaitForm(200);
            this._runWaitForm.Dispose();

            #endregion Show wait form and load data
        }

        /// <summary>
        /// Passes the form's Name and the key event to the shared shortcut runner. KeyPreview makes
        /// this fire even when a child control has focus.
        /// </summary>
        private void OIO_import_setting_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts o = new shortcuts();
            o.name = this.Name;
            o.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(o);
        }

        #endregion Setup forms

        #region Ultragrid and toolbars

        #region grid_OIO_Import_InitializeLayout

        /// <summary>
        /// First hides every column and assigns each one in turn to GridFilter.@default. It then
        /// unhides name, format_name and creditor, giving them visible positions 1, 3 and 4 through
        /// the running counter i. Format takes position 2 but stays hidden.
        /// </summary>
        private void grid_OIO_Import_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            this.grid_oio_Import.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.grid_oio_Import.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.grid_oio_Import.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Single row selection and row-select-on-click replace the designer's
            // EditAndSelectText. Clicking a cell selects the record instead of editing it in the
            // grid.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c < band.Columns.Count; c++)
            {
                band.Columns[c].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[c];
            }

            i++;
            e.Layout.Bands[0].Columns["name"].Header.Caption = "Navn";
            e.Layout.Bands[0].Columns["name"].Width = 100;
            e.Layout.Bands[0].Columns["name"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["name"].Hidden = false;
            e.Layout.Bands[0].Columns["name"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            e.Layout.Bands[0].Columns["format"].Header.Caption = "Format";
            e.Layout.Bands[0].Columns["format"].Width = 350;
            e.Layout.Bands[0].Columns["format"].Header.VisiblePosition = i;
            // The raw enum number stays hidden. Users see the same value as text in format_name,
            // which InitializeRow fills.
            e.Layout.Bands[0].Columns["format"].Hidden = true;
            e.Layout.Bands[0].Columns["format"].CellAppearance.TextHAlign = HAlign.Left;

            i++;
            // format_name is an unbound column. The Exists check stops a repeated
            // InitializeLayout, for example after another SetDataBinding, from adding a second
            // column with the same key.
            if (!e.Layout.Bands[0].Columns.Exists("format_name")) e.Layout.Bands[0].Columns.Add("format_name");
            e.Layout.Bands[0].Columns["format_name"].DataType = typeof(String);
            e.Layout.Bands[0].Columns["format_name"].Hidden = false;
            e.Layout.Bands[0].Columns["format_name"].Header.Caption = "Format";
            e.Layout.Bands[0].Columns["format_name"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["format_name"].Width = 50;
            // NoEdit because the value is derived from format in InitializeRow and is not stored.
            e.Layout.Bands[0].Columns["format_name"].CellActivation = Activation.NoEdit;
            
            i++;
            e.Layout.Bands[0].Columns["creditor"].Header.Caption = "Kreditor";
            e.Layout.Bands[0].Columns["creditor"].Width = 100;
            e.Layout.Bands[0].Columns["creditor"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["creditor"].Hidden = false;
            e.Layout.Bands[0].Columns["creditor"].CellAppearance.TextHAlign = HAlign.Left;

            Landaro.Functions.ultragrid.set_grid_override_settings(this.grid_oio_Import, true);
        }

        /// <summary>
        /// Runs for each row when it is created or its values change. It keeps the unbound
        /// format_name cell in step with the format column.
        /// </summary>
        private void grid_oio_Import_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                #region Get description from field [ format ]

                // DBNull.ToString() returns an empty string, so rows whose format is DBNull are
                // skipped along with null and empty values.
                if (e.Row.Cells["format"].Value != null &&
                    !string.IsNullOrEmpty(e.Row.Cells["format"].Value.ToString()))
                {
                    int format_value = 0;
                    // TryParse leaves 0 when the text is not a number. "2" becomes 2, while "x"
                    // becomes 0 and is shown as the description of enum value 0.
                    int.TryParse(e.Row.Cells["format"].Value.ToString(), out format_value);
                    oio_purchase_import_formats format_id = (oio_purchase_import_formats)format_value;
                    e.Row.Cells["format_name"].Value = Landaro.Utilities.SystemEnums.GetDescription(format_id);
                }

                #endregion Get description from field [ format ]
            }
            catch (Exception er)
            {
                // Errors are logged and not rethrown, so one bad row does not stop the grid from
                // initializing the rest.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "oio_import_setting.cs grid_oio_Import_InitializeRow (#format_name)", er, "");
            }
        }

        #endregion grid_OIO_Import_InitializeLayout

        #region grid_OIO_Import_DoubleClickRow

        /// <summary>
        /// Double-clicking a row enters edit mode the same way the "edit" tool does. It moves to
        /// tab 1, disables tab 0, swaps the toolbar tools and enables the four group boxes.
        /// </summary>
        private void grid_OIO_Import_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            //load "Vedligehold" groupboxes and enable "tab 2"
            if (this.mcTab.SelectedTab.Index != 1)
            {
                // Both SelectedTab and ActiveTab are set so the tab strip and the keyboard focus
                // agree on the detail page.
                this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                this.mcTab.ActiveTab = this.mcTab.Tabs[1];
            }

            this.mcTab.Tabs[1].Enabled = true;
            this.mcTab.Tabs[0].Enabled = false;
            // In edit mode save and cancel are the first list and add, edit and delete the second.
            // The handlers that leave edit mode pass the two lists swapped.
            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", this.ribbon_toolbar);

            // "enable" switches a group box to edit mode, and the list-mode handlers pass an empty
            // string to switch it back.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "enable");
        }
        #endregion grid_OIO_Import_DoubleClickRow

        /// <summary>
        /// The tool key is lower-cased, so the case labels match however the tool keys are cased in
        /// the toolbar.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":

                    #region exitform

                    this.Close();

                    #endregion exitform

                    break;
                case "delete":

                    #region delete

                    // Delete needs an active row and exactly one selected row. Otherwise it skips
                    // the deletion but still returns the screen to list mode below.
                    if (this.grid_oio_Import.ActiveRow != null &&
                        this.grid_oio_Import.Selected.Rows.Count == 1)
                    {
                        System.Windows.Forms.DialogResult Msg_rslt;
                        Msg_rslt = System.Windows.Forms.DialogResult.No;

                        Msg_rslt = System.Windows.Forms.MessageBox.Show("Vil du slette ( " + this.grid_oio_Import.ActiveRow.Cells["name"].Value.ToString()   +  " ) ?",
                                                                        " www.landaro.example",
                                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                        System.Windows.Forms.MessageBoxIcon.Question,
                                                                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        if (Msg_rslt == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The row comes from the binding source's Current and not from a grid
                            // index. IndexOf then gives its position in the table, which can
                            // differ from the grid order when the grid is sorted or filtered.
                            DataRow row = ((System.Data.DataRowView)this.bs_oio_import.Current).Row;
                            int index = this.ds_oio_import.Tables["oio_import_settings"].Rows.IndexOf(row);
                            
                            // The shared helper deletes by the id column. Only a return value of 1
                            // leads to the row being removed from the in-memory table.
                            int slet = ToolLib.DbFunctionsAll.DoDelete(this.ds_oio_import.Tables["oio_import_settings"], index, "id");

                            if (slet == 1)
                            {
                                // The previous row's list index is taken before Delete changes the
                                // row list. Deleting the third row (ListIndex 2) reselects row 1;
                                // deleting the first row gives -1, and nothing is reselected.
                                int lvRaw = this.grid_oio_Import.ActiveRow.ListIndex - 1;
                                this.ds_oio_import.Tables["oio_import_settings"].Rows[index].Delete();

                                //choose item next time
                                if (lvRaw >= 0)
                                {
                                    this.grid_oio_Import.Rows[lvRaw].Activate();
                                    this.grid_oio_Import.Rows[lvRaw].Selected = true;
                                }

                                // Accepting changes removes the row marked Deleted from the table
                                // and clears its pending state. A later save therefore does not
                                // send the delete a second time.
                                this.ds_oio_import.AcceptChanges();
                            }
                        }
                    }

                    //load "Vedligehold" groupboxes and enable "tab 1"
                    if (this.mcTab.SelectedTab.Index != 0)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }

                    this.mcTab.Tabs[1].Enabled = false;
                    this.mcTab.Tabs[0].Enabled = true;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", this.ribbon_toolbar);

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "");

                    #endregion delete

                    break;
                case "add":

                    #region add

                    //load "Vedligehold" groupboxes and enable "tab 2"
                    if (this.mcTab.SelectedTab.Index != 1)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    }

                    this.mcTab.Tabs[1].Enabled = true;
                    this.mcTab.Tabs[0].Enabled = false;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", this.ribbon_toolbar);

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "enable");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "enable");

                    // NewRow gives a row with the table's columns. Its defaults are filled in
                    // before Rows.Add so the bound editors show them as soon as the row appears.
                    DataRow dr = this.ds_oio_import.Tables["oio_import_settings"].NewRow();
                    // Sets the active company and the creating user and time from the global
                    // values. The rest of the shown fields start empty, and format starts at 0.
                    dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    dr["name"] = "";
                    dr["format"] = 0;
                    dr["path_import"] = "";
                    dr["path_export"] = "";
                    dr["creditor"] = "";
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                    // The order-reference editors are filled from whatever get_settings leaves in
                    // the static settings when called with an empty string. They do not come from
                    // a row's ParmXmlFile.
                    OIO_import_setting_xml.get_settings("");
                    this.tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                    this.tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
                    this.cb_put_line_to_module.Text = OIO_import_setting_xml.put_line_to_module;

                    // Appending the row adds it to the grid through the binding source. Activating
                    // the last grid row moves the binding source to it, and AfterRowActivate then
                    // refills the order-reference editors from its ParmXmlFile cell.
                    this.ds_oio_import.Tables["oio_import_settings"].Rows.Add(dr);

                    //select last row
                    this.grid_oio_Import.Rows[this.grid_oio_Import.Rows.Count - 1].Activate();
                    this.grid_oio_Import.Rows[this.grid_oio_Import.Rows.Count - 1].Selected = true;
                    this.grid_oio_Import.Refresh();

                    #endregion add

                    break;
                case "save":

                    #region save
                    // The wait cursor is set before the try and reset after the catch, so it is
                    // restored whether the save succeeds or fails.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Resolves the current record to its index in the table, so the
                        // ParmXmlFile cell of that exact DataRow can be written before the shared
                        // save runs.
                        DataRow PRow = ((System.Data.DataRowView)this.bs_oio_import.Current).Row;
                        int index = this.ds_oio_import.Tables["oio_import_settings"].Rows.IndexOf(PRow);

                        // The three order-reference values are copied into the static settings.
                        // The text save_settings returns is stored in the row's ParmXmlFile
                        // column, so these options are saved together with the record.
                        OIO_import_setting_xml.start_char_oio_order_reference = this.tb_ordreref_start_char.Text;
                        OIO_import_setting_xml.split_char_oio_order_reference = this.tb_ordreref_split_char.Text;
                        OIO_import_setting_xml.put_line_to_module = this.cb_put_line_to_module.Text;
                        OIO_import_setting_xml.save_settings();

                        this.ds_oio_import.Tables["oio_import_settings"].Rows[index]["ParmXmlFile"] = OIO_import_setting_xml.save_settings();

                        this.tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                        this.tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
                        this.cb_put_line_to_module.Text = OIO_import_setting_xml.put_line_to_module;

                        int currentrowpos = this.bs_oio_import.Position;
                        // The shared helper saves the settings table from ds_oio_import through
                        // bs_oio_import, using id as the key column.
                        int dbReturn = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this.bs_oio_import, this.ds_oio_import, "oio_import_settings", 1, true, "id");

                        //load "Vedligehold" groupboxes and enable "tab 1"
                        if (this.mcTab.SelectedTab.Index != 0)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                        }

                        this.mcTab.Tabs[1].Enabled = false;
                        this.mcTab.Tabs[0].Enabled = true;
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", this.ribbon_toolbar);

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "");
                    }
                    catch 
                    {
                        System.Windows.Forms.MessageBox.Show("Fejl i opdatering! Prøv igen", "www.landaro.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);                        
                    }

                    Cursor.Current = Cursors.Default;

                    #endregion save

                    break;
                case "edit":

                    #region edit

                    // Edit does nothing without an active row, or when that row's Index is -1. The
                    // screen then stays in list mode.
                    if (this.grid_oio_Import.ActiveRow != null &&
                        this.grid_oio_Import.ActiveRow.Index != -1)
                    {
                        //load "Vedligehold" groupboxes and enable "tab 2"
                        if (this.mcTab.SelectedTab.Index != 1)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                        }

                        this.mcTab.Tabs[1].Enabled = true;
                        this.mcTab.Tabs[0].Enabled = false;
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", this.ribbon_toolbar);

                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "enable");
                        ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "enable");
                    }

                    #endregion edit

                    break;
                case "cancel":

                    #region cancel

                    // The shared helper is asked to cancel the pending edits on the settings
                    // table. The screen then returns to list mode whatever the helper returns.
                    int dbReturnCan = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", this.bs_oio_import, this.ds_oio_import, "oio_import_settings", 1, true, "id");

                    //load "Vedligehold" groupboxes and enable "tab 1"
                    if (this.mcTab.SelectedTab.Index != 0)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }

                    this.mcTab.Tabs[1].Enabled = false;
                    this.mcTab.Tabs[0].Enabled = true;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", this.ribbon_toolbar);

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_generelt, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_import, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_export, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_orders, "");

                    #endregion cancel

                    break;
                default:
                    break;
            }
        }

        #endregion Ultragrid and toolbars

        #region browse folder

        /// <summary>
        /// Opens the folder dialog at the current import path. Only OK writes the chosen folder
        /// back. The Text binding then carries it into path_import.
        /// </summary>
        private void btn_import_path_browse_Click(object sender, EventArgs e)
        {
            this.folder_select.SelectedPath = this.tbx_import_path.Text;

            if (this.folder_select.ShowDialog() == DialogResult.OK)
                this.tbx_import_path.Text = this.folder_select.SelectedPath;
        }

        /// <summary>
        /// Works like the import browse button, but for the export folder and the path_export
        /// binding.
        /// </summary>
        private void btn_export_path_browse_Click(object sender, EventArgs e)
        {
            this.folder_select.SelectedPath = this.tbx_export_path.Text;

            if (this.folder_select.ShowDialog() == DialogResult.OK)
                this.tbx_export_path.Text = this.folder_select.SelectedPath;
        }        

        #endregion

        #region UltraCombo on Creditor

        /// <summary>
        /// F5 opens a creditor search on the number column. The handler ignores F5 while the combo
        /// is read-only, which the designer sets initially.
        /// </summary>
        private void cb_creditor_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo s = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !s.ReadOnly)
            {
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                this._runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                //preload list
                if (this.dt_creditors.Rows.Count == 0)
                {
                    using (db_conn dbc = new db_conn())
                    {
                        this.dt_creditors = Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status._aktiv, null, dbc.da);
                    }
                }

                this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                //search in list
                DialogResult lvret = DialogResult.None;
                // Searches dt_creditors by KreditorNr, starting from the combo's text, and reports
                // the dialog result through lvret. The combo's Text is replaced only on OK with a
                // non-empty value, and the creditor binding then picks it up.
                string lvretval = Landaro.Functions.F5_search.search_of_creditors(this.dt_creditors,
                                                                                s.Text,
                                                                                ref lvret,
                                                                                "KreditorNr");

                if (lvret == DialogResult.OK)
                {
                    if (lvretval != "") s.Text = lvretval; 
                }
            }
        }
        /// <summary>
        /// Mirrors the chosen creditor into the name combo by row index, which works because both
        /// lists come from dt_creditors in the same order. The name combo's handler is removed
        /// first so its own mirroring does not fire back into this one, and it is added again after
        /// the try.
        /// </summary>
        private void cb_creditor_RowSelected(object sender, RowSelectedEventArgs e)
        {
            this.cb_creditor_name.RowSelected -= new RowSelectedEventHandler(this.cb_creditor_name_RowSelected);

            try
            {
                if (this.cb_creditor.SelectedRow.Index > -1)
                {
                    int lvRaw = this.cb_creditor.SelectedRow.Index;
                    this.cb_creditor_name.Rows[lvRaw].Activate();
                    this.cb_creditor_name.Rows[lvRaw].Selected = true;
                }
            }
            catch { }

            this.cb_creditor_name.RowSelected += new RowSelectedEventHandler(this.cb_creditor_name_RowSelected);   
        }

        /// <summary>
        /// Works like the F5 search on the number combo, but searches by the Navn column and sets
        /// this combo's Text to the result.
        /// </summary>
        private void cb_creditor_name_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo s = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !s.ReadOnly)
            {
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                this._runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                //preload list
                if (this.dt_creditors.Rows.Count == 0)
                {
                    using (db_conn dbc = new db_conn())
                    {
                        this.dt_creditors = Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status._aktiv, null, dbc.da);
                    }
                }

                this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                //search in list
                DialogResult lvret = DialogResult.None;
                string lvretval = Landaro.Functions.F5_search.search_of_creditors(this.dt_creditors,
                                                                                s.Text,
                                                                                ref lvret,
                                                                                "Navn");

                if (lvret == DialogResult.OK)
                {
                    if (lvretval != "") s.Text = lvretval; 
                }
            }
        }

        /// <summary>
        /// The reverse of cb_creditor_RowSelected. It detaches the number combo's handler, mirrors
        /// the index into cb_creditor, and attaches the handler again.
        /// </summary>
        private void cb_creditor_name_RowSelected(object sender, RowSelectedEventArgs e)
        {
            this.cb_creditor.RowSelected -= new RowSelectedEventHandler(this.cb_creditor_RowSelected);

            try
            {
                if (this.cb_creditor_name.SelectedRow.Index > -1)
                {
                    int lvRaw = this.cb_creditor_name.SelectedRow.Index;
                    this.cb_creditor.Rows[lvRaw].Activate();
                    this.cb_creditor.Rows[lvRaw].Selected = true;
                }
            }
            catch { }

            this.cb_creditor.RowSelected += new RowSelectedEventHandler(this.cb_creditor_RowSelected);   
        }

        /// <summary>
        /// Shared layout for both creditor combos. It shows KreditorNr and Navn as read-only,
        /// unsortable columns, which keeps the two drop-downs in the same row order for index
        /// mirroring.
        /// </summary>
        private void cb_creditor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c < band.Columns.Count; c++)
            {
                band.Columns[c].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[c];
            }

            i++;
            e.Layout.Bands[0].Columns["KreditorNr"].Header.Caption = "Kreditor";
            e.Layout.Bands[0].Columns["KreditorNr"].Width = 100;
            e.Layout.Bands[0].Columns["KreditorNr"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["KreditorNr"].Hidden = false;
            e.Layout.Bands[0].Columns["KreditorNr"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["KreditorNr"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["KreditorNr"].SortIndicator = SortIndicator.Disabled;

            i++;
            e.Layout.Bands[0].Columns["Navn"].Header.Caption = "Navn";
            e.Layout.Bands[0].Columns["Navn"].Width = 250;
            e.Layout.Bands[0].Columns["Navn"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["Navn"].Hidden = false;
            e.Layout.Bands[0].Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["Navn"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion UltraCombo on Creditor

        #region UltraCombo on Product
        
        /// <summary>
        /// F5 runs the product search with the combo's text and the form's Name. dt_products is
        /// reloaded when it is empty but is not passed to the search.
        /// </summary>
        private void cb_product_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo s = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !s.ReadOnly)
            {
                this._runWaitForm = new SplashScreen.CWaitFormSmall();
                this._runWaitForm.Show();
                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                this._runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                //preload list
                if (this.dt_products.Rows.Count == 0)
                {
                    using (db_conn dbc = new db_conn())
                    {
                        this.dt_products = Landaro.DAL.db_products_func.get_all_products(dbc.da);
                    }
                }

                this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                //search in list
                DialogResult lvret = DialogResult.None;
                string lvretval = Landaro.Functions.F5_search.search_of_products(s.Text, ref lvret, this.Name);

                if (lvret == DialogResult.OK)
                {
                    if (lvretval != "") s.Text = lvretval; 
                }
            }
        }
        private void cb_product_RowSelected(object sender, RowSelectedEventArgs e)
        {
        }

        private void cb_product_name_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cb_product_name_RowSelected(object sender, RowSelectedEventArgs e)
        {
            this.cb_import_product.RowSelected -= new RowSelectedEventHandler(this.cb_product_RowSelected);
            this.cb_import_product.RowSelected += new RowSelectedEventHandler(this.cb_product_RowSelected);   
        }

        /// <summary>
        /// Shows VareNr and Navn as read-only, unsortable columns and hides the rest of the product
        /// columns.
        /// </summary>
        private void cb_product_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c < band.Columns.Count; c++)
            {
                band.Columns[c].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[c];
            }

            i++;
            e.Layout.Bands[0].Columns["VareNr"].Header.Caption = "Vare";
            e.Layout.Bands[0].Columns["VareNr"].Width = 100;
            e.Layout.Bands[0].Columns["VareNr"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["VareNr"].Hidden = false;
            e.Layout.Bands[0].Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["VareNr"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["VareNr"].SortIndicator = SortIndicator.Disabled;

            i++;
            e.Layout.Bands[0].Columns["Navn"].Header.Caption = "Navn";
            e.Layout.Bands[0].Columns["Navn"].Width = 250;
            e.Layout.Bands[0].Columns["Navn"].Header.VisiblePosition = i;
            e.Layout.Bands[0].Columns["Navn"].Hidden = false;
            e.Layout.Bands[0].Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns["Navn"].CellActivation = Activation.NoEdit;
            e.Layout.Bands[0].Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #endregion

        private void gb_generelt_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each activated row brings its own order-reference options. Its ParmXmlFile text is
        /// loaded into the static settings and copied into the three editors. A DBNull cell gives
        /// an empty string through ToString.
        /// </summary>
        private void grid_oio_Import_AfterRowActivate(object sender, EventArgs e)
        {
            if(this.grid_oio_Import.ActiveRow != null)
            {
                string file = this.grid_oio_Import.ActiveRow.Cells["ParmXmlFile"] != null ? this.grid_oio_Import.ActiveRow.Cells["ParmXmlFile"].Value.ToString() : "";
                OIO_import_setting_xml.get_settings(file);
                this.tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                this.tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
                this.cb_put_line_to_module.Text = OIO_import_setting_xml.put_line_to_module;
            }
            else
            {
                // With no active row, the editors are refilled from whatever get_settings yields
                // for an empty string.
                OIO_import_setting_xml.get_settings("");
                this.tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                this.tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
                this.cb_put_line_to_module.Text = OIO_import_setting_xml.put_line_to_module;
            }
        }

        #region Designer

        /// <summary>
        /// Disposing components releases the toolbar and tooltip managers created with that
        /// container. base.Dispose then releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events to the handlers above. cb_creditor and
        /// cb_creditor_name share cb_creditor_InitializeLayout. cb_creditor, cb_creditor_name,
        /// cb_import_product and cb_format start read-only, so the F5 searches run only after that
        /// flag is cleared.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(oio_import_setting));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som skal bruges til linjer hvor der ikke er en vare fx. linjer for tillæg, rabatter, ...", Infragistics.Win.ToolTipImage.Default, "Vare", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som skal bruges til linjer hvor der ikke er en vare fx. linjer for tillæg, rabatter, ...", Infragistics.Win.ToolTipImage.Default, "Vare", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_oio_Import = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_ordreref_start_char = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_ordreref_split_char = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_export = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbx_export_ftp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.tbx_export_path = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_export_path_browse = new System.Windows.Forms.Button();
            this.gb_orders = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_ftp_folder_invoice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbx_ftp_password = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbx_ftp_username = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbx_ftp_folder_order = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx_ftp_address = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gb_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_import_product = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbx_import_ftp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_path = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.tbx_import_path = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_import_path_browse = new System.Windows.Forms.Button();
            this.gb_generelt = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbx_account_no = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbx_receive_invoices = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_format = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.cbx_send_orders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_format = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_creditor_name = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_creditor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.tbx_name = new System.Windows.Forms.TextBox();
            this.lbl_name = new System.Windows.Forms.Label();
            this._oio_import_setting_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ribbon_toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._oio_import_setting_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._oio_import_setting_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._oio_import_setting_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.folder_select = new System.Windows.Forms.FolderBrowserDialog();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.cb_put_line_to_module = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_oio_Import)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordreref_start_char)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordreref_split_char)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_export)).BeginInit();
            this.gb_export.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_export_ftp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_export_path)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_orders)).BeginInit();
            this.gb_orders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_import)).BeginInit();
            this.gb_import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_import_product)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_import_ftp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_import_path)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_generelt)).BeginInit();
            this.gb_generelt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_receive_invoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_format)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_send_orders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_creditor_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_creditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_toolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_put_line_to_module)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_oio_Import);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1183, 701);
            // 
            // grid_oio_Import
            // 
            this.grid_oio_Import.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_oio_Import.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_oio_Import.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_oio_Import.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_oio_Import.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_oio_Import.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_oio_Import.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_oio_Import.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid_oio_Import.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid_oio_Import.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_oio_Import.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_oio_Import.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_oio_Import.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_oio_Import.DisplayLayout.Override.CellPadding = 0;
            this.grid_oio_Import.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.grid_oio_Import.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_oio_Import.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_oio_Import.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.grid_oio_Import.DisplayLayout.Override.GroupByRowAppearance = appearance1;
            this.grid_oio_Import.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_oio_Import.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_oio_Import.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_oio_Import.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_oio_Import.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_oio_Import.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_oio_Import.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_oio_Import.DisplayLayout.UseFixedHeaders = true;
            this.grid_oio_Import.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_oio_Import.Location = new System.Drawing.Point(0, 0);
            this.grid_oio_Import.Name = "grid_oio_Import";
            this.grid_oio_Import.Size = new System.Drawing.Size(1183, 701);
            this.grid_oio_Import.TabIndex = 6;
            this.grid_oio_Import.Text = "ultraGrid1";
            this.grid_oio_Import.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_OIO_Import_InitializeLayout);
            this.grid_oio_Import.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_oio_Import_InitializeRow);
            this.grid_oio_Import.AfterRowActivate += new System.EventHandler(this.grid_oio_Import_AfterRowActivate);
            this.grid_oio_Import.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_OIO_Import_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.gb_export);
            this.ultraTabPageControl2.Controls.Add(this.gb_orders);
            this.ultraTabPageControl2.Controls.Add(this.gb_import);
            this.ultraTabPageControl2.Controls.Add(this.gb_generelt);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1183, 701);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.cb_put_line_to_module);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.tb_ordreref_start_char);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tb_ordreref_split_char);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 286);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(421, 113);
            this.ultraGroupBox1.TabIndex = 563;
            this.ultraGroupBox1.Text = "Import (Faktura Ordrereferance => Arbejdsordre/Projekt)";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 31);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(368, 14);
            this.ultraLabel5.TabIndex = 28;
            this.ultraLabel5.Text = "Arbejdordre- Projekt- linjer. BEMÆRK alle linjer påføres denne referance";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(14, 19);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(289, 14);
            this.ultraLabel4.TabIndex = 27;
            this.ultraLabel4.Text = "Start/Skille tegn bruges til at påføre indkøbs referance på";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(233, 63);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel3.TabIndex = 25;
            this.ultraLabel3.Text = "Start tegn";
            // 
            // tb_ordreref_start_char
            // 
            this.tb_ordreref_start_char.Location = new System.Drawing.Point(292, 59);
            this.tb_ordreref_start_char.MaxLength = 1;
            this.tb_ordreref_start_char.Name = "tb_ordreref_start_char";
            this.tb_ordreref_start_char.Size = new System.Drawing.Size(36, 21);
            this.tb_ordreref_start_char.TabIndex = 26;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(233, 90);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel2.TabIndex = 23;
            this.ultraLabel2.Text = "Split tegn";
            // 
            // tb_ordreref_split_char
            // 
            this.tb_ordreref_split_char.Location = new System.Drawing.Point(292, 86);
            this.tb_ordreref_split_char.MaxLength = 1;
            this.tb_ordreref_split_char.Name = "tb_ordreref_split_char";
            this.tb_ordreref_split_char.Size = new System.Drawing.Size(36, 21);
            this.tb_ordreref_split_char.TabIndex = 24;
            // 
            // gb_export
            // 
            this.gb_export.Controls.Add(this.cbx_export_ftp);
            this.gb_export.Controls.Add(this.ultraLabel1);
            this.gb_export.Controls.Add(this.label11);
            this.gb_export.Controls.Add(this.tbx_export_path);
            this.gb_export.Controls.Add(this.btn_export_path_browse);
            this.gb_export.Location = new System.Drawing.Point(435, 167);
            this.gb_export.Name = "gb_export";
            this.gb_export.Size = new System.Drawing.Size(421, 113);
            this.gb_export.TabIndex = 562;
            this.gb_export.Text = "Eksport (Bestillinger)";
            // 
            // cbx_export_ftp
            // 
            this.cbx_export_ftp.Location = new System.Drawing.Point(110, 79);
            this.cbx_export_ftp.Name = "cbx_export_ftp";
            this.cbx_export_ftp.Size = new System.Drawing.Size(120, 20);
            this.cbx_export_ftp.TabIndex = 49;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(14, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(60, 23);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Text = "Mappe";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 13);
            this.label11.TabIndex = 48;
            this.label11.Text = "Brug ftp forbindelse";
            ultraToolTipInfo1.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo1.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label11, ultraToolTipInfo1);
            // 
            // tbx_export_path
            // 
            this.tbx_export_path.Location = new System.Drawing.Point(110, 19);
            this.tbx_export_path.Name = "tbx_export_path";
            this.tbx_export_path.Size = new System.Drawing.Size(218, 21);
            this.tbx_export_path.TabIndex = 24;
            // 
            // btn_export_path_browse
            // 
            this.btn_export_path_browse.Image = ((System.Drawing.Image)(resources.GetObject("btn_export_path_browse.Image")));
            this.btn_export_path_browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_export_path_browse.Location = new System.Drawing.Point(334, 17);
            this.btn_export_path_browse.Name = "btn_export_path_browse";
            this.btn_export_path_browse.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_export_path_browse.Size = new System.Drawing.Size(75, 25);
            this.btn_export_path_browse.TabIndex = 25;
            this.btn_export_path_browse.Text = "Browse";
            this.btn_export_path_browse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_export_path_browse.UseVisualStyleBackColor = true;
            this.btn_export_path_browse.Click += new System.EventHandler(this.btn_export_path_browse_Click);
            // 
            // gb_orders
            // 
            this.gb_orders.Controls.Add(this.tbx_ftp_folder_invoice);
            this.gb_orders.Controls.Add(this.label10);
            this.gb_orders.Controls.Add(this.tbx_ftp_password);
            this.gb_orders.Controls.Add(this.label6);
            this.gb_orders.Controls.Add(this.tbx_ftp_username);
            this.gb_orders.Controls.Add(this.label5);
            this.gb_orders.Controls.Add(this.tbx_ftp_folder_order);
            this.gb_orders.Controls.Add(this.label4);
            this.gb_orders.Controls.Add(this.tbx_ftp_address);
            this.gb_orders.Controls.Add(this.label3);
            this.gb_orders.Location = new System.Drawing.Point(435, 3);
            this.gb_orders.Name = "gb_orders";
            this.gb_orders.Size = new System.Drawing.Size(421, 158);
            this.gb_orders.TabIndex = 562;
            this.gb_orders.Text = "Ftp adgang";
            // 
            // tbx_ftp_folder_invoice
            // 
            this.tbx_ftp_folder_invoice.Location = new System.Drawing.Point(110, 127);
            this.tbx_ftp_folder_invoice.Name = "tbx_ftp_folder_invoice";
            this.tbx_ftp_folder_invoice.Size = new System.Drawing.Size(299, 20);
            this.tbx_ftp_folder_invoice.TabIndex = 49;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 130);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "Folder ( faktura )";
            // 
            // tbx_ftp_password
            // 
            this.tbx_ftp_password.Location = new System.Drawing.Point(110, 75);
            this.tbx_ftp_password.Name = "tbx_ftp_password";
            this.tbx_ftp_password.Size = new System.Drawing.Size(299, 20);
            this.tbx_ftp_password.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Password";
            // 
            // tbx_ftp_username
            // 
            this.tbx_ftp_username.Location = new System.Drawing.Point(110, 49);
            this.tbx_ftp_username.Name = "tbx_ftp_username";
            this.tbx_ftp_username.Size = new System.Drawing.Size(299, 20);
            this.tbx_ftp_username.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Brugernavn";
            // 
            // tbx_ftp_folder_order
            // 
            this.tbx_ftp_folder_order.Location = new System.Drawing.Point(110, 101);
            this.tbx_ftp_folder_order.Name = "tbx_ftp_folder_order";
            this.tbx_ftp_folder_order.Size = new System.Drawing.Size(299, 20);
            this.tbx_ftp_folder_order.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Folder ( bestilling )";
            // 
            // tbx_ftp_address
            // 
            this.tbx_ftp_address.Location = new System.Drawing.Point(110, 25);
            this.tbx_ftp_address.Name = "tbx_ftp_address";
            this.tbx_ftp_address.Size = new System.Drawing.Size(299, 20);
            this.tbx_ftp_address.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Adresse";
            // 
            // gb_import
            // 
            this.gb_import.Controls.Add(this.cb_import_product);
            this.gb_import.Controls.Add(this.cbx_import_ftp);
            this.gb_import.Controls.Add(this.label2);
            this.gb_import.Controls.Add(this.lbl_path);
            this.gb_import.Controls.Add(this.label9);
            this.gb_import.Controls.Add(this.tbx_import_path);
            this.gb_import.Controls.Add(this.btn_import_path_browse);
            this.gb_import.Location = new System.Drawing.Point(8, 167);
            this.gb_import.Name = "gb_import";
            this.gb_import.Size = new System.Drawing.Size(421, 113);
            this.gb_import.TabIndex = 561;
            this.gb_import.Text = "Import (Faktura)";
            // 
            // cb_import_product
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.cb_import_product.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_import_product.DisplayLayout.Appearance = appearance3;
            this.cb_import_product.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_import_product.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_import_product.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_import_product.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cb_import_product.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_import_product.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cb_import_product.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_import_product.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_import_product.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_import_product.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cb_import_product.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_import_product.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.cb_import_product.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_import_product.DisplayLayout.Override.CellAppearance = appearance10;
            this.cb_import_product.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_import_product.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_import_product.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cb_import_product.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cb_import_product.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_import_product.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.cb_import_product.DisplayLayout.Override.RowAppearance = appearance13;
            this.cb_import_product.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_import_product.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cb_import_product.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_import_product.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_import_product.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_import_product.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_import_product.Location = new System.Drawing.Point(110, 46);
            this.cb_import_product.Name = "cb_import_product";
            this.cb_import_product.ReadOnly = true;
            this.cb_import_product.Size = new System.Drawing.Size(99, 22);
            this.cb_import_product.TabIndex = 43;
            ultraToolTipInfo2.ToolTipText = "Vælg kreditor som skal bruges til linjer hvor der ikke er en vare fx. linjer for tillæg, rabatter, ...";
            ultraToolTipInfo2.ToolTipTitle = "Vare";
            this.ToolTips.SetUltraToolTip(this.cb_import_product, ultraToolTipInfo2);
            this.cb_import_product.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_product_InitializeLayout);
            this.cb_import_product.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_product_RowSelected);
            this.cb_import_product.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_product_KeyDown);
            // 
            // cbx_import_ftp
            // 
            this.cbx_import_ftp.Location = new System.Drawing.Point(110, 79);
            this.cbx_import_ftp.Name = "cbx_import_ftp";
            this.cbx_import_ftp.Size = new System.Drawing.Size(120, 20);
            this.cbx_import_ftp.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Vare (tillæg/rabat)";
            ultraToolTipInfo3.ToolTipText = "Vælg kreditor som skal bruges til linjer hvor der ikke er en vare fx. linjer for tillæg, rabatter, ...";
            ultraToolTipInfo3.ToolTipTitle = "Vare";
            this.ToolTips.SetUltraToolTip(this.label2, ultraToolTipInfo3);
            // 
            // lbl_path
            // 
            this.lbl_path.Location = new System.Drawing.Point(14, 23);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(60, 23);
            this.lbl_path.TabIndex = 23;
            this.lbl_path.Text = "Mappe";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 46;
            this.label9.Text = "Brug ftp forbindelse";
            ultraToolTipInfo4.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo4.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label9, ultraToolTipInfo4);
            // 
            // tbx_import_path
            // 
            this.tbx_import_path.Location = new System.Drawing.Point(110, 19);
            this.tbx_import_path.Name = "tbx_import_path";
            this.tbx_import_path.Size = new System.Drawing.Size(218, 21);
            this.tbx_import_path.TabIndex = 24;
            // 
            // btn_import_path_browse
            // 
            this.btn_import_path_browse.Image = ((System.Drawing.Image)(resources.GetObject("btn_import_path_browse.Image")));
            this.btn_import_path_browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_import_path_browse.Location = new System.Drawing.Point(334, 17);
            this.btn_import_path_browse.Name = "btn_import_path_browse";
            this.btn_import_path_browse.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_import_path_browse.Size = new System.Drawing.Size(75, 25);
            this.btn_import_path_browse.TabIndex = 25;
            this.btn_import_path_browse.Text = "Browse";
            this.btn_import_path_browse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_import_path_browse.UseVisualStyleBackColor = true;
            this.btn_import_path_browse.Click += new System.EventHandler(this.btn_import_path_browse_Click);
            // 
            // gb_generelt
            // 
            this.gb_generelt.Controls.Add(this.tbx_account_no);
            this.gb_generelt.Controls.Add(this.label12);
            this.gb_generelt.Controls.Add(this.cbx_receive_invoices);
            this.gb_generelt.Controls.Add(this.cb_format);
            this.gb_generelt.Controls.Add(this.label8);
            this.gb_generelt.Controls.Add(this.cbx_send_orders);
            this.gb_generelt.Controls.Add(this.lbl_format);
            this.gb_generelt.Controls.Add(this.label7);
            this.gb_generelt.Controls.Add(this.cb_creditor_name);
            this.gb_generelt.Controls.Add(this.cb_creditor);
            this.gb_generelt.Controls.Add(this.label1);
            this.gb_generelt.Controls.Add(this.tbx_name);
            this.gb_generelt.Controls.Add(this.lbl_name);
            this.gb_generelt.Location = new System.Drawing.Point(8, 3);
            this.gb_generelt.Name = "gb_generelt";
            this.gb_generelt.Size = new System.Drawing.Size(421, 158);
            this.gb_generelt.TabIndex = 560;
            this.gb_generelt.Text = "Generelt";
            this.gb_generelt.Click += new System.EventHandler(this.gb_generelt_Click);
            // 
            // tbx_account_no
            // 
            this.tbx_account_no.Location = new System.Drawing.Point(105, 106);
            this.tbx_account_no.Name = "tbx_account_no";
            this.tbx_account_no.Size = new System.Drawing.Size(99, 20);
            this.tbx_account_no.TabIndex = 47;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 13);
            this.label12.TabIndex = 46;
            this.label12.Text = "Konto/Kunde nr.";
            // 
            // cbx_receive_invoices
            // 
            this.cbx_receive_invoices.Location = new System.Drawing.Point(339, 82);
            this.cbx_receive_invoices.Name = "cbx_receive_invoices";
            this.cbx_receive_invoices.Size = new System.Drawing.Size(25, 20);
            this.cbx_receive_invoices.TabIndex = 45;
            // 
            // cb_format
            // 
            this.cb_format.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_format.Enabled = false;
            this.cb_format.Location = new System.Drawing.Point(105, 79);
            this.cb_format.Name = "cb_format";
            this.cb_format.ReadOnly = true;
            this.cb_format.Size = new System.Drawing.Size(99, 21);
            this.cb_format.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(240, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Modtag fakturaer";
            ultraToolTipInfo5.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo5.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label8, ultraToolTipInfo5);
            // 
            // cbx_send_orders
            // 
            this.cbx_send_orders.Location = new System.Drawing.Point(339, 108);
            this.cbx_send_orders.Name = "cbx_send_orders";
            this.cbx_send_orders.Size = new System.Drawing.Size(25, 20);
            this.cbx_send_orders.TabIndex = 43;
            // 
            // lbl_format
            // 
            this.lbl_format.AutoSize = true;
            this.lbl_format.Location = new System.Drawing.Point(6, 83);
            this.lbl_format.Name = "lbl_format";
            this.lbl_format.Size = new System.Drawing.Size(39, 13);
            this.lbl_format.TabIndex = 1;
            this.lbl_format.Text = "Format";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "Send bestillinger";
            ultraToolTipInfo6.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo6.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label7, ultraToolTipInfo6);
            // 
            // cb_creditor_name
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.cb_creditor_name.Appearance = appearance15;
            this.cb_creditor_name.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_creditor_name.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_creditor_name.DisplayLayout.Appearance = appearance16;
            this.cb_creditor_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_creditor_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.cb_creditor_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor_name.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.cb_creditor_name.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_creditor_name.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_creditor_name.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_creditor_name.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.cb_creditor_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_creditor_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_creditor_name.DisplayLayout.Override.CellAppearance = appearance23;
            this.cb_creditor_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_creditor_name.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.cb_creditor_name.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cb_creditor_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_creditor_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.cb_creditor_name.DisplayLayout.Override.RowAppearance = appearance26;
            this.cb_creditor_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_creditor_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.cb_creditor_name.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_creditor_name.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_creditor_name.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_creditor_name.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_creditor_name.Location = new System.Drawing.Point(210, 51);
            this.cb_creditor_name.Name = "cb_creditor_name";
            this.cb_creditor_name.ReadOnly = true;
            this.cb_creditor_name.Size = new System.Drawing.Size(194, 22);
            this.cb_creditor_name.TabIndex = 41;
            ultraToolTipInfo7.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo7.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.cb_creditor_name, ultraToolTipInfo7);
            this.cb_creditor_name.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_creditor_InitializeLayout);
            this.cb_creditor_name.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_creditor_name_RowSelected);
            this.cb_creditor_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_creditor_name_KeyDown);
            // 
            // cb_creditor
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            this.cb_creditor.Appearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_creditor.DisplayLayout.Appearance = appearance29;
            this.cb_creditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_creditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.cb_creditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.cb_creditor.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_creditor.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_creditor.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_creditor.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.cb_creditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_creditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_creditor.DisplayLayout.Override.CellAppearance = appearance36;
            this.cb_creditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_creditor.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.cb_creditor.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.cb_creditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_creditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.cb_creditor.DisplayLayout.Override.RowAppearance = appearance39;
            this.cb_creditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_creditor.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.cb_creditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_creditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_creditor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_creditor.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_creditor.Location = new System.Drawing.Point(105, 51);
            this.cb_creditor.Name = "cb_creditor";
            this.cb_creditor.ReadOnly = true;
            this.cb_creditor.Size = new System.Drawing.Size(99, 22);
            this.cb_creditor.TabIndex = 31;
            ultraToolTipInfo8.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo8.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.cb_creditor, ultraToolTipInfo8);
            this.cb_creditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_creditor_InitializeLayout);
            this.cb_creditor.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cb_creditor_RowSelected);
            this.cb_creditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_creditor_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Kreditor";
            ultraToolTipInfo9.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo9.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label1, ultraToolTipInfo9);
            // 
            // tbx_name
            // 
            this.tbx_name.Location = new System.Drawing.Point(105, 25);
            this.tbx_name.Name = "tbx_name";
            this.tbx_name.Size = new System.Drawing.Size(299, 20);
            this.tbx_name.TabIndex = 10;
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(6, 25);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(36, 13);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "Navn:";
            // 
            // _oio_import_setting_Toolbars_Dock_Area_Top
            // 
            this._oio_import_setting_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._oio_import_setting_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._oio_import_setting_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._oio_import_setting_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._oio_import_setting_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._oio_import_setting_Toolbars_Dock_Area_Top.Name = "_oio_import_setting_Toolbars_Dock_Area_Top";
            this._oio_import_setting_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1203, 55);
            this._oio_import_setting_Toolbars_Dock_Area_Top.ToolbarsManager = this.ribbon_toolbar;
            // 
            // ribbon_toolbar
            // 
            this.ribbon_toolbar.DesignerFlags = 1;
            this.ribbon_toolbar.DockWithinContainer = this;
            this.ribbon_toolbar.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ribbon_toolbar.MdiMergeable = false;
            this.ribbon_toolbar.Office2007UICompatibility = false;
            this.ribbon_toolbar.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ribbon_toolbar.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ribbon_toolbar.Ribbon.Visible = true;
            this.ribbon_toolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _oio_import_setting_Toolbars_Dock_Area_Bottom
            // 
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 782);
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.Name = "_oio_import_setting_Toolbars_Dock_Area_Bottom";
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1203, 8);
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ribbon_toolbar;
            // 
            // _oio_import_setting_Toolbars_Dock_Area_Left
            // 
            this._oio_import_setting_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._oio_import_setting_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._oio_import_setting_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._oio_import_setting_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._oio_import_setting_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._oio_import_setting_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._oio_import_setting_Toolbars_Dock_Area_Left.Name = "_oio_import_setting_Toolbars_Dock_Area_Left";
            this._oio_import_setting_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 727);
            this._oio_import_setting_Toolbars_Dock_Area_Left.ToolbarsManager = this.ribbon_toolbar;
            // 
            // _oio_import_setting_Toolbars_Dock_Area_Right
            // 
            this._oio_import_setting_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._oio_import_setting_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._oio_import_setting_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._oio_import_setting_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._oio_import_setting_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._oio_import_setting_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1195, 55);
            this._oio_import_setting_Toolbars_Dock_Area_Right.Name = "_oio_import_setting_Toolbars_Dock_Area_Right";
            this._oio_import_setting_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 727);
            this._oio_import_setting_Toolbars_Dock_Area_Right.ToolbarsManager = this.ribbon_toolbar;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(8, 55);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1187, 727);
            this.mcTab.TabIndex = 10;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1183, 701);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // cb_put_line_to_module
            // 
            valueListItem1.DataValue = "Arbejdsordre";
            valueListItem1.DisplayText = "Arbejdsordre";
            valueListItem2.DataValue = "Projekt";
            valueListItem2.DisplayText = "Projekt";
            this.cb_put_line_to_module.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cb_put_line_to_module.Location = new System.Drawing.Point(110, 59);
            this.cb_put_line_to_module.Name = "cb_put_line_to_module";
            this.cb_put_line_to_module.NullText = "Arbejdsordre";
            this.cb_put_line_to_module.Size = new System.Drawing.Size(99, 21);
            this.cb_put_line_to_module.TabIndex = 29;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(14, 63);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel6.TabIndex = 30;
            this.ultraLabel6.Text = "Indlæs til modul";
            // 
            // oio_import_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 790);
            this.Controls.Add(this.mcTab);
            this.Controls.Add(this._oio_import_setting_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._oio_import_setting_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._oio_import_setting_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._oio_import_setting_Toolbars_Dock_Area_Top);
            this.Name = "oio_import_setting";
            this.Text = "OIO Import";
            this.Load += new System.EventHandler(this.OIO_import_setting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OIO_import_setting_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_oio_Import)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordreref_start_char)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ordreref_split_char)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_export)).EndInit();
            this.gb_export.ResumeLayout(false);
            this.gb_export.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_export_ftp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_export_path)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_orders)).EndInit();
            this.gb_orders.ResumeLayout(false);
            this.gb_orders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_import)).EndInit();
            this.gb_import.ResumeLayout(false);
            this.gb_import.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_import_product)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_import_ftp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_import_path)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_generelt)).EndInit();
            this.gb_generelt.ResumeLayout(false);
            this.gb_generelt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_receive_invoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_format)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbx_send_orders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_creditor_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_creditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_toolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_put_line_to_module)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
