/*
 * Sets up and drives a product-line grid that belongs to the selected service record on a Windows
 * Forms screen, and loads the lookup and service data the screen binds to. The layout handlers
 * hide every column and then show only chosen columns in a fixed order, with the item dropdown
 * `ultraVare` serving as the value list for the `VareNr` column. The click, key and double-click
 * handlers share one pattern: add a row, activate its `VareNr` cell and enter edit mode.
 * `BeforeRowEditTemplateDisplayed` and `BeforeRowEditTemplateClosed` work as a pair, locking or
 * unlocking columns and showing or hiding the delete button around the row edit template.
 * `GetData` fills the combos and the service grid while a wait form is shown, and it closes that
 * wait form on both success and failure.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Ordre;
using Landaro.Shared_forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Infragistics.UltraGauge.Resources.Property_Pages;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.Parameters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolTip;
using Brush = System.Drawing.Brush;
using Point = System.Drawing.Point;

namespace Landaro.Shared_forms
{
    public partial class LandaroServiceKartotek : Form
    {

        #region Produkt Produkt Linje - Underordre
        private void gridProduktLinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Holds the header order for the visible columns and is incremented after each one, so
            // `VareNr` gets 1, `VareNavn` 2 and `Antal` 3.
            int position = 0;
            // Row editing uses the `rowEditProduktLinjer` template, whose display and close events
            // are handled further down.
            this.gridProduktLinjer.DisplayLayout.Bands[0].RowEditTemplate = this.rowEditProduktLinjer;
            this.gridProduktLinjer.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridProduktLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;

            // With `FixedHideUnused`, the template shows only the columns it actually uses.
            gridProduktLinjer.DisplayLayout.Override.RowEditTemplateUIType
                = RowEditTemplateUIType.FixedHideUnused;

            var band = e.Layout.Bands[0];
            // Every column starts hidden, so any column the data source adds stays out of view
            // unless it is unhidden below.
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                band.Columns[index].Hidden = true;
                // The assignment runs for each column in turn, so once the loop ends the last
                // column is what remains assigned.
                GridFilter.@default = band.Columns[index];
            }
            // Moves `position` from 0 to 1 before the first visible column.
            position++;


            band.Columns["VareNr"].Header.Caption  = "Varenr.";
            band.Columns["VareNr"].Width           = 150;
            band.Columns["VareNr"].Header.VisiblePosition = position;
            band.Columns["VareNr"].Hidden                 = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // `VareNr` is editable here, but `BeforeRowEditTemplateDisplayed` locks it to
            // `ActivateOnly` for rows that already exist.
            band.Columns["VareNr"].CellActivation  = Activation.AllowEdit;
            // The item dropdown becomes the picker for this cell, and `ultraVare_AfterCloseUp`
            // copies the chosen name into `VareNavn`.
            band.Columns["VareNr"].ValueList       = this.ultraVare;
            position++;
            
            // Varenavn
            try
            {
                // `VareNavn` is added as an extra column next to the data columns, and its value
                // comes from `gridProduktLinjer_InitializeRow` and `ultraVare_AfterCloseUp`.
                var colVareNavn = band.Columns.Add("VareNavn");
                colVareNavn.Style = ColumnStyle.EditButton;
                colVareNavn.Header.VisiblePosition = position;
                colVareNavn.CellDisplayStyle = CellDisplayStyle.PlainText;
                colVareNavn.DataType = typeof(string);
                colVareNavn.Hidden   = false;
                colVareNavn.Header.Caption = "Varenavn";
                colVareNavn.Width = 150;
                colVareNavn.CellAppearance.TextHAlign = HAlign.Left;
                // `ActivateOnly` means the name can be focused but not typed into, because it is
                // derived from the item number.
                colVareNavn.CellActivation = Activation.ActivateOnly;

            }
            catch (Exception ex)
            {
                // A failure while adding or styling the column is logged with a timestamp in which
                // slashes and spaces become underscores and colons are removed. Layout then
                // carries on without the name column.
                Landaro.Utilities.Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                        .Replace(":", ""),
                    "LandaroServiceKartotek.cs gridProduktLinjer_InitializeLayout (#VareNavn)",
                    ex, " No Parameters");

            }
            // This increment sits outside the try block, so `Antal` still gets position 3 even if
            // the name column failed.
            position++;
            // Antal
            band.Columns["Antal"].Header.Caption          = "Antal";
            band.Columns["Antal"].Width                   = 75;
            band.Columns["Antal"].Header.VisiblePosition  = position;
            band.Columns["Antal"].Hidden                  = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            // Shows thousands separators and two decimals; for example, 1234.5 is displayed as
            // 1,234.50 under the current culture.
            band.Columns["Antal"].Format = "#,##0.00";
            // `BeforeRowEditTemplateClosed` later sets this column to `NoEdit`, so once a template
            // has closed, `Antal` can only be edited through the template.
            band.Columns["Antal"].CellActivation          = Activation.AllowEdit;
            


            // Extended selection combined with a row-select click action means a click picks the
            // whole row and lets several rows be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared helper gets `CellClickAction.RowSelect` again, so it does not undo the
            // click action set just above.
            ultragrid.set_grid_override_settings(
                gridProduktLinjer, 
                true,
                true, 
                true, 
                false, 
                null,
                AutoFitStyle.ExtendLastColumn, 
                CellClickAction.RowSelect, 
                null,
                RowSelectorNumberStyle.RowIndex, 
                0, 
                true, 
                GridNumberColorStyle.RowString, 
                null);



        }
        /// <summary>
        /// Leaving the grid clears both the active row and the selection, so no line stays
        /// highlighted and keyboard handling starts fresh when focus returns.
        /// </summary>
        private void gridProduktLinjer_Leave(object sender, EventArgs e)
        {
            gridProduktLinjer.ActiveRow = null;
            gridProduktLinjer.Selected.Rows.Clear();
        }

        /// <summary>
        /// Stamps the row being edited with the active company and the `ServiceNo` of the selected
        /// service. This ties the line to its parent service, and it needs an active row in both
        /// grids.
        /// </summary>
        private void gridProduktLinjer_AfterRowEditTemplateDisplayed(object sender, AfterRowEditTemplateDisplayedEventArgs e)
        {

            gridProduktLinjer.ActiveRow.Cells["Company"].Value = GlobalVar.ActiveId;
            gridProduktLinjer.ActiveRow.Cells["ServiceNo"].Value = gridService.ActiveRow.Cells["ServiceNo"].Value;

        }
        /// <summary>
        /// Only an empty grid reacts to a click. It adds a first line and opens it for editing,
        /// because an empty grid has no row that could be double-clicked.
        /// </summary>
        private void gridProduktLinjer_MouseClick(object sender, MouseEventArgs e)
        {
            if (gridProduktLinjer.Rows.Count == 0)
            {
                gridProduktLinjer.DisplayLayout.Bands[0].AddNew();
                // `Rows.Count - 1` assumes that the row just added is the last one in the
                // collection.
                gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Activate();
                gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Selected = true;
                gridProduktLinjer.ActiveRow.Cells["VareNr"].Activate();
                gridProduktLinjer.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

            }
        }

        /// <summary>
        /// Sends a double-clicked row straight into editing at its item-number cell.
        /// </summary>
        private void gridProduktLinjer_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            gridProduktLinjer.ActiveRow.Cells["VareNr"].Activate();
            gridProduktLinjer.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        private void gridProduktLinjer_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in delete confirmation; the Delete key handler asks its
            // own question first.
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// An existing line keeps its item number fixed and allows only the quantity to change, and
        /// the delete button appears for it. A new line may set both fields. Reads `ActiveRow`
        /// without a null check, so an active row is required.
        /// </summary>
        private void gridProduktLinjer_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e)
        {

            if (!gridProduktLinjer.ActiveRow.IsAddRow)
            {
                this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.ActivateOnly;

                this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.AllowEdit;

                buPrisDelete.Visible = true;
            }
            else
            {
                this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
                this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.AllowEdit;
            
            }



        }

        /// <summary>
        /// Reacts only while the grid itself has focus, which keeps these keys from firing when
        /// focus is elsewhere on the form.
        /// </summary>
        private void gridProduktLinjer_KeyDown(object sender, KeyEventArgs e)
        {

            if (this.ActiveControl == gridProduktLinjer)
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (!rowEditProduktLinjer.IsShown)
                    {
                        // A new line is added only when the active row is the last visible row.
                        // For example, with 5 visible rows, pressing Down on `VisibleIndex` 4 adds
                        // a sixth row.
                        if (gridProduktLinjer.DisplayLayout.ActiveRow != null && gridProduktLinjer.DisplayLayout.ActiveRow.VisibleIndex == gridProduktLinjer.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            gridProduktLinjer.DisplayLayout.Bands[0].AddNew();
                            gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Activate();
                            gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Selected = true;
                            gridProduktLinjer.ActiveRow.Cells["VareNr"].Activate();
                            gridProduktLinjer.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            // Marks the key as handled, so the grid does not process the same Down
                            // press as normal row navigation.
                            e.Handled = true;
                        }
                    }

                }
                else if (e.KeyCode == Keys.Delete)
                {
                    if (this.gridProduktLinjer.ActiveRow != null)
                    {
                        // The add row has nothing stored yet, so it is never offered for deletion.
                        if (!this.gridProduktLinjer.ActiveRow.IsAddRow)
                        {
                            if (LandaroMessageBox.Show("Vil du slette Vare Nr. ( " + this.gridProduktLinjer.ActiveRow.Cells["VareNr"].Value + " ) fra service " + this.gridProduktLinjer.ActiveRow.Cells["ServiceNo"].Value + "?", " www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                // The row to delete is taken from the binding source's current
                                // item rather than from the grid. This relies on the two being
                                // positioned on the same line.
                                DataRow _CustRow = ((DataRowView)_bsServiceProduktLines.Current).Row;
                                int iIndex = _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows.IndexOf(_CustRow);

                                // The local row is removed only when `DoDelete` returns 1. Any
                                // other result leaves the table unchanged and only refreshes the
                                // grid.
                                if (ToolLib.DbFunctionsAll.DoDelete(_dsServiceProduktLines.Tables["ServiceProduktLine"], iIndex, "Id") == 1)
                                {
                                    // Works out the row above before deleting. For example,
                                    // deleting the row at list index 3 activates index 2, while
                                    // deleting index 0 gives -1, which the check below skips.
                                    int activeRowID = gridProduktLinjer.ActiveRow.ListIndex - 1;
                                    _dsServiceProduktLines.Tables["ServiceProduktLine"].Rows[iIndex].Delete();
                                    if (activeRowID >= 0)
                                    {
                                        gridProduktLinjer.Rows[activeRowID].Activate();
                                        gridProduktLinjer.Rows[activeRowID].Selected = true;
                                    }
                                    // Commits the deletion, so the removed row no longer counts as
                                    // a pending change in the DataSet.
                                    _dsServiceProduktLines.AcceptChanges();

                                }
                                gridProduktLinjer.Refresh();
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter goes to the quantity on an existing line, since its item number is
                    // locked, and to the item number on a new line.
                    if (this.gridProduktLinjer.ActiveRow != null)
                    {
                        if (!this.gridProduktLinjer.ActiveRow.IsAddRow)
                        {
                            this.gridProduktLinjer.ActiveRow.Cells["Antal"].Activate();
                        }
                        else
                        {
                            this.gridProduktLinjer.ActiveRow.Cells["VareNr"].Activate();
                        }
                        gridProduktLinjer.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }
            }
        }



        /// <summary>
        /// Runs for each row as it is initialized and makes one product lookup per row to fill the
        /// name column.
        /// </summary>
        private void gridProduktLinjer_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                DataTable vare = Landaro.DAL.DBVareFunc.GetVareByVareNr(e.Row.Cells["VareNr"].Value.ToString());
                // The name is taken from the first matching product; when none is found, a fixed
                // placeholder text is shown instead.
                if (vare.Rows.Count != 0)
                {
                    e.Row.Cells["VareNavn"].Value = vare.Rows[0]["Navn"].ToString();
                }
                else
                {
                    e.Row.Cells["VareNavn"].Value = "Vare findes ikke.";
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is logged and the row keeps whatever `VareNavn` it had.
                Landaro.Utilities.Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                        .Replace(":", ""),
                    "LandaroServiceKartotek.cs gridProduktLinjer_InitializeRow (#VareNavn)",
                    ex, "");

            }
        }

        /// <summary>
        /// Restores the defaults once the template closes: item number editable, quantity
        /// read-only, delete button hidden.
        /// </summary>
        private void gridProduktLinjer_BeforeRowEditTemplateClosed(object sender, BeforeRowEditTemplateClosedEventArgs e)
        {
            this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
            this.gridProduktLinjer.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.NoEdit;
            buPrisDelete.Visible = false;
        }

        private void gridProduktLinjer_DoubleClick(object sender, EventArgs e)
        {


            // Converts the screen mouse position into grid coordinates to find the element that
            // was clicked.
            UIElement clickedElement = gridProduktLinjer.DisplayLayout.UIElement.ElementFromPoint(gridProduktLinjer.PointToClient(Control.MousePosition));
            // A new line is added only when the template is closed and the click landed outside
            // any row, for example on empty space below the last line. Double-clicks on rows are
            // left to `gridProduktLinjer_DoubleClickRow`.
            if (!rowEditProduktLinjer.IsShown && (clickedElement == null || clickedElement.GetContext(typeof(UltraGridRow)) == null))
            {
                gridProduktLinjer.DisplayLayout.Bands[0].AddNew();
                gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Activate();
                gridProduktLinjer.Rows[gridProduktLinjer.Rows.Count - 1].Selected = true;
                gridProduktLinjer.ActiveRow.Cells["VareNr"].Activate();
                gridProduktLinjer.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }

        }
        //ULTRA_VARE
        //INITIALIZER
        private void ultraVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Applies the same hide-all-then-show pattern to the item dropdown, so only `VareNr`
            // at position 1 and `Navn` at position 2 are visible.
            int position = 0;
            this.ultraVare.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.ultraVare.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;

            var band = e.Layout.Bands[0];
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                band.Columns[index].Hidden = true;
                GridFilter.@default = band.Columns[index];
            }
            position++;


            band.Columns["VareNr"].Header.Caption = "Varenr.";
            band.Columns["VareNr"].Width = 180;
            band.Columns["VareNr"].Header.VisiblePosition = position;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            position++;


            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = position;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            // Single selection means one item is picked per dropdown use.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            ultraVare.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

        }

        /// <summary>
        /// After the dropdown closes with a row active, that item's name is copied into the product
        /// grid's active line. This needs `gridProduktLinjer.ActiveRow` to be set.
        /// </summary>
        private void ultraVare_AfterCloseUp(object sender, DropDownEventArgs e)
        {
            if (ultraVare.ActiveRow != null)
            {
                gridProduktLinjer.ActiveRow.Cells["VareNavn"].Value = ultraVare.ActiveRow.Cells["Navn"].Value;
            }
        }

        
        #endregion

        #region DataReader, Filler, Binder , ShowOnMenu
        /// <summary>
        /// `_rowPos` is the service row to select after loading. A negative value is clamped to 0,
        /// but a value at or beyond the row count is not checked.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // A single connection serves every DAL call below through `_conn.da`, and it is
            // disposed when loading ends.
            using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn())
            {
                {
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Indlæsning.. [ Service kartotek ]..", 500);
                    try
                    {

                    // Exactly one of these two branches runs. An empty debtor number loads every
                    // active customer from the in-memory list; otherwise only that debtor is
                    // loaded.
                    if (_debitor_no == "")
                    {
                        
                        var debitor = Functions.InMemoryLists.Customers()
                            .Where(w => w.is_active == 1)
                            .ToList();
                        _dtDebitor = debitor.ListConverter_ToDataTable("Debitor");

                        this.CbCustomerNo.DataSource = _dtDebitor;
                        this.CbCustomerNo.DisplayMember = "DebitorNr";
                        this.CbCustomerNo.ValueMember = "DebitorNr";
                    }
                    else if (_debitor_no != "")
                    {
                        _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, _conn.da);
                        this.CbCustomerNo.DataSource = _dtDebitor;
                        this.CbCustomerNo.DisplayMember = "DebitorNr";
                        this.CbCustomerNo.ValueMember = "DebitorNr";
                    }
                    // Runs after `CbCustomerNo` has its data source, whichever branch set it.
                    Fill_CustomerSimple();

                    _dtServiceTypes = db_service_func.get_all_service_types(_conn.da); 
                    _dtMedarbejder = db_employees_func.get_all_employees_by_active_status(Landaro.Utilities.active_status.Aktive, _conn.da);
                    this.CbWoResponsible.DataSource = _dtMedarbejder;
                    this.CbWoResponsible.DisplayMember = "Initials";
                    this.CbWoResponsible.ValueMember = "Id";

                    //FILL INTERVAL
                    IntervalList = SystemEnumsData.SortIntervalAbo();

                    cbInterval.DataSource = IntervalList;
                    cbInterval.DisplayMember = "Description";
                    cbInterval.ValueMember = "Id";
                    // Selects the first interval, so the combo never starts with no selection.
                    cbInterval.SelectedIndex = 0;

                    //Country
                    DataTable _dtCountry = new DataTable();
                    _dtCountry = db_addresses_func.get_active_countries(_conn.da);
                    
                    // The customer and delivery country combos are both bound to the same
                    // DataTable instance.
                    CbCustomerCountry.DataSource = _dtCountry;
                    CbCustomerCountry.DisplayMember = "Name";
                    CbCustomerCountry.ValueMember = "Country_ShortName";

                    CbDeleveryCountry.DataSource = _dtCountry;
                    CbDeleveryCountry.DisplayMember = "Name";
                    CbDeleveryCountry.ValueMember = "Country_ShortName";
                    //Country

                    //Delevery
                    DataTable _dtDeleveryMethod = new DataTable();
                    _dtDeleveryMethod = db_debitor_func.get_debitor_delivery_all(_conn.da);
                    CbDeleveryMethod.DataSource = _dtDeleveryMethod;
                    CbDeleveryMethod.DisplayMember = "delevery_name";
                    CbDeleveryMethod.ValueMember = "id";
                    //Delevery Method


                    DataTable _dtSalesPerson = new DataTable();
                    _dtSalesPerson = Landaro.DAL.db_employees_func.get_sales_persons("Name", _conn.da);
                    CbWoSalesPerson.DataSource = _dtSalesPerson;
                    CbWoSalesPerson.DisplayMember = "Name";
                    CbWoSalesPerson.ValueMember = "Id";
                    
                    // The entity context is only used to load lists filtered to the active
                    // company; it is disposed at the end of the block.
                    using (var conn = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                       list_project_types = conn.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId)
                           .OrderBy(ob => ob.name).ToList();
                        CbWoType.DataSource = list_project_types;
                        CbWoType.DisplayMember = "name";
                        CbWoType.ValueMember = "type_id";
                        // Departments and dimensions are loaded and bound only when the license
                        // flags allow them; otherwise those combos keep their previous data
                        // source.
                        if (LicenseUtils.Departments)
                        {
                            list_department = conn.Departments.Where(w => w.Company == GlobalVar.ActiveId)
                                .OrderBy(ob => ob.name).ToList();
                            CbWoDepartment.DataSource = list_department;
                            CbWoDepartment.DisplayMember = "name";
                            CbWoDepartment.ValueMember = "id";
                        }

                        if (LicenseUtils.Dimensions)
                        {
                            list_dimensions = conn.Dimensioner.Where(w => w.Company == GlobalVar.ActiveId)
                                .OrderBy(ob => ob.Value).ToList();
                            CbWoDimension.DataSource = list_dimensions;
                            CbWoDimension.DisplayMember = "Value";
                            CbWoDimension.ValueMember = "id";
                        }
                    };


                    // The static product list is requested before the item dropdown is bound.
                    Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                    BindUltraVareView();

                    // Detaches the service grid before new DataSet and BindingSource objects are
                    // created for it.
                    this.gridService.DataSource = null;
                    _dsService = new DataSet();
                    _bsService = new BindingSource();

                    if (_debitor_no == "")
                    {
                        _dtService = db_service_func.get_all_service_kart(show_on_list, null, _conn.da);
                        _dsService.Tables.Add(_dtService);
                        // Accepting changes right after loading marks the fetched rows as
                        // unchanged, so none of them count as pending edits.
                        _dsService.AcceptChanges();

                        _bsService.DataSource = _dsService;
                        // The data member must match the name of the table returned by the DAL
                        // call, otherwise the binding finds no list.
                        _bsService.DataMember = "ServiceKartotek"; // Data Table
                    }
                    else if (_debitor_no != "")
                    {
                        _dtService = db_service_func.get_all_service_kart_by_debitor_no(show_on_list, null, _debitor_no, _conn.da);
                        _dsService.Tables.Add(_dtService);
                        _dsService.AcceptChanges();

                        _bsService.DataSource = _dsService;
                        _bsService.DataMember = "ServiceKartotek"; // Data Table
                    }


                    // Records the current list filter in a shared global.
                    GlobalVar.show_on_service_list_static = show_on_list;

                    BindingForm();

                    // Clears whatever selection binding produced before the requested row is
                    // chosen.
                    gridService.Selected.Rows.Clear();
                    gridService.ActiveRow = null;

                    if (this.gridService.Rows.Count > 0)
                    {
                        if (_rowPos < 0)
                        {
                            _rowPos = 0;
                        }

                        this.gridService.Rows[_rowPos].Activate();
                        this.gridService.Rows[_rowPos].Selected = true;
                        //EDIT BUTTON ENALBE ORDRE
                        try
                        {
                            // The edit tool is enabled only when there is a row to edit. A missing
                            // tool key is logged and does not stop loading.
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email(
                                "TryCatch", 
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                    .Replace(":", ""), 
                                "LandaroServiceKartotek.cs GetData (#editEnabledTrue)",
                                ex," No Parameters");
                        }
                        
                    }
                    else
                    {

                        try
                        {
                            //EDIT BUTTON ENALBE OFF
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        }
                        catch (Exception ex)
                        {
                            Landaro.Utilities.Log_files.Error_log_email(
                                "TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                    .Replace(":", ""),
                                "LandaroServiceKartotek.cs GetData (#editEnabledFalse)",
                                ex, " No Parameters");
                        }
                    }

                    // The wait form is closed and disposed only after the grid has focus.
                    gridService.Focus();
                    _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    }
                    catch
                    {
                        // On any failure the wait form is closed and disposed before the exception
                        // is rethrown, so it does not stay on screen.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        throw;
                    }
                }
            }
        }

        #endregion
    }
}
