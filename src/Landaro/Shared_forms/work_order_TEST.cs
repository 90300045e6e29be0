/*
 * Shows work order headers in one Infragistics UltraGrid and keeps the list current. On load,
 * GetDatabaseData chooses the rows from the constructor arguments: everything the employee may
 * see, one work order number, or one debtor. InitializeListOfParts wraps those rows in a
 * BindingList and a BindingSource, and the grid binds to that source. The grid's InitializeLayout
 * builds the columns, and InitializeRow fills the derived text columns from each row's codes. When
 * workorder_settings.wo_upd_list is on, a timer reloads the rows in place whenever
 * UpdInMemoryLists reports that OPGHVD_TMP changed since LastCheck.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// The constructor must run before Load because it sets find_WO_no and _debitor_no, which
    /// GetDatabaseData reads when Load calls InitializeListOfParts. The column setup depends on the
    /// grid already having columns, and UltraGrid raises InitializeLayout only once a DataSource is
    /// assigned.
    /// </summary>
    public class work_order_TEST : System.Windows.Forms.Form
    {
        /// <summary>
        /// This field is fixed at SingleBand. Grid_list_InitializeLayout lays out bands 1 and 2,
        /// and Grid_list_reset_displaylayout shows expansion indicators, only for MultiBand, so
        /// with this value only band 0 is configured and rows never get an expand button.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.ViewStyle GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;

        public WaitFormSmall _runWaitForm = null;

        /// <summary>
        /// Lookup for the TypeTxt column in Grid_list_InitializeRow. While it is null or empty,
        /// every row's type text is blanked.
        /// </summary>
        private List<ProjTaskTypes> list_project_types = null;
        /// <summary>
        /// Lookup for department_str in Grid_list_InitializeRow. While it is null, each row gets an
        /// empty department text even with the Departments licence.
        /// </summary>
        private List<Departments> list_department = null;

        /// <summary>
        /// Entity Framework context created with the form, using the connection string that
        /// EF_Tools.ChangeConnStr returns for the RaldaNiasEntities entry. Dispose releases it.
        /// </summary>
        RaldaNiasEntities WorkOrdersContext = new RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities"));

        /// <summary>
        /// Work order number from the constructor. It is 0 when the argument is missing or not an
        /// integer, and then GetDatabaseData does not narrow the list to one work order.
        /// </summary>
        int find_WO_no = 0;
        bool auto_load_wo = false;
        public string _thisFormText = String.Empty;
        /// <summary>
        /// Debtor filter used by GetDatabaseData when find_WO_no is 0. A null constructor argument
        /// ends up here as null, and String.IsNullOrEmpty treats that the same as empty.
        /// </summary>
        String _debitor_no = "";

        /// <summary>
        /// Lookup tables searched by Grid_list_InitializeRow on an Int32 "id" column:
        /// dt_SalesPersons gives the sales person's name and dt_appusers the creator's login name.
        /// While a table has no matching row, the target cell keeps its current value.
        /// </summary>
        DataTable dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();

        /// <summary>
        /// Serialized grid layouts handed to GridColumnChooser.BeforeColumnChooserDisplayed.
        /// df_grid_display is filled in Grid_list_reset_displaylayout with band 0's layout as built
        /// in code, taken before ultragrid.sel_displaylayout is applied.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];

        /// <summary>
        /// Visible index of the last activated row, kept by Grid_list_AfterRowActivate.
        /// Refresh_wo_listview falls back to the row at this screen position when it cannot show
        /// the previous work order itself.
        /// </summary>
        private int activerow_visible_index = -1;
        /// <summary>
        /// When true, Refresh_wo_listview offers to clear the filters if the reselected work order
        /// is hidden by one. That check resets it to false.
        /// </summary>
        private bool _is_add_row = false;

        #region UpdateInListByEditForm

        /// <summary>
        /// Three layers feed the grid: wo_HeaderList holds the rows from GetDatabaseData,
        /// wo_HeaderBindingList wraps it so that changes raise ListChanged, and
        /// wo_HeaderBindingSource sits between the binding list and Grid_list.DataSource.
        /// InitializeListOfParts replaces all three references, so a handler attached to an earlier
        /// binding list stays on that earlier instance.
        /// </summary>
        private List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        private BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        private BindingSource wo_HeaderBindingSource = new BindingSource();

        #endregion UpdateInListByEditForm

        #region UpdInMemoryLists

        /// <summary>
        /// Time at which the OPGHVD_TMP table was last seen changed. It starts at form creation,
        /// and TimerGridRefresh_Tick moves it forward to the time UpdInMemoryLists reports for that
        /// table.
        /// </summary>
        System.DateTime LastCheck = System.DateTime.Now;

        #endregion UpdInMemoryLists

        /// <summary>
        /// InitializeComponent comes first so that the controls exist before StyleLayout styles
        /// them. The constructor also writes to shared caches: it copies the application path into
        /// GlobalCacheMenu and sets the global language prefix to GB, so later readers of
        /// GlobalCache see GB. No data is read until Load.
        /// </summary>
        public work_order_TEST(string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // A null or non-numeric _bilagsNo leaves find_WO_no at 0. For example, "1234" gives
            // 1234 and "A12" gives 0.
            int.TryParse(_bilagsNo, out find_WO_no);

            auto_load_wo = _auto_load_wo;

            // Only the empty string is normalised here. A null argument passes this test and is
            // stored as null.
            if (_debitor_no_parm != "")
                _debitor_no = _debitor_no_parm;
            else
                _debitor_no = string.Empty;
        }

        /// <summary>
        /// The rows are fetched and wrapped before Grid_list.DataSource is set, and the grid's
        /// InitializeLayout and InitializeRow handlers run as part of that binding. The ListChanged
        /// and AddingNew handlers go onto the binding list that exists at this moment.
        /// </summary>
        private void work_order_TEST_Load(object sender, EventArgs e)
        {
            InitializeListOfParts();
            Grid_list.DataSource = wo_HeaderBindingSource;
            wo_HeaderBindingList.AddingNew += listOfParts_AddingNew;
            wo_HeaderBindingList.ListChanged += listOfParts_ListChanged;

            // Live refresh is opt-in. The timer is started only here, so without this setting
            // TimerGridRefresh_Tick never runs.
            if (workorder_settings.wo_upd_list)
            {
                // 10 * 1000 milliseconds gives one check every ten seconds. The tick handler stops
                // the timer while it works, so a slow reload pushes the next check further out.
                TimerGridRefresh.Interval = 10 * 1000;
                TimerGridRefresh.Start();
            }
        }

        #region Test grid

        /// <summary>
        /// Reloads the rows through GetDatabaseData, then builds a new BindingList on wo_HeaderList
        /// and a new BindingSource on that list. It does not touch Grid_list: the caller must
        /// assign wo_HeaderBindingSource to Grid_list.DataSource afterwards, as Load and
        /// Get_wo_listview do.
        /// </summary>
        private void InitializeListOfParts()
        {
            //set up a new, empty list of parts
            this.wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
            this.wo_HeaderBindingList.AllowNew = true;
            this.wo_HeaderBindingList.AllowRemove = false;
            this.wo_HeaderBindingList.RaiseListChangedEvents = true;
            this.wo_HeaderBindingList.AllowEdit = false;
            
            // If GetDatabaseData fails, wo_HeaderList keeps its previous contents, so the new
            // binding list shows the old rows rather than an empty grid.
            GetDatabaseData();

            // The BindingList uses wo_HeaderList as its storage. Adding to or clearing the binding
            // list therefore changes that same list object, until the field is given another list.
            this.wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>(this.wo_HeaderList);
            this.wo_HeaderBindingSource = new BindingSource(this.wo_HeaderBindingList, null);
        }

        private void listOfParts_AddingNew(object sender, AddingNewEventArgs e)
        {
        }

        private void listOfParts_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        #endregion //Test grid

        /// <summary>
        /// Builds the layout of one band. It adds unbound text columns that the data does not
        /// supply, sets each column's width, alignment, editability and visibility, and gives the
        /// headers Danish captions. VisiblePosIndex grows by one per column, so a column's screen
        /// order is the order of its block here; to move a column, move its block. Bound columns
        /// such as BilagsNr, proj_no, FakKundeNr, LevKundeNr and Alfa1 to Alfa5 are read by name
        /// without an Exists check, so the bound rows must provide them.
        /// </summary>
        private void Grid_list_reset_displaylayout(int BandNo)
        {
            int VisiblePosIndex = 0;
            String[] hiddenColumns;
            String[] visibleColumns;
            UltraGridBand gridBand = Grid_list.DisplayLayout.Bands[BandNo];

            // The first column gets position 1, not 0.
            VisiblePosIndex++;
            // Unbound columns are added only when missing, because this method runs each time
            // InitializeLayout fires and later passes must reuse the column already there.
            if (!gridBand.Columns.Exists("StatusTxt"))
            {
                gridBand.Columns.Add("StatusTxt"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["StatusTxt"].Style = ColumnStyle.Default;
            gridBand.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            // Grid_list_InitializeRow writes this value from OpgStatus. NoEdit stops users from
            // changing the derived text.
            gridBand.Columns["StatusTxt"].DataType = typeof(string);
            gridBand.Columns["StatusTxt"].Hidden = false;
            gridBand.Columns["StatusTxt"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["StatusTxt"].Width = 85;
            gridBand.Columns["StatusTxt"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["StatusTxt"].CellActivation = Activation.NoEdit;

            // Hidden numeric column that Grid_list_InitializeRow fills with a sort rank for each
            // status. It takes no visible position and is left out of the column chooser, so users
            // cannot show it.
            if (!gridBand.Columns.Exists("StatusSort"))
            {
                gridBand.Columns.Add("StatusSort"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["StatusSort"].DataType = typeof(Int16);
            gridBand.Columns["StatusSort"].Hidden = true;
            gridBand.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // The filter operator and the filter clear button are hidden for the number columns
            // BilagsNr and ProFormaNo, which leaves only the filter-row input.
            VisiblePosIndex++;
            gridBand.Columns["BilagsNr"].Width = 85;
            gridBand.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            gridBand.Columns["BilagsNr"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            gridBand.Columns["BilagsNr"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["BilagsNr"].Hidden = false;
            gridBand.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            gridBand.Columns["BilagsDato"].Width = 85;
            gridBand.Columns["BilagsDato"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["BilagsDato"].Hidden = true;
            gridBand.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["BilagsDato"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            if (!gridBand.Columns.Exists("AnsvarligInit"))
            {
                gridBand.Columns.Add("AnsvarligInit"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["AnsvarligInit"].Style = ColumnStyle.Default;
            gridBand.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            gridBand.Columns["AnsvarligInit"].DataType = typeof(string);
            gridBand.Columns["AnsvarligInit"].Hidden = false;
            gridBand.Columns["AnsvarligInit"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["AnsvarligInit"].Width = 100;
            gridBand.Columns["AnsvarligInit"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["AnsvarligInit"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            gridBand.Columns["OpgPlanStartDate"].Width = 85;
            gridBand.Columns["OpgPlanStartDate"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["OpgPlanStartDate"].Hidden = false;
            gridBand.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            // Unbound weekday name, filled from OpgPlanStartDate in Grid_list_InitializeRow. It is
            // hidden by default but placed right after the start date.
            if (!gridBand.Columns.Exists("DayText"))
            {
                gridBand.Columns.Add("DayText"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["DayText"].Style = ColumnStyle.Default;
            gridBand.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            gridBand.Columns["DayText"].DataType = typeof(string);
            gridBand.Columns["DayText"].Hidden = true;
            gridBand.Columns["DayText"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["DayText"].Width = 100;
            gridBand.Columns["DayText"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["DayText"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            gridBand.Columns["OpgPlanSlutDate"].Width = 85;
            gridBand.Columns["OpgPlanSlutDate"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["OpgPlanSlutDate"].Hidden = true;
            gridBand.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = HAlign.Right;
            gridBand.Columns["OpgPlanSlutDate"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            gridBand.Columns["FakKundeNr"].Width = 75;
            gridBand.Columns["FakKundeNr"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FakKundeNr"].Hidden = false;
            gridBand.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["FakKundeNavn"].Width = 250;
            gridBand.Columns["FakKundeNavn"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FakKundeNavn"].Hidden = false;
            gridBand.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["KundeReference"].Width = 150;
            gridBand.Columns["KundeReference"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["KundeReference"].Hidden = false;
            gridBand.Columns["KundeReference"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["FakKundeAdr1"].Width = 150;
            gridBand.Columns["FakKundeAdr1"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FakKundeAdr1"].Hidden = true;
            gridBand.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["FakKundePostNr"].Width = 85;
            gridBand.Columns["FakKundePostNr"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FakKundePostNr"].Hidden = true;
            gridBand.Columns["FakKundePostNr"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            gridBand.Columns["FakKundeBy"].Width = 150;
            gridBand.Columns["FakKundeBy"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FakKundeBy"].Hidden = true;
            gridBand.Columns["FakKundeBy"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["OpgBeskrivelse"].Width = 300;
            gridBand.Columns["OpgBeskrivelse"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["OpgBeskrivelse"].Hidden = false;
            gridBand.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["OpgInternTxt"].Width = 300;
            gridBand.Columns["OpgInternTxt"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["OpgInternTxt"].Hidden = false;
            gridBand.Columns["OpgInternTxt"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["Subtotal"].Width = 100;
            gridBand.Columns["Subtotal"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["Subtotal"].Hidden = false;
            gridBand.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Left;
            // Two decimals are always shown and digits are grouped in threes, with the separators
            // taken from the provider that tools.NumberFormat(true) returns. With comma grouping
            // and a point decimal, 1234567.5 shows as 1,234,567.50 and 0 shows as 0.00.
            gridBand.Columns["Subtotal"].Format = "###,###,###,##0.00";
            gridBand.Columns["Subtotal"].FormatInfo = tools.NumberFormat(true);

            VisiblePosIndex++;
            gridBand.Columns["LockedBy"].Width = 85;
            gridBand.Columns["LockedBy"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["LockedBy"].Hidden = false;
            gridBand.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            if (!gridBand.Columns.Exists("TypeTxt"))
            {
                gridBand.Columns.Add("TypeTxt"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["TypeTxt"].Style = ColumnStyle.Default;
            gridBand.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            gridBand.Columns["TypeTxt"].DataType = typeof(string);
            gridBand.Columns["TypeTxt"].Hidden = false;
            gridBand.Columns["TypeTxt"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["TypeTxt"].Width = 100;
            gridBand.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            gridBand.Columns["PDFEmail"].Width = 150;
            gridBand.Columns["PDFEmail"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["PDFEmail"].Hidden = true;
            gridBand.Columns["PDFEmail"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["LeveringsDato"].Width = 85;
            gridBand.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["LeveringsDato"].Hidden = true;
            gridBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            gridBand.Columns["OpgTitle"].Width = 150;
            gridBand.Columns["OpgTitle"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["OpgTitle"].Hidden = true;
            gridBand.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Center;


            VisiblePosIndex++;
            gridBand.Columns["department"].Width = 100;
            gridBand.Columns["department"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["department"].Hidden = true;
            gridBand.Columns["department"].CellAppearance.TextHAlign = HAlign.Center;
            // The raw department id stays hidden and out of the column chooser. Users see
            // department_str instead.
            gridBand.Columns["department"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            
            VisiblePosIndex++;
            if (!gridBand.Columns.Exists("department_str"))
            {
                gridBand.Columns.Add("department_str"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["department_str"].Header.Caption = "Afdeling";
            gridBand.Columns["department_str"].Width = 100;
            gridBand.Columns["department_str"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["department_str"].Hidden = true;
            gridBand.Columns["department_str"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["department_str"].CellActivation = Activation.NoEdit;
            gridBand.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // Without the Departments licence, the department name column stays hidden and out of
            // the chooser, and Grid_list_InitializeRow does not fill it.
            if (LicenseUtils.Departments)
            {
                gridBand.Columns["department_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                gridBand.Columns["department_str"].Hidden = false;
            }

            VisiblePosIndex++;
            // Raw sales person id, hidden and out of the chooser. sales_person_str carries the
            // name.
            gridBand.Columns["sales_person"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["sales_person"].Hidden = true;
            gridBand.Columns["sales_person"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            VisiblePosIndex++;
            if (!gridBand.Columns.Exists("sales_person_str"))
            {
                gridBand.Columns.Add("sales_person_str"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["sales_person_str"].Width = 100;
            gridBand.Columns["sales_person_str"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["sales_person_str"].Hidden = true;
            gridBand.Columns["sales_person_str"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["sales_person_str"].CellActivation = Activation.NoEdit;

            VisiblePosIndex++;
            if (!gridBand.Columns.Exists("AppUserName"))
            {
                gridBand.Columns.Add("AppUserName"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["AppUserName"].Width = 100;
            gridBand.Columns["AppUserName"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["AppUserName"].Hidden = true;
            gridBand.Columns["AppUserName"].CellAppearance.TextHAlign = HAlign.Center;

            VisiblePosIndex++;
            gridBand.Columns["ProFormaNo"].Width = 80;
            gridBand.Columns["ProFormaNo"].MinWidth = 50;
            gridBand.Columns["ProFormaNo"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            gridBand.Columns["ProFormaNo"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            gridBand.Columns["ProFormaNo"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["ProFormaNo"].Hidden = false;
            gridBand.Columns["ProFormaNo"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            gridBand.Columns["sync_to_mobil"].Width = 80;
            gridBand.Columns["sync_to_mobil"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["sync_to_mobil"].Hidden = true;
            gridBand.Columns["sync_to_mobil"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            gridBand.Columns["Locked"].Width = 50;
            gridBand.Columns["Locked"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["Locked"].Hidden = true;
            gridBand.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Right;

            VisiblePosIndex++;
            // Combined number that Grid_list_InitializeRow builds from ParentNo and
            // ChildDisplayNo.
            if (!gridBand.Columns.Exists("FullChildDisplayNo"))
            {
                gridBand.Columns.Add("FullChildDisplayNo"); // Create colun with default datatype of string. 
            }
            gridBand.Columns["FullChildDisplayNo"].Style = ColumnStyle.Default;
            gridBand.Columns["FullChildDisplayNo"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            gridBand.Columns["FullChildDisplayNo"].DataType = typeof(string);
            gridBand.Columns["FullChildDisplayNo"].Hidden = false;
            gridBand.Columns["FullChildDisplayNo"].Header.VisiblePosition = VisiblePosIndex;
            gridBand.Columns["FullChildDisplayNo"].Width = 85;
            gridBand.Columns["FullChildDisplayNo"].CellAppearance.TextHAlign = HAlign.Center;
            gridBand.Columns["FullChildDisplayNo"].CellActivation = Activation.NoEdit;

            // Captions are set after the per-column blocks. proj_no, FakKundeTlf, FakKundeMobil
            // and the LevKunde columns get only a caption in this method, with no width or
            // position of their own above.
            gridBand.Columns["BilagsNr"].Header.Caption = "ArbejdsordreNr.";
            gridBand.Columns["proj_no"].Header.Caption = "ProjektNr.";
            gridBand.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            gridBand.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            gridBand.Columns["BilagsDato"].Header.Caption = "Dato";
            gridBand.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            gridBand.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            gridBand.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            gridBand.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            gridBand.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            gridBand.Columns["FakKundeTlf"].Header.Caption = "DebitorTlf";
            gridBand.Columns["FakKundeMobil"].Header.Caption = "DebitorMobil";
            gridBand.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            gridBand.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            gridBand.Columns["OpgTitle"].Header.Caption = "Title";
            gridBand.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            gridBand.Columns["Subtotal"].Header.Caption = "Subtotal";
            gridBand.Columns["Locked"].Header.Caption = "Låst";
            gridBand.Columns["LockedBy"].Header.Caption = "Låst af";
            gridBand.Columns["PDFEmail"].Header.Caption = "Afsender Email";
            gridBand.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
            gridBand.Columns["KundeReference"].Header.Caption = "Kunderef.";
            gridBand.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            gridBand.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            gridBand.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            gridBand.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            gridBand.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            gridBand.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";
            gridBand.Columns["DayText"].Header.Caption = "Ugedag";
            gridBand.Columns["StatusTxt"].Header.Caption = "Status";
            gridBand.Columns["TypeTxt"].Header.Caption = "Jobtype";
            gridBand.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            gridBand.Columns["sales_person_str"].Header.Caption = "Sælger";
            gridBand.Columns["ProFormaNo"].Header.Caption = "ProForma";
            gridBand.Columns["FullChildDisplayNo"].Header.Caption = "Alternativ nr.";
            gridBand.Columns["AppUserName"].Header.Caption = "Oprettet af";
            // The five free-text columns take their captions from workorder_translate rather than
            // fixed text.
            gridBand.Columns["Alfa1"].Header.Caption = workorder_translate.Text1;
            gridBand.Columns["Alfa2"].Header.Caption = workorder_translate.Text2;
            gridBand.Columns["Alfa3"].Header.Caption = workorder_translate.Text3;
            gridBand.Columns["Alfa4"].Header.Caption = workorder_translate.Text4;
            gridBand.Columns["Alfa5"].Header.Caption = workorder_translate.Text5;

            // The hidden and visible name lists go, together with the band, to
            // ultragrid.set_grid_column_default_settings.
            hiddenColumns = new String[] {"BilagsNr"
                                        , "proj_no"
                                        , "OpgPlanStartDate"
                                        , "OpgPlanSlutDate"
                                        , "BilagsDato"
                                        , "FakKundeNr"
                                        , "FakKundeNavn"
                                        , "FakKundeAdr1"
                                        , "FakKundePostNr"
                                        , "FakKundeBy"
                                        , "FakKundeTlf"
                                        , "FakKundeMobil"
                                        , "LeveringsDato"
                                        , "OpgBeskrivelse"
                                        , "OpgTitle"
                                        , "OpgInternTxt"
                                        , "Subtotal"
                                        , "Locked"
                                        , "LockedBy"
                                        , "PDFEmail"
                                        , "sync_to_mobil"
                                        , "Alfa1"
                                        , "Alfa2"
                                        , "Alfa3"
                                        , "Alfa4"
                                        , "Alfa5"
                                        , "LevKundeNr"
                                        , "LevKundeNavn"
                                        , "LevKundeAtt"
                                        , "LevKundeAdr1"
                                        , "LevKundePostNr"
                                        , "LevKundeBy"
                                        , "KundeReference"
                                        , "department_str"
                                        , "sales_person"
                                        , "ProFormaNo"
                                        , "AppUserName"
                                        , "TypeTxt"
                                        , "FullChildDisplayNo"
                                         };

            visibleColumns = new String[] {"StatusTxt"
                                         , "BilagsNr"
                                         , "AnsvarligInit"
                                         , "AnsvarligInit"
                                         , "OpgPlanStartDate"
                                         , "FakKundeNr"
                                         , "FakKundeNavn"
                                         , "KundeReference"
                                         , "OpgBeskrivelse"
                                         , "OpgInternTxt"
                                         , "Subtotal"
                                         , "LockedBy"
                                         , "LockedBy"
                                         , "TypeTxt"
                                         , "FullChildDisplayNo"
                                          };
            ultragrid.set_grid_column_default_settings(gridBand, hiddenColumns, visibleColumns);
            // This runs after set_grid_column_default_settings, so it replaces whatever that call
            // set for this column's chooser entry.
            gridBand.Columns["sales_person_str"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            Grid_list.set_grid_override_settings(true, true, true, true, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect, null, RowSelectorNumberStyle.RowIndex, BandNo);

            // Only band 0's layout is stored, and it is taken before ultragrid.sel_displaylayout.
            // It therefore holds the layout built above, and
            // Grid_list_BeforeColumnChooserDisplayed passes it to GridColumnChooser.
            if (BandNo == 0)
            {
                df_grid_display = ultragrid.get_displaylayout(Grid_list);
            }

            ultragrid.sel_displaylayout(Grid_list, this.Name);

            // These two settings come after sel_displaylayout, so the later assignment decides
            // multi-column header sorting and the status sort comparer whatever that call loaded.
            gridBand.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gridBand.Columns["StatusTxt"].SortComparer = new StatusSortComparer_wo();

            // The expansion indicator is first reset and then set from GridViewStyle, so any value
            // left on the band before this point does not carry over.
            Grid_list.DisplayLayout.Bands[BandNo].Override.ResetExpansionIndicator();

            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnDisplay;
            }
            else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
                Grid_list.DisplayLayout.Bands[BandNo].Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;

            // ViewStyle is set last, from the same field that decides which bands
            // Grid_list_InitializeLayout configures.
            Grid_list.DisplayLayout.ViewStyle = GridViewStyle;
        }

        /// <summary>
        /// UltraGrid raises this each time Grid_list gets a data source, including every rebind in
        /// Get_wo_listview and Refresh_wo_listview. The whole column setup therefore runs again
        /// after each rebind.
        /// </summary>
        private void Grid_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Grid_list_reset_displaylayout(0);

            if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
            {
                Grid_list_reset_displaylayout(1);
                Grid_list_reset_displaylayout(2);
            }
        }

        /// <summary>
        /// Runs for each row as the grid creates or refreshes it, and derives the display-only
        /// columns from the row's codes. Each lookup sits in its own try block, so a failure is
        /// logged through Log_files.Error_log_email with a section tag and the later sections still
        /// run. The status number parsed at the top is reused by the colour switch further down.
        /// </summary>
        private void Grid_list_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            object o = e.Row.Cells["OpgStatus"].Value;
            Int32 statusnr;
            // TryParse leaves statusnr at 0 for a null or non-numeric OpgStatus, so such a row is
            // shown and coloured as status 0.
            Int32.TryParse(Convert.ToString(o), out statusnr);

            try
            {
                OpgaveStatusTypes _status = new OpgaveStatusTypes();
                // Casting an int to an enum does not fail in C#, even for a number with no named
                // member. What text such a value produces is up to SystemEnums.GetDescription.
                _status = (OpgaveStatusTypes)statusnr;
                e.Row.Cells["StatusTxt"].Value = SystemEnums.GetDescription(_status);
            }
            catch (Exception _ex)
            {
                // Every log call in this class builds its timestamp the same way: slashes and
                // spaces become underscores and colons are removed. The exact text still depends
                // on the current culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#StatusTxt)", _ex, "");
            }

            try
            {
                Int32 parentNo = 0;
                Int32.TryParse(Convert.ToString(e.Row.Cells["ParentNo"].Value), out parentNo);
                String childNo = Convert.ToString(e.Row.Cells["ChildDisplayNo"].Value);
                // A positive ParentNo becomes a prefix: ParentNo 12 with ChildDisplayNo 3 gives
                // "12 - 3". A ParentNo of 0, a negative one or one that does not parse gives just
                // "3".
                if (parentNo > 0)
                    e.Row.Cells["FullChildDisplayNo"].Value = parentNo.ToString() + " - " + childNo;
                else
                    e.Row.Cells["FullChildDisplayNo"].Value = childNo;
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#FullChildDisplayNo)", _ex, "");
            }

            try
            {
                Int32 sales_person_id = 0;
                // Both columns are checked with Exists, so a band without them skips this section
                // instead of failing.
                if (e.Row.Cells.Exists("sales_person"))
                    Int32.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    // An id of 0 clears the name. A nonzero id with no matching row in
                    // dt_SalesPersons leaves whatever the cell already holds.
                    if (sales_person_id != 0)
                    {
                        DataRow salesPerson = dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == sales_person_id).FirstOrDefault();
                        if (salesPerson != null)
                            e.Row.Cells["sales_person_str"].Value = salesPerson["name"].ToString();
                    }
                    else
                        e.Row.Cells["sales_person_str"].Value = "";
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#sales_person)", _ex, "");
            }

            try
            {
                // An empty start date leaves DayText empty; the status switch below still gives
                // such a row its StatusSort and colour.
                if (DateTime.TryParse(Convert.ToString(e.Row.Cells["OpgPlanStartDate"].Value), out var planStart))
                    e.Row.Cells["DayText"].Value = GlobalFunctions.GetDayNameThisDateDanish(planStart);

                // The StatusSort ranks differ from the status numbers because 2 and 3 swap places,
                // giving the order 0, 1, 3, 2, 4, 5, 6. Each case puts one GridStatus style on
                // both the status cell and the row selector. A status outside 0 to 6 gets no rank
                // and no style and keeps what it had.
                switch (statusnr)
                {
                    case 0:
                        e.Row.Cells["StatusSort"].Value = 0;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 1";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
                        break;
                    case 1:
                        e.Row.Cells["StatusSort"].Value = 1;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 4";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
                        break;
                    case 2:
                        e.Row.Cells["StatusSort"].Value = 3;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 3";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3";
                        break;
                    case 3:
                        e.Row.Cells["StatusSort"].Value = 2;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 5";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 5";
                        break;
                    case 4:
                        e.Row.Cells["StatusSort"].Value = 4;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 2";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 2";
                        break;
                    case 5:
                        e.Row.Cells["StatusSort"].Value = 5;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 7";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
                        break;
                    case 6:
                        e.Row.Cells["StatusSort"].Value = 6;
                        e.Row.Cells["StatusTxt"].Appearance.StyleResourceName = "GridStatus 8";
                        e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 8";
                        break;
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#OpgStatus color)", _ex, "");
            }

            try
            {
                if (e.Row.Cells.Exists("TypeTxt"))
                {
                    // The type text is blank when the type list is missing or empty, when ProjType
                    // is null, or when no entry has that type_id. A non-numeric ProjType parses to
                    // 0 and is looked up as type 0.
                    if ((list_project_types != null) && (list_project_types.Count > 0))
                    {
                        if (e.Row.Cells["ProjType"].Value != null)
                        {
                            Int32 ProjType;
                            object o3 = e.Row.Cells["ProjType"].Value;
                            Int32.TryParse(Convert.ToString(o3), out ProjType);
                            var findType = list_project_types.Where(t => t.type_id == ProjType).FirstOrDefault();
                            if (findType != null)
                                e.Row.Cells["TypeTxt"].Value = findType.name;
                            else
                                e.Row.Cells["TypeTxt"].Value = "";
                        }
                        else
                            e.Row.Cells["TypeTxt"].Value = "";
                    }
                    else
                        e.Row.Cells["TypeTxt"].Value = "";
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#TypeTxt)", _ex, "");
            }

            try
            {
                // This section runs only with the Departments licence, matching the column's
                // visibility in Grid_list_reset_displaylayout. An id found in list_department
                // shows its name. An id with no entry, or with an empty name, shows the number
                // itself, so id 7 shows 7. An id of 0, or a missing list, gives empty text.
                if (LicenseUtils.Departments)
                {
                    Int32 department_id = 0;
                    if (e.Row.Cells.Exists("department"))
                    {
                        object o1 = e.Row.Cells["department"].Value;
                        Int32.TryParse(Convert.ToString(o1), out department_id);
                    }

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if ((list_department != null) && (department_id != 0))
                        {
                            var findDepartment = list_department.Where(d => d.id == department_id).FirstOrDefault();
                            String departmentName = findDepartment != null ? findDepartment.name : null;
                            if (!String.IsNullOrEmpty(departmentName))
                                e.Row.Cells["department_str"].Value = departmentName;
                            else
                                e.Row.Cells["department_str"].Value = department_id;
                        }
                        else
                            e.Row.Cells["department_str"].Value = "";
                    }
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#department_str)", _ex, "");
            }

            try
            {
                // _BookedBy stays 0 when there is no c_by column, and the creator is then looked
                // up as id 0. AppUserName changes only when a user row matches.
                Int32 _BookedBy = 0;
                if (e.Row.Cells.Exists("c_by"))
                    Int32.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);

                var val_User = (dt_appusers.AsEnumerable().Where(b => b.Field<Int32>("id") == _BookedBy)
                                            .Select(b => new { Loginname = b.Field<String>("Loginname") })).ToList().FirstOrDefault();

                if (val_User != null)
                    if (e.Row.Cells.Exists("AppUserName"))
                        e.Row.Cells["AppUserName"].Value = val_User.Loginname;
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs gridBilag_InitializeRow (#BookedBy)", _ex, "");
            }

            try
            {
                // A value of -1 means "leave the cell alone". The cell is converted only when it
                // holds "0" or a positive integer; "2", for example, becomes the description of
                // BookingQueueStatus value 2. Any other text, including a description written on
                // an earlier pass for this row, is left as it is.
                Int32 _LockedBy = -1;
                if (e.Row.Cells.Exists("LockedBy"))
                {
                    if (Convert.ToString(e.Row.Cells["LockedBy"].Value) == "0")
                        _LockedBy = 0;
                    else
                    {
                        Int32 b;
                        Int32.TryParse(Convert.ToString(e.Row.Cells["LockedBy"].Value), out b);
                        if (b > 0)
                            _LockedBy = b;
                    }
                }

                if (_LockedBy >= 0)
                {
                    BookingQueueStatus bookingQueueStatus = new BookingQueueStatus();
                    bookingQueueStatus = (BookingQueueStatus)_LockedBy;
                    e.Row.Cells["LockedBy"].Value = SystemEnums.GetDescription(bookingQueueStatus);
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs grid_list_InitializeRow (#LockedBy)", _ex, "");
            }
        }

        /// <summary>
        /// Keeps the selection highlight in the row's status colour by copying the StatusTxt cell's
        /// style name into band 0's selected-row, active-row and active-cell appearances. All rows
        /// share these band settings, so the colour follows whichever row was activated last.
        /// </summary>
        private void Grid_list_AfterRowActivate(object sender, EventArgs e)
        {
            String _StyleResourceName = Grid_list.ActiveRow.Cells["StatusTxt"].Appearance.StyleResourceName;

            Grid_list.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = _StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = _StyleResourceName;
            Grid_list.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = _StyleResourceName;

            // Saved for Refresh_wo_listview, which reselects by this screen position when it
            // cannot find the same work order.
            activerow_visible_index = Grid_list.ActiveRow.VisibleIndex;

            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                using (db_conn ddn = new db_conn(this.Name))
                {
                    object o = Grid_list.ActiveRow.Cells["BilagsNr"].Value;
                    Int32 BilagsNr;
                    Int32.TryParse(Convert.ToString(o), out BilagsNr);

                    // The window caption shows the active work order number, for example
                    // "Arbejdsordre (1234)". A BilagsNr that does not parse shows 0.
                    Text = "Arbejdsordre (" + BilagsNr.ToString() + ")";

                    // This local hides the _debitor_no field, so activating a row does not change
                    // the debtor filter set in the constructor.
                    string _debitor_no = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;

                    bool _exist;
                    int _varenr_id = 0;
                    // Calls db_documents_func.document_exist with this debtor and work order
                    // number, using the data adapter of a db_conn opened for this form. The
                    // connection is disposed when the using block ends.
                    _exist = db_documents_func.document_exist(_debitor_no, 1, 3, Convert.ToString(BilagsNr), ddn.da, ref _varenr_id);
                }
            }
        }

        /// <summary>
        /// Passes the current grid_display bytes, the code-built default layout in df_grid_display
        /// and the form name to the shared GridColumnChooser handler.
        /// </summary>
        private void Grid_list_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, Grid_list, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// A Delete key press on an active row is marked handled. With no active row, or a row at
        /// index -1, the key is left unhandled. AllowDelete is already off in InitializeComponent.
        /// </summary>
        private void Grid_list_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (Grid_list.ActiveRow == null || Grid_list.ActiveRow.Index == -1)
                        return;
                    e.Handled = true;
                    return;
            }
        }

        /// <summary>
        /// Reloads and rebinds the whole list, then tries to put the selection back on the work
        /// order that was active before. The earlier row is matched by the text of BilagsNr after
        /// the reload. When that row is gone or filtered out, the fallbacks are the row at
        /// activerow_visible_index, then the last visible row. When nothing is visible, the grid is
        /// rebound straight to wo_HeaderList and the first row is used. came_from only goes into
        /// the error message.
        /// </summary>
        private void Refresh_wo_listview(bool reselect_row, bool reload_layout, string came_from, bool with_refresh, bool AddLineIfNone, bool ScrollToSelectedRow)
        {
            int _actbleart_id = 0;
            int _BilagsNr = 0;

            using (db_conn _ddn = new db_conn(this.Name))
            {
                try
                {

                    Int32 _active_row = 0;
                    if (Grid_list.ActiveRow != null)
                        _active_row = Grid_list.ActiveRow.Index;

                    UltraGridLayout thisLayout = new UltraGridLayout();
                    if (reload_layout)
                        thisLayout.CopyFrom(Grid_list.DisplayLayout);
                    // ## SELECT ROW RELOAD ########################
                    try
                    {
                        if (Grid_list.ActiveRow != null)
                        {
                            // A missing or unparsable BilagsType or BilagsNr, or a null cell
                            // value, leaves both ids at 0. The match below then looks for work
                            // order 0.
                            int.TryParse((Grid_list.ActiveRow.Cells["BilagsType"].Value).ToString(), out _actbleart_id);
                            int.TryParse((Grid_list.ActiveRow.Cells["BilagsNr"].Value).ToString(), out _BilagsNr);
                        }
                    }
                    catch
                    {
                        _actbleart_id = 0;
                        _BilagsNr = 0;
                    }

                    // Get_wo_listview replaces the binding list and source and reassigns
                    // Grid_list.DataSource, so the grid lays out and initialises every row again.
                    Get_wo_listview(with_refresh);

                    current_employee.settings = GlobalVar._CurrentMedarbejderId;

                    try
                    {
                        // Matching compares the string form of BilagsNr, so 1234 matches a cell
                        // holding 1234 whatever its numeric type. With no active row before the
                        // refresh, only a row numbered 0 would match.
                        UltraGridRow findrow = Grid_list.Rows.Where(r => (r.Cells["BilagsNr"].Value).ToString() == _BilagsNr.ToString()).FirstOrDefault();

                        if (reselect_row)
                        {
                            //Select last selected row
                            if (findrow != null)
                            {
                                // If the row was found and is not filtered out, it is activated,
                                // selected and centred with ScrollRowToMiddle.
                                if (findrow.IsFilteredOut == false)
                                {
                                    findrow.Activate();
                                    Grid_list.ActiveRow.Selected = true;

                                    ScrollRowToMiddle(findrow);
                                }
                                else if (findrow.IsFilteredOut == true)
                                {
                                    // Here the row exists but a filter hides it. dlgRes starts as
                                    // No, so unless the prompt below is answered Yes, the
                                    // visible-index fallback in the No branch runs.
                                    DialogResult dlgRes = DialogResult.No;

                                    if (_is_add_row)
                                    {
                                        // The prompt appears only while other rows are visible.
                                        // With no visible rows, the No branch below drops the
                                        // filters without asking.
                                        if (Grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            dlgRes = LandaroMessageBox.Show("Opgave [" + _BilagsNr.ToString() + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?",
                                                                                "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (dlgRes == DialogResult.Yes)
                                            {
                                                //Clear all active filters
                                                Grid_list.DataSource = null;
                                                // Setting DataSource to null and then binding
                                                // wo_HeaderList gives a fresh binding, and after
                                                // this the grid is bound to the list itself rather
                                                // than to wo_HeaderBindingSource.
                                                Grid_list.SetDataBinding(wo_HeaderList, "");

                                                GridFilter.clear_all_filters(Grid_list);

                                                UltraGridRow findrow2 = Grid_list.Rows.Where(r => (r.Cells["BilagsNr"].Value).ToString() == _BilagsNr.ToString()).FirstOrDefault();
                                                if (findrow2 != null)
                                                {
                                                    findrow2.Activate();
                                                    Grid_list.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    if (Grid_list.Rows.Count > 0)
                                                    {
                                                        Grid_list.Rows[0].Activate();
                                                        Grid_list.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                        // _is_add_row is cleared after one check, whether or not
                                        // the prompt was shown.
                                        _is_add_row = false;
                                    }

                                    if (dlgRes == DialogResult.No)
                                    {
                                        if (Grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            // The row at the saved screen position is tried first.
                                            // If there is none, the last visible row is used.
                                            UltraGridRow gridrow = Grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                            if (gridrow != null)
                                            {
                                                gridrow.Activate();
                                                Grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                gridrow = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
                                                if (gridrow != null)
                                                {
                                                    gridrow.Activate();
                                                    Grid_list.ActiveRow.Selected = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Clear all active filters
                                            Grid_list.DataSource = null;
                                            Grid_list.SetDataBinding(wo_HeaderList, "");

                                            UltraGridRow findrow2 = Grid_list.Rows.Where(r => (r.Cells["BilagsNr"].Value).ToString() == _BilagsNr.ToString()).FirstOrDefault();
                                            if (findrow2 != null)
                                            {
                                                findrow2.Activate();
                                                Grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (Grid_list.Rows.Count > 0)
                                                {
                                                    Grid_list.Rows[0].Activate();
                                                    Grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The row is gone after the reload. With column filters on band 0,
                                // the same visible-index fallback as above applies. Without
                                // filters, the grid is rebound and the first row is chosen.
                                if (Grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                                {
                                    if (Grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow gridrow = Grid_list.Rows.GetRowAtVisibleIndex(activerow_visible_index);
                                        if (gridrow != null)
                                        {
                                            gridrow.Activate();
                                            Grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            gridrow = Grid_list.Rows.GetRowAtVisibleIndex(Grid_list.Rows.VisibleRowCount - 1);
                                            if (gridrow != null)
                                            {
                                                gridrow.Activate();
                                                Grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Clear all active filters
                                        Grid_list.DataSource = null;
                                        Grid_list.SetDataBinding(wo_HeaderList, "");

                                        UltraGridRow findrow2 = Grid_list.Rows.Where(r => (r.Cells["BilagsNr"].Value).ToString() == _BilagsNr.ToString()).FirstOrDefault();
                                        if (findrow2 != null)
                                        {
                                            findrow2.Activate();
                                            Grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (Grid_list.Rows.Count > 0)
                                            {
                                                Grid_list.Rows[0].Activate();
                                                Grid_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //Clear all active filters
                                    Grid_list.DataSource = null;
                                    Grid_list.SetDataBinding(wo_HeaderList, "");

                                    UltraGridRow findrow2 = Grid_list.Rows.Where(r => (r.Cells["BilagsNr"].Value).ToString() == _BilagsNr.ToString()).FirstOrDefault();
                                    if (findrow2 != null)
                                    {
                                        findrow2.Activate();
                                        Grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (Grid_list.Rows.Count > 0)
                                        {
                                            Grid_list.Rows[0].Activate();
                                            Grid_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }

                            // Takes effect only while reselect_row is true, and it centres
                            // whichever row ended up active.
                            if (ScrollToSelectedRow)
                                ScrollRowToMiddle(Grid_list.ActiveRow);
                        }


                    }
                    catch (Exception _ex)
                    {

                        // Failures while reselecting are logged here and do not reach the outer
                        // handler, which adds came_from and the work order number to its message.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#grid_list.Rows.FirstOrDefault)", _ex, "");

                    }

                    // ## END SELECT ROW RELOAD ########################
                }
                catch (Exception _ex)
                {
                    String _meg = "";
                    try
                    {
                        // Building the extra message has its own try, so a failure there cannot
                        // keep the original exception from being logged.
                        _meg = Environment.NewLine
                             + "Came_from: " + came_from + Environment.NewLine
                             + "bnr: " + _BilagsNr.ToString() + Environment.NewLine;
                    }
                    catch { }

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs refresh_wo_listview (#refresh grid)", _ex, _meg);

                }
            }
        }

        /// <summary>
        /// Chooses the rows in three cases. With no debtor and no work order number, an employee
        /// with all_departments gets BuildWorkOrder_HeaderList's result as it comes. Other
        /// employees get only rows in their departments for GlobalVar.ActiveId, earliest planned
        /// start first and higher numbers first within a date. A work order number above 0 keeps
        /// only that number in the active company and takes priority over a debtor number.
        /// Otherwise the debtor's rows in the active company are kept, latest planned start first.
        /// </summary>
        private void GetDatabaseData()
        {
            try
            {
                if (String.IsNullOrEmpty(_debitor_no) && find_WO_no == 0)
                {
                    if (current_employee.all_departments)
                        wo_HeaderList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();
                    else
                        wo_HeaderList = (Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                              .Where(wo => current_employee.departments.Contains(wo.department)
                                                        && wo.Company == GlobalVar.ActiveId)
                                              .OrderBy(ob => ob.OpgPlanStartDate)
                                              .ThenByDescending(ob => ob.BilagsNr)).ToList();
                }
                else
                {
                    // A negative number, such as -5, skips both the full list and the
                    // single-number case and ends in the debtor filter.
                    if (find_WO_no > 0)
                    wo_HeaderList = (Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                             .Where(wo => wo.Company == GlobalVar.ActiveId
                                                       && wo.BilagsNr == find_WO_no)
                                             .OrderByDescending(ob => ob.OpgPlanStartDate)
                                             .ThenByDescending(ob => ob.BilagsNr)).ToList();
                    else
                        wo_HeaderList = (Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                              .Where(wo => wo.Company == GlobalVar.ActiveId
                                                        && wo.FakKundeNr == _debitor_no)
                                              .OrderByDescending(ob => ob.OpgPlanStartDate)
                                              .ThenByDescending(ob => ob.BilagsNr)).ToList();
                }
                if (wo_HeaderList.Count == 0)
                    wo_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
            }
            catch (Exception _ex)
            {
                // On failure wo_HeaderList is left as it was, and the caller carries on with it.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs get_wo_listview (#FULL)", _ex, "");
            }

        }

        /// <summary>
        /// Rebuilds the list and binding objects and points the grid at the new BindingSource. If
        /// an exception comes before the assignment, it is logged and the grid keeps its current
        /// source.
        /// </summary>
        private void Get_wo_listview(bool with_refresh)
        {
            try
            {
                InitializeListOfParts();
                Grid_list.DataSource = wo_HeaderBindingSource;
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs get_wo_listview (#FULL)", _ex, "");
            }

        }

        #region ToolbarsOfficeTool_Clicked

        /// <summary>
        /// A full refresh: reselect the previous work order and reload the layout and data. Only
        /// the final centring is left to the caller.
        /// </summary>
        private void ToolClick_refresh(bool ScrollToSelectedRow)
        {
            Refresh_wo_listview(true, true, "ToolClick_refresh", true, true, ScrollToSelectedRow);
        }

        #endregion //ToolbarsOfficeTool_Clicked

        #region Scroll selected row to middle

        /// <summary>
        /// Puts the given row near the middle of the view by choosing which row goes at the top of
        /// the active scroll region. It counts how many rows of this row's height fit in the row
        /// area, starts from the row's top-level ancestor and steps back half that many siblings.
        /// For example, a 400-pixel area with 20-pixel rows fits 20 rows, so the top row is 10
        /// siblings above. With only 4 siblings above, the first sibling goes on top.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            // Get the grid and its display rectangle
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;
            // If the layout has no UI element yet, nothing is scrolled.
            Infragistics.Win.UIElement displayRect = grid.DisplayLayout.UIElement;

            // If the display rect is empty, just return
            if (displayRect == null)
                return;

            // Only the height of the row area counts here, not the whole grid with its headers.
            Infragistics.Win.UIElement rowColRegionIntersectionUIElement =
                displayRect.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement));

            // If the visibleRowRect is empty, there are no visible rows, so just return.
            if (rowColRegionIntersectionUIElement == null)
                return;

            // Calulate the grid area height / row height to find out the no of rows the grid can show at a time
            int noOfRowsGridCanShow = rowColRegionIntersectionUIElement.Rect.Height / row.Height;

            // Get the top level row of the given row
            UltraGridRow firstVisibleRow = row;
            // A child row is centred through its top-level parent, so the sibling walk below runs
            // over band 0 rows.
            while (firstVisibleRow.ParentRow != null)
            {
                firstVisibleRow = firstVisibleRow.ParentRow;
            }
            UltraGridRow firstRow = firstVisibleRow;

            // Make this firstRow one step forward toward up, for centering alignment 
            // Repeat this for the no. of rows the grid can show at a time / 2 
            for (int i = 0; i < noOfRowsGridCanShow / 2; i++)
            {
                // A step is taken only when a previous sibling exists, so near the top the loop
                // stops moving.
                if (firstRow.HasPrevSibling(false, true))
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
            }
            // Navigate the grid to the calculated first row to show
            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }

        #endregion //Scroll selected row to middle

        /// <summary>
        /// Turns any sequence into a DataTable whose columns are the public properties of the first
        /// element's runtime type, with one row per element. A null or empty sequence gives a table
        /// with no columns. Nullable property types are unwrapped, so int? becomes an Int32 column,
        /// because DataColumn does not accept Nullable types; null values are stored as DBNull. An
        /// exception is logged, and the rows built so far are returned.
        /// </summary>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            try
            {
                // column names 
                PropertyInfo[] oProps = null;

                if (varlist == null) return dtReturn;

                foreach (T rec in varlist)
                {
                    // Use reflection to get property names, to create table, Only first time, others 
                    if (oProps == null)
                    {
                        // The properties are read once, from the first element, and every later
                        // element is read with the same PropertyInfo list.
                        oProps = rec.GetType().GetProperties();
                        foreach (PropertyInfo pi in oProps)
                        {
                            Type colType = pi.PropertyType;

                            if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                            {
                                colType = colType.GetGenericArguments()[0];
                            }

                            dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                        }
                    }

                    DataRow dr = dtReturn.NewRow();

                    foreach (PropertyInfo pi in oProps)
                    {
                        // GetValue is called twice per property: once for the null test and once
                        // for the value.
                        dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                        (rec, null);
                    }

                    dtReturn.Rows.Add(dr);
                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs LINQToDataTable (#FULL)", _ex, "");
            }

            return dtReturn;
        }

        /// <summary>
        /// Stops the timer first so that no tick starts while a reload runs, and restarts it at the
        /// end whether or not the work failed. UpdInMemoryLists.FillTblToList refreshes its list of
        /// tables and times. The rows are reloaded only when ListNeedsUpdate reports OPGHVD_TMP as
        /// changed since LastCheck; otherwise the tick leaves the grid alone.
        /// </summary>
        private void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            TimerGridRefresh.Stop();
            try
            {
                UpdInMemoryLists.FillTblToList();

                var TblToList = UpdInMemoryLists.TblToList;


                if (UpdInMemoryLists.ListNeedsUpdate("OPGHVD_TMP", LastCheck))
                {
                    // LastCheck moves to the time stored for OPGHVD_TMP, or to now when that table
                    // has no entry. The next ListNeedsUpdate call compares against this value.
                    var tupleNew = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "OPGHVD_TMP").FirstOrDefault();
                    if (tupleNew != null)
                        LastCheck = tupleNew.Item2;
                    else
                        LastCheck = DateTime.Now;

                    // The scroll position and the active row's index are saved before the reload
                    // and reapplied to whatever rows sit at those positions afterwards. Rows are
                    // not matched by work order number, so if rows are added or removed above, a
                    // different work order becomes active.
                    Int32 firstRow = Grid_list.ActiveRowScrollRegion.ScrollPosition;
                    Int32 activeRow = -1;
                    if (Grid_list.ActiveRow != null)
                        activeRow = Grid_list.ActiveRow.Index;

                    // GetDatabaseData assigns a new list to wo_HeaderList, or keeps the old one if
                    // it fails. The binding list still wraps the list it was built on, so the rows
                    // are taken first and then copied in one at a time. That raises ListChanged
                    // for the grid, and Grid_list.DataSource does not have to be reassigned.
                    GetDatabaseData();
                    // The copy also matters when GetDatabaseData failed and wo_HeaderList is still
                    // the list the binding list wraps. Without it, the Clear below would empty the
                    // very list being copied.
                    var reloadedRows = wo_HeaderList.ToList();
                    wo_HeaderBindingList.Clear();
                    foreach (var row in reloadedRows)
                    {
                        wo_HeaderBindingList.Add(row);
                    }

                    // BeginUpdate and EndUpdate hold painting while the active row and the top row
                    // are set.
                    Grid_list.BeginUpdate();
                    // The old index is used only if the new list is long enough. For example,
                    // index 30 after a reload to 25 rows activates nothing.
                    if (activeRow >= 0 && activeRow < Grid_list.Rows.Count)
                    {
                        Grid_list.Rows[activeRow].Activate();
                        Grid_list.Rows[activeRow].Selected = true;
                    }
                    // A saved position of 15 puts Rows[14] at the top. A position of 0 leaves the
                    // scroll region as the reload left it.
                    if (firstRow > 0 && firstRow - 1 < Grid_list.Rows.Count)
                        Grid_list.ActiveRowScrollRegion.FirstRow = Grid_list.Rows[firstRow - 1];
                    Grid_list.EndUpdate();
                    // ReloadData makes the grid read the row values again from the list after the
                    // in-place replacement.
                    Grid_list.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.ReloadData);

                }
            }
            catch (Exception _ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_TEST.cs TimerGridRefresh_Tick (#FULL)", _ex, "");
            }
            TimerGridRefresh.Start();
        }

        #region Windows Form Designer generated code

        private Infragistics.Win.Misc.UltraPanel work_order_TEST_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_list;
        /// <summary>
        /// The timer is created in the components container, so disposing components in Dispose
        /// also disposes the timer.
        /// </summary>
        private System.Windows.Forms.Timer TimerGridRefresh;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container and the Entity Framework context are released only when
        /// disposing is true, not from a finalizer pass. base.Dispose runs last, so the form's
        /// controls are torn down after them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (WorkOrdersContext != null))
            {
                WorkOrdersContext.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid inside a fill-docked UltraPanel. In the grid it turns off adding,
        /// deleting and editing but allows filter-row filtering and multi-column header sorting. It
        /// wires the grid's InitializeLayout, InitializeRow, AfterRowActivate,
        /// BeforeColumnChooserDisplayed and KeyDown events, the timer's Tick and the form's Load.
        /// The timer is created here but is given no interval and is not started. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout bracket the setup so that the grid and panel apply their
        /// settings together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(work_order_TEST));
            this.Grid_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.work_order_TEST_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.TimerGridRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_list)).BeginInit();
            this.work_order_TEST_Fill_Panel.ClientArea.SuspendLayout();
            this.work_order_TEST_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid_list
            // 
            this.Grid_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.Grid_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_list.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_list.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_list.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_list.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.Grid_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_list.DisplayLayout.Override.CellPadding = 0;
            this.Grid_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_list.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.Grid_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_list.Location = new System.Drawing.Point(0, 0);
            this.Grid_list.Name = "Grid_list";
            this.Grid_list.Size = new System.Drawing.Size(1727, 800);
            this.Grid_list.TabIndex = 0;
            this.Grid_list.Text = "ultraGrid1";
            this.Grid_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_list_InitializeLayout);
            this.Grid_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_list_InitializeRow);
            this.Grid_list.AfterRowActivate += new System.EventHandler(this.Grid_list_AfterRowActivate);
            this.Grid_list.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.Grid_list_BeforeColumnChooserDisplayed);
            this.Grid_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_list_KeyDown);
            // 
            // work_order_TEST_Fill_Panel
            // 
            // 
            // work_order_TEST_Fill_Panel.ClientArea
            // 
            this.work_order_TEST_Fill_Panel.ClientArea.Controls.Add(this.Grid_list);
            this.work_order_TEST_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.work_order_TEST_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.work_order_TEST_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.work_order_TEST_Fill_Panel.Name = "work_order_TEST_Fill_Panel";
            this.work_order_TEST_Fill_Panel.Size = new System.Drawing.Size(1727, 800);
            this.work_order_TEST_Fill_Panel.TabIndex = 0;
            // 
            // TimerGridRefresh
            // 
            this.TimerGridRefresh.Tick += new System.EventHandler(this.TimerGridRefresh_Tick);
            // 
            // work_order_TEST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1727, 800);
            this.Controls.Add(this.work_order_TEST_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "work_order_TEST";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "work_order_TEST";
            this.Load += new System.EventHandler(this.work_order_TEST_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_list)).EndInit();
            this.work_order_TEST_Fill_Panel.ClientArea.ResumeLayout(false);
            this.work_order_TEST_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
