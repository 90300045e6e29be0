/*
 * Shows a modal picker of one customer's work orders and can create a new order on the spot. On
 * Load the form gets the header list, filters it by customer, by the current and parent order
 * numbers and by nesting depth, and binds the result to grid_list. Each binding raises
 * InitializeLayout, which hides every column and then shows a fixed set. The create button opens
 * an EF context for the active company, creates a header, lets the user edit it in a prompt form,
 * clears its lock and rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions.WorkOrder;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Dialog listing one customer's work orders so one can be picked to place under another. The
    /// caller sets the public fields before showing it and reads the choice from grid_list
    /// afterwards.
    /// </summary>
    public class SelectWorkOrder : Form
    {
        private List<WorkOrder_HeaderList> WorkOrderList = new List<WorkOrder_HeaderList>();
        /// <summary>
        /// Orders whose BilagsNr equals this value are left out of the list.
        /// </summary>
        public int AnnexNo;
        /// <summary>
        /// Orders whose BilagsNr equals this value are left out as well, alongside AnnexNo.
        /// </summary>
        public int ParentAnnexNo;
        /// <summary>
        /// If ChildrenLevelCount is larger than MaxSubLevels, the allowed '|' count is negative, so
        /// only orders with an empty ParentHierarchy pass. For example, 2 - 3 gives -1, and no
        /// count can be that low.
        /// </summary>
        public int MaxSubLevels;
        /// <summary>
        /// Read only by FillGridList, so a change after Load takes effect at the next refresh.
        /// </summary>
        public int ChildrenLevelCount;
        /// <summary>
        /// Also guards the create button: when it is null or empty, no order is created.
        /// </summary>
        public string CustomerNo = "";

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel PnlBottom;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectWorkOrder_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectWorkOrder_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectWorkOrder_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom;
        /// <summary>
        /// Public so the caller can read the chosen row after the dialog closes.
        /// </summary>
        public UltraGrid grid_list;
        private Infragistics.Win.Misc.UltraPanel PnlTop;
        private Infragistics.Win.Misc.UltraButton btn_alternativ_list;

        public SelectWorkOrder()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it walks the controls that method creates.
            Functions.StyleLayout.InitializeControlsLayout(Controls);
        }

        /// <summary>
        /// Filling on Load rather than in the constructor lets the caller set CustomerNo and the
        /// other fields between construction and ShowDialog.
        /// </summary>
        private void SelectWorkOrder_Load(object sender, EventArgs e)
        {
            FillGridList();
        }

        /// <summary>
        /// Keeps only this customer's orders and drops the current order and its parent. An order
        /// with an empty ParentHierarchy is top level and is always kept. Otherwise each '|' counts
        /// as one level, and at most MaxSubLevels - ChildrenLevelCount are allowed. For example,
        /// with MaxSubLevels 3 and ChildrenLevelCount 1, "a|b" (1) and "a|b|c" (2) pass, but
        /// "a|b|c|d" (3) is left out.
        /// </summary>
        private void FillGridList()
        {
            //Hent alle arbejdsordre
            List<WorkOrder_HeaderList> woList = new List<WorkOrder_HeaderList>();

            //Hent alle, der ikke overskrider max underlevels eller i samme level
            woList =
                BuildWorkOrder_HeaderList().Where(w => w.FakKundeNr == CustomerNo &&
                                                       w.BilagsNr != AnnexNo &&
                                                       w.BilagsNr != ParentAnnexNo &&
                                                       (string.IsNullOrEmpty(w.ParentHierarchy) || w.ParentHierarchy.Count(f => f == '|') <=
                                                        MaxSubLevels - ChildrenLevelCount)).ToList();

            // Binding a new list raises InitializeLayout, which reapplies the column layout, so
            // every refresh gets the same columns.
            grid_list.DataSource = woList;
        }

        /// <summary>
        /// Every column is hidden first so that only the ones named below show. Each named column
        /// must exist on WorkOrder_HeaderList, or the column indexer throws. VisiblePosition
        /// follows the order of the blocks, starting at 1.
        /// </summary>
        private void grid_list_reset_displaylayout()
        {
            // Incremented before each column block, so OpgTitle still takes position 6 even though
            // it stays hidden.
            int i = 0;

            // Only band 0 is set up, which matches the ViewStyle.SingleBand set in
            // InitializeComponent.
            UltraGridBand band0 = grid_list.DisplayLayout.Bands[0];
            // Goes by index, so every property of the bound type is covered, whatever its name.
            for (int num = 0; num <= band0.Columns.Count - 1; num++)
            {
                //Hide all columns
                band0.Columns[num].Hidden = true;
            }

            ////////////////////////////////////////////////////////////////
            i++;
            band0.Columns["BilagsNr"].Width = 85;
            // Only BilagsNr loses the filter clear button and the operator dropdown in the filter
            // row, which InitializeComponent turns on for the whole grid with
            // FilterUIType.FilterRow and FilterClearButtonLocation.RowAndCell.
            band0.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band0.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            band0.Columns["BilagsNr"].Header.VisiblePosition = i;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i++;
            band0.Columns["OpgPlanStartDate"].Width = 85;
            band0.Columns["OpgPlanStartDate"].Header.VisiblePosition = i;
            band0.Columns["OpgPlanStartDate"].Hidden = false;
            band0.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Only OpgPlanStartDate is made read-only in this method.
            band0.Columns["OpgPlanStartDate"].CellActivation = Activation.NoEdit;

            i++;
            band0.Columns["FakKundeNr"].Width = 75;
            band0.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNr"].Hidden = false;
            band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            // These widths are starting values that ResizeAllColumns, passed to
            // set_grid_override_settings below, rescales to fit the grid.
            band0.Columns["FakKundeNavn"].Width = 250;
            band0.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNavn"].Hidden = false;
            band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["OpgBeskrivelse"].Width = 300;
            band0.Columns["OpgBeskrivelse"].Header.VisiblePosition = i;
            band0.Columns["OpgBeskrivelse"].Hidden = false;
            band0.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["OpgTitle"].Width = 150;
            band0.Columns["OpgTitle"].Header.VisiblePosition = i;
            // OpgTitle gets a position and caption but stays hidden.
            band0.Columns["OpgTitle"].Hidden = true;
            band0.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //Captions
            band0.Columns["BilagsNr"].Header.Caption = @"BilagsNr.";
            band0.Columns["OpgPlanStartDate"].Header.Caption = @"Plan.Start";
            band0.Columns["FakKundeNr"].Header.Caption = @"DebitorNr.";
            band0.Columns["FakKundeNavn"].Header.Caption = @"DebitorNavn";
            band0.Columns["OpgBeskrivelse"].Header.Caption = @"Beskrivelse";
            band0.Columns["OpgTitle"].Header.Caption = @"Title";

            //Grid
            Functions.ultragrid.set_grid_override_settings(grid_list, true, true, true, false, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.EditAndSelectText, SelectType.Extended, RowSelectorNumberStyle.VisibleIndex, 0, true, Utilities.GridNumberColorStyle.CellFormatFullColor);
        }

        #region grid events

        /// <summary>
        /// Runs on each rebind, not only the first, so layout changes belong in
        /// grid_list_reset_displaylayout.
        /// </summary>
        private void grid_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_list_reset_displaylayout();
        }

        private void grid_list_CellChange(object sender, CellEventArgs e)
        {
            // Commits the edited cell to the bound row before its value is read.
            grid_list.UpdateData();

            // ActiveRow is null when no row has focus, and then no cell is read.
            if (grid_list.ActiveRow != null)
            {
                bool mark = false;
                // TryParse leaves mark false when the text is anything other than a
                // case-insensitive "True" or "False".
                bool.TryParse(grid_list.ActiveRow.Cells["is_selected"].Value.ToString(), out mark);
            }
        }

        #endregion

        #region buttons

        /// <summary>
        /// The result is set before Close so the caller can tell OK from Cancel. The selected row
        /// is still readable through grid_list.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Commits any pending cell edit to the bound list so the caller sees it.
            grid_list.UpdateData();
            Close();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            // buCancel also has DialogResult.Cancel set in InitializeComponent. buOk has none, so
            // OK comes only from its handler.
            DialogResult = DialogResult.Cancel;
            grid_list.UpdateData();
            Close();
        }

        /// <summary>
        /// Creates a new work order for CustomerNo and lets the user fill it in, then reloads the
        /// list so the new order can be picked.
        /// </summary>
        private void btn_alternativ_list_Click(object sender, EventArgs e)
        {
            // Stays 0 unless CreateWorkOrder returns. After that it holds the header id handed to
            // the prompt.
            int success = 0;

            // An exception from the queries, the creation or the prompt is shown in a message box,
            // and the list is refreshed either way.
            try
            {
                // Without a customer number nothing is created, but the list is still reloaded.
                if (!string.IsNullOrEmpty(CustomerNo))
                {
                    // These four locals receive values from CreateWorkOrder through ref.
                    int tmp_workorderno = 0;
                    string tmp_title = "";
                    string tmp_beskrivelse = "";
                    decimal tmp_budgetteret = 0;

                    // The connection string comes from EF_Tools.ChangeConnStr for this entity
                    // container, and the using block disposes the context even when an exception
                    // is thrown.
                    using (Utilities.EF.LandaroStdDirectoriesEntities context = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // Active debtors of the active company are loaded first, and the match on
                        // DebitorNr is made in memory. If no debtor matches, debitor is null.
                        Utilities.EF.Debitor debitor = context.Debitor.Where(w => w.Company == Utilities.GlobalVar.ActiveId
                                                                     && w.is_active == 1).ToList().Where(deb => deb.DebitorNr == CustomerNo).FirstOrDefault();

                        // BETALBET rows of the active company, sorted by Tekst, and active
                        // employees, sorted by Name, are loaded in full and passed to
                        // CreateWorkOrder.
                        List<Utilities.EF.BETALBET> bet_beskrivelse = context.BETALBET.Where(w => w.Company == Utilities.GlobalVar.ActiveId).OrderBy(ob => ob.Tekst).ToList();
                        List<Utilities.EF.Medarbejder> employees = context.Medarbejder.Where(w => w.Company == Utilities.GlobalVar.ActiveId
                                                                                                                                  && w.IsActive == true).OrderBy(ob => ob.Name).ToList();

                        // The return value identifies the new header and is passed to the prompt
                        // form as wo_head_id.
                        success = Functions.WoFunctions.CreateWorkOrder(debitor, bet_beskrivelse, employees, ref tmp_workorderno, ref tmp_title, ref tmp_beskrivelse, ref tmp_budgetteret, "EmployeeJournal.cs", true);

                        // wo_head_id carries the value that CreateWorkOrder returned.
                        CreateWorkOrderFromPrompt form = new CreateWorkOrderFromPrompt
                        {
                            Text = @"Opret Arbejdsordre",
                            wo_head_id = success
                        };

                        // Modal, so the unlock below waits until the prompt has closed.
                        form.ShowDialog();

                        // Clears the lock on the header once the prompt closes, whichever way it
                        // was closed. The change is saved through the prompt's own context, not
                        // this one.
                        form.current_wo_tmp_header.Locked = false;
                        form.current_wo_tmp_header.LockedBy = "";

                        // Must run before form.Dispose, because wo_detail belongs to the prompt.
                        form.wo_detail.SubmitChanges();
                        form.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {              
                // Only the message is shown. The method then goes on to FillGridList.
                MessageBox.Show(ex.Message, @"Opret Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both success and a caught exception, so the grid always reflects the
            // stored orders.
            FillGridList();
        }

        #endregion

        /// <summary>
        /// components holds ultraFormManager1, which was constructed with it, so disposing
        /// components also releases the form manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// grid_list is docked Fill and added first, so it takes the space left by PnlTop,
        /// PnlBottom and the four form-manager dock areas. The BeginInit/EndInit and
        /// Suspend/ResumeLayout pairs put off grid initialization and layout until every property
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectWorkOrder));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            PnlBottom = new Infragistics.Win.Misc.UltraPanel();
            buCancel = new Infragistics.Win.Misc.UltraButton();
            buOk = new Infragistics.Win.Misc.UltraButton();
            grid_list = new UltraGrid();
            ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(components);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            PnlTop = new Infragistics.Win.Misc.UltraPanel();
            btn_alternativ_list = new Infragistics.Win.Misc.UltraButton();
            PnlBottom.ClientArea.SuspendLayout();
            PnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid_list).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraFormManager1).BeginInit();
            PnlTop.ClientArea.SuspendLayout();
            PnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // PnlBottom
            // 
            PnlBottom.ClientArea.Controls.Add(buCancel);
            PnlBottom.ClientArea.Controls.Add(buOk);
            PnlBottom.Dock = DockStyle.Bottom;
            PnlBottom.Location = new System.Drawing.Point(8, 463);
            PnlBottom.Name = "PnlBottom";
            PnlBottom.Size = new System.Drawing.Size(944, 79);
            PnlBottom.TabIndex = 1;
            // 
            // buCancel
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            buCancel.Appearance = appearance1;
            buCancel.DialogResult = DialogResult.Cancel;
            buCancel.Location = new System.Drawing.Point(472, 20);
            buCancel.Name = "buCancel";
            buCancel.Padding = new System.Drawing.Size(3, 0);
            buCancel.ShowOutline = false;
            buCancel.Size = new System.Drawing.Size(100, 40);
            buCancel.TabIndex = 635;
            buCancel.Text = "Fortryd";
            buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buCancel.Click += new EventHandler(buCancel_Click);
            // 
            // buOk
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            buOk.Appearance = appearance2;
            buOk.Location = new System.Drawing.Point(357, 20);
            buOk.Name = "buOk";
            buOk.Padding = new System.Drawing.Size(3, 0);
            buOk.ShowOutline = false;
            buOk.Size = new System.Drawing.Size(100, 40);
            buOk.TabIndex = 634;
            buOk.Text = "Ok";
            buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            buOk.Click += new EventHandler(buOk_Click);
            // 
            // grid_list
            // 
            grid_list.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grid_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            grid_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            grid_list.DisplayLayout.GroupByBox.Hidden = true;
            grid_list.DisplayLayout.MaxColScrollRegions = 1;
            grid_list.DisplayLayout.MaxRowScrollRegions = 1;
            grid_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            grid_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            grid_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            grid_list.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            grid_list.DisplayLayout.Override.CellPadding = 0;
            grid_list.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            grid_list.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            grid_list.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            grid_list.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            grid_list.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.FixOrder;
            grid_list.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            grid_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            grid_list.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            grid_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_list.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grid_list.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            grid_list.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            grid_list.DisplayLayout.UseFixedHeaders = true;
            grid_list.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            grid_list.Dock = DockStyle.Fill;
            grid_list.Location = new System.Drawing.Point(8, 71);
            grid_list.Name = "grid_list";
            grid_list.Size = new System.Drawing.Size(944, 392);
            grid_list.TabIndex = 656;
            grid_list.Text = "ultraGrid2";
            grid_list.InitializeLayout += new InitializeLayoutEventHandler(grid_list_InitializeLayout);
            grid_list.CellChange += new CellEventHandler(grid_list_CellChange);
            // 
            // ultraFormManager1
            // 
            ultraFormManager1.Form = this;
            // 
            // _SelectWorkOrder_UltraFormManager_Dock_Area_Left
            // 
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.FormManager = ultraFormManager1;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.Name = "_SelectWorkOrder_UltraFormManager_Dock_Area_Left";
            _SelectWorkOrder_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 510);
            // 
            // _SelectWorkOrder_UltraFormManager_Dock_Area_Right
            // 
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.FormManager = ultraFormManager1;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(952, 32);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.Name = "_SelectWorkOrder_UltraFormManager_Dock_Area_Right";
            _SelectWorkOrder_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 510);
            // 
            // _SelectWorkOrder_UltraFormManager_Dock_Area_Top
            // 
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.FormManager = ultraFormManager1;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.Name = "_SelectWorkOrder_UltraFormManager_Dock_Area_Top";
            _SelectWorkOrder_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(960, 32);
            // 
            // _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom
            // 
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.FormManager = ultraFormManager1;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 542);
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.Name = "_SelectWorkOrder_UltraFormManager_Dock_Area_Bottom";
            _SelectWorkOrder_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(960, 8);
            // 
            // PnlTop
            // 
            PnlTop.ClientArea.Controls.Add(btn_alternativ_list);
            PnlTop.Dock = DockStyle.Top;
            PnlTop.Location = new System.Drawing.Point(8, 32);
            PnlTop.Name = "PnlTop";
            PnlTop.Size = new System.Drawing.Size(944, 39);
            PnlTop.TabIndex = 661;
            // 
            // btn_alternativ_list
            // 
            btn_alternativ_list.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_alternativ_list.Location = new System.Drawing.Point(793, 7);
            btn_alternativ_list.Name = "btn_alternativ_list";
            btn_alternativ_list.Size = new System.Drawing.Size(142, 25);
            btn_alternativ_list.TabIndex = 116;
            btn_alternativ_list.Text = "Opret Arbejdsordre";
            btn_alternativ_list.Click += new EventHandler(btn_alternativ_list_Click);
            // 
            // SelectWorkOrder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(960, 550);
            Controls.Add(grid_list);
            Controls.Add(PnlTop);
            Controls.Add(PnlBottom);
            Controls.Add(_SelectWorkOrder_UltraFormManager_Dock_Area_Left);
            Controls.Add(_SelectWorkOrder_UltraFormManager_Dock_Area_Right);
            Controls.Add(_SelectWorkOrder_UltraFormManager_Dock_Area_Top);
            Controls.Add(_SelectWorkOrder_UltraFormManager_Dock_Area_Bottom);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectWorkOrder";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vælg Arbejdsordre";
            Load += new EventHandler(SelectWorkOrder_Load);
            PnlBottom.ClientArea.ResumeLayout(false);
            PnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid_list).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraFormManager1).EndInit();
            PnlTop.ClientArea.ResumeLayout(false);
            PnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
