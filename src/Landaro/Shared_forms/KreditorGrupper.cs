/*
 * Lists the supplier groups (KREGRP records) of the active company and lets the user add, edit,
 * save, cancel and delete them. GetListData loads the company's rows into ItemList and binds them
 * to the grid on the list tab. Changing tab reads the active row's Id, and GetDetailData then
 * rebinds the editors on the settings tab to that record through the shared BindingSource. Toolbar
 * clicks go to one handler per action; each handler switches the tools and editors between display
 * and edit mode. All work goes through one long-lived DataContext, so an added row stays pending
 * in it until it is saved or rolled back.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using ToolLib;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using BindingSource = System.Windows.Forms.BindingSource;
using Infragistics.Shared;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class KreditorGrupper : Form
    {
        /// <summary>
        /// The only BindingSource the detail editors bind to; GetDetailData points its DataSource
        /// at CurrentItem each time a record is shown.
        /// </summary>
        private BindingSource Bs = new BindingSource();
        /// <summary>
        /// One context for the whole life of the form: rows added by ToolClick_add stay tracked
        /// here until EF_Save or EF_Tools.RollBack, and ToolClick_delete saves through it directly.
        /// </summary>
        private LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));
        /// <summary>
        /// Set by GetListData when loading fails; KreditorGrupper_Shown reads it to close the form.
        /// </summary>
        private bool _closeForm;
        /// <summary>
        /// True once the form has been shown; GetListData uses it to choose between closing right
        /// away and leaving the close to Shown.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// The grid's data source; ToolClick_add appends the unsaved row here so it appears in the
        /// grid before it exists in the database.
        /// </summary>
        private List<KREGRP> ItemList = new List<KREGRP>();

        /// <summary>
        /// The record bound to the editors; it becomes null when FirstOrDefault finds no row for
        /// the requested Id.
        /// </summary>
        private KREGRP CurrentItem = new KREGRP();

        /// <summary>
        /// InitializeComponent must run first, so that the controls and ultraToolbarsManager1 exist
        /// before they are styled and before MenuClass.CreateTab builds the toolbar tab under the
        /// form's name.
        /// </summary>
        public KreditorGrupper()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Makes eNr a required field. KeyPreview lets the form-level KeyDown see keys before child
        /// controls do. The list is then loaded with id 0, which selects the first row.
        /// </summary>
        private void KreditorGrupper_Load(object sender, EventArgs e)
        {
            ValidatorGroup.SetValidationSettings(eNr, Val_settings.condition_required(ValidatorGroup, eNr, "Gruppe nr.", "Gruppe nr. skal udfyldes", true));
            KeyPreview = true;
            _closeForm = false;

            GetListData(0);
        }

        /// <summary>
        /// With KeyPreview on, every key pressed in any control of the form reaches the shared
        /// shortcut handler under this form's name.
        /// </summary>
        private void KreditorGrupper_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts.run_general_shortcuts(new shortcuts { name = Name, keys_pressed = e });
        }

        /// <summary>
        /// Finishes a close that a failed GetListData asked for during Load, when the form could
        /// not yet close itself.
        /// </summary>
        private void KreditorGrupper_Shown(object sender, EventArgs e)
        {
            _shown = true;
            if (_closeForm)
            {
                Close();
            }
        }

        /// <summary>
        /// Each user creates a new wait form here and disposes it when done, both in GetListData
        /// and in the F5 search.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        /// <summary>
        /// Reloads the company's groups and rebinds the grid. ThisRowId 0 selects the first row;
        /// any other value selects the row with that Id. Edit and delete are turned on only when at
        /// least one row exists, so a company with no groups ends with those two tools off.
        /// </summary>
        private void GetListData(int ThisRowId)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Momskoder ]..");
            try
            {
                // Indlaes momskoder til memory
                UpdInMemoryLists.upd_VatCodeList(true);

                // The query reads the database, so a row added by ToolClick_add but not yet saved
                // is not in the new list.
                ItemList = DataContext.KREGRP.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                // Setting DataSource to null before SetDataBinding makes the grid bind afresh to
                // the new list object.
                GridGroups.DataSource = null;
                GridGroups.SetDataBinding(ItemList, "");
                // Clearing the selection and the active row first means no row from the old
                // binding stays active; the tab handler decides which record to load from
                // ActiveRow.
                GridGroups.Selected.Rows.Clear();
                GridGroups.ActiveRow = null;
                if (GridGroups.Rows.Count > 0)
                {
                    if (ThisRowId == 0)
                    {
                        GridFunction.select_first_row(GridGroups, null);
                    }
                    else
                    {
                        GridFunction.select_row_from_id(GridGroups, ThisRowId);
                    }
                    // Both branches pass the same tool names, in opposite argument positions.
                    MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
                }
                else
                {
                    MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
                }

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                GridGroups.Focus();
            }
            catch (Exception)
            {
                _runWaitForm.SetLoaderText("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                // A failed load during Load only sets a flag here. The form is then closed from the
                // Shown handler, or right away when it is already shown.
                _closeForm = true;
                if (_shown)
                {
                    // A message is shown only on this path; a failure during Load closes the form
                    // through Shown without one.
                    LandaroMessageBox.Show("Fejl ved indlæsning af kreditorgrupper!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                }
            }
        }

        /// <summary>
        /// Fills the Samlekonto combo with accounts of KontoType "Konto", sorted by account_no. It
        /// then removes the old bindings from the group box and binds the four editors to
        /// CurrentItem. It is called with the active row's Id on a tab change, with the remembered
        /// Id on cancel, and with 0 on add.
        /// </summary>
        private void GetDetailData(int ItemId)
        {
            try
            {
                // Finanskonti
                eSamlekonto.DataSource = InMemoryLists.FinancialAccounts().Where(w => w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList();
                // The combo both shows and returns KontoNr, so its Text is the account number,
                // which is what the SamleFinansNr binding stores.
                eSamlekonto.DisplayMember = "KontoNr";
                eSamlekonto.ValueMember = "KontoNr";

                // Clear Bind from previous operation
                DbFunctionsAll.ClearBindingInControl(GbGroup);

                // An id of 0 keeps the current CurrentItem and binding source. This is the path
                // for a row added but not yet saved, whose Id is still 0 and cannot be looked up
                // in the database.
                // The one BindingSource is pointed at each record in turn: a cleared binding can
                // still write its editor's text back to the source it was made on (as Mono's do on
                // validation), so that source must not go on holding an earlier group.
                if (ItemId != 0)
                {
                    CurrentItem = DataContext.KREGRP.Where(w => w.Id == ItemId).FirstOrDefault();
                }
                if (CurrentItem != null)
                {
                    Bs.DataSource = CurrentItem;
                    eNr.DataBindings.Add("Text", Bs, "GruppeNr");
                    // -1 is the placeholder number that ToolClick_add gives a new group; blanking
                    // the editor lets the user start from an empty field.
                    if (eNr.Text == "-1")
                    {
                        eNr.Text = "";
                    }

                    eNavn.DataBindings.Add("Text", Bs, "Navn");
                    eBemærkning.DataBindings.Add("Text", Bs, "Bemærkning");
                    eSamlekonto.DataBindings.Add("Text", Bs, "SamleFinansNr");

                    DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);

                    // Any real group number (0 or above) locks the number field. A new row's -1
                    // leaves it as it is, and ToolClick_add unlocks it afterwards.
                    if (CurrentItem.GruppeNr >= 0)
                    {
                        eNr.ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp argument has slashes and spaces replaced with underscores and
                // colons removed.
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "KreditorGrupper.cs GetDetailData (#FULL)", ex, "");
                LandaroMessageBox.Show("Fejl ved indlæsning af kreditorgruppe!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The checks run only when eNr is validated and eNavn is either writable or disabled;
        /// while eNavn is read-only and enabled they are skipped. temp stays 0 when eNr is not a
        /// number.
        /// </summary>
        private void ValidatorGroup_Validating(object sender, ValidatingEventArgs e)
        {
            int temp;
            int.TryParse(eNr.Text, out temp);

            if (e.Control.Name == eNr.Name && (!eNavn.ReadOnly || (e.Control.Name == eNr.Name && !eNavn.Enabled)))
            {
                // For non-numeric or empty input only the notification texts are set; e.IsValid
                // keeps the value the validator gave it.
                if (e.Status == ValidationStatus.NonDataIsNotValid)
                {
                    e.ValidationSettings.NotificationSettings.Caption = "Værdi skal være tal!";
                    e.ValidationSettings.NotificationSettings.Text = "Ulovlig gruppenummer";
                    return;
                }
                if (e.Status == ValidationStatus.NoData)
                {
                    e.ValidationSettings.NotificationSettings.Caption = "Værdi skal udfyldes!";
                    e.ValidationSettings.NotificationSettings.Text = "Dette felt skal være udfyldt med en værdi";
                    return;
                }

                // Check for dubletter
                if (!eNr.ReadOnly && e.IsValid)
                {
                    if (Validatecontent.ValidateKreditorGruppeExist(temp))
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Kreditorgruppe finde i forvejen!!";
                        e.ValidationSettings.NotificationSettings.Text = "Kreditorgruppe " + eNr.Text + " findes i forvejen, kan ikke oprettes igen!";
                    }
                }
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Moving focus away from the editor that is being typed in lets it validate and, by
            // the WinForms default, push its text into the bound record before the action runs.
            // Tool keys are compared in lower case, and unknown keys do nothing.
            MainTabControl.Focus();
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    Close();
                    return;

                case "add":
                    ToolClick_add();
                    return;

                case "save":
                    ToolClick_save();
                    return;

                case "edit":
                    ToolClick_edit();
                    return;

                case "delete":
                    ToolClick_delete();
                    return;

                case "cancel":
                    ToolClick_cancel();
                    return;
            }
        }

        /// <summary>
        /// Works only with exactly one row selected. The group number is checked against the
        /// in-memory supplier list; for example, group 5 with one supplier gets a refusal and
        /// nothing is removed. On confirmation the record is found by company and number, removed
        /// and saved, and the list reloads with the first row selected. The tools and tab are reset
        /// whichever path is taken.
        /// </summary>
        private void ToolClick_delete()
        {
            if (GridGroups.ActiveRow != null && GridGroups.Selected.Rows.Count == 1)
            {
                int GroupNo;
                // An empty or non-numeric cell leaves GroupNo at 0.
                int.TryParse(Convert.ToString(GridGroups.ActiveRow.Cells["GruppeNr"].Value), out GroupNo);

                List<Landaro.Utilities.EF.Kreditor> tmpItem = InMemoryLists.Suppliers(false).Where(w => w.Gruppe == GroupNo).ToList();

                if (!tmpItem.Any())
                {
                    if (LandaroMessageBox.Show("Vil du slette Gruppe Nr. ( " + GroupNo + " ) ?", " www.landaro.dk",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Slet linie
                        KREGRP Myitem = DataContext.KREGRP.Where(w => w.Company == GlobalVar.ActiveId && w.GruppeNr == GroupNo).First();
                        DataContext.KREGRP.Remove(Myitem);
                        // SaveChanges writes every pending change in the shared context, not only
                        // this removal.
                        DataContext.SaveChanges();

                        // Get Group List Data
                        GetListData(0);
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Kreditorgruppe må ikke slettes!\n\nDer findes kreditorer i gruppe [ " + GridGroups.ActiveRow.Cells["GruppeNr"].Value + " ]", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            // When this changes the tab, SelectedTabChanged loads the details of the now-active
            // row.
            MainTabControl.SelectedTab = MainTabControl.Tabs[1]; MainTabControl.ActiveTab = MainTabControl.Tabs[1];
        }

        /// <summary>
        /// The validator is detached during setup, so the binding and focus changes below raise no
        /// checks, and reattached at the end. The new KREGRP is added to both ItemList and the
        /// context, so it shows in the grid and is inserted on save.
        /// </summary>
        private void ToolClick_add()
        {
            ValidatorGroup.Validating -= ValidatorGroup_Validating;
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(GbGroup, "enable");

            // Opret ny linie
            int TheMaxNumber = -1;
            KREGRP Item = new KREGRP();
            Item.Company = GlobalVar.ActiveId;
            // GruppeNr is a short, hence the cast of the -1 placeholder.
            Item.GruppeNr = (short)TheMaxNumber;
            Item.Navn = "";
            Item.Bemærkning = "";
            Item.SamleFinansNr = "";
            ItemList.Add(Item);
            DataContext.KREGRP.Add(Item);
            CurrentItem = Item;

            GridGroups.DataSource = null;
            GridGroups.SetDataBinding(ItemList, "");

            // Activates and selects the last grid row, which the new item occupies unless the grid
            // is sorted.
            GridGroups.Rows[GridGroups.Rows.Count - 1].Activate();
            GridGroups.Rows[GridGroups.Rows.Count - 1].Selected = true;
            GridGroups.Refresh();

            // If the settings tab is already selected, the switch below raises no change event, so
            // the details are loaded here. Id 0 keeps CurrentItem on the new item. Otherwise the
            // tab switch runs SelectedTabChanged, which reads the new row's Id of 0 and ends in
            // the same call.
            if (MainTabControl.SelectedTab == MainTabControl.Tabs[1])
            {
                GetDetailData(0);
            }
            MainTabControl.SelectedTab = MainTabControl.Tabs[1]; MainTabControl.ActiveTab = MainTabControl.Tabs[1];
            ValidatorGroup.Validating += ValidatorGroup_Validating;
            // Unlocked after the details are bound, so the duplicate check in
            // ValidatorGroup_Validating applies to the number typed for the new group.
            eNr.ReadOnly = false;
            eNr.Focus(); eNr.Select(0, 0);
        }

        /// <summary>
        /// Saving needs every validated field to pass and a Samlekonto to be chosen. EF_Save then
        /// writes the whole context. On success the form returns to the list tab in display mode.
        /// On failure a message is shown and edit mode is kept, so the user can try again.
        /// </summary>
        private void ToolClick_save()
        {
            var validator = ValidatorGroup.Validate(true, true);
            if (validator.IsValid)
            {
                Cursor.Current = Cursors.WaitCursor;

                if (eSamlekonto.Text == "")
                {
                    LandaroMessageBox.Show("Samlekonto skal udfyldes!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    try
                    {
                        EF_Save.LandaroStdDirectoriesContext(DataContext);

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        MainTabControl.SelectedTab = MainTabControl.Tabs[0]; MainTabControl.ActiveTab = MainTabControl.Tabs[0];

                        // Disable all controls on screen
                        DbFunctionsAll.SetMemGroupEnable(GbGroup, "");
                    }
                    catch
                    {
                        LandaroMessageBox.Show("Fejl i opdatering! Prøv igen", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Makes no database call: it only unlocks the editors for the record already bound and
        /// keeps eNr locked, so the group number cannot change and is not checked for duplicates.
        /// </summary>
        private void ToolClick_edit()
        {
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(GbGroup, "enable");
            eNr.ReadOnly = true;
            MainTabControl.SelectedTab = MainTabControl.Tabs[1]; MainTabControl.ActiveTab = MainTabControl.Tabs[1];

            lSamlekonto.Text = DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
            eNavn.Focus(); eNavn.SelectAll();
        }

        /// <summary>
        /// The Id is read before the rollback. A real Id reloads that record and validates again.
        /// Id 0 means a new, unsaved row, so the whole list is reloaded instead, and GetListData
        /// rebuilds ItemList from the database without the row that ToolClick_add appended.
        /// </summary>
        private void ToolClick_cancel()
        {
            int CurrentId = 0;
            if (CurrentItem != null)
            {
                CurrentId = CurrentItem.Id;
            }

            // The rollback comes before GetDetailData, so the editors bind to the record as it
            // stands after the rollback.
            EF_Tools.RollBack(DataContext);

            // Get Details
            GetDetailData(CurrentId);

            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            if (CurrentId != 0)
            {
                ValidatorGroup.Validate(false);
            }
            else
            {
                GetListData(0);
            }
            MainTabControl.SelectedTab = MainTabControl.Tabs[0]; MainTabControl.ActiveTab = MainTabControl.Tabs[0];
            DbFunctionsAll.SetMemGroupEnable(GbGroup, "");
        }

        #region Grid Setup

        /// <summary>
        /// Hides every column, then shows GruppeNr, Navn and SamleFinansNr in positions 1 to 3 with
        /// widths 100, 350 and 100. The shared override settings are applied last, over this
        /// layout.
        /// </summary>
        private void GridGroups_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int ColumnCount = 0;

            GridGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridGroups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridGroups.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            var Grid = e.Layout.Bands[0];
            // Hiding every column first keeps any other KREGRP property out of view, including Id,
            // which SelectedTabChanged still reads from the cell.
            for (int i = 0; i <= Grid.Columns.Count - 1; i++)
            {
                Grid.Columns[i].Hidden = true;
                GridFilter.@default = Grid.Columns[i];
            }

            // Nr.
            ColumnCount++;
            Grid.Columns["GruppeNr"].Header.Caption = "Gruppe Nr.";
            Grid.Columns["GruppeNr"].Width = 100;
            Grid.Columns["GruppeNr"].Header.VisiblePosition = ColumnCount;
            Grid.Columns["GruppeNr"].Hidden = false;
            Grid.Columns["GruppeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Name
            ColumnCount++;
            Grid.Columns["Navn"].Header.Caption = "Navn";
            Grid.Columns["Navn"].Width = 350;
            Grid.Columns["Navn"].Header.VisiblePosition = ColumnCount;
            Grid.Columns["Navn"].Hidden = false;
            Grid.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            ColumnCount++;
            Grid.Columns["SamleFinansNr"].Header.Caption = "Samlekonto";
            Grid.Columns["SamleFinansNr"].Width = 100;
            Grid.Columns["SamleFinansNr"].Header.VisiblePosition = ColumnCount;
            Grid.Columns["SamleFinansNr"].Hidden = false;
            Grid.Columns["SamleFinansNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Landaro.Functions.ultragrid.set_grid_override_settings(GridGroups, true, true, true, false);
        }

        /// <summary>
        /// The tab switch loads the row's details first, so the label is then set from the newly
        /// bound account number.
        /// </summary>
        private void GridGroups_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (GridGroups.ActiveRow != null && GridGroups.ActiveRow.Index != -1)
            {
                // Show tab
                MainTabControl.SelectedTab = MainTabControl.Tabs[1]; MainTabControl.ActiveTab = MainTabControl.Tabs[1];
                lSamlekonto.Text = DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
            }
        }

        /// <summary>
        /// Delete inside a cell being edited is left to the editor. With one fully selected row the
        /// key is swallowed, so rows are removed only through the toolbar. With any other selection
        /// the user is told to select the whole row.
        /// </summary>
        private void GridGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && (GridGroups.ActiveRow != null && GridGroups.ActiveRow.Index != -1))
            {
                if (GridGroups.ActiveCell != null && GridGroups.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                    return;
                }
                if (GridGroups.ActiveRow != null && GridGroups.Selected.Rows.Count == 1)
                {
                    e.Handled = true;
                    return;
                }
                LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion Grid Setup

        #region SamleFinansNr

        /// <summary>
        /// Shows only KontoNr and Beskrivelse in the drop-down, with widths 60 and 220.
        /// </summary>
        private void eSamlekonto_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int ColumnCount = 0;

            eSamlekonto.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            eSamlekonto.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            var Grid = e.Layout.Bands[0];
            for (int i = 0; i <= Grid.Columns.Count - 1; i++)
            {
                Grid.Columns[i].Hidden = true;
                GridFilter.@default = Grid.Columns[i];
            }

            // Nr.
            ColumnCount++;
            Grid.Columns["KontoNr"].Header.Caption = "KontoNr";
            Grid.Columns["KontoNr"].Width = 60;
            Grid.Columns["KontoNr"].Header.VisiblePosition = ColumnCount;
            Grid.Columns["KontoNr"].Hidden = false;
            Grid.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Name
            ColumnCount++;
            Grid.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            Grid.Columns["Beskrivelse"].Width = 220;
            Grid.Columns["Beskrivelse"].Header.VisiblePosition = ColumnCount;
            Grid.Columns["Beskrivelse"].Hidden = false;
            Grid.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        }

        #endregion SamleFinansNr

        /// <summary>
        /// If the chosen text is not a known account, a message is shown and the label keeps its
        /// previous text.
        /// </summary>
        private void eSamlekonto_AfterCloseUp(object sender, EventArgs e)
        {
            //Søg i FinansKonti listen om findes, ellers giv besked
            if (!DBFinansKontiFunc.FinansKontoFindes(eSamlekonto.Text))
            {
                LandaroMessageBox.Show("Fejl konto : " + eSamlekonto.Text + " findes ikke !");
                return;
            }

            lSamlekonto.Text = DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
        }

        /// <summary>
        /// F5 opens the account search only while the combo is writable. The accounts are loaded
        /// into memory behind a wait form, and then the same filtered and sorted list used by
        /// GetDetailData is searched from the current text. The result is written only on OK with a
        /// non-empty number, which raises ValueChanged and refreshes the label.
        /// </summary>
        private void eSamlekonto_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo thiscombo = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;
            if (e.KeyCode == Keys.F5 && !thiscombo.ReadOnly)
            {
                // Runwaitform
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                // Indlaes accounts til memory
                InMemoryLists.FinancialAccounts();
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult dialogResult = DialogResult.None;
                string doAfter = (F5_search.search_of_accounts(InMemoryLists.FinancialAccounts().Where(w => w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList(), thiscombo.Text, ref dialogResult, "KontoNr"));
                if (dialogResult == DialogResult.OK && doAfter != "")
                {
                    thiscombo.Text = doAfter;
                }
            }
        }

        /// <summary>
        /// Runs on every value change, including those caused by the bindings made in
        /// GetDetailData, so the label always follows the bound account.
        /// </summary>
        private void eSamlekonto_ValueChanged(object sender, EventArgs e)
        {
            lSamlekonto.Text = DBFinansKontiFunc.GetFinansKontoNavn(eSamlekonto.Text);
        }

        /// <summary>
        /// Selecting any tab reloads the active row's details. Without an active row the list tab
        /// is forced. Errors are logged without a message to the user.
        /// </summary>
        private void MainTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                if (MainTabControl.SelectedTab.Index >= 0)
                {
                    if (GridGroups.ActiveRow != null && GridGroups.ActiveRow.Index != -1)
                    {
                        int CurrentItemId;
                        // A new, unsaved row has Id 0 here, so GetDetailData keeps the in-memory
                        // CurrentItem instead of querying the database.
                        int.TryParse(Convert.ToString(GridGroups.ActiveRow.Cells["Id"].Value), out CurrentItemId);
                        GetDetailData(CurrentItemId);
                    }
                    else
                    {
                        MainTabControl.SelectedTab = MainTabControl.Tabs[0]; MainTabControl.ActiveTab = MainTabControl.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "KreditorGrupper.cs MainTabControl_SelectedTabChanged (#FULL)", ex, "");
            }
        }
    }
}
