/*
 * Keeps a table of import and export settings in a two-tab form. Tab 0 is a read-only grid list
 * and tab 1 holds detail editors bound to the grid's current row. Load fills the supplier and
 * product lookups, fetches the settings table, puts it in both a BindingSource and a DataSet, and
 * binds every editor to that BindingSource. Toolbar clicks and a grid double-click switch between
 * list mode and detail mode, and add, save, delete or cancel rows through the DbFunctionsAll
 * helpers. The start and split characters come from OIO_import_setting_xml, which reads the active
 * row's ParmXmlFile text and whose saved text is written back into that column on save. The
 * creditor number combo and the creditor name combo share one table and mirror each other's
 * selection by row index.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Functions;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using Loader = Landaro.Utilities.Loader;
namespace Landaro.ThirdParty.OIO_Purchase
{
    using Kreditor = Landaro.Utilities.EF.Kreditor;
    /// <summary>
    /// The form's mode is held only by which tab is enabled and selected. Every branch that leaves
    /// detail mode re-enables tab 0, disables tab 1, swaps the toolbar keys and calls
    /// SetMemGroupEnable with an empty string, and every branch that enters it does the reverse.
    /// </summary>
    public class oio_import_setting : Form
    {

        #region ** variabler

        /// <summary>
        /// Reassigned each time a wait form is shown, by Load and by both creditor F5 handlers.
        /// Each use shows, closes and disposes its own instance, so between uses the field holds a
        /// disposed form.
        /// </summary>
        public Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced in Load by the table from get_all_oio_import. That single instance is then the
        /// BindingSource's data and the DataSet's table, so edits made through the editors are the
        /// rows that save and delete work on.
        /// </summary>
        DataTable dt_oio_import = new DataTable();
        /// <summary>
        /// Holds the settings table only. Save, cancel and delete always find it by the name
        /// "oio_import_settings", never through dt_oio_import.
        /// </summary>
        DataSet ds_oio_import = new DataSet();
       
        /// <summary>
        /// Its Current row is what the detail editors show and what save and delete turn into a
        /// DataRow. Because the grid is bound to it as well, activating a grid row moves this
        /// position.
        /// </summary>
        BindingSource bs_oio_import = new BindingSource();
        /// <summary>
        /// Active suppliers only, filtered on is_active == 1. Both creditor combos use it as their
        /// list, and both F5 searches search it.
        /// </summary>
        DataTable dt_creditors = new DataTable();
        #endregion

      
        /// <summary>
        /// InitializeComponent runs first because the layout pass walks the controls it creates,
        /// and CreateTab uses this.Name, which InitializeComponent sets.
        /// </summary>
        public oio_import_setting()
        {
            InitializeComponent();

            // opsætning af exe
            StyleLayout.InitializeControlsLayout(this.Controls);
            // Copies the application path from the main cache into the menu library's cache before
            // the ribbon tabs are built from the menu code.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            //2,3,4 GB,NO,EN
            GlobalCache.Instance.LanguagePriFix = "GB";

            // åbne standard faneblade
            MenuClass.CreateTab(this.Name, ribbon_toolbar);            
        }




        #region ** general **

        /// <summary>
        /// The steps run in a fixed order. Lookup tables are filled first, then the settings table
        /// is loaded and wrapped, then the grid is bound, and the editor bindings come last, once
        /// the BindingSource has data. A failure anywhere in the try leaves every later binding
        /// unadded, so the editors that follow the failing step stay unbound.
        /// </summary>
        private void OIO_import_setting_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see keys before the focused control does, so the
            // general shortcuts work from any editor.
            KeyPreview = true;

            // FarveScema --> Infragistics
            Office2007ColorTable.ColorScheme = Office2007ColorScheme.Silver;

            // A new wait form is made for this load. The second argument of SetLoaderText is
            // passed through as given.
            _runWaitForm = new Loader.WaitFormSmall();
            _runWaitForm.Show(); // hvis wait form 
            _runWaitForm.SetLoaderText("Indlæser [ Købsordre ]", 100);

            try
            {
                // Each SetLoaderText call only updates the text shown on the open wait form before
                // the next lookup runs.
                _runWaitForm.SetLoaderText("Indlæser [ Kreditorer ]");
                //hente kreditor data for vælge import
                dt_creditors = ListConverter.ListConverter_ToDataTable(Functions.InMemoryLists.Suppliers().Where(w => w.is_active == 1).ToList(), "Kreditor");

                // GetStaticProductsList(true) runs before cb_import_product is bound to
                // GlobalVar.ProductList below.
                _runWaitForm.SetLoaderText("Indlæser [ Vare ]");
                //hente vare liste
                ProductTools.GetStaticProductsList(true); //henter globalt vare parameter

                // cb_creditor and cb_creditor_name share one table. The RowSelected handlers rely
                // on this, because they mirror selection by row index.
                cb_creditor.DataSource = dt_creditors;
                // Display and value are both the creditor number, so this combo's Text is the
                // number that the "creditor" column stores.
                cb_creditor.DisplayMember = "KreditorNr";
                cb_creditor.ValueMember = "KreditorNr";

                // Same table as cb_creditor, but it shows Navn while still keeping KreditorNr as
                // its value. Only cb_creditor is bound to the settings row. This combo follows it
                // through the RowSelected mirroring.
                cb_creditor_name.DataSource = dt_creditors;
                cb_creditor_name.DisplayMember = "Navn";
                cb_creditor_name.ValueMember = "KreditorNr";

                // The product combo shows and keeps VareNr, so its Text is what the "product"
                // column stores.
                cb_import_product.DataSource = GlobalVar.ProductList;
                cb_import_product.DisplayMember = "VareNr";
                cb_import_product.ValueMember = "VareNr";

                // This replaces the empty table made at construction. The old instance is no
                // longer referenced after this line.
                dt_oio_import = DBOioImportFunc.get_all_oio_import();

                // The BindingSource gets the table before the grid binding and the editor bindings
                // that follow, so they all start on its first row.
                bs_oio_import.DataSource = dt_oio_import;
                // Every later lookup goes through ds_oio_import.Tables["oio_import_settings"], so
                // the loaded table must carry that name. AcceptChanges marks the loaded rows as
                // unchanged, so only later edits count as pending changes.
                ds_oio_import.Tables.Add(dt_oio_import);
                ds_oio_import.AcceptChanges();

                //sæt grid til standard
                grid_oio_Import.SetDataBinding(bs_oio_import, "");

                // The enum is turned into a table with ID and Description columns. The stored
                // "format" value is the ID.
                oio_purchase_import_formats projenhedstyper = new oio_purchase_import_formats();
                DataTable dtType = new DataTable();
                // The type of the enum instance is passed, so the instance itself is used only to
                // get that type.
                dtType = SystemEnums.EnumToDataTable(projenhedstyper.GetType());

                // ID matches the integer kept in the row's "format" column, which is also the
                // value InitializeRow parses to build format_name.
                cb_format.DataSource = dtType;
                cb_format.DisplayMember = "Description";
                cb_format.ValueMember = "ID";

                // bind fields
                tbx_name.DataBindings.Add("Text", bs_oio_import, "name");
                // ReadValue pushes the current row's value into the control right away, instead of
                // waiting for the first position change on the binding source.
                cb_format.DataBindings.Add("Value", bs_oio_import, "format").ReadValue();

                // These checkbox bindings turn on formatting and write back only on validation.
                // Any code that reads the row must first make the editor lose focus, or the new
                // value is not in the row yet.
                cbx_send_orders.DataBindings.Add("Checked", bs_oio_import, "send_orders", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cbx_receive_invoices.DataBindings.Add("Checked", bs_oio_import, "receive_invoices", true, DataSourceUpdateMode.OnValidation).ReadValue();
                // Bound through Text with the default update mode, so the typed or selected
                // creditor number reaches the row when the combo is validated.
                cb_creditor.DataBindings.Add("Text", bs_oio_import, "creditor");
                tbx_account_no.DataBindings.Add("Text", bs_oio_import, "account_no");

                // The designer gives this combo only the items FTP and SFTP with LimitToList, so
                // the bound column receives one of those two strings.
                CbFtpProtocolType.DataBindings.Add("Value", bs_oio_import, "ftp_protocol_type");
                tbx_ftp_address.DataBindings.Add("Text", bs_oio_import, "ftp_address");
                tbx_ftp_folder_order.DataBindings.Add("Text", bs_oio_import, "ftp_folder_order");
                tbx_ftp_folder_invoice.DataBindings.Add("Text", bs_oio_import, "ftp_folder_invoice");
                tbx_ftp_username.DataBindings.Add("Text", bs_oio_import, "ftp_username");
                tbx_ftp_password.DataBindings.Add("Text", bs_oio_import, "ftp_password");

                tbx_import_path.DataBindings.Add("Text", bs_oio_import, "path_import");
                // Bound through Text like the creditor combo, so the row gets the VareNr text of
                // the chosen product.
                cb_import_product.DataBindings.Add("Text", bs_oio_import, "product");
                cbx_import_ftp.DataBindings.Add("Checked", bs_oio_import, "ftp_import", true, DataSourceUpdateMode.OnValidation).ReadValue();

                tbx_export_path.DataBindings.Add("Text", bs_oio_import, "path_export");
                cbx_export_ftp.DataBindings.Add("Checked", bs_oio_import, "ftp_export", true, DataSourceUpdateMode.OnValidation).ReadValue();

            }
            catch (Exception ex)
            {
                // On failure the wait form is closed here and the error is logged with a name
                // built from the current time, with slashes, spaces and colons removed or
                // replaced.
                _runWaitForm.SetLoaderText("Indlæser [ Fejl ]", 100);
                // The catch closes and disposes the wait form itself, because the code after the
                // try also closes it and the error path must not leave it open.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose(); // husk denne til sidst

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_settings.cs oio_files (#get_files)", ex, "");
            }

			// Closes the wait form on the normal path.
			_runWaitForm.SetLoaderText("Indlæser  [ Succesfuldt ]", 100);
			_runWaitForm.CloseWaitForm(200);
			_runWaitForm.Dispose(); // husk denne til sidst
		}

        /// <summary>
        /// KeyPreview is set in Load, so this handler gets keys before the focused editor does. It
        /// passes the form name and the raw key arguments to the shared shortcut runner.
        /// </summary>
        private void OIO_import_setting_KeyDown(object sender, KeyEventArgs e)
        {
            //shortcuts
            shortcuts kf = new shortcuts();
            kf.name = this.Name;
            kf.keys_pressed = e;
            shortcuts.run_general_shortcuts(kf);
        }

        #endregion

        #region ** grid_OIO_Import_fields

        /// <summary>
        /// Worked order of vc: name gets 1, the hidden format column 2, format_name 3 and creditor
        /// 4. Because the column loop hides everything first, adding a new visible column needs its
        /// own block here with vc raised before it.
        /// </summary>
        private void grid_OIO_Import_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // vc is raised before each placed column, so the visible columns get positions 1
            // upward in the order they are set up below.
            int vc = 0; // visiblepostion

            // view
            grid_oio_Import.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // farve headerstyle
            grid_oio_Import.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            // Cells are drawn as plain text, and with the row-select click action below a click
            // selects the row instead of entering a cell.
            grid_oio_Import.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            // Single-row selection matches the delete branch, which acts only when exactly one row
            // is selected.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // This replaces the designer's EditAndSelectText click action for the grid.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            //create a new Reference to the Band of the ValueList (which is Band 0 of the grid).
            var band = e.Layout.Bands[0];

            //loop through all columns of the band
            for (int ic = 0; ic <= band.Columns.Count - 1; ic++)
            {
                // Every column starts hidden, and only the ones set up below are shown again. New
                // columns in the data stay out of view unless they are added here.
                band.Columns[ic].Hidden = true;
                //start view filter
                GridFilter.@default = band.Columns[ic];
            }

            vc += 1;

            // navn
            band.Columns["name"].Header.Caption = "Navn";
            // The designer sets AutoFitStyle to ResizeAllColumns, so these widths are scaled to
            // fill the grid rather than kept as exact pixels.
            band.Columns["name"].Width = 100;
            band.Columns["name"].Header.VisiblePosition = vc;// rækkefølgen           
            band.Columns["name"].Hidden = false;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vc += 1;

            // format
            band.Columns["format"].Header.Caption = "Format";
            band.Columns["format"].Width = 350;
            band.Columns["format"].Header.VisiblePosition = vc;// rækkefølgen           
            // The raw format number stays hidden. The readable name in format_name is shown in its
            // place.
            band.Columns["format"].Hidden = true;
            band.Columns["format"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vc += 1;

            // format_name
            if (!band.Columns.Exists("format_name")) band.Columns.Add("format_name");
            // The column is unbound. It lives only in the grid band and not in dt_oio_import, so
            // its value is never saved.
            band.Columns["format_name"].DataType = typeof(string);
            band.Columns["format_name"].Hidden = false;
            band.Columns["format_name"].Header.Caption = "Format";
            band.Columns["format_name"].Header.VisiblePosition = vc;
            band.Columns["format_name"].Width = 50;
            // format_name is computed in InitializeRow and is never typed into.
            band.Columns["format_name"].CellActivation = Activation.Disabled;

            vc += 1;

            // kreditor
            band.Columns["creditor"].Header.Caption = "Kreditor";
            band.Columns["creditor"].Width = 100;
            band.Columns["creditor"].Header.VisiblePosition = vc;// rækkefølgen          
            band.Columns["creditor"].Hidden = false;
            band.Columns["creditor"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Runs last, so any override setting the helper also sets replaces the one set above.
            ultragrid.set_grid_override_settings(grid_oio_Import, true, true, true, false, null, null);
        }

        /// <summary>
        /// Runs for each row the grid creates or refreshes, including a row added by "add". An
        /// empty or null format leaves format_name as it is. A format of "1" parses to 1 and is
        /// cast to the enum. The cast does not check that the value is defined, so the description
        /// shown is whatever GetDescription returns for it. Exceptions are logged and do not stop
        /// the grid.
        /// </summary>
        private void grid_oio_Import_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Cells["format"].Value != null && !String.IsNullOrEmpty(e.Row.Cells["format"].Value.ToString()))
                {
                    var val = 0;
                    // A value that does not parse leaves val at 0, which is shown as the
                    // description of enum value 0.
                    int.TryParse(e.Row.Cells["format"].Value.ToString(), out val);
                    var enum_wip = (oio_purchase_import_formats)val;
                    e.Row.Cells["format_name"].Value = SystemEnums.GetDescription(enum_wip);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import_setting.cs grid_oio_Import_InitializeRow (#format_name)", ex, "");
            }


        }

        /// <summary>
        /// Does what "edit" does, but without the active-row check, since a double-click always
        /// comes from a row.
        /// </summary>
        private void grid_OIO_Import_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Tab 0 is the list and tab 1 is the detail page. Only one of them is enabled at a
            // time, so the grid cannot move to another row while a row is being edited.
            if (mcTab.SelectedTab.Index != 1)
            {
                // Both SelectedTab and ActiveTab are set so that the shown page and the active tab
                // match.
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }

            mcTab.Tabs[1].Enabled = true;
            mcTab.Tabs[0].Enabled = false;

            // fix toolbar & mini burger
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", ribbon_toolbar);
            // The same four group boxes are switched with "enable" on entering detail mode and
            // with an empty string on leaving it. The group holding the start and split character
            // editors is not one of them.
            DbFunctionsAll.SetMemGroupEnable(gb_generelt, "enable");
            DbFunctionsAll.SetMemGroupEnable(gb_import, "enable");
            DbFunctionsAll.SetMemGroupEnable(gb_export, "enable");
            DbFunctionsAll.SetMemGroupEnable(gb_orders, "enable");
        }

        /// <summary>
        /// Dispatches toolbar clicks by tool key, and keys not listed here do nothing. Moving focus
        /// to mcTab first validates the editor that had focus. Bindings with OnValidation update
        /// write their value into the row at that point, before save or delete read it.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Close open controls
            mcTab.Focus();

            // Tool keys are compared in lower case, so the case used in the toolbar definition
            // does not matter.
            var tools = e.Tool.Key.ToLower();
            // Only the delete branch uses this, to hold the confirmation answer.
            DialogResult result;
            switch (tools)
            {
                case "exitform":
                    this.Close();
                    break;

                case "delete":
                    // Without an active row and exactly one selected row, nothing is deleted, and
                    // the branch still falls through to the return to list mode below.
                    if (grid_oio_Import.ActiveRow != null && grid_oio_Import.Selected.Rows.Count == 1)
                    {
                        result = DialogResult.No;
                        result = LandaroMessageBox.Show("Vil du slette ( " + grid_oio_Import.ActiveRow.Cells["name"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Yes)
                        {
                            // The row is taken from the BindingSource's Current. The grid is bound
                            // to the same source, so this is the row the grid shows as active.
                            DataRow r = ((DataRowView)bs_oio_import.Current).Row;
                            // The delete and save helpers take a row index in the DataSet table,
                            // not the grid position. The two can differ when the grid is sorted or
                            // filtered.
                            int indexx = ds_oio_import.Tables["oio_import_settings"].Rows.IndexOf(r);

                            // DoDelete gets the table, the row index and the key column name. Only
                            // a return of 1 continues to remove the row locally. Any other result
                            // leaves the row in the table.
                            var re = DbFunctionsAll.DoDelete(ds_oio_import.Tables["oio_import_settings"], indexx, "id");
                            if (re == 1)
                            {
                                // The row above is taken before Delete, while ActiveRow still
                                // refers to the row being removed. A first row gives -1, and then
                                // nothing is re-activated.
                                int ip = grid_oio_Import.ActiveRow.ListIndex - 1;

                                // DataRow.Delete marks a loaded row as Deleted, and it removes a
                                // row that was only added and never accepted at once.
                                ds_oio_import.Tables["oio_import_settings"].Rows[indexx].Delete();

                                if (ip >= 0)
                                {

                                    // The row above keeps its list index after the deletion, so
                                    // Rows[ip] is still that row.
                                    grid_oio_Import.Rows[ip].Activate();
                                    grid_oio_Import.Rows[ip].Selected = true;
                                }
                                // Accepting changes drops the deleted row from the table, so a
                                // later save does not send the delete again.
                                ds_oio_import.AcceptChanges();

                            }
                        }
                    }

                    // This runs whether or not anything was deleted, so the toolbar button always
                    // leads back to the list page in read-only mode.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                    mcTab.Tabs[1].Enabled = false;
                    mcTab.Tabs[0].Enabled = true;

                    // fix toolbar & mini burger
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", ribbon_toolbar);
                    DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_import, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_export, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_orders, "");
                    break;

                // Detail mode is entered before the row is added, so the new row opens in enabled
                // editors.
                case "add":
                    if (mcTab.SelectedTab.Index != 1)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                    mcTab.Tabs[1].Enabled = true;
                    mcTab.Tabs[0].Enabled = false;

                    // fix toolbar & mini burger
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", ribbon_toolbar);
                    DbFunctionsAll.SetMemGroupEnable(gb_generelt, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_import, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_export, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_orders, "enable");

                    // A new row gets empty strings and format 0 instead of DBNull. The bound
                    // editors and the format-name lookup then start from a defined value.
                    DataRow nr = ds_oio_import.Tables["oio_import_settings"].NewRow();
                    // Company comes from the active company id, and c_date and c_by record the
                    // creation time and user. These columns are set only here and not through
                    // editors.
                    nr["Company"] = GlobalVar.ActiveId;
                    nr["name"] = "";
                    nr["format"] = 0;
                    nr["path_import"] = "";
                    nr["path_export"] = "";
                    nr["creditor"] = "";

                    nr["c_date"] = DateTime.Now;
                    nr["c_by"] = GlobalVar._CurrentUserId;

                    // hele filen
                    OIO_import_setting_xml.get_settings("");
                    // These boxes are filled from the same call AfterRowActivate makes when no row
                    // is active, so a new row starts with those start and split values.
                    tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                    tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;

                    // Adding the row raises the grid's InitializeRow, which builds format_name
                    // from the format of 0 set above.
                    ds_oio_import.Tables["oio_import_settings"].Rows.Add(nr);
                    // The new row is assumed to show last in the grid. Activating it moves the
                    // binding source, so the detail editors show the new row.
                    grid_oio_Import.Rows[grid_oio_Import.Rows.Count - 1].Activate();
                    grid_oio_Import.Rows[grid_oio_Import.Rows.Count - 1].Selected = true;
                    // Refresh redraws the grid after the new row has been activated and selected.
                    grid_oio_Import.Refresh();
                    break;

                // Everything up to the tab switch is in the try. An exception leaves the form in
                // detail mode with the editors enabled, and shows the error box.
                case "save":
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // A null Current makes .Row throw, and a row that is not in the table
                        // gives an index of -1, which throws at the first Rows[indexx] below. Both
                        // end in the catch.
                        DataRow r = ((DataRowView)bs_oio_import.Current).Row;
                        int indexx = ds_oio_import.Tables["oio_import_settings"].Rows.IndexOf(r);

                        //kreditor settings

                        OIO_import_setting_xml.start_char_oio_order_reference = tb_ordreref_start_char.Text;
                        // The static start and split values on OIO_import_setting_xml are set from
                        // the boxes before save_settings runs, so it saves what the boxes show.
                        OIO_import_setting_xml.split_char_oio_order_reference = tb_ordreref_split_char.Text;
                        OIO_import_setting_xml.save_settings();

                        // The text returned by save_settings is stored in ParmXmlFile. When the
                        // row is activated again, AfterRowActivate reads it back.
                        ds_oio_import.Tables["oio_import_settings"].Rows[indexx]["ParmXmlFile"] = OIO_import_setting_xml.save_settings();

                        // The boxes are refilled from the static values after saving, so they show
                        // what was stored.
                        tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                        tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;

                        // The position is read before DoInsertUpdateCancel runs, which takes the
                        // BindingSource, the DataSet, the table name and the key column.
                        var inin = bs_oio_import.Position;
                        // The row is saved only after ParmXmlFile has been set, so the settings
                        // document goes out in the same write.
                        var da = DbFunctionsAll.DoInsertUpdateCancel("save", bs_oio_import, ds_oio_import, "oio_import_settings", 1, true, "id");

                        if (mcTab.SelectedTab.Index != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[0].Enabled = true;

                        // fix toolbar & mini burger
                        MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", ribbon_toolbar);
                        DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_import, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_export, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_orders, "");

                    }
                    catch
                    {
                        // Nothing is logged here. The message box is the only sign of the failure,
                        // and the row keeps its unsaved edits.
                        LandaroMessageBox.Show("Fejl i opdatering! Prøv igen", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // The cursor is reset after both the success path and the failure path.
                    Cursor.Current = Cursors.Default;
                    break;

                case "edit":
                    // A row counts as editable only when there is an active row with a real index.
                    // Edit does nothing otherwise, and the list page stays active.
                    bool la = grid_oio_Import.ActiveRow != null ? grid_oio_Import.ActiveRow.Index != -1 : false;
                    if (la == true)
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }
                        mcTab.Tabs[1].Enabled = true;
                        mcTab.Tabs[0].Enabled = false;

                        // fix toolbar & mini burger
                        MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete", ribbon_toolbar);
                        DbFunctionsAll.SetMemGroupEnable(gb_generelt, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_import, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_export, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_orders, "enable");
                    }
                    break;

                case "cancel":
                    // Cancel returns the binding source's pending edits through the shared helper
                    // before switching back to the list page.
                    var resultat = DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_oio_import, ds_oio_import, "oio_import_settings", 1, true, "id");

                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                    mcTab.Tabs[1].Enabled = false;
                    mcTab.Tabs[0].Enabled = true;

                    // fix toolbar & mini burger
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete", "save|cancel", ribbon_toolbar);
                    DbFunctionsAll.SetMemGroupEnable(gb_generelt, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_import, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_export, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_orders, "");

                    break;
            }
        }

        #endregion

        #region ** import & export **

        /// <summary>
        /// Both browse buttons share the one folder_select dialog, and each seeds it with its own
        /// box's current path.
        /// </summary>
        private void btn_import_path_browse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. The text changes only on OK, and the binding
            // picks it up when the editor is validated.
            folder_select.SelectedPath = tbx_import_path.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_import_path.Text = folder_select.SelectedPath;

            tbx_import_path.Focus();
        }

        /// <summary>
        /// Same steps as the import browse, for the export path and the path_export column.
        /// </summary>
        private void btn_export_path_browse_Click(object sender, EventArgs e)
        {
            folder_select.SelectedPath = tbx_export_path.Text;
            if (folder_select.ShowDialog() == DialogResult.OK)
                tbx_export_path.Text = folder_select.SelectedPath;

            tbx_export_path.Focus();
        }

        #endregion

        #region ** Kreditor & Vare **
        // KREDITOR
        private void cb_creditor_KeyDown(object sender, KeyEventArgs e)
        {
            // The handler is attached only to cb_creditor, so the sender is that combo.
            UltraCombo uc = (UltraCombo)sender;
            // F5 search is only offered while the combo is editable, which means in add or edit
            // mode.
            if (e.KeyCode == Keys.F5 && !uc.ReadOnly)
            {
                // The shared wait-form field is reused for this search, and it is disposed again
                // before the search dialog opens.
                _runWaitForm = new Loader.WaitFormSmall();
                _runWaitForm.Show(); // hvis wait form 
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ].." , 100);

                // The creditor table is only rebuilt when it is empty. A filled table is reused as
                // it is for the F5 search.
                if (dt_creditors.Rows.Count == 0)
                {
                    // The new table is assigned to the field, which the F5 searches read.
                    dt_creditors = ListConverter.ListConverter_ToDataTable(Functions.InMemoryLists.Suppliers().Where(w => w.is_active == 1).ToList(), "Kreditor");
                }

                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]" , 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose(); // husk denne til sidst

                DialogResult result = DialogResult.None;
                // The last argument is the column the search matches against. This combo searches
                // on number, and the name combo searches on "Navn".
                string a = F5_search.search_of_creditors(dt_creditors, uc.Text, ref result, "KreditorNr");
                // The result comes back through the ref argument, and only OK lets the returned
                // text replace the combo's text.
                if (result == DialogResult.OK)
                {
                    // An empty result leaves the typed text as it is, even when the dialog returns
                    // OK.
                    if (a != "")
                        uc.Text = a;
                }
            }
        }

        private void cb_creditor_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // Both combos are bound to dt_creditors, so the same row index names the same creditor
            // in each. The name combo's handler is detached while it is synced, so its RowSelected
            // does not sync this combo back.
            cb_creditor_name.RowSelected -= new RowSelectedEventHandler(cb_creditor_name_RowSelected);
            // Any exception from the mirroring is absorbed by the empty catch. The re-attach line
            // after the try runs in every case, so the name combo's handler is never left
            // detached.
            try
            {
                // A null selected row or an index of -1 means no creditor was picked, and the name
                // combo is left as it is.
                if (cb_creditor.SelectedRow != null && cb_creditor.SelectedRow.Index > -1)
                {
                    int ia = cb_creditor.SelectedRow.Index;
                    // The row is activated and then selected, the same pair of steps the settings
                    // grid uses.
                    cb_creditor_name.Rows[ia].Activate();
                    cb_creditor_name.Rows[ia].Selected = true;
                }
            }
            catch
            {
            }

            cb_creditor_name.RowSelected += new RowSelectedEventHandler(cb_creditor_name_RowSelected);
        }

        private void cb_creditor_name_KeyDown(object sender, KeyEventArgs e)
        {
            // The handler is attached only to cb_creditor_name. The steps match
            // cb_creditor_KeyDown, except the search matches on "Navn".
            UltraCombo uc = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !uc.ReadOnly)
            {

                _runWaitForm = new Loader.WaitFormSmall();
                _runWaitForm.Show(); // hvis wait form 
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ].." , 100);
                // As in the number combo, the table is rebuilt only when it has no rows.
                if (dt_creditors.Rows.Count == 0)
                {
                    dt_creditors = ListConverter.ListConverter_ToDataTable<Kreditor>(Functions.InMemoryLists.Suppliers().Where(w => w.is_active == 1).ToList(), "Kreditor");
                }
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]" , 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose(); // husk denne til sidst

                DialogResult result = DialogResult.None;
                string a = F5_search.search_of_creditors(dt_creditors, uc.Text, ref result, "Navn");
                if (result == DialogResult.OK)
                {
                    if (a != "")
                        uc.Text = a;
                }
            }
        }

        private void cb_creditor_name_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // Same index mirroring as cb_creditor_RowSelected, in the other direction. The handler
            // is detached to stop the two combos from triggering each other.
            cb_creditor.RowSelected -= new RowSelectedEventHandler(cb_creditor_RowSelected);
            // Unlike the number combo's handler, there is no null check on SelectedRow. A missing
            // selection throws inside the try and ends in the empty catch, and the handler below
            // is still re-attached.
            try
            {
                if (cb_creditor_name.SelectedRow.Index > -1)
                {
                    int ia = cb_creditor_name.SelectedRow.Index;
                    cb_creditor.Rows[ia].Activate();
                    cb_creditor.Rows[ia].Selected = true;
                }
            }
            catch
            {
            }

            cb_creditor.RowSelected += new RowSelectedEventHandler(cb_creditor_RowSelected);
        }

        /// <summary>
        /// Attached to both creditor combos in the designer. The columns KreditorNr and Navn must
        /// exist in dt_creditors, the same names Load uses as display and value members.
        /// </summary>
        private void cb_creditor_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int vc = 0; // visiblepostion

            //create a new Reference to the Band of the ValueList (which is Band 0 of the grid).
            var band = e.Layout.Bands[0];

            //loop through all columns of the band
            for (int ic = 0; ic <= band.Columns.Count - 1; ic++)
            {
                // All columns start hidden, so only the number and the name appear in the
                // drop-down.
                band.Columns[ic].Hidden = true;
                //start view filter
                GridFilter.@default = band.Columns[ic];
            }

            vc += 1;

            // kreditor nr
            band.Columns["KreditorNr"].Header.Caption = "Kreditor";
            band.Columns["KreditorNr"].Width = 100;
            band.Columns["KreditorNr"].Header.VisiblePosition = vc;// rækkefølgen           
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Cells are display only and header sorting is off, so both drop-downs keep
            // dt_creditors' row order. The index-based mirroring between the two combos relies on
            // that order.
            band.Columns["KreditorNr"].CellActivation = Activation.Disabled;
            band.Columns["KreditorNr"].SortIndicator = SortIndicator.Disabled;

            vc += 1;

            // kreditor navn
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 250;
            band.Columns["Navn"].Header.VisiblePosition = vc;// rækkefølgen           
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.Disabled;
            band.Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            // Extended selection and whole-row click apply to the drop-down list of both creditor
            // combos, which share this layout handler.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        // PRODUKT
        private void cb_product_KeyDown(object sender, KeyEventArgs e)
        {
            // Attached to cb_import_product. No wait form or local table is used. The typed text
            // and the form name go straight to the product search.
            UltraCombo uc = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !uc.ReadOnly)
            {
                DialogResult result = DialogResult.None;

                // The form name is passed to the product search together with the typed text.
                string a =
                    F5_search.search_of_products(uc.Text, ref result, Name);

                // As with the creditor search, only an OK result with a non-empty value changes
                // the combo's text.
                if (result == DialogResult.OK)
                {
                    if (a != "")
                        uc.Text = a;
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
            cb_import_product.RowSelected -= new RowSelectedEventHandler(cb_product_RowSelected);
            cb_import_product.RowSelected += new RowSelectedEventHandler(cb_product_RowSelected);
        }

        /// <summary>
        /// Lays out the product drop-down. The VareNr and Navn columns must exist in
        /// GlobalVar.ProductList.
        /// </summary>
        private void cb_product_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int vc = 0; // visiblepostion

            //create a new Reference to the Band of the ValueList (which is Band 0 of the grid).
            var band = e.Layout.Bands[0];

            //loop through all columns of the band
            for (int ic = 0; ic <= band.Columns.Count - 1; ic++)
            {
                band.Columns[ic].Hidden = true;
                //start view filter
                GridFilter.@default = band.Columns[ic];
            }

            vc += 1;

            // product nr
            band.Columns["VareNr"].Header.Caption = "Vare";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = vc;// rækkefølgen           
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // As in the creditor layout, cells cannot be activated and the headers do not sort.
            band.Columns["VareNr"].CellActivation = Activation.Disabled;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;

            vc += 1;

            // product navn
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 250;
            band.Columns["Navn"].Header.VisiblePosition = vc;// rækkefølgen           
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.Disabled;
            band.Columns["Navn"].SortIndicator = SortIndicator.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }


        #endregion

        private void gb_generelt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires each time a grid row becomes active, so the start and split boxes always follow
        /// the row shown in the editors. A row with DBNull in ParmXmlFile gives "" through
        /// ToString, the same argument the no-row branch passes. A newly added row is one example.
        /// </summary>
        private void grid_oio_Import_AfterRowActivate(object sender, EventArgs e)
        {
            // With no active row, the else branch loads settings with an empty string, as "add"
            // does.
            if (grid_oio_Import.ActiveRow != null)
            {
                // henter fil fra aktivt række
                var file_path = grid_oio_Import.ActiveRow.Cells["ParmXmlFile"] != null ? grid_oio_Import.ActiveRow.Cells["ParmXmlFile"].Value.ToString() : "";
                //kreditor settings
                OIO_import_setting_xml.get_settings(file_path);
                tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
            }
            else
            {
                // hele filen
                OIO_import_setting_xml.get_settings("");
                tb_ordreref_start_char.Text = OIO_import_setting_xml.start_char_oio_order_reference;
                tb_ordreref_split_char.Text = OIO_import_setting_xml.split_char_oio_order_reference;
            }
        }

        #region ** designer **

        /// <summary>
        /// The container that owns ribbon_toolbar and ToolTips, which are constructed with it in
        /// InitializeComponent. Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The toolbar manager whose ToolClick goes to ultraToolbarsManager1_ToolClick. Its tool
        /// keys are the lowercase strings that method switches on.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ribbon_toolbar;
        /// <summary>
        /// The list grid on tab 0. It is bound to bs_oio_import, and its InitializeLayout,
        /// InitializeRow, AfterRowActivate and DoubleClickRow handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_oio_Import;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _oio_import_setting_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox gb_generelt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_import_path;
        private Infragistics.Win.Misc.UltraLabel lbl_path;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.Label lbl_format;
        /// <summary>
        /// One dialog shared by the import and the export browse buttons.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folder_select;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_format;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both creditor combos are drop-down lists that start read-only. The F5 search in their
        /// KeyDown handlers is only offered once ReadOnly is off.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_creditor;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_creditor_name;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_import_product;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Tab 0, "Liste", holds the grid and tab 1, "Generelt", holds the group boxes. The mode
        /// code always refers to the tabs by these indexes.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private Infragistics.Win.Misc.UltraGroupBox gb_orders;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraGroupBox gb_import;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_receive_invoices;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_send_orders;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_import_ftp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.Misc.UltraGroupBox gb_export;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_export_ftp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_export_path;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// This box and tb_ordreref_split_char take one character each and start read-only. They
        /// are not bound to the row and are filled from OIO_import_setting_xml instead.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_start_char;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_split_char;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbFtpProtocolType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ftp_address;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ftp_username;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ftp_password;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ftp_folder_order;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ftp_folder_invoice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_name;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_account_no;
        private Infragistics.Win.Misc.UltraButton btn_import_path_browse;
        private Infragistics.Win.Misc.UltraButton btn_export_path_browse;

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and base.Dispose runs
        /// in both cases.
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
        /// Builds the two tab pages, the group boxes, the editors, the tooltips and the toolbar
        /// dock areas, and wires every event handler the form uses. It sets all text editors and
        /// combos to read-only and disables the import and export FTP checkboxes and the protocol
        /// combo. It adds the FTP and SFTP items, and hooks Load and KeyDown on the form. Each
        /// control is wrapped in BeginInit and SuspendLayout calls that are ended at the bottom, so
        /// layout runs once after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vælg kreditor som købsordren skal oprette med.", Infragistics.Win.ToolTipImage.Default, "Kreditor", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.gb_orders = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbFtpProtocolType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbx_ftp_address = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_ftp_username = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_ftp_password = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_ftp_folder_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_ftp_folder_invoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_import_product = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbx_import_ftp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_path = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.tbx_import_path = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_generelt = new Infragistics.Win.Misc.UltraGroupBox();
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
            this.lbl_name = new System.Windows.Forms.Label();
            this.tbx_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_account_no = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._oio_import_setting_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ribbon_toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._oio_import_setting_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._oio_import_setting_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._oio_import_setting_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.folder_select = new System.Windows.Forms.FolderBrowserDialog();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.btn_import_path_browse = new Infragistics.Win.Misc.UltraButton();
            this.btn_export_path_browse = new Infragistics.Win.Misc.UltraButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.CbFtpProtocolType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_username)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_folder_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_folder_invoice)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tbx_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_account_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_toolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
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
            this.grid_oio_Import.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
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
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.tb_ordreref_start_char);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tb_ordreref_split_char);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 271);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(421, 88);
            this.ultraGroupBox1.TabIndex = 563;
            this.ultraGroupBox1.Text = "Import (Faktura Ordrereferance => Arbejdsordre)";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 34);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(230, 14);
            this.ultraLabel5.TabIndex = 28;
            this.ultraLabel5.Text = "BEMÆRK alle linjer påføres denne referance";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(11, 22);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(378, 14);
            this.ultraLabel4.TabIndex = 27;
            this.ultraLabel4.Text = "Start/Skille tegn bruges til at påføre indkøbs referance på Arbejdordrelinjer.";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(11, 60);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel3.TabIndex = 25;
            this.ultraLabel3.Text = "Start tegn";
            // 
            // tb_ordreref_start_char
            // 
            this.tb_ordreref_start_char.Location = new System.Drawing.Point(73, 56);
            this.tb_ordreref_start_char.MaxLength = 1;
            this.tb_ordreref_start_char.Name = "tb_ordreref_start_char";
            this.tb_ordreref_start_char.ReadOnly = true;
            this.tb_ordreref_start_char.Size = new System.Drawing.Size(36, 21);
            this.tb_ordreref_start_char.TabIndex = 26;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(134, 60);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel2.TabIndex = 23;
            this.ultraLabel2.Text = "Split tegn";
            // 
            // tb_ordreref_split_char
            // 
            this.tb_ordreref_split_char.Location = new System.Drawing.Point(193, 56);
            this.tb_ordreref_split_char.MaxLength = 1;
            this.tb_ordreref_split_char.Name = "tb_ordreref_split_char";
            this.tb_ordreref_split_char.ReadOnly = true;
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
            this.gb_export.Location = new System.Drawing.Point(435, 202);
            this.gb_export.Name = "gb_export";
            this.gb_export.Size = new System.Drawing.Size(421, 77);
            this.gb_export.TabIndex = 562;
            this.gb_export.Text = "Eksport (Bestillinger)";
            // 
            // cbx_export_ftp
            // 
            this.cbx_export_ftp.Enabled = false;
            this.cbx_export_ftp.Location = new System.Drawing.Point(110, 51);
            this.cbx_export_ftp.Name = "cbx_export_ftp";
            this.cbx_export_ftp.Size = new System.Drawing.Size(120, 20);
            this.cbx_export_ftp.TabIndex = 49;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel1.TabIndex = 23;
            this.ultraLabel1.Text = "Mappe";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 53);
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
            this.tbx_export_path.Location = new System.Drawing.Point(110, 25);
            this.tbx_export_path.Name = "tbx_export_path";
            this.tbx_export_path.ReadOnly = true;
            this.tbx_export_path.Size = new System.Drawing.Size(218, 21);
            this.tbx_export_path.TabIndex = 24;
            // 
            // gb_orders
            // 
            this.gb_orders.Controls.Add(this.CbFtpProtocolType);
            this.gb_orders.Controls.Add(this.ultraLabel8);
            this.gb_orders.Controls.Add(this.label10);
            this.gb_orders.Controls.Add(this.label6);
            this.gb_orders.Controls.Add(this.label5);
            this.gb_orders.Controls.Add(this.label4);
            this.gb_orders.Controls.Add(this.label3);
            this.gb_orders.Controls.Add(this.tbx_ftp_address);
            this.gb_orders.Controls.Add(this.tbx_ftp_username);
            this.gb_orders.Controls.Add(this.tbx_ftp_password);
            this.gb_orders.Controls.Add(this.tbx_ftp_folder_order);
            this.gb_orders.Controls.Add(this.tbx_ftp_folder_invoice);
            this.gb_orders.Location = new System.Drawing.Point(435, 3);
            this.gb_orders.Name = "gb_orders";
            this.gb_orders.Size = new System.Drawing.Size(421, 193);
            this.gb_orders.TabIndex = 562;
            this.gb_orders.Text = "Ftp adgang";
            // 
            // CbFtpProtocolType
            // 
            this.CbFtpProtocolType.Enabled = false;
            valueListItem1.DataValue = "FTP";
            valueListItem1.DisplayText = "FTP";
            valueListItem2.DataValue = "SFTP";
            valueListItem2.DisplayText = "SFTP";
            this.CbFtpProtocolType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.CbFtpProtocolType.LimitToList = true;
            this.CbFtpProtocolType.Location = new System.Drawing.Point(110, 25);
            this.CbFtpProtocolType.Name = "CbFtpProtocolType";
            this.CbFtpProtocolType.ReadOnly = true;
            this.CbFtpProtocolType.Size = new System.Drawing.Size(84, 21);
            this.CbFtpProtocolType.TabIndex = 674;
            // 
            // ultraLabel8
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance2;
            this.ultraLabel8.Location = new System.Drawing.Point(11, 28);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel8.TabIndex = 675;
            this.ultraLabel8.Text = "Protocol type";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(11, 164);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 48;
            this.label10.Text = "Folder ( faktura )";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(11, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Password";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(11, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Brugernavn";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Folder ( bestilling )";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Adresse";
            // 
            // tbx_ftp_address
            // 
            this.tbx_ftp_address.Location = new System.Drawing.Point(110, 52);
            this.tbx_ftp_address.Name = "tbx_ftp_address";
            this.tbx_ftp_address.ReadOnly = true;
            this.tbx_ftp_address.Size = new System.Drawing.Size(299, 21);
            this.tbx_ftp_address.TabIndex = 568;
            // 
            // tbx_ftp_username
            // 
            this.tbx_ftp_username.Location = new System.Drawing.Point(110, 79);
            this.tbx_ftp_username.Name = "tbx_ftp_username";
            this.tbx_ftp_username.ReadOnly = true;
            this.tbx_ftp_username.Size = new System.Drawing.Size(299, 21);
            this.tbx_ftp_username.TabIndex = 567;
            // 
            // tbx_ftp_password
            // 
            this.tbx_ftp_password.Location = new System.Drawing.Point(110, 106);
            this.tbx_ftp_password.Name = "tbx_ftp_password";
            this.tbx_ftp_password.ReadOnly = true;
            this.tbx_ftp_password.Size = new System.Drawing.Size(299, 21);
            this.tbx_ftp_password.TabIndex = 566;
            // 
            // tbx_ftp_folder_order
            // 
            this.tbx_ftp_folder_order.Location = new System.Drawing.Point(110, 133);
            this.tbx_ftp_folder_order.Name = "tbx_ftp_folder_order";
            this.tbx_ftp_folder_order.ReadOnly = true;
            this.tbx_ftp_folder_order.Size = new System.Drawing.Size(299, 21);
            this.tbx_ftp_folder_order.TabIndex = 565;
            // 
            // tbx_ftp_folder_invoice
            // 
            this.tbx_ftp_folder_invoice.Location = new System.Drawing.Point(110, 160);
            this.tbx_ftp_folder_invoice.Name = "tbx_ftp_folder_invoice";
            this.tbx_ftp_folder_invoice.ReadOnly = true;
            this.tbx_ftp_folder_invoice.Size = new System.Drawing.Size(299, 21);
            this.tbx_ftp_folder_invoice.TabIndex = 564;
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
            this.gb_import.Location = new System.Drawing.Point(8, 152);
            this.gb_import.Name = "gb_import";
            this.gb_import.Size = new System.Drawing.Size(421, 113);
            this.gb_import.TabIndex = 561;
            this.gb_import.Text = "Import (Faktura)";
            // 
            // cb_import_product
            // 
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
            this.cb_import_product.Location = new System.Drawing.Point(110, 50);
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
            this.cbx_import_ftp.Enabled = false;
            this.cbx_import_ftp.Location = new System.Drawing.Point(110, 83);
            this.cbx_import_ftp.Name = "cbx_import_ftp";
            this.cbx_import_ftp.Size = new System.Drawing.Size(120, 20);
            this.cbx_import_ftp.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 54);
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
            this.lbl_path.Location = new System.Drawing.Point(11, 27);
            this.lbl_path.Name = "lbl_path";
            this.lbl_path.Size = new System.Drawing.Size(60, 23);
            this.lbl_path.TabIndex = 23;
            this.lbl_path.Text = "Mappe";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 85);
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
            this.tbx_import_path.Location = new System.Drawing.Point(110, 23);
            this.tbx_import_path.Name = "tbx_import_path";
            this.tbx_import_path.ReadOnly = true;
            this.tbx_import_path.Size = new System.Drawing.Size(218, 21);
            this.tbx_import_path.TabIndex = 24;
            // 
            // gb_generelt
            // 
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
            this.gb_generelt.Controls.Add(this.lbl_name);
            this.gb_generelt.Controls.Add(this.tbx_name);
            this.gb_generelt.Controls.Add(this.tbx_account_no);
            this.gb_generelt.Location = new System.Drawing.Point(8, 3);
            this.gb_generelt.Name = "gb_generelt";
            this.gb_generelt.Size = new System.Drawing.Size(421, 143);
            this.gb_generelt.TabIndex = 560;
            this.gb_generelt.Text = "Generelt";
            this.gb_generelt.Click += new System.EventHandler(this.gb_generelt_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 109);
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
            this.cb_format.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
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
            this.lbl_format.Location = new System.Drawing.Point(11, 83);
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
            this.cb_creditor_name.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_creditor_name.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_creditor_name.DisplayLayout.Appearance = appearance15;
            this.cb_creditor_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_creditor_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.cb_creditor_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor_name.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.cb_creditor_name.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_creditor_name.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_creditor_name.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_creditor_name.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.cb_creditor_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_creditor_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_creditor_name.DisplayLayout.Override.CellAppearance = appearance22;
            this.cb_creditor_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_creditor_name.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor_name.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.cb_creditor_name.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.cb_creditor_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_creditor_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.cb_creditor_name.DisplayLayout.Override.RowAppearance = appearance25;
            this.cb_creditor_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_creditor_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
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
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_creditor.DisplayLayout.Appearance = appearance27;
            this.cb_creditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_creditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.cb_creditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_creditor.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.cb_creditor.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_creditor.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_creditor.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_creditor.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.cb_creditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_creditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_creditor.DisplayLayout.Override.CellAppearance = appearance34;
            this.cb_creditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_creditor.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_creditor.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Left";
            this.cb_creditor.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.cb_creditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_creditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.cb_creditor.DisplayLayout.Override.RowAppearance = appearance37;
            this.cb_creditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_creditor.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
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
            this.label1.Location = new System.Drawing.Point(11, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Kreditor";
            ultraToolTipInfo9.ToolTipText = "Vælg kreditor som købsordren skal oprette med.";
            ultraToolTipInfo9.ToolTipTitle = "Kreditor";
            this.ToolTips.SetUltraToolTip(this.label1, ultraToolTipInfo9);
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(11, 25);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(36, 13);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "Navn:";
            // 
            // tbx_name
            // 
            this.tbx_name.Location = new System.Drawing.Point(105, 24);
            this.tbx_name.Name = "tbx_name";
            this.tbx_name.ReadOnly = true;
            this.tbx_name.Size = new System.Drawing.Size(299, 21);
            this.tbx_name.TabIndex = 570;
            // 
            // tbx_account_no
            // 
            this.tbx_account_no.Location = new System.Drawing.Point(104, 106);
            this.tbx_account_no.Name = "tbx_account_no";
            this.tbx_account_no.ReadOnly = true;
            this.tbx_account_no.Size = new System.Drawing.Size(100, 21);
            this.tbx_account_no.TabIndex = 569;
            // 
            // _oio_import_setting_Toolbars_Dock_Area_Top
            // 
            this._oio_import_setting_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._oio_import_setting_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._oio_import_setting_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._oio_import_setting_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            this._oio_import_setting_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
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
            // btn_import_path_browse
            // 
            this.btn_import_path_browse.Location = new System.Drawing.Point(334, 21);
            this.btn_import_path_browse.Name = "btn_import_path_browse";
            this.btn_import_path_browse.Size = new System.Drawing.Size(75, 25);
            this.btn_import_path_browse.TabIndex = 1019;
            this.btn_import_path_browse.Text = "Browse";
            this.btn_import_path_browse.Click += new System.EventHandler(this.btn_import_path_browse_Click);
            // 
            // btn_export_path_browse
            // 
            this.btn_export_path_browse.Location = new System.Drawing.Point(334, 23);
            this.btn_export_path_browse.Name = "btn_export_path_browse";
            this.btn_export_path_browse.Size = new System.Drawing.Size(75, 25);
            this.btn_export_path_browse.TabIndex = 1020;
            this.btn_export_path_browse.Text = "Browse";
            this.btn_export_path_browse.Click += new System.EventHandler(this.btn_export_path_browse_Click);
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
            ((System.ComponentModel.ISupportInitialize)(this.CbFtpProtocolType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_username)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_folder_order)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_ftp_folder_invoice)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tbx_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_account_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_toolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
