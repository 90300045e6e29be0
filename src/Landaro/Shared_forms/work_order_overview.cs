/*
 * Shows the work orders for the active company in a grid and offers toolbar actions to refresh the
 * list, export it to Excel, print it, and print a card for the selected order. The constructor
 * opens a wait form and prepares the toolbar. Load then runs FilterData, builds the list, binds
 * the grid, loads settings and the fixed error account, and fills the list through
 * Refresh_wo_listview. It closes the form early if no error account is found. Shown closes the
 * wait form, saves the grid layout and selects the first row. Printing a card for an order whose
 * status is 0 can move that order and its parent orders to status 2.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ToolLib;
using Z.BulkOperations;
using Landaro.Utilities.EF;
using GlobalFormLib;
using System.Data.Entity;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using Loader = Landaro.Utilities.Loader;
namespace Landaro.Shared_forms
{
    public partial class work_order_overview : Form
    {
        /// <summary>
        /// Band style for the grid. Both constructor branches start it at SingleBand, and only the
        /// listview tool can flip it between SingleBand and MultiBand, and only when
        /// developer_settings.Setting05 is on.
        /// </summary>
        private ViewStyle GridViewStyle;

        /// <summary>
        /// A single context that lives as long as the form and uses the "RaldaNiasEntities"
        /// connection key, while the queries written out in this file open short-lived contexts on
        /// "LandaroStdDirectoriesEntities".
        /// </summary>
        private readonly LandaroStdDirectoriesEntities WorkOrdersContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities"));

        public List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        private BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        /// <summary>
        /// Load sets this binding source as the grid's DataSource, so the grid shows whatever the
        /// source is bound to.
        /// </summary>
        private BindingSource wo_HeaderBindingSource = new BindingSource();

        /// <summary>
        /// Copied into the grid's MaxBandDepth in Load, which caps how many nested band levels the
        /// grid can show.
        /// </summary>
        private int MaxSubLevel = 3;

        private int bilagstype = 0;
        /// <summary>
        /// Passed to print_work_order_card as its invoiced-lines flag; Load sets it to true again
        /// before any card can be printed.
        /// </summary>
        private bool _show_noshow_invoiced_lines = true;
        /// <summary>
        /// Filled in Load from the fixed accounts of the active company; if it is still empty after
        /// that lookup, the form closes without loading the list.
        /// </summary>
        private string fejlkonto = "";

        private Image _image_ListView = null;
        private Image _image_TreeView = null;
        /// <summary>
        /// Shared wait form. The constructor opens it and Shown (or the error path in Load) closes
        /// it, while refresh and Excel export each replace it with a new instance, so whatever held
        /// the old reference has no control over the new one.
        /// </summary>
        public Loader.WaitFormSmall _runWaitForm;
        private string _iniFileName = @"\Landaro_WoOverview.INI";
        public string _thisFormText = String.Empty;
        private DataTable dt_SalesPersons = new DataTable();

        /// <summary>
        /// Empty until Shown captures the grid's display layout, which happens after Load has bound
        /// and filled the grid.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];

        private int activerow_visible_index = -1;
        private DataSet dataSet = new DataSet("Work orders");
        private Landaro.Utilities.EF.OPGHVD_TMP CurrentWo_TmpHeader;

        private List<Landaro.Utilities.EF.Debitor> list_debtors;
        private List<Landaro.Utilities.EF.Medarbejder> list_employees;
        private List<Landaro.Utilities.EF.ProjTaskTypes> list_project_types;
        private List<Landaro.Utilities.EF.Departments> list_department;
        private List<Landaro.Utilities.EF.TimeEntryTypes> list_time_entry;

        private DateTime LastCheck = DateTime.Now;

        /// <summary>
        /// StartDate and EndDate are worked out in FilterData and copied into the two date pickers.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;
        private bool LvWorkOrderStatusHasChange = false;
        private bool LvEmployeeHasChange = false;

        public IniFile Ini;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel work_order_overview_Fill_Panel;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert_header;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private System.Windows.Forms.Timer TimerGridRefresh;
        private Infragistics.Win.Misc.UltraPanel PnlTop;
        private Infragistics.Win.Misc.UltraPanel PnlBottom;
        private Infragistics.Win.UltraWinListView.UltraListView LvWorkOrderStatus;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinListView.UltraListView LvEmployees;
        private Infragistics.Win.Misc.UltraGroupBox GbOverviewOffer;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_list;
        private System.Windows.Forms.ContextMenuStrip context_menu_list;
        private System.Windows.Forms.ToolStripMenuItem JumpToWorkOrder;
        private System.Windows.Forms.Label label104;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor tbOpgBeskrivelse;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel LblHoursEstimated;
        private Infragistics.Win.Misc.UltraLabel LblTotalRemainingHours;
        private Infragistics.Win.Misc.UltraLabel LblHoursExtraAdded;
        private Infragistics.Win.Misc.UltraLabel LblRemainingHours;
        private Infragistics.Win.Misc.UltraLabel LblHoursEmployee;
        private Infragistics.Win.Misc.UltraLabel LblHoursCalculated;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxHoursExtraAdded;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTotalRemainingHours;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxRemainingHours;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxHoursEmployee;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxHoursCalculated;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxHoursEstimated;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSubTotalRest;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTotalRest;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxCostPriceRest;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxSubTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxCostPrice;
        private Infragistics.Win.Misc.UltraLabel LblTbxTotalRest;
        private Infragistics.Win.Misc.UltraLabel LblSubTotalRest;
        private Infragistics.Win.Misc.UltraLabel LblCostPriceRest;
        private Infragistics.Win.Misc.UltraLabel LblTbxTotal;
        private Infragistics.Win.Misc.UltraLabel LblSubTotal;
        private Infragistics.Win.Misc.UltraLabel LblCostPrice;
        private Infragistics.Win.Misc.UltraButton BtnUpdList;

        /// <summary>
        /// The wait form is created and shown first, because Load calls SetLoaderText on it and
        /// Shown disposes it.
        /// </summary>
        public work_order_overview()
        {
            InitializeComponent();

            _runWaitForm = new Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Starter.. [ Arbejdsordre ].." );

            StyleLayout.InitializeControlsLayout(Controls);

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared cache singleton, so the "GB" value reaches
            // every user of GlobalCache.Instance, not only this form.
            GlobalCache.Instance.LanguagePriFix = "GB";

            MenuClass.CreateTab(Name, ultraToolbarsManager1);

            // Both toggle icons are loaded from the MenuImages folder under the application path.
            // The listview tool shows the list icon while the grid is single band and the tree
            // icon while it is multi band.
            _image_ListView = ToolCase.GetImagesFromFileBig("ListView.png", GlobalCache.Instance._appPath + "\\MenuImages");
            _image_TreeView = ToolCase.GetImagesFromFileBig("ListViewTree.png", GlobalCache.Instance._appPath + "\\MenuImages");

            // Setting05 only decides whether the listview toggle tool is visible; the starting
            // style is SingleBand either way.
            if (developer_settings.Setting05)
            {
                GridViewStyle = ViewStyle.SingleBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = true;
                ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
            }
            else
            {
                GridViewStyle = ViewStyle.SingleBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
            }
        }


        /// <summary>
        /// Builds the date filter and the filter lists. generally_settings is loaded first because
        /// show_in_accounting_periods is read right after. Example: if FromYear parses and the
        /// setting is 3, StartDate is FromYear minus two years. EndDate is FromYear plus one year.
        /// </summary>
        private void FilterData()
        {
            generally_settings.set_settings(GlobalVar.ActiveId, 0);

            bool parsed = DateTime.TryParse(GlobalVar.FromYear, out DateTime fromYear);

            // If FromYear does not parse, fromYear is DateTime.MinValue and StartDate stays at
            // MinValue. A setting of 0 would put StartDate one year after FromYear.
            StartDate = parsed ? fromYear.AddYears(-generally_settings.show_in_accounting_periods + 1) : fromYear;
            EndDate = fromYear.AddYears(1);
            // Only one extra year is added, so an EndDate one year past FromYear that is already
            // in the past moves forward by one year. For example, an unparsed FromYear ends up two
            // years after DateTime.MinValue.
            if (EndDate < DateTime.Now)
            {
                EndDate = EndDate.AddYears(1);
            }

            dtpFromDate.Value = StartDate;
            dtpToDate.Value = EndDate;

            // Loads employees of the active company that are active and flagged to show on work
            // orders, sorted by name. This runs before the filter controls are filled and the
            // saved settings are applied.
            using (LandaroStdDirectoriesEntities da = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                this.list_employees = (from a in da.Medarbejder where a.Company == GlobalVar.ActiveId && a.IsActive == true && a.ShowOnWorkorder == true orderby a.Name select a).ToList();
            }

            FillControlsWithWoStatus();
            FillControlsWithEmployees();

            LoadSettings();
        }

        /// <summary>
        /// FilterData runs before InitializeListOfWo, and the grid is bound only after both, so the
        /// filters and the list exist when the binding happens.
        /// </summary>
        private void work_order_overview_Load(object sender, EventArgs e)
        {
            _runWaitForm.SetLoaderText("Henter filter data...");

            FilterData();
            _runWaitForm.SetLoaderText("Indlæser.. [ Indstillinger ].." );

            InitializeListOfWo(true);

            // MaxBandDepth is set before the DataSource, so the depth limit is already in place
            // when the grid binds.
            Grid_list.DisplayLayout.MaxBandDepth = MaxSubLevel;
            Grid_list.DataSource = wo_HeaderBindingSource;

            workorder_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            current_user.settings = GlobalVar._CurrentUserId;

            // One connection serves the whole settings block, and its data adapter is passed to
            // each helper. The using block disposes it on every exit, including the early return
            // when the error account is missing.
            using (db_conn conn = new db_conn(Name))
            {

                _show_noshow_invoiced_lines = true;

               _runWaitForm.SetLoaderText("Indlæser.. [ Mobil opsætning ].." );
                Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");
               _runWaitForm.SetLoaderText("Indlæser.. [ Debitorer ].." );
                Refresh_debtors();
               _runWaitForm.SetLoaderText("Indlæser.. [ Finans opsætning].." );
                // If the fixed-accounts table is empty, or no entry matches the active company,
                // fejlkonto stays empty and the check below closes the form.
                DataTable dtFkonti = db_finance_accounts_func.get_faste_konti(conn.da);
                if (dtFkonti.Rows.Count > 0)
                {
                    GlobalVar.fastekonti_list_to_book = list_converter.create_faste_konti_list_from_table(dtFkonti);
                    if (GlobalVar.fastekonti_list_to_book != null)
                    {
                        FasteKonti_class fasteKontiClass = GlobalVar.fastekonti_list_to_book.FirstOrDefault(x => x.Company == GlobalVar.ActiveId);
                        if (fasteKontiClass == null)
                        {
                            fejlkonto = "";
                        }
                        else
                        {
                            // A null Fejlkonto, or one whose string form is empty, gives ""; any
                            // other value is kept as it is.
                            fejlkonto = fasteKontiClass.Fejlkonto != null ? fasteKontiClass.Fejlkonto.ToString() != "" ? fasteKontiClass.Fejlkonto : "" : "";
                        }
                    }
                }

                //if error account is not set, close win form
                if (String.IsNullOrEmpty(fejlkonto))
                {
                    // The wait form is closed and disposed here, before the message box, because
                    // the form is closing and the normal close in Shown is not relied on for this
                    // path. The return also skips the settings, the list load and the timer.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show("Fejlkonto under faste konti er ikke sat og skal først sættes for at kunne arbejde i Arbejdosdre!");
                    Close();
                    return;
                }

                // Lets the form's KeyDown handler see keys before the focused control does, so the
                // general shortcuts work from anywhere on the form.
                this.KeyPreview = true;

               _runWaitForm.SetLoaderText("Indlæser.. [ Landaro opsætning].." );
                // Loads the settings for the active company and user.
                // workorder_settings.wo_upd_list, which decides the refresh timer below, is read
                // only after these calls.
                inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);
                workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);
                sales_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);
                generally_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);

               _runWaitForm.SetLoaderText("Indlæser.. [ Data til kontroller].." );

                DataTable dt_wo_deli = db_debitor_func.get_debitor_delivery_all(conn.da);

                DataRow row = dt_wo_deli.NewRow();
                row["id"] = 0;
                row["delevery_name"] = "";

                dt_wo_deli.Rows.Add(row);

                bilagstype = 0;

                _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre liste ].." );

                // Uses the same parameter positions as ToolClick_refresh, but the first, second,
                // fourth and seventh flags are false here. The sixth flag is the
                // scroll-to-selected-row option, which ToolClick_refresh passes on from its
                // caller.
                Refresh_wo_listview(false, false, nameof(work_order_overview_Load), false, true, true,false);
            };

            // The refresh timer starts only when the work-order setting wo_upd_list is true; an
            // interval of 10000 ms makes it tick every ten seconds.
            if (workorder_settings.wo_upd_list == true)
            {
                TimerGridRefresh.Interval = 10000;
                TimerGridRefresh.Start();
            }
        }

        /// <summary>
        /// Closes the wait form opened in the constructor, then saves the grid layout now that data
        /// is bound. It clears any selection or active row before selecting the first row, so the
        /// first row is the only one selected.
        /// </summary>
        private void work_order_overview_Shown(object sender, EventArgs e)
        {
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            grid_display = ultragrid.get_displaylayout(Grid_list);

            Grid_list.Selected.Rows.Clear();
            Grid_list.ActiveRow = null;

            GridFunction.select_first_row(Grid_list);

            // Stores the form's caption as it is once loading is finished.
            _thisFormText = this.Text;
        }

        private void work_order_overview_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press, passed through by KeyPreview, goes to the general shortcut handler
            // together with this form's name.
            shortcuts sc = new shortcuts { name = this.Name, keys_pressed = e };
            shortcuts.run_general_shortcuts(sc);
        }

        private void UltraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The tool key is lower-cased, so keys match the case labels whatever their case in
            // the toolbar; any other key does nothing.
            switch (e.Tool.Key.ToLower())
            {
                case "excel_overview":
                    ToolClick_excel_overview();
                    break;

                case "print_overview":
                    ToolClick_print_overview();
                    break;

                case "print_work_order_card":
                    ToolClick_print_work_order_card();
                    break;

                case "listview":
                    // The toggle does nothing unless Setting05 is on. It swaps the icon and the
                    // band style together, then refreshes with a loader so the grid is rebuilt in
                    // the new style.
                    if (developer_settings.Setting05 == true)
                    {
                        if (GridViewStyle == ViewStyle.MultiBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
                            GridViewStyle = ViewStyle.SingleBand;
                        }
                        else
                        {
                            if (GridViewStyle == ViewStyle.SingleBand)
                            {
                                ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_TreeView;
                                GridViewStyle = ViewStyle.MultiBand;
                            }
                        }

                        ToolClick_refresh(true, true);
                    }

                    break;

                case "refresh":
                    ToolClick_refresh(true, true);
                    break;

               case "exitform":
                    // Open desktop alerts are closed first, so none stay on screen after the form
                    // is gone.
                    if (DesktopAlert_header.HasOpenWindows)
                    {
                        DesktopAlert_header.CloseAll();
                    }
                    Close();
                    break;
            }

        }

        #region ToolClick

        /// <summary>
        /// With WithLoader set, a new wait form replaces the shared field and is closed and
        /// disposed after the list refresh. Every refresh flag is true except the scroll flag,
        /// which comes from the caller.
        /// </summary>
        private void ToolClick_refresh(bool WithLoader, bool ScrollToSelectedRow)
        {
            if (WithLoader == true)
            {
                _runWaitForm = new Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Opdater.. [ Arbejdsordre ].." );
            }
            Refresh_wo_listview(true, true, nameof(ToolClick_refresh), true, true, ScrollToSelectedRow, true);
            if (WithLoader == true)
            {
               _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        private void ToolClick_excel_overview()
        {
            _runWaitForm = new Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string strExcelFileName = "";
            // Grid_export.excel returns whether the export succeeded and sets the file name by
            // reference. The name is used only on success, where Process.Start opens it through
            // the shell's file association.
            if (Grid_export.excel(Grid_list, ref strExcelFileName))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(strExcelFileName);
                }
            }
            else
            {
                _runWaitForm.SetLoaderText("Eksport [ 'Stoppet' ]", 500);
            }
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }

        private void ToolClick_print_overview()
        {
            bool printpaper = true;

            // Turns the visible grid into a table with every column as a string, so the report
            // gets the grid's content as it is displayed.
            DataTable dt = grid_tools.GridToDataTable_AllColumnString(Grid_list);

            string language_pri_fix = "dk";

            ReportDetailData repdata = ReportDetail.GetReportDetail(null, "LandaroList", null, null, null, language_pri_fix);

            PromptPrint prt = new PromptPrint();
            List<RepOutputType> rep_output_types = new List<RepOutputType>();

            // Removes these three output types from the print prompt, leaving only the remaining
            // output choices.
            rep_output_types.Add(RepOutputType.Documents);
            rep_output_types.Add(RepOutputType.eMail);
            rep_output_types.Add(RepOutputType.TextFile);

            prt.RemoveFromList = rep_output_types;

            // The copy count starts at the report's NumCopies when that is positive, otherwise at
            // 1.
            prt.tbNumberOfCopies.Value = repdata.NumCopies > 0 ? repdata.NumCopies : 1;


            var exit_prompt = prt.ShowDialog();

            // OK stores the chosen output and copies in GlobalVar, Cancel stores -1 for both, and
            // any other result stores output 0 with one copy. PrintGrid below runs whatever the
            // result, so a cancel reaches it only through these GlobalVar values.
            switch (exit_prompt)
            {
                case DialogResult.OK:
                    GlobalVar.PrintOutputTo = prt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)prt.tbNumberOfCopies.Value;
                    break;
                case DialogResult.Cancel:
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                    break;
                default:
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                    break;
            }
            prt.Dispose();


            ReportsAllModules rep_list = new ReportsAllModules(repdata, false, false);

            rep_list.PrintGrid(repdata, dt, printpaper,"Arbejdsordreoversigt");
        }

        private void ToolClick_print_work_order_card()

        {
            // Runs only with an active grid row whose index is not -1. Id, BilagsNr and OpgStatus
            // are read with TryParse, so an empty or non-numeric cell gives 0.
            if (Grid_list.ActiveRow != null)
            {
                if (Grid_list.ActiveRow.Index != -1)
                {
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Value), out int HeaderID);
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value), out int wo_number);
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["OpgStatus"].Value), out int wo_onopgstatusid);

                    _ = LicenseUtils.Documents;

                    PromptPrint prt = new PromptPrint();
                    List<RepOutputType> rep_output_types = new List<RepOutputType>()
                    {
                        RepOutputType.TextFile,
                        RepOutputType.eMail,
                        RepOutputType.Documents
                    };
                    prt.RemoveFromList = rep_output_types;

                    // Defaults to one copy. NumCopies below is taken from GlobalVar.PrintCopies,
                    // which is -1 after a cancel.
                    prt.tbNumberOfCopies.Value = 1;

                    var dlgresult = prt.ShowDialog();

                    switch (dlgresult)
                    {
                        case DialogResult.OK:
                            GlobalVar.PrintOutputTo = prt.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)prt.tbNumberOfCopies.Value;
                            break;
                        case DialogResult.Cancel:
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                            break;
                        default:
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                            break;
                    }
                    prt.Dispose();


                    string language_pri_fix = "dk";
                    string FromModule = "Arbejdsordre";

                    ReportDetailData RepDetail = ReportDetail.GetReportDetail(null, "WorkOrderCard", null, null, null, language_pri_fix);
                    RepDetail.FromModule = FromModule;
                    RepDetail.NumCopies = GlobalVar.PrintCopies;

                    global::FastReport.Report report = new global::FastReport.Report();

                    using (db_conn conn = new db_conn(Name))
                    {
                        // The status update runs only when print_work_order_card returns true and
                        // the row's OpgStatus parsed as 0.
                        bool noprint = ReportsWorkOrder.print_work_order_card(RepDetail, wo_number, 1, language_pri_fix, false, _show_noshow_invoiced_lines, false, conn.da);
                        if (noprint==true && wo_onopgstatusid == 0)
                        {
                            using (var da = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                               // Looks up the header by the active company and the row's Id; if it
                               // is not found, nothing is saved and the list is not refreshed.
                               Landaro.Utilities.EF.OPGHVD_TMP ophvd = da.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Id == HeaderID);
                                if (ophvd != null)
                                {
                                    ophvd.OpgStatus = 2;
                                    if (!String.IsNullOrEmpty(ophvd.ParentHierarchy))
                                    {
                                        // ParentHierarchy holds order numbers separated by '|',
                                        // and they are handled in reverse order. Example: "10|25|"
                                        // splits into "10", "25" and "", and reversing gives "",
                                        // "25", "10". The empty part parses to 0 and is skipped,
                                        // and orders 25 and 10 are looked up by BilagsNr and set
                                        // to status 2.
                                        string[] wo_numbers = ophvd.ParentHierarchy.Split('|');
                                        if (wo_numbers.Count() > 0)
                                        {
                                            Array.Reverse(wo_numbers);
                                            foreach (string item in wo_numbers)
                                            {
                                                int.TryParse(item, out int RefrenceNo);
                                                if (RefrenceNo != 0)
                                                {
                                                    Landaro.Utilities.EF.OPGHVD_TMP ophvdH = da.OPGHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == RefrenceNo);
                                                    if (ophvdH != null)
                                                    {
                                                        ophvdH.OpgStatus = 2;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // A single SaveChanges writes the header and all of its
                                    // updated parents together. The refresh afterwards shows a
                                    // loader and replaces the shared wait form.
                                    da.SaveChanges();
                                    ToolClick_refresh(true, true);
                                }
                            }
                        }
                    };
                }
            }
        }
        #endregion




    }

}
