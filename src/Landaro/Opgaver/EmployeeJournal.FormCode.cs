/*
 * Runs an employee journal form that loads the time and item lines of one journal, or of all
 * journals in overview mode, for a date period. The lines go into a DataSet, and one BindingSource
 * connects them to the grid and to the line editors. Toolbar clicks add, edit, save, cancel,
 * delete and post lines, and start or stop a running quick-start line. GetData rebuilds _dsLines
 * and _bsLines on every load, so BindingData must run after it to re-point the editors, and
 * UpdateTotals sums hours over whatever table _dsLines then holds. The work order, invoice and
 * internal type tables that GetData loads serve as the pick lists when a line gets its reference
 * and as the source of the names the grid shows for each line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Timers;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Salg;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Global;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Timer=System.Timers.Timer;

namespace Landaro.Opgaver
{
    public partial class EmployeeJournal : Form
    {
        /// <summary>
        /// Calls EndInit and ResumeLayout for the controls, so it must run after all their
        /// properties are assigned.
        /// </summary>
        private void InitializeComponentPart5()
        {
            var resources = new ComponentResourceManager(typeof(EmployeeJournal));
            gridNavigator1.Location = new System.Drawing.Point(0, 642);
            gridNavigator1.Name = "gridNavigator1";
            gridNavigator1.Size = new System.Drawing.Size(1283, 32);
            gridNavigator1.TabIndex = 17;

            _EmployeeJournal_Toolbars_Dock_Area_Left.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Left.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _EmployeeJournal_Toolbars_Dock_Area_Left.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Left.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Left";
            _EmployeeJournal_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 674);
            _EmployeeJournal_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
            // ultraToolbarsManager1
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            ultraToolbarsManager1.MdiMergeable = false;
            ultraToolbarsManager1.Office2007UICompatibility = false;
            ultraToolbarsManager1.Ribbon.Visible = true;
            ultraToolbarsManager1.ToolClick +=
             new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);

            _EmployeeJournal_Toolbars_Dock_Area_Right.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Right.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _EmployeeJournal_Toolbars_Dock_Area_Right.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1291, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Right.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Right";
            _EmployeeJournal_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 674);
            _EmployeeJournal_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;

            _EmployeeJournal_Toolbars_Dock_Area_Top.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Top.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _EmployeeJournal_Toolbars_Dock_Area_Top.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _EmployeeJournal_Toolbars_Dock_Area_Top.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Top";
            _EmployeeJournal_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1299, 55);
            _EmployeeJournal_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;

            _EmployeeJournal_Toolbars_Dock_Area_Bottom.AccessibleRole =
             System.Windows.Forms.AccessibleRole.Grouping;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(
             ((int)(((byte)(191)))),
             ((int)(((byte)(219)))),
             ((int)(((byte)(255)))));
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.DockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.ForeColor =
             System.Drawing.SystemColors.ControlText;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 729);
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Name =
             "_EmployeeJournal_Toolbars_Dock_Area_Bottom";
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1299, 8);
            _EmployeeJournal_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;

            QuickStartTimer.Interval = 1000;
            QuickStartTimer.Tick += new EventHandler(QuickStartTimer_Tick);

            ultraToolTipManager1.ContainingControl = this;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1299, 737);
            Controls.Add(this.EmployeeJournal_Fill_Panel);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Left);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Right);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Bottom);
            Controls.Add(this._EmployeeJournal_Toolbars_Dock_Area_Top);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "EmployeeJournal";
            StartPosition = FormStartPosition.Manual;
            Text = "Medarbejder Kladde";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(EmployeeJournal_FormClosing);
            Load += new EventHandler(EmployeeJournal_Load);
            Shown += new EventHandler(EmployeeJournal_Shown);
            KeyDown += new KeyEventHandler(EmployeeJournal_KeyDown);
            ultraTabPageControl7.ResumeLayout(false);
            ((ISupportInitialize)GbLineSettings).EndInit();
            GbLineSettings.ResumeLayout(false);
            GbLineSettings.PerformLayout();
            ((ISupportInitialize)GbTimer).EndInit();
            GbTimer.ResumeLayout(false);
            ultraPanel3.ResumeLayout(false);
            ((ISupportInitialize)TbxCountTime).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)TbxDateEnd).EndInit();
            ultraPanel7.ResumeLayout(false);
            ultraPanel6.ResumeLayout(false);
            ((ISupportInitialize)pictureBox9).EndInit();
            ((ISupportInitialize)pictureBox6).EndInit();
            ((ISupportInitialize)TbxInternaNote).EndInit();
            ((ISupportInitialize)TbxTimeEnd).EndInit();
            ((ISupportInitialize)TbxTextMore).EndInit();
            ((ISupportInitialize)TbxTimeStart).EndInit();
            ((ISupportInitialize)TbxDescription).EndInit();
            ((ISupportInitialize)cbMedarbejder).EndInit();
            ((ISupportInitialize)TbxDateStart).EndInit();
            ((ISupportInitialize)pictureBox4).EndInit();
            ultraPanel5.ResumeLayout(false);
            ultraTabPageControl8.ResumeLayout(false);
            ((ISupportInitialize)GbLineProduct).EndInit();
            GbLineProduct.ResumeLayout(false);
            GbLineProduct.PerformLayout();
            ((ISupportInitialize)tbVareBeløb).EndInit();
            ((ISupportInitialize)cbLineTypes).EndInit();
            ((ISupportInitialize)tbVarePris).EndInit();
            ((ISupportInitialize)cbVareNr).EndInit();
            ((ISupportInitialize)tbVareDato).EndInit();
            ((ISupportInitialize)tbVareBeskrivelse).EndInit();
            ((ISupportInitialize)tbAntal).EndInit();
            ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)GridList).EndInit();
            Context_menu_lines.ResumeLayout(false);
            PnlListTop.ClientArea.ResumeLayout(false);
            PnlListTop.ResumeLayout(false);
            PnlListSettings.ClientArea.ResumeLayout(false);
            PnlListSettings.ResumeLayout(false);
            ((ISupportInitialize)CbQuickStartOutsidePeriod).EndInit();
            ((ISupportInitialize)CbNotBookedOutsidePeriod).EndInit();
            ((ISupportInitialize)CbBookedLinesInPeriod).EndInit();
            PnlListTotals.ClientArea.ResumeLayout(false);
            PnlListTotals.ResumeLayout(false);
            ((ISupportInitialize)GbThisMonth).EndInit();
            GbThisMonth.ResumeLayout(false);
            GbThisMonth.PerformLayout();
            ((ISupportInitialize)TbxThisMonthTotal).EndInit();
            ((ISupportInitialize)TbxThisMonthInternal).EndInit();
            ((ISupportInitialize)TbxThisMonthWorkOrder).EndInit();
            ((ISupportInitialize)TbxThisMonthInvoice).EndInit();
            ((ISupportInitialize)GbThisWeek).EndInit();
            GbThisWeek.ResumeLayout(false);
            GbThisWeek.PerformLayout();
            ((ISupportInitialize)TbxThisWeekTotal).EndInit();
            ((ISupportInitialize)TbxThisWeekInternal).EndInit();
            ((ISupportInitialize)TbxThisWeekWorkOrder).EndInit();
            ((ISupportInitialize)TbxThisWeekInvoice).EndInit();
            ((ISupportInitialize)GbYesterday).EndInit();
            GbYesterday.ResumeLayout(false);
            GbYesterday.PerformLayout();
            ((ISupportInitialize)TbxYesterdayTotal).EndInit();
            ((ISupportInitialize)TbxYesterdayInternal).EndInit();
            ((ISupportInitialize)TbxYesterdayWorkOrder).EndInit();
            ((ISupportInitialize)TbxYesterdayInvoice).EndInit();
            ((ISupportInitialize)GbToday).EndInit();
            GbToday.ResumeLayout(false);
            GbToday.PerformLayout();
            ((ISupportInitialize)TbxTodayTotal).EndInit();
            ((ISupportInitialize)TbxTodayInternal).EndInit();
            ((ISupportInitialize)TbxTodayWorkOrder).EndInit();
            ((ISupportInitialize)TbxTodayInvoice).EndInit();
            ((ISupportInitialize)GbLast7Days).EndInit();
            GbLast7Days.ResumeLayout(false);
            GbLast7Days.PerformLayout();
            ((ISupportInitialize)TbxLast7DaysTotal).EndInit();
            ((ISupportInitialize)TbxLast7DaysInternal).EndInit();
            ((ISupportInitialize)TbxLast7DaysWorkOrder).EndInit();
            ((ISupportInitialize)TbxLast7DaysInvoice).EndInit();
            ((ISupportInitialize)GbPeriod).EndInit();
            GbPeriod.ResumeLayout(false);
            GbPeriod.PerformLayout();
            ((ISupportInitialize)TbxPeriodTotal).EndInit();
            ((ISupportInitialize)TbxPeriodInternal).EndInit();
            ((ISupportInitialize)TbxPeriodWorkOrder).EndInit();
            ((ISupportInitialize)TbxPeriodInvoice).EndInit();
            ultraPanel1.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)tcLinjeInfoType).EndInit();
            tcLinjeInfoType.ResumeLayout(false);
            ultraTabPageControl3.ResumeLayout(false);
            ((ISupportInitialize)GbCustomer).EndInit();
            GbCustomer.ResumeLayout(false);
            GbCustomer.PerformLayout();
            ((ISupportInitialize)GbCustomerTotals).EndInit();
            GbCustomerTotals.ResumeLayout(false);
            GbCustomerTotals.PerformLayout();
            ((ISupportInitialize)tbSubtotal).EndInit();
            ((ISupportInitialize)tbTotal).EndInit();
            ((ISupportInitialize)tbMoms).EndInit();
            ((ISupportInitialize)tbMomsPct).EndInit();
            ((ISupportInitialize)tbMomspligtigt).EndInit();
            ((ISupportInitialize)tbFragt).EndInit();
            ((ISupportInitialize)tbBundRabatPct).EndInit();
            ((ISupportInitialize)tbFakBy).EndInit();
            ((ISupportInitialize)tbPeriodeVareAntal).EndInit();
            ((ISupportInitialize)tbFakPostNr).EndInit();
            ((ISupportInitialize)tbPeriodeVareBelob).EndInit();
            ((ISupportInitialize)tbFakAdr2).EndInit();
            ((ISupportInitialize)tbFakAdr1).EndInit();
            ((ISupportInitialize)tbFakAtt).EndInit();
            ((ISupportInitialize)tbFakNavn).EndInit();
            ((ISupportInitialize)cbLinjeFinans).EndInit();
            ((ISupportInitialize)cbFakKundeNr).EndInit();
            EmployeeJournal_Fill_Panel.ClientArea.ResumeLayout(false);
            EmployeeJournal_Fill_Panel.ResumeLayout(false);
            ((ISupportInitialize)mcTab).EndInit();
            mcTab.ResumeLayout(false);
            panelRight.ClientArea.ResumeLayout(false);
            panelRight.ResumeLayout(false);
            ((ISupportInitialize)ultraExplorerBarLeft).EndInit();
            ((ISupportInitialize)ultraToolbarsManager1).EndInit();
            ((ISupportInitialize)ultraDesktopAlert1).EndInit();
            ResumeLayout(false);
        }

        #region Local Fields

        /// <summary>
        /// Name given to the loaded lines table inside _dsLines and used as the BindingSource
        /// DataMember; SumHours, NewLine, the save, cancel and delete calls and the quick-stop
        /// search all look the table up by this name, so GetData must rename every loaded table to
        /// it.
        /// </summary>
        private const string LinesTable = "Work_task_lines_Temp";
        /// <summary>
        /// Journal number passed to the line queries, written into each new line's KladdeId, handed
        /// to the posting object and to the lock call on closing.
        /// </summary>
        private int _kladdeNummer = 0;
        /// <summary>
        /// Sets the initial state of CbBookedLinesInPeriod on load and is passed to
        /// MedarbejderKladde when posting; later changes of the checkbox do not update this field.
        /// </summary>
        private bool _showBooked = false;
        /// <summary>
        /// Chooses the line queries that take no journal number and skips the lock call when the
        /// form closes.
        /// </summary>
        private bool _overview = false;
        /// <summary>
        /// Employee id read from the journal row in GetData; new lines get it as employee_id. It
        /// stays at its previous value (0 at first) unless exactly one journal row is found.
        /// </summary>
        private int _currentMedarbId = 0;
        /// <summary>
        /// Start of the listed period; Load sets it to the first day of the current week and the
        /// "oversigt" dialog replaces it.
        /// </summary>
        private DateTime _startDate = DateTime.Today;
        /// <summary>
        /// Last day of the listed period. It is inclusive: UpdateTotals adds one day before using
        /// it as an exclusive bound.
        /// </summary>
        private DateTime _endDate = DateTime.Today;
        /// <summary>
        /// Start of the running quick-start line; the timer tick shows the time elapsed since this
        /// value, so it only matters while the timer is enabled.
        /// </summary>
        private DateTime _quickStartTime = DateTime.Now;
        /// <summary>
        /// Replaced by a new DataSet on every GetData, so any reference taken to the old one no
        /// longer sees the grid's rows.
        /// </summary>
        private DataSet _dsLines = new DataSet();
        /// <summary>
        /// Replaced on every GetData as well; until the first load its DataSource is null, which
        /// ListSettings_Changed uses to tell that nothing has been loaded yet.
        /// </summary>
        private BindingSource _bsLines = new BindingSource();
        /// <summary>
        /// Work orders used as the pick list for work order references and, through their BilagsNr,
        /// to name a line's work order in the grid.
        /// </summary>
        private DataTable _dtArbejdsOrdre = new DataTable();
        /// <summary>
        /// Invoices used the same way for invoice references, also matched by BilagsNr.
        /// </summary>
        private DataTable _dtFakturaOrdre = new DataTable();
        private DataTable _dtInternTyper = new DataTable();
        /// <summary>
        /// Item list, loaded lazily the first time an item line is chosen or F5 is pressed in the
        /// item number; an empty table is the signal that it still has to be loaded.
        /// </summary>
        private DataTable _dtVare = new DataTable();

        #endregion

        #region constructor

        /// <summary>
        /// Opens journal kladdeNummer; showBooked also lists its booked lines. overview opens the
        /// lines of all journals (journal 0).
        /// </summary>
        public EmployeeJournal(int kladdeNummer, bool showBooked, bool overview)
        {
            // CreateTab receives the form's name and toolbars manager, so it must come after
            // InitializeComponent has created the toolbars manager.
            InitializeComponent();
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            // The arguments are only stored here; the data is first read in the Load handler.
            _kladdeNummer = kladdeNummer;
            _showBooked = showBooked;
            _overview = overview;
        }

        #endregion

        #region form

        private void EmployeeJournal_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees every key before the focused control
            // does, which the Ctrl shortcuts and the Return-as-Tab handling need.
            this.KeyPreview = true;
            // The left menu starts hidden; Ctrl+F1 or the "localmenu" tool opens it.
            ultraSplitter1.Collapsed = true;
            try
            {
                // Both settings are read before anything that uses them: NewLine and GetData read
                // workorder_settings, and the pick dialogs read generally_settings.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // The line type combo is filled from the enum as a table whose ID column is the
                // value bound to line_type.
                cbLineTypes.DataSource = SystemEnums.EnumToDataTable(typeof(MedarbejderLineTypes));
                cbLineTypes.DisplayMember = "Description";
                cbLineTypes.ValueMember = "ID";

                // Employee combo; its Id column is the value bound to the line's employee_id.
                cbMedarbejder.DataSource = DBMedarbejderFunc.GetMedarbejdere();
                cbMedarbejder.DisplayMember = "Name";
                cbMedarbejder.ValueMember = "Id";

                // The default period is the current week; GetStartAndEndOfWeek writes straight
                // into _startDate and _endDate through its out parameters.
                int week = ToolLib.DatesClass.WeekNum(DateTime.Today);
                ToolLib.DatesClass.GetStartAndEndOfWeek(DateTime.Today, DateTime.Today.Year, week, out _startDate, out _endDate);
                // If this raises ListSettings_Changed, that handler does nothing yet, because
                // _bsLines has no DataSource until GetData runs on the next line.
                CbBookedLinesInPeriod.Checked = _showBooked;
                GetData();
            }
            catch (Exception ex)
            {
                // Any failure while loading shows the message and closes the form, so a partly
                // loaded journal is never left open.
                MessageBox.Show("Fejl i load: " + ex.Message);
                this.Close();
            }
        }

        private void EmployeeJournal_Shown(object sender, EventArgs e)
        {
            // Selecting the last line makes it the BindingSource's current row, so the editors
            // show it when the form first appears and the grid takes the focus.
            if (GridList.Rows.Count > 0)
            {
                GridList.Rows[GridList.Rows.Count - 1].Activate();
                GridList.Rows[GridList.Rows.Count - 1].Selected = true;
            }
            GridList.Focus();
        }

        private void EmployeeJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no tick updates the label of a closing form.
            QuickStartTimer.Enabled = false;
            // Only a single journal gets LockOnMedarbKladde called with false; an overview opened
            // no single journal.
            if (!_overview)
            {
                DBMedarbejderFunc dbM = new DBMedarbejderFunc();
                dbM.LockOnMedarbKladde(false, _kladdeNummer, "");
            }
        }

        private void EmployeeJournal_KeyDown(object sender, KeyEventArgs e)
        {
            // The program-wide shortcuts run for every key before the form's own keys are checked.
            shortcuts _shortcut = new shortcuts();
            _shortcut.name = this.Name;
            _shortcut.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcut);

            // Ctrl+F1 opens the left menu and moves focus into it, as the "localmenu" tool does.
            if (e.Control && e.KeyCode == Keys.F1)
            {
                ultraSplitter1.Collapsed = false;
                ultraExplorerBarLeft.Focus();
            }
            // Ctrl+1..4 are the shortcuts the buttons' tool tips name.
            if (e.Control && e.KeyCode == Keys.D1 && BtnWorkOrder.Enabled) BtnWorkOrder_Click(BtnWorkOrder, EventArgs.Empty);
            if (e.Control && e.KeyCode == Keys.D2 && BtnInternal.Enabled) BtnInternal_Click(BtnInternal, EventArgs.Empty);
            if (e.Control && e.KeyCode == Keys.D3 && BtnSalesOrder.Enabled) BtnSalesOrder_Click(BtnSalesOrder, EventArgs.Empty);
            if (e.Control && e.KeyCode == Keys.D4 && BtnEditWorkOrder.Enabled) BtnEditWorkOrder_Click(BtnEditWorkOrder, EventArgs.Empty);
            // Return moves focus like Tab in every editor except the two note boxes and the grid;
            // in the grid, GridList_KeyDown handles Return by opening the line tab.
            if (e.KeyCode == Keys.Return && !TbxTextMore.Focused && !TbxInternaNote.Focused && !GridList.Focused)
                SendKeys.Send("{TAB}");
        }

        #endregion

        #region data

        /// <summary>
        /// Loads the journal's lines of the period (with the booked ones when CbBookedLinesInPeriod is
        /// checked, and the unbooked ones of other dates when CbNotBookedOutsidePeriod is), binds them
        /// and refreshes the totals.
        /// </summary>
        private void GetData()
        {
            // The connection lives only for this load and is disposed when the using block ends.
            using (db_conn _da = new db_conn(this.Name))
            {
                // When the checkbox is checked the queries also return booked lines of the period.
                bool showAll = CbBookedLinesInPeriod.Checked;
                DataTable dtLines = _overview
                    ? db_work_order_func.Get_Work_task_lines_Temp(_startDate, _endDate, showAll, _da.da)
                    : db_work_order_func.Get_Work_task_lines_Temp(_kladdeNummer, _startDate, _endDate, showAll, _da.da);
                // Optionally adds the unbooked lines of every date; the two fixed dates passed
                // here span the whole range the lines are queried over.
                if (CbNotBookedOutsidePeriod.Checked)
                {
                    DataTable dtOpen = _overview
                        ? db_work_order_func.Get_Work_task_lines_Temp(new DateTime(1900, 1, 1), new DateTime(2999, 12, 31), false, _da.da)
                        : db_work_order_func.Get_Work_task_lines_Temp(_kladdeNummer, new DateTime(1900, 1, 1), new DateTime(2999, 12, 31), false, _da.da);
                    // The Id primary key must be set before Merge, so rows of dtOpen that share an
                    // Id with rows already loaded update those rows instead of being added again.
                    // For example, an unbooked line inside the period comes back from both queries
                    // but appears only once.
                    dtLines.PrimaryKey = new DataColumn[] { dtLines.Columns["Id"] };
                    dtLines.Merge(dtOpen);
                }
                // Renamed so that every lookup by LinesTable finds this table, whatever name the
                // query gave it.
                dtLines.TableName = LinesTable;

                // If the journal query returns anything but exactly one row, _currentMedarbId
                // keeps its value; a value that does not parse sets it to 0.
                DataTable dtKladde = DBMedarbejderFunc.GetMedarbKladder(_kladdeNummer);
                if (dtKladde.Rows.Count == 1)
                    int.TryParse(dtKladde.Rows[0]["MedarbejderId"].ToString(), out _currentMedarbId);

                // A fresh DataSet and BindingSource are made on each load. The grid's DataSource
                // is cleared first so it lets go of the old source before BindingData binds the
                // new one.
                _dsLines = new DataSet();
                _bsLines = new BindingSource();
                GridList.DataSource = null;
                _dsLines.Tables.Add(dtLines);
                // AcceptChanges marks the loaded rows as unchanged, so only later edits count as
                // pending changes.
                _dsLines.AcceptChanges();
                _bsLines.DataSource = _dsLines;
                _bsLines.DataMember = LinesTable;

                // Which work orders can be referenced depends on the license flag: either the list
                // across the companies in the settings, or GetAllOpgavebilagHovederByType with 0.
                if (LicenseUtils.ModDataBetweenCompanies) _dtArbejdsOrdre = db_work_order_func.get_all_opghvd_tmp_by_companies(workorder_settings.wo_emp_book_to_companies, _da.da);
                else _dtArbejdsOrdre = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                _dtFakturaOrdre = DBSalgsbilagFunc.all_fakhvd_tmp;
                _dtInternTyper = DBMedarbejderFunc.GetMedarbInternTypeActive();

                // The bindings are rebuilt after the new BindingSource is filled, and the totals
                // are recomputed from the new table.
                BindingData();
                UpdateTotals();

                // A QuickStart line left running keeps its timer going.
                DataRow[] running = dtLines.Select("QuickStartRunning = true");
                // Only the first running line is used, and only if it has a start time; its start
                // becomes the timer's reference point.
                if (running.Length > 0 && running[0]["start_datetime"] != DBNull.Value)
                {
                    _quickStartTime = (DateTime)running[0]["start_datetime"];
                    LblRunningTime.Visible = true;
                    QuickStartTimer.Enabled = true;
                }

                // After every load the last line becomes current, so the editors show it.
                if (GridList.Rows.Count > 0)
                {
                    GridList.Rows[GridList.Rows.Count - 1].Activate();
                    GridList.Rows[GridList.Rows.Count - 1].Selected = true;
                }
            }
        }

        private void BindingData()
        {
            // Each load makes a new BindingSource, so the old bindings are cleared first; WinForms
            // throws when a second binding is added to the same control property.
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbLineSettings);
            ToolLib.DbFunctionsAll.ClearBindingInControl(GbLineProduct);
            this.GridList.DataBindings.Clear();
            // The grid binds to the BindingSource itself, so its active row and the editors'
            // current row are the same line.
            this.GridList.SetDataBinding(_bsLines, "");

            // ReadValue pushes the current row's value into each control at once. The date and
            // time editors are both bound to start_datetime, and to end_datetime, which CalcTime
            // combines.
            this.cbMedarbejder.DataBindings.Add("Value", _bsLines, "employee_id").ReadValue();
            this.cbLineTypes.DataBindings.Add("Value", _bsLines, "line_type").ReadValue();
            this.TbxDateStart.DataBindings.Add("Value", _bsLines, "start_datetime").ReadValue();
            this.TbxTimeStart.DataBindings.Add("Value", _bsLines, "start_datetime").ReadValue();
            this.TbxDateEnd.DataBindings.Add("Value", _bsLines, "end_datetime").ReadValue();
            this.TbxTimeEnd.DataBindings.Add("Value", _bsLines, "end_datetime").ReadValue();
            this.TbxCountTime.DataBindings.Add("Value", _bsLines, "quantity").ReadValue();
            this.TbxDescription.DataBindings.Add("Text", _bsLines, "description").ReadValue();
            this.TbxTextMore.DataBindings.Add("Text", _bsLines, "descriptionMore").ReadValue();
            this.TbxInternaNote.DataBindings.Add("Text", _bsLines, "internal_note").ReadValue();
            // The item tab's editors share start_datetime, description, quantity and sales_price
            // with the hours tab, so item lines and hour lines use the same columns.
            this.tbVareDato.DataBindings.Add("Value", _bsLines, "start_datetime").ReadValue();
            this.tbVareBeskrivelse.DataBindings.Add("Text", _bsLines, "description").ReadValue();
            this.tbAntal.DataBindings.Add("Text", _bsLines, "quantity").ReadValue();
            this.tbVarePris.DataBindings.Add("Text", _bsLines, "sales_price").ReadValue();
            this.cbVareNr.DataBindings.Add("Text", _bsLines, "product_no").ReadValue();
        }

        /// <summary>
        /// Sums quantity over the rows whose line_type is 3 that also match _where, which must
        /// begin with " AND". With no matching rows, Compute returns DBNull, whose empty text does
        /// not parse, so the sum is 0. A filter that fails to evaluate also gives 0.
        /// </summary>
        private decimal SumHours(string _where)
        {
            decimal _sum = 0.00m;
            try
            {
                object _amount = _dsLines.Tables[LinesTable].Compute("Sum(quantity)", "line_type=3" + _where);
                decimal.TryParse(_amount.ToString(), out _sum);
            }
            catch
            {
                _sum = 0.00m;
            }
            return _sum;
        }

        /// <summary>Fills one totals group: all hours, internal, work order and invoice hours from..to (exclusive).</summary>
        private void SetTotals(Infragistics.Win.UltraWinEditors.UltraNumericEditor _total, Infragistics.Win.UltraWinEditors.UltraNumericEditor _internal, Infragistics.Win.UltraWinEditors.UltraNumericEditor _workOrder, Infragistics.Win.UltraWinEditors.UltraNumericEditor _invoice, DateTime _from, DateTime _to)
        {
            // The filter covers from inclusive to to exclusive. The dates are written in invariant
            // format inside # marks, which is how DataColumn expressions read date literals,
            // whatever the user's culture is.
            string _period = " AND start_datetime>=#" + _from.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat)
                + "# AND start_datetime<#" + _to.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#";
            // The total sums every invoice type of the period, so it can exceed the three sums
            // below when lines have another line_invoiceType.
            _total.Value = SumHours(_period);
            _internal.Value = SumHours(_period + " AND line_invoiceType=" + (int)MedarbejderInvoceLineTypes.Intern);
            _workOrder.Value = SumHours(_period + " AND line_invoiceType=" + (int)MedarbejderInvoceLineTypes.Projekt);
            _invoice.Value = SumHours(_period + " AND line_invoiceType=" + (int)MedarbejderInvoceLineTypes.Fakturainclude);
        }

        private void UpdateTotals()
        {
            DateTime today = DateTime.Today;
            DateTime weekStart, weekEnd;
            // The week totals always use the current week, not the listed period.
            ToolLib.DatesClass.GetStartAndEndOfWeek(today, today.Year, ToolLib.DatesClass.WeekNum(today), out weekStart, out weekEnd);
            DateTime monthStart = new DateTime(today.Year, today.Month, 1);

            GbPeriod.Text = "Periode (" + _startDate.ToShortDateString() + " til " + _endDate.ToShortDateString() + ")";
            // Adding one day to the end date includes the whole last day: a period running Monday
            // to Sunday filters start_datetime before the following Monday at midnight. All totals
            // sum only the loaded lines, so a month total covers only the days that are loaded.
            SetTotals(TbxPeriodTotal, TbxPeriodInternal, TbxPeriodWorkOrder, TbxPeriodInvoice, _startDate.Date, _endDate.Date.AddDays(1));
            SetTotals(TbxTodayTotal, TbxTodayInternal, TbxTodayWorkOrder, TbxTodayInvoice, today, today.AddDays(1));
            SetTotals(TbxYesterdayTotal, TbxYesterdayInternal, TbxYesterdayWorkOrder, TbxYesterdayInvoice, today.AddDays(-1), today);
            // Last 7 days means today and the six days before it.
            SetTotals(TbxLast7DaysTotal, TbxLast7DaysInternal, TbxLast7DaysWorkOrder, TbxLast7DaysInvoice, today.AddDays(-6), today.AddDays(1));
            SetTotals(TbxThisWeekTotal, TbxThisWeekInternal, TbxThisWeekWorkOrder, TbxThisWeekInvoice, weekStart.Date, weekEnd.Date.AddDays(1));
            // The month runs from its first day up to, but not including, the first day of the
            // next month.
            SetTotals(TbxThisMonthTotal, TbxThisMonthInternal, TbxThisMonthWorkOrder, TbxThisMonthInvoice, monthStart, monthStart.AddMonths(1));
        }

        private DataRow CurrentLine()
        {
            // Returns null when the BindingSource has no current item, as with an empty list;
            // every caller checks for that.
            return _bsLines.Current == null ? null : ((DataRowView)_bsLines.Current).Row;
        }

        /// <summary>Opens or closes the line's editors; the list is locked while a line is edited.</summary>
        private void SetEditMode(bool _edit)
        {
            // Edit mode unlocks the editors and the reference buttons, and locks the grid, the
            // list settings and the navigator so the current row cannot change during an edit.
            // TbxCountTime is not unlocked here; CalcTime fills it.
            TbxDateStart.ReadOnly = !_edit;
            TbxTimeStart.ReadOnly = !_edit;
            TbxDateEnd.ReadOnly = !_edit;
            TbxTimeEnd.ReadOnly = !_edit;
            TbxDescription.ReadOnly = !_edit;
            TbxTextMore.ReadOnly = !_edit;
            TbxInternaNote.ReadOnly = !_edit;
            cbVareNr.ReadOnly = !_edit;
            tbVareDato.ReadOnly = !_edit;
            tbVareBeskrivelse.ReadOnly = !_edit;
            tbAntal.ReadOnly = !_edit;
            tbVarePris.ReadOnly = !_edit;
            BtnWorkOrder.Enabled = _edit;
            BtnInternal.Enabled = _edit;
            BtnSalesOrder.Enabled = _edit;
            LblAction.Visible = _edit;
            GridList.Enabled = !_edit;
            PnlListSettings.Enabled = !_edit;
            gridNavigator1.Enabled = !_edit;
            if (_edit)
            {
                // Editing always shows the line tab (index 1) and puts the cursor in the
                // description.
                mcTab.SelectedTab = mcTab.Tabs[1];
                TbxDescription.Focus();
            }
        }

        private DataRow NewLine(DateTime _start)
        {
            // Every column the form relies on gets a value, so the new row holds no nulls there.
            // work_order_id is not set, and the "save" tool refuses a line until a reference is
            // picked.
            DataRow newRow = _dsLines.Tables[LinesTable].NewRow();
            newRow["Company"] = GlobalVar.ActiveId;
            newRow["employee_id"] = _currentMedarbId;
            // New lines start as Ressource lines with the invoice type taken from the work order
            // settings.
            newRow["line_type"] = (int)MedarbejderLineTypes.Ressource;
            newRow["line_invoiceType"] = workorder_settings.wo_emp_draft_refrence_type;
            newRow["start_datetime"] = _start;
            newRow["end_datetime"] = _start;
            newRow["description"] = "";
            newRow["descriptionMore"] = "";
            newRow["quantity"] = 0.00m;
            newRow["quantityReal"] = 0.00m;
            newRow["quantityTimespan"] = "00:00:00";
            newRow["sales_price"] = 0.00m;
            newRow["cost_price"] = 0.00m;
            newRow["registered"] = false;
            newRow["invoiced"] = false;
            newRow["postThisNow"] = false;
            newRow["postedByUser"] = false;
            newRow["KladdeId"] = _kladdeNummer;
            newRow["end_work_order_by_book"] = false;
            newRow["art_id"] = 0;
            newRow["hvd_id"] = 0;
            newRow["QuickStartRunning"] = false;
            // Adding the row to the table makes it appear in the BindingSource; SelectLine then
            // makes it current so the editors show it.
            _dsLines.Tables[LinesTable].Rows.Add(newRow);
            SelectLine(newRow);
            return newRow;
        }

        private void SelectLine(DataRow _line)
        {
            // Linear search of the BindingSource's views for the row; the position ends at the
            // matching index and stays unchanged when the row is not listed, for example when a
            // filter hides it.
            for (int i = 0; i < _bsLines.Count; i++)
                if (((DataRowView)_bsLines[i]).Row == _line)
                    _bsLines.Position = i;
        }

        private int SaveLine()
        {
            // Saves the pending change of the current line; the totals are recomputed afterwards
            // because its quantity or dates may have changed.
            int _result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsLines, _dsLines, LinesTable, 1, true, "Id");
            UpdateTotals();
            return _result;
        }

        /// <summary>
        /// Posts the lines through the journal's posting (MedarbejderKladde) and writes each back;
        /// returns false at the first line that can't be posted.
        /// </summary>
        private bool BookLines(DataTable _dtBook, ref bool _notBooked, ref string _comment)
        {
            // BookSingleRow sets _booking through its ref parameter. The loop stops at the first
            // row for which it comes back false, so the rows after it are not given to the
            // posting.
            bool _booking = false;
            using (MedarbejderKladde _kladde = new MedarbejderKladde(_kladdeNummer.ToString(), _showBooked))
            {
                foreach (DataRow row in _dtBook.Rows)
                {
                    _kladde.BookSingleRow(row, ref _booking, ref _notBooked, ref _comment);
                    if (!_booking)
                        break;
                }
            }
            // Every row of _dtBook, including any after a stop, is then written back one at a time
            // in its own tracking transaction. A failing row is rolled back alone and the loop
            // moves on.
            _dtBook.AcceptChanges();
            for (int i = 0; i <= _dtBook.Rows.Count - 1; i++)
            {
                try
                {
                    SqlTracking.StartTracking();
                    ToolLib.DbFunctionsAll.DoUpdateTA(_dtBook, i, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                    SqlTracking.CommitTransAction();
                }
                catch
                {
                    SqlTracking.RollBackTracking();
                }
            }
            // Returns the result of the last row processed, and false for an empty table, since
            // then nothing sets it.
            return _booking;
        }

        /// <summary>Lets the user pick the line's reference (internal type, work order or invoice) and sets the line's type.</summary>
        private void SelectReference(MedarbejderInvoceLineTypes _type)
        {
            DataRow line = CurrentLine();
            if (line == null) return;

            // The picker shows Id and TypeText for internal types, and number, customer number and
            // customer name for work orders and invoices; work orders add a description column and
            // a wider window. It works on a copy of the lookup table.
            GlobalFormLib.SelectSearchFromGridForm _d = new GlobalFormLib.SelectSearchFromGridForm();
            if (_type == MedarbejderInvoceLineTypes.Intern)
            {
                _d._dtValgFra = _dtInternTyper.Copy();
                _d._field1_name = "Id"; _d._field1_title = "Id"; _d._field1_search = true; _d._field1_width = 150;
                _d._field2_name = "TypeText"; _d._field2_title = "Type"; _d._field2_search = true; _d._field2_width = 200;
                _d.form_width = 418;
            }
            else
            {
                _d._dtValgFra = (_type == MedarbejderInvoceLineTypes.Projekt ? _dtArbejdsOrdre : _dtFakturaOrdre).Copy();
                _d._field1_name = "BilagsNr"; _d._field1_title = "Nummer"; _d._field1_search = true; _d._field1_width = 100;
                _d._field2_name = "FakKundeNr"; _d._field2_title = "Kunde Nr."; _d._field2_search = true; _d._field2_width = 100;
                _d._field3_name = "FakKundeNavn"; _d._field3_title = "Kundenavn"; _d._field3_search = true; _d._field3_width = 150;
                _d.form_width = 418;
                if (_type == MedarbejderInvoceLineTypes.Projekt)
                {
                    _d._field4_name = "OpgBeskrivelse"; _d._field4_title = "Beskrivelse"; _d._field4_search = true; _d._field4_width = 200;
                    _d.form_width = 618;
                }
            }
            _d.searchtext_method.Value = generally_settings.F5_searchtext_method;
            _d.empty_grid = false;
            _d.use_single_search_field = generally_settings.F5_single_search_field;
            if (_d.ShowDialog() == DialogResult.OK && _d.gridValgFrom.ActiveRow != null)
            {
                // Only an OK with a chosen row changes the line. For internal lines, work_order_id
                // holds the internal type's Id and hvd_id is 0. For the others, work_order_id
                // holds the chosen BilagsNr, while hvd_id and hvd_company come from the row's id
                // and Company.
                line["line_invoiceType"] = (int)_type;
                if (_type == MedarbejderInvoceLineTypes.Intern)
                {
                    line["work_order_id"] = Convert.ToInt32(_d.gridValgFrom.ActiveRow.Cells["Id"].Value);
                    line["hvd_id"] = 0;
                }
                else
                {
                    line["work_order_id"] = Convert.ToInt32(_d.gridValgFrom.ActiveRow.Cells["BilagsNr"].Value);
                    line["hvd_id"] = Convert.ToInt32(_d.gridValgFrom.ActiveRow.Cells["id"].Value);
                    line["hvd_company"] = Convert.ToInt32(_d.gridValgFrom.ActiveRow.Cells["Company"].Value);
                }
            }
            _d.Dispose();
        }

        /// <summary>Works out the line's hours from its start and end (an end before the start falls on the next day).</summary>
        private void CalcTime()
        {
            // Runs only in edit mode and only when all four editors have a value.
            if (TbxTimeStart.ReadOnly || TbxDateStart.Value == null || TbxTimeStart.Value == null || TbxDateEnd.Value == null || TbxTimeEnd.Value == null)
                return;
            // The date of one editor is joined with the time of the other. An end earlier than the
            // start is moved to the next day, so a start at 22:00 and an end at 02:00 on the same
            // date give 4 hours.
            DateTime _fromTime = TbxDateStart.DateTime.Date.Add(TbxTimeStart.DateTime.TimeOfDay);
            DateTime _toTime = TbxDateEnd.DateTime.Date.Add(TbxTimeEnd.DateTime.TimeOfDay);
            if (_toTime < _fromTime)
                _toTime = _toTime.AddDays(1);

            // Writing the joined values back updates start_datetime and end_datetime through the
            // bindings.
            TbxDateStart.DateTime = _fromTime;
            TbxTimeStart.DateTime = _fromTime;
            TbxDateEnd.DateTime = _toTime;
            TbxTimeEnd.DateTime = _toTime;

            // The exact hours go to TbxCountTime (bound to quantity) and to quantityReal: 1 h 20
            // min gives 1.333... The timespan text uses days:hours:minutes:seconds, so that span
            // becomes "00:01:20:00".
            TimeSpan ts = _toTime - _fromTime;
            TbxCountTime.Value = Convert.ToDecimal(ts.TotalHours);
            DataRow line = CurrentLine();
            if (line != null)
            {
                line["quantityReal"] = Convert.ToDecimal(ts.TotalHours);
                line["quantityTimespan"] = ts.ToString(@"dd\:hh\:mm\:ss");
            }
        }

        private void CalcAmount()
        {
            try
            {
                // Price and quantity are parsed in the current culture and reformatted with two
                // decimals, and then the amount is their product: a price of 100 and a quantity of
                // 2 show an amount of 200.00. Any text that fails to parse, such as an empty
                // field, stops the calculation and leaves the fields as they were.
                tbVarePris.Text = string.Format("{0:#,##0.00}", double.Parse(tbVarePris.Text));
                tbAntal.Text = string.Format("{0:#,##0.00}", double.Parse(tbAntal.Text));
                decimal _pris = System.Convert.ToDecimal(tbVarePris.Text);
                decimal _antal = System.Convert.ToDecimal(tbAntal.Text);
                tbVareBeløb.Text = string.Format("{0:#,##0.00}", _antal * _pris);
            }
            catch
            { }
        }

        #endregion

        #region toolbar

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                // Tool keys are compared in lower case, so the toolbar's key casing does not
                // matter.
                switch (e.Tool.Key.ToLower())
                {
                    case "add":
                        {
                            // The start is the current time cut to the whole minute: 14:37:52
                            // becomes 14:37. The new line stays an unsaved added row until "save"
                            // or "cancel".
                            DateTime now = DateTime.Now;
                            NewLine(now.Date.AddHours(now.Hour).AddMinutes(now.Minute));
                            SetEditMode(true);
                            break;
                        }
                    case "edit":
                        {
                            DataRow line = CurrentLine();
                            // A booked line (registered true) does not open for editing; a DBNull
                            // in registered counts as not booked.
                            if (line != null && !(line["registered"] is bool && (bool)line["registered"]))
                                SetEditMode(true);
                            break;
                        }
                    case "save":
                        {
                            DataRow line = CurrentLine();
                            // A line without a reference is neither saved nor taken out of edit
                            // mode.
                            if (line != null && line["work_order_id"] == DBNull.Value)
                            {
                                MessageBoxLandaro.Show("Reference", "Der skal vælges en reference: Arbejdsordre, Salgsfaktura eller Intern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }
                            // Moving focus off the editor first makes it validate and push its
                            // value into the row, since bindings update the source on validation,
                            // so the last typed value is saved.
                            mcTab.Focus();
                            SaveLine();
                            SetEditMode(false);
                            GridList.Focus();
                            break;
                        }
                    case "cancel":
                        {
                            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsLines, _dsLines, LinesTable, 1, true, "Id");
                            SetEditMode(false);
                            GridList.Refresh();
                            break;
                        }
                    case "delete":
                        {
                            // Deleting through the grid raises GridList_BeforeRowsDeleted, which
                            // cancels the grid's own delete and deletes the line itself after
                            // asking.
                            if (GridList.ActiveRow != null)
                                GridList.ActiveRow.Delete();
                            break;
                        }
                    case "refresh":
                        {
                            GetData();
                            break;
                        }
                    case "quickstart":
                        {
                            // Only one quick-start line runs at a time. The new line is marked
                            // running and saved at once, so a later load finds it and restarts the
                            // timer.
                            if (!QuickStartTimer.Enabled)
                            {
                                DateTime now = DateTime.Now;
                                _quickStartTime = now.Date.AddHours(now.Hour).AddMinutes(now.Minute);
                                DataRow newRow = NewLine(_quickStartTime);
                                newRow["QuickStartRunning"] = true;
                                SaveLine();
                                LblMinimumTime.Visible = false;
                                LblRunningTime.Visible = true;
                                QuickStartTimer.Enabled = true;
                            }
                            break;
                        }
                    case "quickstop":
                        {
                            // Stops the first running line. Its elapsed time is measured from the
                            // row's own start_datetime, not from _quickStartTime.
                            DataRow[] running = _dsLines.Tables[LinesTable].Select("QuickStartRunning = true");
                            if (running.Length == 0) break;
                            QuickStartTimer.Enabled = false;
                            LblRunningTime.Visible = false;
                            DataRow line = running[0];
                            SelectLine(line);
                            TimeSpan span = DateTime.Now - (DateTime)line["start_datetime"];
                            if (span.TotalMinutes < 1)
                            {
                                // Time under one minute is not registered.
                                LblMinimumTime.Visible = true;
                                // The line is removed from the table only when DoDelete reports
                                // one deleted row, and AcceptChanges drops it without leaving a
                                // pending deletion.
                                int idx = _dsLines.Tables[LinesTable].Rows.IndexOf(line);
                                if (ToolLib.DbFunctionsAll.DoDelete(_dsLines.Tables[LinesTable], idx, "Id") == 1)
                                {
                                    line.Delete();
                                    _dsLines.AcceptChanges();
                                }
                            }
                            else
                            {
                                // quantity gets the hours passed through RoundUpToNearest with
                                // 0.25, while quantityReal and quantityTimespan keep the exact
                                // elapsed time.
                                line["end_datetime"] = ((DateTime)line["start_datetime"]).Add(span);
                                line["quantity"] = tools.RoundUpToNearest(Convert.ToDecimal(span.TotalHours), 0.25m);
                                line["quantityReal"] = Convert.ToDecimal(span.TotalHours);
                                line["quantityTimespan"] = span.ToString(@"dd\:hh\:mm\:ss");
                                line["QuickStartRunning"] = false;
                                SaveLine();
                            }
                            UpdateTotals();
                            break;
                        }
                    case "book":
                        {
                            if (MessageBox.Show("Vil du bogfører kladden?", "Landaro", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                                break;
                            // Only lines not yet booked and not running are posted; ToTable copies
                            // them into a separate table, so the posting does not work on the
                            // grid's rows.
                            DataView dvDraft = new DataView(_dsLines.Tables[LinesTable]);
                            dvDraft.RowFilter = "registered = 0 AND (QuickStartRunning IS NULL OR QuickStartRunning = 0)";
                            DataTable dtBook = dvDraft.ToTable();
                            if (dtBook.Rows.Count == 0)
                            {
                                MessageBox.Show("Mangler linjer at bogføre!", "Landaro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }
                            bool notBooked = false;
                            string comment = "";
                            // The form is disabled while posting runs, so no other tool can change
                            // the lines meanwhile, and GetData reloads afterwards to show the
                            // results.
                            this.Enabled = false;
                            bool booking = BookLines(dtBook, ref notBooked, ref comment);
                            this.Enabled = true;
                            if (booking)
                                MessageBox.Show(notBooked ? "Kladden er bogført!\n\nDog er nogle linjer er markeret med *, som ikke er bogført!" : "Kladden er bogført!", "Landaro", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            else
                                MessageBoxLandaro.Show("Bogfør medarbejdekladde", string.IsNullOrEmpty(comment) ? "Ingen linjer er bogført!" : comment, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            GetData();
                            break;
                        }
                    case "oversigt":
                        {
                            var display = new GlobalFormLib.SelectFromToDates();
                            display.dtpListStartDate.DateTime = _startDate;
                            display.dtpListSlutDate.DateTime = _endDate;
                            DateTime fiscalStart;
                            // A FromYear that does not parse leaves fiscalStart at
                            // DateTime.MinValue. Cancelling the dialog keeps the current period
                            // and does not reload.
                            DateTime.TryParse(GlobalVar.FromYear, out fiscalStart);
                            display.ThisFiscalYear_start = fiscalStart;
                            if (display.ShowDialog() == DialogResult.OK)
                            {
                                _startDate = display.dtpListStartDate.DateTime;
                                _endDate = display.dtpListSlutDate.DateTime;
                                GetData();
                            }
                            display.Dispose();
                            break;
                        }
                    case "localmenu":
                        {
                            // Toggles the left menu and gives it focus when it opens.
                            ultraSplitter1.Collapsed = !ultraSplitter1.Collapsed;
                            if (!ultraSplitter1.Collapsed) ultraExplorerBarLeft.Focus();
                            break;
                        }
                    case "exitform":
                        {
                            this.Close();
                            break;
                        }
                }
            }
            catch (Exception err)
            {
                // An exception from any tool is shown as a message. The form's edit mode is left
                // as it was when the error occurred.
                MessageBox.Show("Fejl: " + err.Message, "Landaro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void QuickStartTimer_Tick(object sender, EventArgs e)
        {
            // The label shows days only once a full day has passed: 2 h 5 min shows "02:05:00",
            // and 26 hours shows "01:02:00:00". The ticks come every second (Interval 1000).
            TimeSpan span = DateTime.Now - _quickStartTime;
            LblRunningTime.Text = span.Days > 0 ? span.ToString(@"dd\:hh\:mm\:ss") : span.ToString(@"hh\:mm\:ss");
        }

        #endregion

        #region line editors

        private void BtnWorkOrder_Click(object sender, EventArgs e)
        {
            SelectReference(MedarbejderInvoceLineTypes.Projekt);
        }

        private void BtnSalesOrder_Click(object sender, EventArgs e)
        {
            SelectReference(MedarbejderInvoceLineTypes.Fakturainclude);
        }

        private void BtnInternal_Click(object sender, EventArgs e)
        {
            SelectReference(MedarbejderInvoceLineTypes.Intern);
        }

        private void BtnEditWorkOrder_Click(object sender, EventArgs e)
        {
            // Opens the referenced work order through the same handler as the line menu's item.
            item_open_workorder_Click(sender, e);
        }

        private void DateTime_on_Enter(object sender, EventArgs e)
        {
            // Selecting the whole value on entry lets typing replace it.
            if (sender is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor editor)
                editor.SelectAll();
        }

        /// <summary>A date typed in the start date fills the end date when that is empty or earlier.</summary>
        private void Fill_rest_date(object sender, EventArgs e)
        {
            // Acts only in edit mode and with a start date. When the start date moves past the end
            // date, or there is no end date, the end date becomes the start date with the end time
            // kept. CalcTime then runs for any sender.
            if (TbxDateStart.ReadOnly || TbxDateStart.Value == null)
                return;
            if (sender == TbxDateStart && (TbxDateEnd.Value == null || TbxDateEnd.DateTime.Date < TbxDateStart.DateTime.Date))
                TbxDateEnd.DateTime = TbxDateStart.DateTime.Date.Add(TbxTimeEnd.Value == null ? TimeSpan.Zero : TbxTimeEnd.DateTime.TimeOfDay);
            CalcTime();
        }

        private void Time_Validating(object sender, CancelEventArgs e)
        {
            // Hours are recomputed when a time editor is left.
            CalcTime();
        }

        // A combo's drop-down: only the given columns shown, with their captions and widths; a row is picked whole.
        private static void ComboColumns(InitializeLayoutEventArgs e, params (string key, string caption, int width)[] columns)
        {
            // Every column is hidden first, so only the listed ones appear, shown in the order
            // given.
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
                band.Columns[i].Hidden = true;
            foreach (var c in columns)
            {
                band.Columns[c.key].Header.Caption = c.caption;
                band.Columns[c.key].Width = c.width;
                band.Columns[c.key].Hidden = false;
            }
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void cbMedarbejder_InitializeLayout(object sender, InitializeLayoutEventArgs e) => ComboColumns(e, ("Name", "Navn", 160));

        private void cbLineTypes_InitializeLayout(object sender, InitializeLayoutEventArgs e) => ComboColumns(e, ("Description", "Type", 150));

        /// <summary>An item line (Vare) shows the item tab, any other line the hours tab.</summary>
        private void cbLineTypes_AfterCloseUp(object sender, EventArgs e)
        {
            // Choosing an item line loads the item list once, with status ALLE. The F5 search
            // loads it with status aktiv. Both load only while _dtVare is empty, so whichever runs
            // first decides the list.
            bool vare = cbLineTypes.Value != null && Convert.ToInt32(cbLineTypes.Value) == (int)MedarbejderLineTypes.Vare;
            if (vare && _dtVare.Rows.Count == 0)
            {
                _dtVare = DBVareFunc.GetVareNewList(active_status.ALLE);
                cbVareNr.DataSource = _dtVare;
                cbVareNr.DisplayMember = "VareNr";
                cbVareNr.ValueMember = "VareNr";
            }
            // Tab 1 is hidden for lines that are not items, and the matching tab is selected.
            tcLinjeInfoType.Tabs[1].Visible = vare;
            tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[vare ? 1 : 0];
        }

        private void cbVareNr_InitializeLayout(object sender, InitializeLayoutEventArgs e) => ComboColumns(e, ("VareNr", "Varenr.", 150), ("Navn", "Navn", 250));

        private void cbVareNr_AfterCloseUp(object sender, EventArgs e)
        {
            // Picking an item fills its name, its StdSalg price with two decimals and a quantity
            // of 1, and then computes the amount.
            if (cbVareNr.ActiveRow != null)
            {
                tbVareBeskrivelse.Text = cbVareNr.ActiveRow.Cells["Navn"].Value.ToString();
                tbVarePris.Text = System.Convert.ToDecimal(cbVareNr.ActiveRow.Cells["StdSalg"].Value.ToString()).ToString("0.00");
                tbAntal.Text = (1.00m).ToString("0.00");
                CalcAmount();
            }
        }

        /// <summary>F5 searches the items.</summary>
        private void cbVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 searches only while the item number is editable.
            if (e.KeyCode != Keys.F5 || cbVareNr.ReadOnly)
                return;
            if (_dtVare.Rows.Count == 0)
            {
                _dtVare = DBVareFunc.GetVareNewList(active_status.aktiv);
                cbVareNr.DataSource = _dtVare;
                cbVareNr.DisplayMember = "VareNr";
                cbVareNr.ValueMember = "VareNr";
            }
            GlobalFormLib.SelectSearchFromGridForm _d = new GlobalFormLib.SelectSearchFromGridForm();
            _d._dtValgFra = _dtVare.Copy();
            _d._field1_name = "VareNr"; _d._field1_title = "Nummer"; _d._field1_search = true; _d._field1_width = 150;
            _d._field2_name = "Navn"; _d._field2_title = "Varenavn"; _d._field2_search = true; _d._field2_width = 200;
            _d.searchtext_method.Value = generally_settings.F5_searchtext_method;
            _d.empty_grid = false;
            _d.form_width = 418;
            _d.use_single_search_field = generally_settings.F5_single_search_field;
            if (_d.ShowDialog() == DialogResult.OK && _d.gridValgFrom.ActiveRow != null)
            {
                // The picked number is written into the combo, and then the same fill as a
                // drop-down pick runs.
                cbVareNr.Text = _d.gridValgFrom.ActiveRow.Cells["VareNr"].Value.ToString();
                cbVareNr_AfterCloseUp(cbVareNr, EventArgs.Empty);
            }
            _d.Dispose();
        }

        private void tbAntal_Leave(object sender, EventArgs e)
        {
            CalcAmount();
        }

        private void tbVarePris_Leave(object sender, EventArgs e)
        {
            CalcAmount();
        }

        #endregion

        #region list

        private void ListSettings_Changed(object sender, EventArgs e)
        {
            // Reloads only after the first GetData, since the BindingSource has no DataSource
            // before that.
            if (_bsLines.DataSource != null)
                GetData();
        }

        private void GridList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
                band.Columns[i].Hidden = true;

            // Display-only text columns, filled per row in GridList_InitializeRow; the Exists
            // check keeps a repeated layout from adding them twice.
            foreach (string col in new string[] { "DayText", "PType", "PName", "KName" })
                if (!band.Columns.Exists(col)) band.Columns.Add(col).DataType = typeof(string);

            // Column key and caption pairs; array order gives the visible position, starting at 1.
            string[,] shown = {
                { "registered", "B" }, { "DayText", "Ugedag" }, { "start_datetime", "Dato" }, { "PType", "PT" },
                { "PName", "Faktura/Arbejdsordre" }, { "KName", "Kunde" }, { "description", "Tekst" },
                { "quantity", "#" }, { "end_work_order_by_book", "#F" } };
            for (int i = 0; i < shown.GetLength(0); i++)
            {
                UltraGridColumn column = band.Columns[shown[i, 0]];
                column.Header.Caption = shown[i, 1];
                column.Header.VisiblePosition = ++pos;
                column.Hidden = false;
            }
            band.Columns["start_datetime"].Format = "dd-MM-yyyy HH:mm";
            band.Columns["quantity"].Format = "#,##0.00";
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>Shows the weekday, the line's type and what it refers to (internal type, work order or invoice).</summary>
        private void GridList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The weekday comes from start_datetime, and PType shows the description of the line's
            // invoice type; a DBNull invoice type parses as 0.
            if (e.Row.Cells["start_datetime"].Value is DateTime start)
                e.Row.Cells["DayText"].Value = ToolLib.DatesClass.GetDayNameThisDateDanish(start);
            int type = 0;
            int.TryParse(e.Row.Cells["line_invoiceType"].Value.ToString(), out type);
            e.Row.Cells["PType"].Value = SystemEnums.GetDescription((MedarbejderInvoceLineTypes)type);

            // The reference id is looked up in the table matching the line's type. The
            // Columns.Contains checks keep Select from failing on a lookup table that has no such
            // column.
            int refId = 0;
            int.TryParse(e.Row.Cells["work_order_id"].Value.ToString(), out refId);
            DataRow[] found = new DataRow[0];
            if (type == (int)MedarbejderInvoceLineTypes.Intern && _dtInternTyper.Columns.Contains("Id"))
                found = _dtInternTyper.Select("Id = " + refId);
            else if (type == (int)MedarbejderInvoceLineTypes.Projekt && _dtArbejdsOrdre.Columns.Contains("BilagsNr"))
                found = _dtArbejdsOrdre.Select("BilagsNr = " + refId);
            else if (type == (int)MedarbejderInvoceLineTypes.Fakturainclude && _dtFakturaOrdre.Columns.Contains("BilagsNr"))
                found = _dtFakturaOrdre.Select("BilagsNr = " + refId);
            if (found.Length > 0)
            {
                // Internal lines show the type text; the others show the number and the work order
                // description, or the customer name when the table has no description. For
                // example, work order 1050 described "Service" shows "1050 - Service".
                e.Row.Cells["PName"].Value = type == (int)MedarbejderInvoceLineTypes.Intern
                    ? found[0]["TypeText"].ToString()
                    : refId + " - " + (found[0].Table.Columns.Contains("OpgBeskrivelse") ? found[0]["OpgBeskrivelse"].ToString() : found[0]["FakKundeNavn"].ToString());
                if (found[0].Table.Columns.Contains("FakKundeNavn"))
                    e.Row.Cells["KName"].Value = found[0]["FakKundeNavn"].ToString() + " - " + found[0]["FakKundeNr"].ToString();
            }
            // Booked lines get a black "registered" cell.
            if (e.Row.Cells["registered"].Value is bool && (bool)e.Row.Cells["registered"].Value)
                e.Row.Cells["registered"].Appearance.BackColor = System.Drawing.Color.Black;
        }

        private void GridList_AfterRowActivate(object sender, EventArgs e)
        {
            // Group rows and other non-data rows are skipped.
            if (GridList.ActiveRow == null || !GridList.ActiveRow.IsDataRow)
                return;
            bool vare = Convert.ToInt32(GridList.ActiveRow.Cells["line_type"].Value) == (int)MedarbejderLineTypes.Vare;
            tcLinjeInfoType.Tabs[1].Visible = vare;
            tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[vare ? 1 : 0];
            int type = Convert.ToInt32(GridList.ActiveRow.Cells["line_invoiceType"].Value);
            // The work order button and menu item are enabled only for work order lines, and the
            // sales order menu item only for invoice lines.
            BtnEditWorkOrder.Enabled = type == (int)MedarbejderInvoceLineTypes.Projekt;
            item_open_workorder.Enabled = type == (int)MedarbejderInvoceLineTypes.Projekt;
            item_open_salesorder.Enabled = type == (int)MedarbejderInvoceLineTypes.Fakturainclude;
            if (vare) CalcAmount();
        }

        /// <summary>Deletes the active line from the database after asking; booked lines stay.</summary>
        private void GridList_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's own delete and prompt are always cancelled; the form deletes the current
            // line itself, and booked lines are left without a message.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
            DataRow line = CurrentLine();
            if (line == null || (line["registered"] is bool && (bool)line["registered"]))
                return;
            if (MessageBox.Show("Vil du slette linje: ( " + line["start_datetime"] + " " + line["description"] + " ) ?", "Landaro", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            int idx = _dsLines.Tables[LinesTable].Rows.IndexOf(line);
            // The line leaves the table only when DoDelete reports one row deleted. AcceptChanges
            // covers the whole DataSet, so any other pending row changes are accepted too.
            if (ToolLib.DbFunctionsAll.DoDelete(_dsLines.Tables[LinesTable], idx, "Id") == 1)
            {
                line.Delete();
                _dsLines.AcceptChanges();
                UpdateTotals();
            }
        }

        private void GridList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // An index of -1 marks a row that is not a data row; only a data row opens the line
            // tab. GridList_KeyDown calls this with null arguments, which are not read.
            if (GridList.ActiveRow != null && GridList.ActiveRow.Index != -1)
                mcTab.SelectedTab = mcTab.Tabs[1];
        }

        private void GridList_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The column chooser is set up under the form's name.
            GridColumnChooser.BeforeColumnChooserDisplayed(null, GridList, this.Name, e, null);
        }

        private void GridList_KeyDown(object sender, KeyEventArgs e)
        {
            // Return opens the line tab; Delete goes through GridList_BeforeRowsDeleted like the
            // "delete" tool.
            if (e.KeyCode == Keys.Return)
                GridList_DoubleClickRow(sender, null);
            else if (e.KeyCode == Keys.Delete && GridList.ActiveRow != null)
                GridList.ActiveRow.Delete();
        }

        /// <summary>A right click selects the line under the mouse and opens the line menu.</summary>
        private void GridList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // Hit-tests the element under the mouse and takes its row. Activating that row makes
            // it the current line, so the menu items act on the clicked line.
            UIElement mouseElem = GridList.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridRow row = mouseElem == null ? null : mouseElem.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (row != null && row.IsDataRow)
            {
                row.Selected = true;
                row.Activated = true;
                Context_menu_lines.Show(GridList, e.Location);
            }
        }

        private void item_book_line_Click(object sender, EventArgs e)
        {
            DataRow line = CurrentLine();
            if (line == null) return;
            // Clone copies only the columns, and ImportRow then adds a copy of the line, so
            // BookLines posts this one line in its own table.
            DataTable dtBook = line.Table.Clone();
            dtBook.ImportRow(line);
            bool notBooked = false;
            string comment = "";
            // Success is reported only when the line was posted and none was marked as not posted;
            // otherwise the posting's comment is shown when it has one.
            if (BookLines(dtBook, ref notBooked, ref comment) && !notBooked)
                MessageBox.Show("Linjen er bogført!", "Landaro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(string.IsNullOrEmpty(comment) ? "Linjen kunne ikke bogføres!" : comment, "Landaro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            GetData();
        }

        private void item_open_salesorder_Click(object sender, EventArgs e)
        {
            DataRow line = CurrentLine();
            // For invoice lines, work_order_id holds the invoice number that SelectReference
            // stored. The sales order opens as a child of the same MDI parent.
            if (line == null || line["work_order_id"] == DBNull.Value) return;
            SalesOrder salesOrder = new SalesOrder("Faktura", Convert.ToInt32(line["work_order_id"]));
            salesOrder.MdiParent = this.MdiParent;
            salesOrder.Show();
        }

        private void item_open_workorder_Click(object sender, EventArgs e)
        {
            DataRow line = CurrentLine();
            if (line == null || line["work_order_id"] == DBNull.Value) return;
            // The work order number is passed as text, and the form opens beside this one under
            // the same MDI parent.
            Work_order_2024 workOrder = new Work_order_2024(line["work_order_id"].ToString(), "", true, true);
            workOrder.MdiParent = this.MdiParent;
            workOrder.Show();
        }

        #endregion

        #region tabs and menu

        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Returning to the list tab (index 0) puts focus back in the grid.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                GridList.Focus();
        }

        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Any item click closes the left menu first; only "list_to_excel" does more, exporting
            // the grid.
            ultraSplitter1.Collapsed = true;
            switch (e.Item.Key)
            {
                case "list_to_excel":
                    string file_name = "";
                    Grid_export.excel(GridList, ref file_name);
                    break;
            }
        }

        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            // The left menu closes whenever it loses focus.
            ultraSplitter1.Collapsed = true;
        }

        #endregion
    }
}
