/*
 * Edits the saved import setups for one import type. The constructor fixes the type and the
 * default-number label. Load fills the type, file-type and default-value combos and then calls
 * GetData, which queries the setups, wraps them in a fresh DataSet and BindingSource and rebinds
 * the grid and editors. The editors and the save, delete and file_definition tools work on the
 * binding source's current row, so the grid's active row decides what they touch. Activating a row
 * decodes its stored settings into _dtFileSetting. The file_definition tool hands those settings
 * and the stored layout to GemImportCSV, writes the results back as XML bytes and saves at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

using GlobalCacheAll;
using ToolLib;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.DAL;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.ImportDef.Forms
{
    /// <summary>
    /// Maintenance form for saved import setups of one ImportDefType, given in the constructor. The
    /// grid on tab 0 lists the setups and tab 1 edits the active one. The file layout and settings
    /// are stored on the row as XML byte arrays.
    /// </summary>
    public class ImportFileDef : Form
    {
        /// <summary>
        /// Shared wait form. Load creates it and GetData reuses it, then closes, disposes and nulls
        /// it. The F5 product search and the refresh error path create or tear down their own, and
        /// a null value means none is showing.
        /// </summary>
        WaitFormSmall _runWaitForm;

        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel ImportFileDef_Fill_Panel;
        private UltraToolbarsDockArea _ImportFileDef_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ImportFileDef_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ImportFileDef_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ImportFileDef_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Tab 0 ("Liste") holds the grid and tab 1 ("Indstillinger") holds the editor group box.
        /// The handlers switch between them by index, so the tab order must not change.
        /// </summary>
        private UltraTabControl tcVareGruppe;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// All row editors sit in this group box. BindingForm clears bindings on it, and the tools
        /// enable or disable its members as one unit through SetMemGroupEnable.
        /// </summary>
        private UltraGroupBox gbVareGruppe;
        private UltraLabel lKasse;
        private UltraTextEditor tbText;
        private UltraTextEditor tbNavn;
        private UltraTextEditor tbId;
        private Label label1;
        private Label label2;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGrid gridImportDef;
        private UltraComboEditor cbType;
        private UltraComboEditor cbFileType;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Bound to the DefaultVareNr column for every type. Its list comes from products, active
        /// customers or active suppliers depending on def_type, and it starts disabled in the
        /// designer.
        /// </summary>
        private UltraComboEditor cbDefaultValue;
        /// <summary>
        /// Icon carrying the F5 search hint tooltip. It is hidden together with the default combo
        /// for the types that have no default number.
        /// </summary>
        private UltraPictureBox tooltip_default_product;
        private UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// The designer text is always replaced in the constructor, either with the generic text or
        /// with a debitor or kreditor wording.
        /// </summary>
        public UltraLabel lbl_default;
        
        /// <summary>
        /// Replaced in GetData on every load or refresh. Handlers must read the table through
        /// _dsImportDef rather than keep a reference to an older table.
        /// </summary>
        DataTable _dtImportDef                    = new DataTable();
        /// <summary>
        /// Holds only the "ImportDef" table. GetData replaces it on each reload, and it is passed
        /// to DoInsertUpdateCancel and DoDelete so they can find the table by name.
        /// </summary>
        DataSet _dsImportDef                      = new DataSet();
        /// <summary>
        /// The grid and every editor bind through this source. Its Current row and Position are
        /// what save, delete and file_definition act on.
        /// </summary>
        BindingSource _bsImportDef                = new BindingSource();

        /// <summary>
        /// This instance is only used for GetType(), so the enum can be turned into a table for
        /// cbType.
        /// </summary>
        ImportDefType _ImportDefType              = new ImportDefType();
        /// <summary>
        /// Rows built from the ImportDefType enum, with the ID and Description columns the type
        /// combo uses.
        /// </summary>
        DataTable _dtImportDefType                = new DataTable();
        /// <summary>
        /// Default-value list. Load fills it with active customers for Debitor and active suppliers
        /// for Kreditor. For ImportVare it stays empty until the first F5 search loads all products
        /// into it.
        /// </summary>
        DataTable _dtDefValue                     = new DataTable();

        /// <summary>
        /// Used only for GetType(), to build the file-type list.
        /// </summary>
        ImportFileTypes _ImportFileTypes          = new ImportFileTypes();
        /// <summary>
        /// Rows built from the ImportFileTypes enum for cbFileType.
        /// </summary>
        DataTable _dtImportFileTypes              = new DataTable();

        /// <summary>
        /// Settings for the active row. It is rebuilt in AfterRowActivate and handed to the import
        /// dialog. When it arrives with no rows, the file_definition action fills in one row of
        /// defaults.
        /// </summary>
        DataTable _dtFileSetting                  = new DataTable();
        /// <summary>
        /// The initializer value is overwritten in the constructor. After that, def_type decides
        /// the query, the labels, the default list, the ImportType of new rows, the ReadToTable key
        /// and which F5 search runs.
        /// </summary>
        ImportDefType def_type                    = new ImportDefType();

        /// <summary>
        /// Only replaced in AfterRowActivate, never disposed here. It holds the stream of the last
        /// settings read.
        /// </summary>
        MemoryStream SettingStream                = new MemoryStream();

        /// <summary>
        /// Designer container owning the toolbars manager and tooltip manager. Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// _type fixes which setups the form lists and which default-number source it offers. The
        /// label text and visibility set here depend on it before Load runs.
        /// </summary>
        public ImportFileDef(ImportDefType _type)
        {
            // Must run first, because every line below touches controls that InitializeComponent
            // creates.
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);

            // These two lines set values on the shared GlobalCacheMenu and GlobalCache instances
            // rather than on the form.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";

            // Builds the ribbon tab whose tool keys ToolClick switches on. The same key name is
            // passed to the shortcut handler in KeyDown.
            MenuClass.CreateTab("VareImportLevDef", ultraToolbarsManager1);

            def_type = _type;

            // Fallback text for types the switch does not name, for example ImportVare.
            lbl_default.Text = "Standard nummer";
            switch ( def_type ) 
            {
                case ImportDefType.Debitor:
                    lbl_default.Text = "Standard debitor nr."; 
                    break;

                case ImportDefType.Kreditor:
                    lbl_default.Text = "Standard kreditor nr."; 
                    break;
            }

            // These three types have no default number, so the label, combo and F5 hint icon stay
            // hidden for them.
            if (def_type == ImportDefType.ImportInvenCountFile || def_type == ImportDefType.ImportVarePrisSalg || def_type == ImportDefType.FinansKonti)
            {
                lbl_default.Visible     = false;
                cbDefaultValue.Visible  = false;
                tooltip_default_product.Visible = false;
            }
        }

        /// <summary>
        /// Load order matters. The combo data sources must be set before GetData binds them to the
        /// row columns, or the bound values have no list to match against.
        /// </summary>
        private void ImportFileDef_Load(object sender, EventArgs e)
        {
            // Shown before the try so that the catch can close it if anything below fails.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæsning.. [ Vareimport opsætninger ]..", 500);

            try
            {
                // Lets the form's KeyDown see keys before the focused control does, so the general
                // shortcuts work from any editor.
                KeyPreview                            = true;
                // Sets the static Infragistics colour scheme, which is not limited to this form.
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                _runWaitForm.SetLoaderText("Indlæser - [ Henter produktkartotek ]..", 10);
                // Runs before the ImportVare branch below, which binds cbDefaultValue to
                // GlobalVar.ProductList.
                ProductTools.GetStaticProductsList(true);

                _dtImportDefType = SystemEnums.EnumToDataTable(_ImportDefType.GetType());
                cbType.DataSource = _dtImportDefType;
                // ValueMember is ID, so the ImportType value bound later in BindingForm is matched
                // against the enum's numeric value.
                cbType.DisplayMember = "Description";
                cbType.ValueMember = "ID";
                // SelectedIndex assumes the enum values run 0, 1, 2… in the same order as the rows
                // EnumToDataTable produces. A gap in the enum values would select the wrong type.
                cbType.SelectedIndex = (int) def_type;

                _dtImportFileTypes = SystemEnums.EnumToDataTable(_ImportFileTypes.GetType());
                cbFileType.DataSource = _dtImportFileTypes;
                cbFileType.DisplayMember = "Description";
                cbFileType.ValueMember = "ID";
                // Only a starting choice. Once GetData binds the combo, the active row's
                // ImportFileType value replaces it.
                cbFileType.SelectedIndex = 0;

                // Only ImportVare, Debitor and Kreditor get a default-value list. For other types
                // the combo keeps no data source, yet is still bound to DefaultVareNr in
                // BindingForm.
                if (def_type == ImportDefType.ImportVare)
                {
                    cbDefaultValue.DataSource = GlobalVar.ProductList;
                    cbDefaultValue.DisplayMember = "VareNr";
                    cbDefaultValue.ValueMember = "VareNr";
                    // -1 leaves the combo empty until the binding supplies the row's value.
                    cbDefaultValue.SelectedIndex = -1;
                }

                if (def_type == ImportDefType.Debitor)
                {
                    // Only active customers are offered. A setup whose saved default points at an
                    // inactive one will not find it in the list.
                    _dtDefValue             = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                
                    // Display and value are both the number, so the bound DefaultVareNr column
                    // receives the number and not a name.
                    cbDefaultValue.DataSource       = _dtDefValue;
                    cbDefaultValue.DisplayMember    = "DebitorNr";
                    cbDefaultValue.ValueMember      = "DebitorNr";
                    cbDefaultValue.SelectedIndex    = -1;
                }

                if (def_type == ImportDefType.Kreditor)
                {
                    // Same as the debitor branch, but with active suppliers and the KreditorNr
                    // column.
                    _dtDefValue = ListConverter.ListConverter_ToDataTable(InMemoryLists.Suppliers(false).Where(w => w.is_active == 1).ToList(), "Kreditor");

                    cbDefaultValue.DataSource = _dtDefValue;
                    cbDefaultValue.DisplayMember = "KreditorNr";
                    cbDefaultValue.ValueMember = "KreditorNr";
                    cbDefaultValue.SelectedIndex = -1;
                }


                // The cast lets a negative value mean no fixed type. Any real type at 0 or above
                // locks the type combo, because the form only shows setups of that type.
                if ( (int)def_type >= 0)
                {
                    // Keeps the drop-down button drawn while the combo is disabled, so it still
                    // looks like a combo.
                    cbType.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
                    cbType.Enabled = false;
                }

                // The first load always starts at row 0. Refresh passes the row the user had.
                GetData(0);
            }
            catch (Exception ex)
            {
                // Error path: closes and disposes the wait form before the message, then closes
                // the form itself.
                _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                Close();
            }
        }

        private void ImportFileDef_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key the form sees is passed on with the form's menu key, so shortcuts are
            // looked up for "VareImportLevDef".
            shortcuts _key = new shortcuts();
            _key.name = "VareImportLevDef";
            _key.keys_pressed = e;
            shortcuts.run_general_shortcuts(_key);
        }

        /// <summary>
        /// _rowPos is the grid row to activate after reload. An index past the new rows falls back to the last row.
        /// Refresh passes the old index, which can be out of range if rows were removed elsewhere
        /// meanwhile.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // Load disposes its wait form only on error. Otherwise this reuses the one Load
            // showed, and closes and disposes it at the end.
            if (_runWaitForm == null)
                _runWaitForm = new WaitFormSmall();

            // Shown again even when Load already showed it, because GetData is also called alone
            // from refresh.
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæsning.. [ Vareimport opsætninger ]..", 500);


            // The grid is unbound before the data set is replaced so that it does not react to the
            // old binding source while the new one is built.
            gridImportDef.DataSource = null;
            // Both are new objects on each call, so anything still holding the earlier binding
            // source keeps pointing at the old data.
            _dsImportDef = new DataSet();
            _bsImportDef = new BindingSource();

            // The table must be named "ImportDef", because DataMember and every handler look it up
            // by that name.
            _dtImportDef = DBImportDefFunc.GetImportDefByType((int) def_type, "");

            // A DataTable can belong to only one DataSet. This relies on the query returning a new
            // table each call.
            _dsImportDef.Tables.Add(_dtImportDef);
            // AcceptChanges marks the loaded rows as unchanged, so a later save only sends the
            // rows the user added or edited.
            _dsImportDef.AcceptChanges();

            // The data set is bound through DataMember rather than directly, so the grid is bound
            // with an empty member in BindingForm.
            _bsImportDef.DataSource = _dsImportDef;
            _bsImportDef.DataMember = "ImportDef";

            // Must follow the lines above, since the bindings are made against the new
            // _bsImportDef.
            BindingForm();

            // Clearing the selection and active row first makes the Activate below a real change,
            // so AfterRowActivate loads the settings of the chosen row.
            gridImportDef.Selected.Rows.Clear();
            gridImportDef.ActiveRow = null;
            if (gridImportDef.Rows.Count > 0)
            {
                // For example, with 3 rows and _rowPos 5, the index is clamped to 2 and the last
                // row becomes active.
                if (_rowPos >= gridImportDef.Rows.Count) _rowPos = gridImportDef.Rows.Count - 1;
                gridImportDef.Rows[_rowPos].Activate();
                gridImportDef.Rows[_rowPos].Selected = true;
                // Edit is allowed only when a row exists. A missing tool key is logged under a
                // timestamped name instead of stopping the reload.
                try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true; } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs GetData (#EnabledTrue)", ex, ""); }
            }
            else
            {
                try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false; } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs GetData (#EnabledFalse)", ex, ""); }
            }
            gridImportDef.Focus();

            // Closes and nulls the wait form, so the next GetData or F5 search creates a fresh
            // one.
            _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            _runWaitForm = null;
        }

        /// <summary>
        /// Clears the editor bindings first. GetData calls this on every reload, and adding a
        /// second binding for the same property would throw.
        /// </summary>
        private void BindingForm()
        {
            DbFunctionsAll.ClearBindingInControl(gbVareGruppe);

            // The grid gets an empty DataMember because _bsImportDef already selects the ImportDef
            // table.
            gridImportDef.DataBindings.Clear();
            gridImportDef.SetDataBinding(_bsImportDef, "");
            
            // The query must return Id, Name, Text, ImportType, ImportFileType and DefaultVareNr,
            // or these Add calls fail.
            tbId.DataBindings.Add("Text", _bsImportDef, "Id");
            tbNavn.DataBindings.Add("Text", _bsImportDef, "Name");
            tbText.DataBindings.Add("Text", _bsImportDef, "Text");
            // The combos bind their Value, not their Text, so the stored column holds the ID or
            // number rather than the shown text.
            cbType.DataBindings.Add("Value", _bsImportDef, "ImportType");
            cbFileType.DataBindings.Add("Value", _bsImportDef, "ImportFileType");
            // The combo binds to DefaultVareNr for every type. Debitor and kreditor numbers are
            // stored in the same column.
            cbDefaultValue.DataBindings.Add("Value", _bsImportDef, "DefaultVareNr");
        }

        /// <summary>
        /// Tool keys are compared in lower case. Add and edit lock the grid and list tab until save
        /// or cancel runs, which re-enables them.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // _dataRoeIndex is a position in the DataTable's Rows, which can differ from the grid
            // row index when the grid is sorted. _rowPos is the binding source position.
            DataRow _drSelect;
            int _dataRoeIndex;
            int _rowPos;
            int _rowsAffected;

            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // NewRow gives the row the query's columns. Company ties the setup to the
                    // active company.
                    _drSelect = _dsImportDef.Tables["ImportDef"].NewRow();
                    _drSelect["Company"] = GlobalVar.ActiveId;
                    _drSelect["Name"] = "";
                    _drSelect["Text"] = "";
                    // ImportType falls back to -1 when the form has no fixed type, matching the
                    // negative check in Load.
                    _drSelect["ImportType"] = def_type >= 0 ? (int) def_type : -1;
                    // A null layout makes file_definition start from the default layout for this
                    // setup.
                    _drSelect["ImportDefFile"] = DBNull.Value;
                    
                    _dsImportDef.Tables["ImportDef"].Rows.Add(_drSelect);

                    // Assumes the new row shows up last in the grid. That holds only while no sort
                    // or filter moves it.
                    gridImportDef.Rows[gridImportDef.Rows.Count - 1].Activate();
                    gridImportDef.Rows[gridImportDef.Rows.Count - 1].Selected = true;
                    // Shows the new row before the form switches to the detail tab.
                    gridImportDef.Refresh();

                    // Select detail tab, if it is not the active tab
                    if (tcVareGruppe.SelectedTab.Index != 1)
                    { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1]; }

                    // Buttons
                    try
                    {
                        // In the add case a missing tool key is ignored without logging, unlike
                        // the other cases.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    }
                    catch { }

                    // With the grid and list tab disabled, the user cannot move to another row
                    // while the new one is being edited.
                    gridImportDef.Enabled = false;
                    tcVareGruppe.Tabs[0].Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");
                    // The Id stays read-only because it comes from the "Id" key handled by
                    // DoInsertUpdateCancel. The type stays read-only because it is fixed by the
                    // form.
                    tbId.ReadOnly                 = true;
                    cbType.ReadOnly               = true;
                    // Puts the cursor at the start of the name box, the first editable field.
                    tbNavn.Focus();
                    tbNavn.Select(0, 0);

                    break;


                // Unlike add, edit creates no row. The bound editors change the current row in
                // place.
                case "edit":
                    // Select detail tab, if the list tab is active
                    if (tcVareGruppe.SelectedTab.Index == 0)
                    { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1]; }

                    // Buttons
                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    }
                    catch(Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs ultraToolbarsManager1_ToolClick (#edit)", ex, ""); }

                    gridImportDef.Enabled = false;
                    tcVareGruppe.Tabs[0].Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "enable");

                    // Id and type stay read-only in edit mode as well.
                    tbId.ReadOnly                 = true;
                    cbType.ReadOnly               = true;
                    tbNavn.Focus();
                    tbNavn.Select(0, 0);

                    break;


                case "save":
                    // Restored to the default cursor once the tools and tabs are unlocked.
                    Cursor.Current = Cursors.WaitCursor;

                    // The row and its index are taken before saving. Current is assumed to be a
                    // DataRowView, so this needs an active row.
                    var _dtLocal = (_bsImportDef.Current as DataRowView).Row;
                    _dataRoeIndex = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_dtLocal);
                    _rowPos = _bsImportDef.Position;

                    // DoInsertUpdateCancel returns the number of affected rows. The buttons and
                    // the grid are re-enabled whatever the result, so a failed save still leaves
                    // edit mode.
                    _rowsAffected = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

                    try
                    {
                        // Same toggle as cancel: add, edit and delete come back, and save and
                        // cancel are switched off.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs ultraToolbarsManager1_ToolClick (#save)", ex, ""); }

                    // The list tab is shown again after saving, so the user returns to the grid.
                    gridImportDef.Enabled = true;
                    if (tcVareGruppe.SelectedTab.Index != 0)
                    { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0]; }
                    tcVareGruppe.Tabs[0].Enabled = true;

                    // An empty mode string is passed where add and edit pass "enable", which takes
                    // the editors out of edit mode.
                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                    // Redraws the grid so saved values and any key set during the save show in the
                    // list.
                    gridImportDef.Refresh();
                    Cursor.Current = Cursors.Default;
                    break;


                case "cancel":
                    // The "Cancel" mode is expected to drop the pending edit or the new row before
                    // the list is unlocked again.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");

                    try
                    {
                        // Same tool state as after save, whether or not the cancel changed
                        // anything.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    }
                    catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, ""); }

                    gridImportDef.Enabled = true;
                    if (tcVareGruppe.SelectedTab.Index != 0)
                    { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0]; }
                    tcVareGruppe.Tabs[0].Enabled = true;

                    // Takes the editors out of edit mode, which file_definition checks through
                    // tbNavn.ReadOnly.
                    DbFunctionsAll.SetMemGroupEnable(gbVareGruppe, "");

                    gridImportDef.Refresh();
                    break;


                case "delete":
                    // Delete needs exactly one selected row. It asks for confirmation with the
                    // row's Name, which must not be null.
                    if (gridImportDef.ActiveRow != null && gridImportDef.Selected.Rows.Count == 1)
                    {
                        // Button1 is Yes, so pressing Enter confirms the delete.
                        DialogResult _working = DialogResult.No;
                        _working = LandaroMessageBox.Show("Vil du slette importopsætning. " + gridImportDef.ActiveRow.Cells["Name"].Value.ToString() + "?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (_working == DialogResult.Yes)
                        {
                            // The row is taken from the binding source's Current, and its index
                            // from the table, not from the grid.
                            _dtLocal = (_bsImportDef.Current as DataRowView).Row;
                            _dataRoeIndex = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_dtLocal);

                            // DoDelete gets the table, the table index and the key column "Id". A
                            // result of 1 means the delete went through.
                            int _reult = DbFunctionsAll.DoDelete(_dsImportDef.Tables["ImportDef"], _dataRoeIndex, "Id");
                            if (_reult == 1)
                            {
                                // The row above becomes active after the delete. When the first
                                // row is deleted, _row is -1 and nothing is activated.
                                int _row = gridImportDef.ActiveRow.Index - 1;
                                // DoDelete must return 1 before the local row is deleted.
                                // AcceptChanges then removes it for good, so it is not sent again
                                // as a delete.
                                _dsImportDef.Tables["ImportDef"].Rows[_dataRoeIndex].Delete();

                                // If the first row was deleted, no row is activated, and the grid
                                // keeps whatever activation it chooses itself.
                                if (_row >= 0)
                                {
                                    gridImportDef.Rows[_row].Activate();
                                    gridImportDef.Rows[_row].Selected = true;
                                }

                                _dsImportDef.AcceptChanges();

                                // After a delete the list tab is shown and enabled.
                                if (tcVareGruppe.SelectedTab.Index != 0)
                                { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[0]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[0]; }
                                tcVareGruppe.Tabs[0].Enabled = true;
                            }
                        }
                    }
                    break;


                case "refresh":
                    try
                    {
                        // -1 marks "no active row read" for the fallback below.
                        int _activeRow = -1;
                        bool _issorted = false;

                        // The sorted columns are copied into a separate layout before GetData
                        // rebuilds the binding. Afterwards they are added back with their
                        // direction and group-by flag.
                        UltraGridLayout _sort = new UltraGridLayout();
                        if (gridImportDef.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            _issorted = true;
                            _sort.CopyFrom(gridImportDef.DisplayLayout);
                        }

                        try
                        {
                            // ActiveRow can be null here, and the exception this throws is only
                            // logged. _activeRow then stays -1 and GetData starts at row 0.
                            _activeRow = gridImportDef.ActiveRow.Index;
                        }
                        catch(Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFileDef.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, ""); }

                        // For example, a user on row 4 reloads with GetData(4). If the read
                        // failed, the reload starts at row 0.
                        GetData(_activeRow > -1 ? _activeRow : 0);

                        // GetData has already activated the saved index before the sort is
                        // re-added. Sorting may reorder the rows, so the same index is activated
                        // again afterwards.
                        if (_issorted)
                        {
                            foreach (var _column in _sort.Bands[0].SortedColumns)
                            {
                                // The saved indicator gives the descending flag, so columns come
                                // back in their old direction.
                                gridImportDef.DisplayLayout.Bands[0].SortedColumns.Add(_column.Key,
                                    ((_column.SortIndicator == SortIndicator.Descending) ? true : false),
                                    _column.IsGroupByColumn);
                            }

                            if (_activeRow > -1)
                            {
                                gridImportDef.Rows[_activeRow].Activate();
                                gridImportDef.Rows[_activeRow].Selected = true;
                            }
                        }

                        // Re-applies the sort to the new rows even when no sort columns were
                        // copied.
                        gridImportDef.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    catch (Exception ex)
                    {
                        // GetData may have thrown with its wait form still open. It is closed here
                        // only if it still exists and is not disposed.
                        if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                        {
                            _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                    }
                    break;

                case "file_definition":
                    // The file definition can only be opened outside edit mode, detected by the
                    // name box being read-only. This keeps the dialog save from committing a
                    // half-edited row.
                    if (tbNavn.ReadOnly)
                    {
                        // The key passed as ReadToTable tells the import dialog which target table
                        // the setup fills. ImportVare gets no value in this switch and stays at
                        // "".
                        string _import_type   = "";
                        // Types not listed here, ImportVare among them, keep the empty key.
                        switch (def_type) 
                        {
                            case ImportDefType.ImportInvenCountFile:
                                _import_type      = "inven_counting";
                                break;

                            case ImportDefType.ImportVarePrisSalg:
                                _import_type      = "VarePrisSalg";
                                break;

                            case ImportDefType.FinansKonti:
                                _import_type      = "FinansKonti";
                                break;

                            case ImportDefType.Debitor:
                                _import_type      = "Debitor";
                                break;

                            case ImportDefType.Kreditor:
                                _import_type      = "Kreditor";
                                break;
                        }

                        
                        // A setup is defined only with an active row and a chosen file type.
                        // Otherwise nothing happens and no message is shown.
                        if (gridImportDef.ActiveRow != null && cbFileType.SelectedIndex >= 0)
                        {
                            DataTable _dtFileDef = new DataTable();
                            
                            // Row and index come from the binding source, so the bytes are read
                            // from and written to the same DataRow even if the grid is sorted.
                            _dtLocal = (_bsImportDef.Current as DataRowView).Row;
                            _dataRoeIndex = _dsImportDef.Tables["ImportDef"].Rows.IndexOf(_dtLocal);
                            _rowPos = _bsImportDef.Position;
                            
                            // The stored layout is XML written with its schema, so ReadXml can
                            // rebuild the columns. A setup that has never been defined starts from
                            // the default layout instead.
                            if (_dsImportDef.Tables["ImportDef"].Rows[_dataRoeIndex]["ImportDefFile"] != DBNull.Value)
                            {
                                // The column holds a byte array only when it is not DBNull, which
                                // the check above ensures.
                                byte[] langSetting = (byte[])_dsImportDef.Tables["ImportDef"].Rows[_dataRoeIndex]["ImportDefFile"];
                                MemoryStream memFile = new MemoryStream(langSetting);

                                _dtFileDef.ReadXml(memFile);
                                
                            }
                            else
                            {
                                _dtFileDef = GemFileFunctionsFunc.CreateDefDataTable();
                            }

                            // Defaults for a first definition: code page 1252, comma decimal
                            // separator and 5 preview lines. DecimalSeperator is set twice with
                            // the same value.
                            if (_dtFileSetting.Rows.Count == 0)
                            {
                                // The columns named here must already exist in _dtFileSetting.
                                // AfterRowActivate builds it either from the stored XML schema or
                                // from CreteSettingCSVFile.
                                DataRow _row = _dtFileSetting.NewRow();
                                _row["TypeSCV"]             = 0;
                                _row["DecimalSeperator"]    = ",";
                                _row["CodePage"]            = 1252;
                                _row["ParseNumbers"]        = false;
                                // The target table key chosen from def_type above. For ImportVare
                                // it is stored as an empty string.
                                _row["ReadToTable"]         = _import_type;
                                _row["CountLinesToDef"]     = 5;
                                _row["FileNameToRead"]      = "";
                                _row["FileToRead"]          = DBNull.Value;

                                _row["DecimalSeperator"]    = ",";
                                _row["ColumnHeaders"]       = false;

                                _row["NumberOfColumns"]     = 0;
                                _row["NumberOfRows"]        = 0;
                                _row["Resolution"]          = 0;
                                _row["StartRow"]            = 0;
                                _row["StartColumn"]         = 0;

                                // AcceptChanges marks the defaults as unchanged, so they are not
                                // seen as user edits.
                                _dtFileSetting.Rows.Add(_row);
                                _dtFileSetting.AcceptChanges();
                            }

                            // The target table is fixed by the setup type, so the user cannot
                            // change it in the dialog.
                            GemImportCSV _importFile = new GemImportCSV(_dtFileSetting, _dtFileDef);
                            _importFile.cbToDataTable.ReadOnly = true;

                            // Centred over this form and shown modally, so this handler waits for
                            // the dialog result.
                            _importFile.StartPosition = FormStartPosition.CenterParent;
                            DialogResult _result = _importFile.ShowDialog();

                            // Cancel or any result other than OK leaves the row's stored bytes
                            // untouched.
                            if (_result == DialogResult.OK)
                            {
                                // Settings and layout are each stored only when the dialog
                                // returned rows. An empty table leaves the stored bytes as they
                                // were.
                                if (_importFile._dsLocalSettings.Tables["SettingTable"].Rows.Count > 0)
                                {
                                    
                                    // WriteSchema stores the column definitions too, so
                                    // AfterRowActivate can rebuild the table with ReadXml.
                                    MemoryStream memStream = new MemoryStream();
                                    _importFile._dsLocalSettings.Tables["SettingTable"].WriteXml(memStream, XmlWriteMode.WriteSchema);

                                    Byte[] byteArray = memStream.ToArray();

                                    // Written into the table by index, which marks the row as
                                    // modified for the save below.
                                    _dsImportDef.Tables["ImportDef"].Rows[_dataRoeIndex]["ImportSettingFile"] = byteArray;

                                    // The local copy is replaced, so reopening the dialog before
                                    // the row changes shows the settings just chosen.
                                    _dtFileSetting.Clear();
                                    // A copy, so the local settings do not depend on the dialog
                                    // after it is disposed.
                                    _dtFileSetting = _importFile._dsLocalSettings.Tables["SettingTable"].Copy();
                                    _dtFileSetting.AcceptChanges();
                                }

                                if (_importFile._dsLocalSettings.Tables["FileDefTable"].Rows.Count > 0)
                                {
                                    // The layout is stored with its schema as well, so the ReadXml
                                    // above can restore it next time.
                                    MemoryStream memFileDefStream = new MemoryStream();
                                    _importFile._dsLocalSettings.Tables["FileDefTable"].WriteXml(memFileDefStream, XmlWriteMode.WriteSchema);

                                    Byte[] byteArray = memFileDefStream.ToArray();

                                    // Replaces any earlier layout bytes. A null column turns into
                                    // a stored layout here.
                                    _dsImportDef.Tables["ImportDef"].Rows[_dataRoeIndex]["ImportDefFile"] = byteArray;
                                    
                                }


                                // The dialog result is saved at once, through the same path as the
                                // Save button, rather than waiting for Save.
                                _rowsAffected = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsImportDef, _dsImportDef, "ImportDef", 1, true, "Id");
                                // Only a count of exactly 1 shows the confirmation. Any other
                                // count shows nothing.
                                if (_rowsAffected == 1 )
                                {
                                    LandaroMessageBox.Show("Opsætning er gemt!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                            // Disposed on every path, including Cancel, once the settings have
                            // been copied out.
                            _importFile.Dispose();
                        }
                    }
                    else
                    {
                        // Shown when the name box is editable, that is while an add or edit is
                        // still open.
                        LandaroMessageBox.Show("Opsætning må ikke være i RETTE MODE? Når fil defination skal rettes/oprettes!\nTryk [Gem] eller [Fortryd] og prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;

                case "exitform":
                    // Closing through the tool does not save or cancel a pending edit first.
                    Close();
                    break;
            }
        }

        private void gridImportDef_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double-click only switches to the detail tab. It does not start edit mode.
            if (gridImportDef.ActiveRow != null && gridImportDef.ActiveRow.Index != -1)
            {
                if (tcVareGruppe.SelectedTab.Index != 1)
                { tcVareGruppe.SelectedTab = tcVareGruppe.Tabs[1]; tcVareGruppe.ActiveTab = tcVareGruppe.Tabs[1]; }
            }
        }

        /// <summary>
        /// Every column is hidden first, and only Id and Name are shown. Columns added to the query
        /// stay invisible unless they are named here.
        /// </summary>
        private void gridImportDef_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Visible positions start at 1 for Id and go up by one for each shown column.
            int _coli = 0;

            gridImportDef.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // Cells are set to full editing, while row-select clicks are set further down.
            gridImportDef.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;

            UltraGridBand _band0 = e.Layout.Bands[0];

            // GridFilter.active_filter is assigned each column in turn, so it ends on the last
            // column in the band.
            for (int i = 0; i <= _band0.Columns.Count - 1; i++)
            {
                _band0.Columns[i].Hidden = true;
                GridFilter.active_filter = _band0.Columns[i];
            }


            _coli++;
            // Id is right-aligned as a number and shown as formatted text.
            _band0.Columns["Id"].Header.Caption = "Id";
            _band0.Columns["Id"].Width = 60;
            _band0.Columns["Id"].Header.VisiblePosition = _coli;
            _band0.Columns["Id"].Hidden = false;
            _band0.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            _band0.Columns["Id"].CellDisplayStyle = CellDisplayStyle.FormattedText;

            _coli++;
            // The caption is the Danish "Navn", while the column key stays "Name".
            _band0.Columns["Name"].Header.Caption = "Navn";
            _band0.Columns["Name"].Width = 200;
            _band0.Columns["Name"].Header.VisiblePosition = _coli;
            _band0.Columns["Name"].Hidden = false;
            _band0.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
            // Single-row selection with row-select clicks matches the delete tool's demand for
            // exactly one selected row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared grid settings run last, so they can override choices made above.
            ultragrid.set_grid_override_settings(gridImportDef, true, true, true, false, null);
            
        }

        

        /// <summary>
        /// Runs on every row activation, including during GetData. It assumes the result set has an
        /// ImportSettingFile column and that ActiveRow is not null.
        /// </summary>
        private void gridImportDef_AfterRowActivate(object sender, EventArgs e)
        {
            // A new table on every activation, so settings from the previous row never carry over.
            _dtFileSetting = new DataTable();

            if (gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
            {
                byte[] langSetting = (byte[])gridImportDef.ActiveRow.Cells["ImportSettingFile"].Value;
                // The stored settings were written with their schema by file_definition, so
                // ReadXml rebuilds both columns and values.
                SettingStream = new MemoryStream(langSetting);
                _dtFileSetting.ReadXml(SettingStream);
            }
            else
            {
                SettingCSVFile _createSettings = new SettingCSVFile();
                // Rows without stored settings get the table from CreteSettingCSVFile. When it has
                // no rows, file_definition fills in its defaults.
                _dtFileSetting = _createSettings.CreteSettingCSVFile();
            }
            
        }

        private void BRUGDETTE()
        {
            
        }

        /// <summary>
        /// F5 opens a search that matches the type. For products it fills cell 2 of the search
        /// grid, which depends on the column order of the search form.
        /// </summary>
        private void cbDefaultVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Only the product branch marks the key handled. The debitor and kreditor branches
                // leave e.Handled unchanged.
                if (def_type == ImportDefType.ImportVare)
                {
                    e.Handled = true;
                    SelectSearchFromGridForm_3 _search = new SelectSearchFromGridForm_3();

                    // The wait form is created here directly, since GetData nulled the earlier
                    // one.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                    // For products, _dtDefValue is loaded from the database only on the first F5
                    // and cached. Load never fills it for ImportVare.
                    if (_dtDefValue.Rows.Count == 0)
                        _dtDefValue = DBVareFunc.GetVareNewList(active_status.all);

                    _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;

                    // The search form gets a copy, so filtering inside it cannot change the cached
                    // list.
                    _search._dtValgFra = _dtDefValue.Copy();
                    // Fields 1, 3 and 2 are set out of order. Field 2 is QuickNr, which sits
                    // between VareNr and Navn in the search form.
                    _search._field1_name = "VareNr";
                    _search._field1_title = "Vare Nr";
                    _search._field1_search = true;
                    _search._field1_width = 150;
                    _search._field3_name = "Navn";
                    _search._field3_title = "Navn";
                    _search._field3_search = true;
                    _search._field3_width = 250;
                    _search._field2_name = "QuickNr";
                    _search._field2_title = "Quicknummer";
                    _search._field2_search = true;
                    _search._field2_width = 75;

                    // Text search follows the general F5 setting read in generally_settings.
                    _search.searchtext_method.Value = generally_settings.F5_searchtext_method;
                    _search.empty_grid = false;
                    _search.form_width = 690;

                    DialogResult _result = _search.ShowDialog();
                    if (_result == DialogResult.OK)
                        cbDefaultValue.Text = _search.gridValgFrom.ActiveRow.Cells[2].Value.ToString();

                    // Disposed whether or not a product was chosen.
                    _search.Dispose();
                }

                if (def_type == ImportDefType.Debitor)
                {
                    DialogResult _F5_Result = DialogResult.None;
                    // The returned string is written into the combo text only when the search
                    // ended with OK and the string is not empty.
                    string _debitorName = F5_search.search_of_debitor("", ref _F5_Result, "ImportFileDef.cs.cs cbDefaultVareNr_KeyDown Debitor", false);
                    if (_F5_Result == DialogResult.OK && !string.IsNullOrEmpty(_debitorName))
                        cbDefaultValue.Text = _debitorName;
                }

                if (def_type == ImportDefType.Kreditor)
                {
                    DialogResult _F5_Result = DialogResult.None;
                    // The supplier search gets the active-supplier list from Load and the
                    // KreditorNr column to return.
                    string _creditorName = F5_search.search_of_creditors(_dtDefValue, "", ref _F5_Result, "KreditorNr");
                    if (_F5_Result == DialogResult.OK && !string.IsNullOrEmpty(_creditorName))
                        cbDefaultValue.Text = _creditorName;
                }
            }
        }

        /// <summary>
        /// Marks the Delete key handled in the grid, so rows are only removed through the delete
        /// tool with its confirmation.
        /// </summary>
        private void gridImportDef_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is caught, and only when a real row is active. Other keys reach the grid
            // as usual.
            if (e.KeyCode == Keys.Delete &&
                gridImportDef.ActiveRow != null && gridImportDef.ActiveRow.Index != -1)
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Fields such as SettingStream and the
            // data sets are left as they are.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The editors start read-only and the combos disabled, so tbNavn.ReadOnly
        /// is true until add or edit enables the group. The grid, toolbar and form events are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportFileDef));
            UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("Tryk F5 for søgning i vare kartoteket", Infragistics.Win.ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            ultraTabPageControl6 = new UltraTabPageControl();
            gridImportDef = new UltraGrid();
            ultraTabPageControl4 = new UltraTabPageControl();
            gbVareGruppe = new UltraGroupBox();
            tooltip_default_product = new UltraPictureBox();
            cbDefaultValue = new UltraComboEditor();
            lbl_default = new UltraLabel();
            ultraLabel2 = new UltraLabel();
            cbFileType = new UltraComboEditor();
            ultraLabel1 = new UltraLabel();
            cbType = new UltraComboEditor();
            lKasse = new UltraLabel();
            tbText = new UltraTextEditor();
            tbNavn = new UltraTextEditor();
            tbId = new UltraTextEditor();
            label1 = new Label();
            label2 = new Label();
            ImportFileDef_Fill_Panel = new UltraPanel();
            tcVareGruppe = new UltraTabControl();
            ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            _ImportFileDef_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            ultraToolbarsManager1 = new UltraToolbarsManager(components);
            _ImportFileDef_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _ImportFileDef_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _ImportFileDef_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            ultraToolTipManager1 = new UltraToolTipManager(components);
            ultraTabPageControl6.SuspendLayout();
            ((ISupportInitialize)gridImportDef).BeginInit();
            ultraTabPageControl4.SuspendLayout();
            ((ISupportInitialize)gbVareGruppe).BeginInit();
            gbVareGruppe.SuspendLayout();
            ((ISupportInitialize)cbDefaultValue).BeginInit();
            ((ISupportInitialize)cbFileType).BeginInit();
            ((ISupportInitialize)cbType).BeginInit();
            ((ISupportInitialize)tbText).BeginInit();
            ((ISupportInitialize)tbNavn).BeginInit();
            ((ISupportInitialize)tbId).BeginInit();
            ImportFileDef_Fill_Panel.ClientArea.SuspendLayout();
            ImportFileDef_Fill_Panel.SuspendLayout();
            ((ISupportInitialize)tcVareGruppe).BeginInit();
            tcVareGruppe.SuspendLayout();
            ((ISupportInitialize)ultraToolbarsManager1).BeginInit();
            SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            ultraTabPageControl6.Controls.Add(gridImportDef);
            ultraTabPageControl6.Location = new Point(-10000, -10000);
            ultraTabPageControl6.Name = "ultraTabPageControl6";
            ultraTabPageControl6.Size = new Size(608, 448);
            // 
            // gridImportDef
            // 
            gridImportDef.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            gridImportDef.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            gridImportDef.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            gridImportDef.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            gridImportDef.DisplayLayout.GroupByBox.Hidden = true;
            gridImportDef.DisplayLayout.MaxColScrollRegions = 1;
            gridImportDef.DisplayLayout.MaxRowScrollRegions = 1;
            gridImportDef.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            gridImportDef.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            gridImportDef.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            gridImportDef.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            gridImportDef.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            gridImportDef.DisplayLayout.Override.CellPadding = 0;
            gridImportDef.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Hidden;
            gridImportDef.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            gridImportDef.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            gridImportDef.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.FixOrder;
            gridImportDef.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gridImportDef.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            gridImportDef.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            gridImportDef.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridImportDef.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridImportDef.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            gridImportDef.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gridImportDef.DisplayLayout.UseFixedHeaders = true;
            gridImportDef.Dock = DockStyle.Fill;
            gridImportDef.Location = new Point(0, 0);
            gridImportDef.Name = "gridImportDef";
            gridImportDef.Size = new Size(608, 448);
            gridImportDef.TabIndex = 6;
            gridImportDef.Text = "ultraGrid1";
            gridImportDef.InitializeLayout += new InitializeLayoutEventHandler(gridImportDef_InitializeLayout);
            gridImportDef.AfterRowActivate += new EventHandler(gridImportDef_AfterRowActivate);
            gridImportDef.DoubleClickRow += new DoubleClickRowEventHandler(gridImportDef_DoubleClickRow);
            gridImportDef.KeyDown += new KeyEventHandler(gridImportDef_KeyDown);
            // 
            // ultraTabPageControl4
            // 
            ultraTabPageControl4.Controls.Add(gbVareGruppe);
            ultraTabPageControl4.Location = new Point(1, 23);
            ultraTabPageControl4.Name = "ultraTabPageControl4";
            ultraTabPageControl4.Size = new Size(608, 448);
            // 
            // gbVareGruppe
            // 
            gbVareGruppe.Controls.Add(tooltip_default_product);
            gbVareGruppe.Controls.Add(cbDefaultValue);
            gbVareGruppe.Controls.Add(lbl_default);
            gbVareGruppe.Controls.Add(ultraLabel2);
            gbVareGruppe.Controls.Add(cbFileType);
            gbVareGruppe.Controls.Add(ultraLabel1);
            gbVareGruppe.Controls.Add(cbType);
            gbVareGruppe.Controls.Add(lKasse);
            gbVareGruppe.Controls.Add(tbText);
            gbVareGruppe.Controls.Add(tbNavn);
            gbVareGruppe.Controls.Add(tbId);
            gbVareGruppe.Controls.Add(label1);
            gbVareGruppe.Controls.Add(label2);
            gbVareGruppe.Location = new Point(0, 0);
            gbVareGruppe.Name = "gbVareGruppe";
            gbVareGruppe.Size = new Size(424, 337);
            gbVareGruppe.TabIndex = 558;
            gbVareGruppe.Text = "Fil import";
            // 
            // tooltip_default_product
            // 
            tooltip_default_product.BorderShadowColor = Color.Empty;
            tooltip_default_product.Image = resources.GetObject("tooltip_default_product.Image");
            tooltip_default_product.Location = new Point(403, 139);
            tooltip_default_product.Name = "tooltip_default_product";
            tooltip_default_product.Size = new Size(12, 12);
            tooltip_default_product.TabIndex = 661;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgning i vare kartoteket";
            ultraToolTipManager1.SetUltraToolTip(tooltip_default_product, ultraToolTipInfo1);
            // 
            // cbDefaultValue
            // 
            appearance1.BackColorDisabled = Color.White;
            appearance1.ForeColorDisabled = Color.Black;
            cbDefaultValue.Appearance = appearance1;
            cbDefaultValue.Enabled = false;
            cbDefaultValue.Location = new Point(130, 133);
            cbDefaultValue.Name = "cbDefaultValue";
            cbDefaultValue.Size = new Size(267, 21);
            cbDefaultValue.TabIndex = 4;
            cbDefaultValue.KeyDown += new KeyEventHandler(cbDefaultVareNr_KeyDown);
            // 
            // lbl_default
            // 
            appearance2.TextVAlignAsString = "Middle";
            lbl_default.Appearance = appearance2;
            lbl_default.AutoSize = true;
            lbl_default.Location = new Point(9, 134);
            lbl_default.Name = "lbl_default";
            lbl_default.Size = new Size(78, 14);
            lbl_default.TabIndex = 61;
            lbl_default.Text = "Default varenr.";
            // 
            // ultraLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance3;
            ultraLabel2.AutoSize = true;
            ultraLabel2.Location = new Point(9, 160);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(79, 14);
            ultraLabel2.TabIndex = 60;
            ultraLabel2.Text = "Bemærkninger";
            // 
            // cbFileType
            // 
            appearance4.BackColorDisabled = Color.White;
            appearance4.ForeColorDisabled = Color.Black;
            cbFileType.Appearance = appearance4;
            cbFileType.Enabled = false;
            cbFileType.LimitToList = true;
            cbFileType.Location = new Point(130, 106);
            cbFileType.Name = "cbFileType";
            cbFileType.Size = new Size(267, 21);
            cbFileType.TabIndex = 3;
            // 
            // ultraLabel1
            // 
            appearance5.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance5;
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new Point(9, 107);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(41, 14);
            ultraLabel1.TabIndex = 58;
            ultraLabel1.Text = "Fil type";
            // 
            // cbType
            // 
            appearance6.BackColorDisabled = Color.White;
            appearance6.ForeColorDisabled = Color.Black;
            cbType.Appearance = appearance6;
            cbType.Enabled = false;
            cbType.LimitToList = true;
            cbType.Location = new Point(130, 79);
            cbType.Name = "cbType";
            cbType.Size = new Size(267, 21);
            cbType.TabIndex = 2;
            // 
            // lKasse
            // 
            appearance7.TextVAlignAsString = "Middle";
            lKasse.Appearance = appearance7;
            lKasse.AutoSize = true;
            lKasse.Location = new Point(9, 80);
            lKasse.Name = "lKasse";
            lKasse.Size = new Size(61, 14);
            lKasse.TabIndex = 56;
            lKasse.Text = "Import type";
            // 
            // tbText
            // 
            appearance8.BackColor = Color.White;
            tbText.Appearance = appearance8;
            tbText.BackColor = Color.White;
            tbText.Location = new Point(130, 160);
            tbText.Multiline = true;
            tbText.Name = "tbText";
            tbText.ReadOnly = true;
            tbText.Size = new Size(267, 161);
            tbText.TabIndex = 5;
            // 
            // tbNavn
            // 
            appearance9.BackColor = Color.White;
            tbNavn.Appearance = appearance9;
            tbNavn.BackColor = Color.White;
            tbNavn.Location = new Point(130, 52);
            tbNavn.Name = "tbNavn";
            tbNavn.ReadOnly = true;
            tbNavn.Size = new Size(267, 21);
            tbNavn.TabIndex = 1;
            // 
            // tbId
            // 
            appearance10.BackColor = Color.White;
            tbId.Appearance = appearance10;
            tbId.BackColor = Color.White;
            tbId.Location = new Point(130, 25);
            tbId.Name = "tbId";
            tbId.ReadOnly = true;
            tbId.Size = new Size(65, 21);
            tbId.TabIndex = 100;
            tbId.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 26);
            label1.Name = "label1";
            label1.Size = new Size(16, 13);
            label1.TabIndex = 0;
            label1.Text = "Id";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 53);
            label2.Name = "label2";
            label2.Size = new Size(33, 13);
            label2.TabIndex = 1;
            label2.Text = "Navn";
            // 
            // ImportFileDef_Fill_Panel
            // 
            ImportFileDef_Fill_Panel.ClientArea.Controls.Add(tcVareGruppe);
            ImportFileDef_Fill_Panel.Cursor = Cursors.Default;
            ImportFileDef_Fill_Panel.Dock = DockStyle.Fill;
            ImportFileDef_Fill_Panel.Location = new Point(8, 55);
            ImportFileDef_Fill_Panel.Name = "ImportFileDef_Fill_Panel";
            ImportFileDef_Fill_Panel.Size = new Size(612, 474);
            ImportFileDef_Fill_Panel.TabIndex = 0;
            // 
            // tcVareGruppe
            // 
            tcVareGruppe.Controls.Add(ultraTabSharedControlsPage1);
            tcVareGruppe.Controls.Add(ultraTabPageControl4);
            tcVareGruppe.Controls.Add(ultraTabPageControl6);
            tcVareGruppe.Dock = DockStyle.Fill;
            tcVareGruppe.Location = new Point(0, 0);
            tcVareGruppe.Name = "tcVareGruppe";
            tcVareGruppe.SharedControlsPage = ultraTabSharedControlsPage1;
            tcVareGruppe.Size = new Size(612, 474);
            tcVareGruppe.TabIndex = 14;
            ultraTab1.TabPage = ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = ultraTabPageControl4;
            ultraTab2.Text = "Indstillinger";
            tcVareGruppe.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(608, 448);
            // 
            // _ImportFileDef_Toolbars_Dock_Area_Left
            // 
            _ImportFileDef_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _ImportFileDef_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            _ImportFileDef_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _ImportFileDef_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _ImportFileDef_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _ImportFileDef_Toolbars_Dock_Area_Left.Location = new Point(0, 55);
            _ImportFileDef_Toolbars_Dock_Area_Left.Name = "_ImportFileDef_Toolbars_Dock_Area_Left";
            _ImportFileDef_Toolbars_Dock_Area_Left.Size = new Size(8, 474);
            _ImportFileDef_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            ultraToolbarsManager1.MdiMergeable = false;
            ultraToolbarsManager1.Office2007UICompatibility = false;
            ultraToolbarsManager1.Ribbon.Visible = true;
            ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            // 
            // _ImportFileDef_Toolbars_Dock_Area_Right
            // 
            _ImportFileDef_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _ImportFileDef_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            _ImportFileDef_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _ImportFileDef_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _ImportFileDef_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _ImportFileDef_Toolbars_Dock_Area_Right.Location = new Point(620, 55);
            _ImportFileDef_Toolbars_Dock_Area_Right.Name = "_ImportFileDef_Toolbars_Dock_Area_Right";
            _ImportFileDef_Toolbars_Dock_Area_Right.Size = new Size(8, 474);
            _ImportFileDef_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _ImportFileDef_Toolbars_Dock_Area_Top
            // 
            _ImportFileDef_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _ImportFileDef_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            _ImportFileDef_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _ImportFileDef_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _ImportFileDef_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            _ImportFileDef_Toolbars_Dock_Area_Top.Name = "_ImportFileDef_Toolbars_Dock_Area_Top";
            _ImportFileDef_Toolbars_Dock_Area_Top.Size = new Size(628, 55);
            _ImportFileDef_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _ImportFileDef_Toolbars_Dock_Area_Bottom
            // 
            _ImportFileDef_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _ImportFileDef_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            _ImportFileDef_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _ImportFileDef_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _ImportFileDef_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _ImportFileDef_Toolbars_Dock_Area_Bottom.Location = new Point(0, 529);
            _ImportFileDef_Toolbars_Dock_Area_Bottom.Name = "_ImportFileDef_Toolbars_Dock_Area_Bottom";
            _ImportFileDef_Toolbars_Dock_Area_Bottom.Size = new Size(628, 8);
            _ImportFileDef_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // ImportFileDef
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(628, 537);
            Controls.Add(ImportFileDef_Fill_Panel);
            Controls.Add(_ImportFileDef_Toolbars_Dock_Area_Left);
            Controls.Add(_ImportFileDef_Toolbars_Dock_Area_Right);
            Controls.Add(_ImportFileDef_Toolbars_Dock_Area_Bottom);
            Controls.Add(_ImportFileDef_Toolbars_Dock_Area_Top);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ImportFileDef";
            StartPosition = FormStartPosition.Manual;
            Text = "ImportFileDef";
            Load += new EventHandler(ImportFileDef_Load);
            KeyDown += new KeyEventHandler(ImportFileDef_KeyDown);
            ultraTabPageControl6.ResumeLayout(false);
            ((ISupportInitialize)gridImportDef).EndInit();
            ultraTabPageControl4.ResumeLayout(false);
            ((ISupportInitialize)gbVareGruppe).EndInit();
            gbVareGruppe.ResumeLayout(false);
            gbVareGruppe.PerformLayout();
            ((ISupportInitialize)cbDefaultValue).EndInit();
            ((ISupportInitialize)cbFileType).EndInit();
            ((ISupportInitialize)cbType).EndInit();
            ((ISupportInitialize)tbText).EndInit();
            ((ISupportInitialize)tbNavn).EndInit();
            ((ISupportInitialize)tbId).EndInit();
            ImportFileDef_Fill_Panel.ClientArea.ResumeLayout(false);
            ImportFileDef_Fill_Panel.ResumeLayout(false);
            ((ISupportInitialize)tcVareGruppe).EndInit();
            tcVareGruppe.ResumeLayout(false);
            ((ISupportInitialize)ultraToolbarsManager1).EndInit();
            ResumeLayout(false);
        }
    }
}
