/*
 * Lists time entry types in a grid and edits the current one in a detail group box. Both are bound
 * to one BindingSource, so the detail editors follow whichever grid row is active. Load may fill
 * the app hour-type list and run a clocking sync before GetData loads the table, binds the grid
 * and calls BindingToForm to bind each editor. The toolbar handler runs the add/edit/save/cancel
 * cycle: add and edit unlock the editors and disable the grid, while save and cancel go through
 * DbFunctionsAll.DoInsertUpdateCancel and unlock the grid again. After a save, the data is pushed
 * to the clocking system and the mobile app when company_settings switches them on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.LandaroKomOgGaa;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinGrid;
using GlobalCacheAll;
using ToolLib;
using ConvertDataType = Landaro.Utilities.ConvertDataType;

namespace Landaro.Opgaver
{
    public partial class TimeEntryTypesForm : Form
    {
        /// <summary>
        /// Value CbAppId had when its list was last opened.
        /// </summary>
        private string old_value = "";

        /// <summary>
        /// The single currency manager for the form: the grid and every detail editor bind to it,
        /// so moving its position moves all of them together.
        /// </summary>
        private BindingSource _bsTimeEntryTypes = new BindingSource();
        /// <summary>
        /// Replaced in GetData by the table the database call returns, then added to
        /// _dsTimeEntryTypes.
        /// </summary>
        private DataTable _dtTimeEntryTypes = new DataTable();
        private DataSet _dsTimeEntryTypes = new DataSet();

        /// <summary>
        /// The designer controls must exist before StyleLayout walks Controls and before the ribbon
        /// tab is built on ultraToolbarsManager1.
        /// </summary>
        public TimeEntryTypesForm()
        {
            InitializeComponent();

            StyleLayout.InitializeControlsLayout(Controls);

            // Written to the shared GlobalCache instance before MenuClass.CreateTab runs, and left
            // in place after the constructor returns.
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab("TimeEntryTypes", ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Normal;
        }

        private void TimeEntryTypes_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown see keys before the focused control does, so
            // TimeEntryTypes_KeyDown can run the general shortcuts from anywhere on the form.
            KeyPreview = true;

            // CbAppId and its label stay hidden, as the designer left them, unless the app is
            // enabled, the provider matches and a username is set.
            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
            {
                if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                {
                    if (!string.IsNullOrEmpty(company_settings.arkamobil_username) && !string.IsNullOrEmpty(company_settings.arkamobil_username))
                    {
                        lbl_app_user.Visible = true;

                        lbl_app_user.Text = "Landaro mobil timetype";

                        CbAppId.Visible = true;

                        // The list starts with a blank entry whose data value is null, so a type
                        // can be left without an app link. Hour types are sorted by name, and any
                        // with a null name are skipped. If the API returns null, the blank entry
                        // is the only choice.
                        List<HourType> hourtypes = LandaroMobileAPI.ApiGetHourTypeCompany(true);
                        CbAppId.Items.Add(null, "");
                        if (hourtypes != null)
                        {
                            foreach (HourType hourtype in hourtypes.OrderBy(ob => ob.Name))
                            {
                                if (hourtype.Name != null) CbAppId.Items.Add(hourtype.Id, hourtype.Name);
                            }
                        }
                    }
                }
            }

            // Runs before GetData, so anything the app-to-local sync writes is already in the
            // table that GetData loads.
            if (company_settings.clocking_active)
            {
                // The progress handler ignores every text it is given.
                var progress = new Progress<string>(
                    progress_text =>
                    {
                    });
                using (KomOgGaaEntities _komogGaaEntities = new KomOgGaaEntities())
                {

                    // new Guid throws FormatException if the stored API key is not in GUID format.
                    Guid ClockingApiKey = new Guid(company_settings.landaro_clocking_api_key);
                    company comp = _komogGaaEntities.company.Where(w => w.api_key == ClockingApiKey).FirstOrDefault();
                    if (comp != null)
                    {
                        Guid ClockingCompanyId = comp.company_id;

                        List<users> clocking_user =
                            _komogGaaEntities.users.Where(w => w.company_id == ClockingCompanyId).ToList();


                        // An empty company id skips the sync.
                        if (ClockingCompanyId != Guid.Empty)
                            LandaroKomOgGaaFunctions.TimeEntriesAppToLandaro(ClockingCompanyId, progress);
                    }
                }
            }

            GetData();
        }

        private void TimeEntryTypes_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut handler.
            shortcuts short_cuts = new shortcuts();
            short_cuts.name = Name;
            short_cuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(short_cuts);
        }


        // ========================================================================================
        // ===                                    Search for data                               ===
        // ========================================================================================
        // === 1: Get                                                                           ===
        // === 2: Bindning                                                                      ===
        // ====================================================================================== 

        // === 1: This function is used to get data, and format data

        private void GetData()
        {
            // CbType gets its list from the TimeEntryType_Type enum, with an ID column as the
            // value and Description as the text. Value 1 is only a starting value, because
            // BindingToForm then binds CbType to the current row's entry_type.
            TimeEntryType_Type selValue = new TimeEntryType_Type();
            System.Type enumType = selValue.GetType();
            DataTable dt = SystemEnums.EnumToDataTable(enumType);
            CbType.DataSource = dt;
            CbType.DisplayMember = "Description";
            CbType.ValueMember = "ID";
            CbType.Value = 1;

            // New objects on every call, so the grid and the editors bind to a fresh source.
            _bsTimeEntryTypes = new BindingSource();
            _dtTimeEntryTypes = new DataTable();
            _dsTimeEntryTypes = new DataSet();

            using (db_conn conn = new db_conn())
            {
                // active_status.all loads inactive types as well, so the grid's Aktiv column can
                // show both states.
                _dtTimeEntryTypes = db_time_entries_func.GetAllTimeEntries(active_status.all, conn.da);
            }

            // The BindingSource DataMember below is "TimeEntryTypes", so the table returned here
            // must carry that name. AcceptChanges marks every loaded row as unchanged, so only
            // later edits count as changes when saving.
            _dsTimeEntryTypes.Tables.Add(_dtTimeEntryTypes);
            _dsTimeEntryTypes.AcceptChanges();

            _bsTimeEntryTypes.DataSource = _dsTimeEntryTypes;
            _bsTimeEntryTypes.DataMember = "TimeEntryTypes";

            // The empty member binds the grid to the BindingSource's own list, and this is what
            // raises InitializeLayout.
            gridTimeEntryTypes.SetDataBinding(_bsTimeEntryTypes, "");

            BindingToForm();
        }

        private void BindingToForm()
        {

            // Each ReadValue pushes the current row's value into the control at once instead of
            // waiting for the first position change. The OnValidation bindings write edits back to
            // the row when the control validates.
            TbxId.DataBindings.Add("Text", _bsTimeEntryTypes, "Id").ReadValue();
            CbxIsActive.DataBindings.Add("Checked", _bsTimeEntryTypes, "is_active", true, DataSourceUpdateMode.OnValidation).ReadValue();

            CbType.DataBindings.Add("Value", _bsTimeEntryTypes, "entry_type").ReadValue();
            CbxInternalType.DataBindings.Add("Checked", _bsTimeEntryTypes, "internal_type", true, DataSourceUpdateMode.OnValidation).ReadValue();

            TbxName.DataBindings.Add("Text", _bsTimeEntryTypes, "name", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxDescription.DataBindings.Add("Text", _bsTimeEntryTypes, "description", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxLineText.DataBindings.Add("Text", _bsTimeEntryTypes, "line_text", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxProductNo.DataBindings.Add("Text", _bsTimeEntryTypes, "product_no", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxListPrice.DataBindings.Add("Value", _bsTimeEntryTypes, "list_price", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxCostPrice.DataBindings.Add("Value", _bsTimeEntryTypes, "cost_price", true, DataSourceUpdateMode.OnValidation).ReadValue();
            TbxSalePrice.DataBindings.Add("Value", _bsTimeEntryTypes, "sale_price", true, DataSourceUpdateMode.OnValidation).ReadValue();
            CbAppId.DataBindings.Add("Value", _bsTimeEntryTypes, "mobil_id", true, DataSourceUpdateMode.OnValidation).ReadValue();

            // The color column is an ARGB int. It is mirrored as text in the hidden tbColorInt,
            // while the color picker itself is not bound. The picker is set by hand here for the
            // first row and in AfterRowActivate, and it is copied back on save. For example,
            // Color.Red.ToArgb() is -65536, stored as "-65536", and Color.FromArgb(-65536) gives
            // red again.
            tbColorInt.DataBindings.Add("Text", _bsTimeEntryTypes, "color").ReadValue();

            // The (int) cast needs the column to hold an int. A DBNull color or an empty table
            // falls back to AliceBlue.
            if (_dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows.Count > 0)
                cp_employee_color.Color = _dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows[0]["color"] != DBNull.Value
                    ? Color.FromArgb((int)_dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows[0]["color"])
                    : Color.AliceBlue;
            else
                cp_employee_color.Color = Color.AliceBlue;
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    {
                        // The grid is disabled so the row position cannot change while the new row
                        // is being edited. The toolbar then allows only save and cancel.
                        gridTimeEntryTypes.Enabled = false;
                        MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform",
                                                              ultraToolbarsManager1);

                        // New rows belong to GlobalVar.ActiveId. entry_type 0 matches neither case
                        // in CbType_ValueChanged, so the price controls keep whatever visibility
                        // they had. The empty mobil_id matches the combo's blank entry.
                        DataRow dr = _dsTimeEntryTypes.Tables["TimeEntryTypes"].NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["name"] = "";
                        dr["mobil_id"] = "";
                        dr["description"] = "";
                        dr["product_no"] = "";
                        dr["line_text"] = "";
                        dr["entry_type"] = 0;
                        dr["list_price"] = 0.00M;
                        dr["cost_price"] = 0.00M;
                        dr["sale_price"] = 0.00M;
                        dr["is_active"] = true;
                        dr["internal_type"] = false;
                        _dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows.Add(dr);

                        // Activating the grid row moves the shared BindingSource, and with it
                        // every detail editor, onto that row.
                        gridTimeEntryTypes.Rows[gridTimeEntryTypes.Rows.Count - 1].Activate();
                        gridTimeEntryTypes.Rows[gridTimeEntryTypes.Rows.Count - 1].Selected = true;

                        gridTimeEntryTypes.Refresh();

                        // Unlocks the group box editors, which the designer made read-only or
                        // disabled. TbxId is locked again because the id is the key that
                        // DoInsertUpdateCancel handles on save.
                        DbFunctionsAll.SetMemGroupEnable(GbTimeEntryTypes, "enable");

                        TbxId.ReadOnly = true;

                        // Both SelectedTab and ActiveTab are set so the settings tab is shown and
                        // active.
                        if (tcTimeEntryTypes.SelectedTab.Index == 0)
                        {
                            tcTimeEntryTypes.SelectedTab = tcTimeEntryTypes.Tabs[1];
                            tcTimeEntryTypes.ActiveTab = tcTimeEntryTypes.Tabs[1];
                        }

                        // Puts the caret at the start of the name field, ready for typing.
                        TbxName.Focus();
                        TbxName.Select(0, 0);

                        break;
                    }
                case "edit":
                    {
                        // Unlike add, no row is created: the editors already show the row that was
                        // active in the grid.
                        if (tcTimeEntryTypes.SelectedTab.Index == 0)
                        {
                            tcTimeEntryTypes.SelectedTab = tcTimeEntryTypes.Tabs[1];
                            tcTimeEntryTypes.ActiveTab = tcTimeEntryTypes.Tabs[1];
                        }

                        gridTimeEntryTypes.Enabled = false;

                        MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform",
                                                              ultraToolbarsManager1);

                        DbFunctionsAll.SetMemGroupEnable(GbTimeEntryTypes, "enable");

                        TbxId.ReadOnly = true;
                        TbxName.Focus();
                        TbxName.Select(0, 0);

                        break;
                    }
                case "save":
                    {
                        // Goes back to the list tab before the save, mirroring the switch to the
                        // settings tab in add and edit.
                        if (tcTimeEntryTypes.SelectedTab.Index != 0)
                        {
                            tcTimeEntryTypes.SelectedTab = tcTimeEntryTypes.Tabs[0];
                            tcTimeEntryTypes.ActiveTab = tcTimeEntryTypes.Tabs[0];
                        }

                        // The picker is unbound, so its color is copied into the bound tbColorInt
                        // before the commit; otherwise the color column would keep its old value.
                        int color_int = cp_employee_color.Color.ToArgb();
                        tbColorInt.Text = color_int.ToString();

                        MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);

                        Cursor.Current = Cursors.WaitCursor;

                        // The row's index in the table is taken before saving and used afterwards
                        // to read the id from that same row for the app sync.
                        DataRow row = ((DataRowView)(_bsTimeEntryTypes.Current)).Row;
                        int active_row_index = _dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows.IndexOf(row);
                        int position = _bsTimeEntryTypes.Position;

                        // The "id" argument names the key column, so TbxId is never edited by the
                        // user.
                        int save_result = DbFunctionsAll.DoInsertUpdateCancel("Save",
                            _bsTimeEntryTypes,
                            _dsTimeEntryTypes,
                            "TimeEntryTypes",
                            1,
                            true,
                            "id");

                        // Locks the editors and enables the grid again, ending the edit state that
                        // add or edit started.
                        DbFunctionsAll.SetMemGroupEnable(GbTimeEntryTypes, "");
                        gridTimeEntryTypes.Refresh();
                        gridTimeEntryTypes.Enabled = true;



                        // Runs in the opposite direction to the sync in Load: after a save, local
                        // types are pushed to the clocking app.
                        if (company_settings.clocking_active)
                        {
                            var progress = new Progress<string>(
                                progress_text =>
                                {
                                });
                            using (KomOgGaaEntities _komogGaaEntities = new KomOgGaaEntities())
                            {

                                Guid ClockingApiKey = new Guid(company_settings.landaro_clocking_api_key);
                                company comp = _komogGaaEntities.company.Where(w => w.api_key == ClockingApiKey).FirstOrDefault();
                                if (comp != null)
                                {
                                    Guid ClockingCompanyId = comp.company_id;

                                    List<users> clocking_user =
                                        _komogGaaEntities.users.Where(w => w.company_id == ClockingCompanyId).ToList();


                                    // An empty company id skips the push.
                                    if (ClockingCompanyId != Guid.Empty)
                                        LandaroKomOgGaaFunctions.TimeEntriesLandaroToApp(ClockingCompanyId, progress);

                                }
                            }
                        }


                        //Sync til appen
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            // The app sync needs the app's company id, which is taken from the
                            // configured employee's department.
                            if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                            {
                                // For a newly added row, this reads the id that the row holds
                                // after the save.
                                int HourTypeId = ConvertDataType.SafeConvertInt(_dsTimeEntryTypes.Tables["TimeEntryTypes"].Rows[active_row_index]["id"]);

                                LandaroMobileAPI.ApiLogin();
                                Employee employee = LandaroMobileAPI.ApiGetEmployeesOnID(false, company_settings.arkamobil_employee);
                                string company_Id = employee.Department.Company.Id;

                                using (LandaroStdDirectoriesEntities _LandaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // The row is read back from the database by id, so the sync
                                    // sends the stored values, including mobil_id. If no row
                                    // matches, nothing is sent.
                                    TimeEntryTypes time = _LandaroStdDirectoriesEntities.TimeEntryTypes.Where(w => w.id == HourTypeId).FirstOrDefault();

                                    if (time != null)
                                    {
                                        string mobil_id = time.mobil_id;

                                        // Fetches the linked app hour type by its stored mobil_id
                                        // and passes it with the local row to
                                        // HourtypesLandaroToApp.
                                        HourType hourtype_info = LandaroMobileAPI.ApiGetHourTypesOnID(mobil_id, false);

                                        LandaroMobileFunctions.HourtypesLandaroToApp(time, hourtype_info, company_Id);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case "cancel":
                    {
                        if (tcTimeEntryTypes.SelectedTab.Index != 0)
                        {
                            tcTimeEntryTypes.SelectedTab = tcTimeEntryTypes.Tabs[0];
                            tcTimeEntryTypes.ActiveTab = tcTimeEntryTypes.Tabs[0];
                        }

                        // The toolbar returns to browse mode before the pending changes are
                        // discarded.
                        MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);

                        DbFunctionsAll.DoInsertUpdateCancel("Cancel",
                            _bsTimeEntryTypes,
                            _dsTimeEntryTypes,
                            "TimeEntryTypes", 1, true, "id");

                        DbFunctionsAll.SetMemGroupEnable(GbTimeEntryTypes, "");

                        // Re-enables the grid, which add and edit disabled.
                        gridTimeEntryTypes.Enabled = true;
                        break;
                    }
                case "exitform":
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Every column is hidden first, and then only Id, name, is_active and internal_type are
        /// shown, at VisiblePosition 1 to 4 as order counts up. Each key used here must exist in
        /// the loaded table.
        /// </summary>
        private void gridTimeEntryTypes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int order = 0;
            // Turns on row selectors, which the designer had set to False.
            gridTimeEntryTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridTimeEntryTypes.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];


            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            order++;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = order;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Id"].CellActivation = Activation.NoEdit;

            order++;

            band.Columns["name"].Header.Caption = "Navn";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Header.VisiblePosition = order;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["name"].CellActivation = Activation.NoEdit;



            order++;

            band.Columns["is_active"].Header.Caption = "Aktiv";
            band.Columns["is_active"].Width = 75;
            band.Columns["is_active"].Header.VisiblePosition = order;
            // FullEditorDisplay draws the boolean as a check box rather than as text. NoEdit keeps
            // it read-only in the grid.
            band.Columns["is_active"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["is_active"].Hidden = false;
            band.Columns["is_active"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["is_active"].CellActivation = Activation.NoEdit;

            order++;

            band.Columns["internal_type"].Header.Caption = "Intern";
            band.Columns["internal_type"].Width = 75;
            band.Columns["internal_type"].Header.VisiblePosition = order;
            band.Columns["internal_type"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["internal_type"].Hidden = false;
            band.Columns["internal_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["internal_type"].CellActivation = Activation.NoEdit;

            // Clicking selects a single whole row, and every shown column is NoEdit, so the grid
            // works only as a list. Changes are made in the settings tab.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridTimeEntryTypes, true, true, true, false);
        }

        private void gridTimeEntryTypes_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The Index check skips an active row that has no list position, so only a real data
            // row opens the settings tab.
            if (gridTimeEntryTypes.ActiveRow != null && gridTimeEntryTypes.ActiveRow.Index != -1)
            {

                if (tcTimeEntryTypes.SelectedTab.Index == 0)
                {
                    tcTimeEntryTypes.SelectedTab = tcTimeEntryTypes.Tabs[1];
                    tcTimeEntryTypes.ActiveTab = tcTimeEntryTypes.Tabs[1];
                }
            }
        }

        private void gridTimeEntryTypes_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks Delete as handled while a real row is active, so the grid does not go on to
            // act on the keystroke.
            if (e.KeyCode == Keys.Delete && gridTimeEntryTypes.ActiveRow != null && gridTimeEntryTypes.ActiveRow.Index != -1)
                e.Handled = true;
        }

        private void gridTimeEntryTypes_AfterRowActivate(object sender, EventArgs e)
        {
            // tbColorInt follows the shared BindingSource, so it holds the newly active row's
            // color text. If the text does not parse, for example an empty string, the_color_int
            // stays 0, and Color.FromArgb(0) is a fully transparent black.
            if (tbColorInt.Value != null)
            {
                int the_color_int = 0;

                int.TryParse(tbColorInt.Value.ToString(), out the_color_int);
                cp_employee_color.Color = Color.FromArgb(the_color_int);
            }
            else
                cp_employee_color.Color = Color.AliceBlue;
        }


        private void TbxProductNo_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 search works only while the field is editable, which means after add or edit has
            // unlocked the group box.
            if (e.KeyCode == Keys.F5 && TbxProductNo.Focused && !TbxProductNo.ReadOnly)
            {
                DialogResult dialogResult = DialogResult.None;
                string searchValue = F5_search.search_of_products(TbxProductNo.Text, ref dialogResult, Name);
                // The product number changes only when the search dialog returns OK with a
                // non-empty value. A cancelled or empty search leaves the current text as it is.
                if (dialogResult == DialogResult.OK)
                {
                    if (searchValue != "")
                    {
                        TbxProductNo.Text = searchValue;
                    }
                }
            }
        }

        private void BtnUpdPricesFromProduct_Click(object sender, EventArgs e)
        {
            
            // Looks the product up by the typed number and fills the list price from
            // StdKostDiscount, the cost price from StdKost and the sale price from StdSalg. These
            // editors are bound, so the values reach the row as part of the current edit.
            ProductEnities.product_static_list product = ProductTools.GetStaticProduct(TbxProductNo.Text);

            if(product != null)
            {
                TbxListPrice.Value = product.StdKostDiscount;
                TbxCostPrice.Value = product.StdKost;
                TbxSalePrice.Value = product.StdSalg;
            }
            else
            {
                // If the product is not found, the prices are left unchanged and a warning is
                // shown.
                LandaroMessageBox.Show("Den valgte vare findes ikke.", "Valgte vare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        private void CbType_ValueChanged(object sender, EventArgs e)
        {
            int the_int_value;

            // A value that is null or not numeric parses to 0. Like the new-row default of 0, that
            // matches no case, so the price controls keep their current visibility.
            int.TryParse(Convert.ToString(CbType.Value), out the_int_value);


            switch (the_int_value)
            {
                // Type 1 hides the three price editors, their labels and the update button.
                case 1:
                    {
                        TbxListPrice.Visible = false;
                        TbxCostPrice.Visible = false;
                        TbxSalePrice.Visible = false;

                        LblListPrice.Visible = false;
                        LblCostPrice.Visible = false;
                        LblSalePrice.Visible = false;
                        BtnUpdPricesFromProduct.Visible = false;

                        break;
                    }

                // Type 2 shows the same controls again.
                case 2:
                    {
                        TbxListPrice.Visible = true;
                        TbxCostPrice.Visible = true;
                        TbxSalePrice.Visible = true;

                        LblListPrice.Visible = true;
                        LblCostPrice.Visible = true;
                        LblSalePrice.Visible = true;
                        BtnUpdPricesFromProduct.Visible = true;
                        break;
                    }
            }

        }

        private void CbAppId_ValueChanged(object sender, EventArgs e)
        {
            // Works on the sender, which is the same combo as the field.
            Infragistics.Win.UltraWinEditors.UltraComboEditor CbAppId = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

            using (db_conn conn = new db_conn())
            {
                int _id;
                // A new, unsaved row has an empty TbxId, so _id becomes 0 and the check excludes
                // only a row with id 0.
                int.TryParse(TbxId.Text, out _id);

                // A blank choice skips the duplicate check, so any number of types may have no app
                // link.
                if (CbAppId.Value != null && CbAppId.Value.ToString() != "")
                {
                    using (LandaroStdDirectoriesEntities _LandaroStdDirectoriesEntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Looks for another type of the active company already linked to the
                        // chosen app hour type. For example, if row 5 picks a mobil_id that row 3
                        // already has, row 3 is found and the choice is rejected.
                        TimeEntryTypes time = _LandaroStdDirectoriesEntities.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId
                                                                                                && w.mobil_id == CbAppId.Value.ToString()
                                                                                                && w.id != _id
                        ).FirstOrDefault();

                        if (time != null)
                        {
                            LandaroMessageBox.Show("Landaro Timetypen " + time.name + " er allerede linket sammen med " + CbAppId.Text + " på App'en", "Timetype tjek", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Puts back the value still stored in the current row. Setting Value
                            // raises ValueChanged again, so the restored value goes through this
                            // same check.
                            object stored_value = ((DataRowView)_bsTimeEntryTypes.Current)["mobil_id"];
                            CbAppId.Value = stored_value == DBNull.Value ? null : stored_value;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the value from before the user picks from the list. A null value is stored as an
        /// empty string.
        /// </summary>
        private void CbAppId_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reads the value through the sender, the same combo as the field.
            Infragistics.Win.UltraWinEditors.UltraComboEditor CbAppId = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

            if (CbAppId.Value == null)
                old_value = "";
            else
                old_value = CbAppId.Value.ToString();
        }

        #region System.Windows.Forms.Form

        /// <summary>
        /// components owns ultraToolbarsManager1, which the designer created with this.components,
        /// so disposing it releases the toolbars manager before the base class disposes the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
