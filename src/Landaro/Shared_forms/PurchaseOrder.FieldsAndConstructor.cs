/*
 * Backs a form that lists purchase orders and edits one order with its lines, in a working set or,
 * when IsArchive is true, in a read-only archive. MainListData fills GridOrders for a date range,
 * optionally narrowed to one supplier or one supplier's order number. DetailData then loads the
 * chosen header into a fresh Entity Framework context and binds it. Edits go through bsHeaderItem
 * and the lines grid and are saved through SavePurchaseOrderContext. Other handlers keep the order
 * processing fixed once lines exist, recompute totals, pad the FIK number, renumber dragged lines
 * and release a held order when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

//Landaro Specifikke Funktioner
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.PurchaseOrderEnities;
using Landaro.Utilities.Enities.SupplierUnitEnities;
using static Landaro.Utilities.Enities.WorkOrderEnities;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        //Specifikke Variable
        public int SingleAnnexNo = 0;
        #region Primare variable
        /// <summary>
        /// Switches the form between archive entities (PurchTable, bsHeaderItemArchive) and working
        /// entities (PurchTable_TMP, bsHeaderItem); when true, dragging lines does nothing and
        /// closing releases nothing.
        /// </summary>
        public bool IsArchive = false;
        /// <summary>
        /// StartDate and EndDate bound the order list; MainListData passes EndDate plus one day, so
        /// an end date of day 10 reaches the list builders as day 11.
        /// </summary>
        DateTime StartDate;
        DateTime EndDate;
        int BilagsNr;

        private UltraGrid GridOrders;
        private UltraGrid GridLines;

        /// <summary>
        /// Replaced on every DetailData call, so bsHeaderItem and its lines belong to the context
        /// created by the most recent load.
        /// </summary>
        LandaroPurchaseOrdersEntities PurchaseOrderContext;

        /// <summary>
        /// Empty means the list shows all suppliers; otherwise MainListData keeps only orders whose
        /// FakKundeNr equals it, and SingleAnnexNo then picks all of them (0) or one BilagsNr
        /// (greater than 0); a negative SingleAnnexNo leaves the list empty.
        /// </summary>
        public string SingleCreditorNo = string.Empty;
        // The opening form sets these; the list reads them as IsArchive, SingleCreditorNo and SingleAnnexNo.
        public OrderFormType OrderFormType { get; set; }
        public bool FormIsArchive { get { return IsArchive; } set { IsArchive = value; } }
        public string FormSupplierNo { get { return SingleCreditorNo; } set { SingleCreditorNo = value; } }
        public int FormPurchaseOrderNo { get { return SingleAnnexNo; } set { SingleAnnexNo = value; } }
        /// <summary>
        /// Rebuilt from scratch on each MainListData call and bound through a new
        /// PurchaseOrderBindingSource.
        /// </summary>
        private List<PurchaseOrder_HeaderList> PurchaseOrderList;
        private BindingSource PurchaseOrderBindingSource;
        private System.ComponentModel.BindingList<PurchaseOrder_HeaderList> PurchaseOrderBindingList;
        private Landaro.Utilities.order_processing this_order_processing;
        private object CurrentCellOrgValue;
        private Utilities.EF.PurchLine bsLineItemArchive;

        /// <summary>
        /// Fires Idled after 600 ms without further input, which drives the product lookup.
        /// </summary>
        TypeAssistant Product_assistant;

        public PurchaseOrder()
        {
            InitializeComponent();

            // The Idled handler is attached once here, so the product autocomplete runs once for
            // each pause in typing.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            // The context that a new order is added to before any order of the list is opened (DetailData renews it).
            PurchaseOrderContext = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities"));

            // The ribbon's tabs, groups and tools are read for the form's Name ("PurchaseOrder").
            Landaro.Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// Editing and the order list are mutually exclusive: editable disables tab 0 and enables
        /// tabs 1 to 3, and the reverse when not editable.
        /// </summary>
        public void setcontrols(bool editable)
        {
            // Tab 0 holds the order list; tabs 1 to 3 are the editing tabs.
            mcTab.Tabs[0].Enabled = !editable;
            mcTab.Tabs[1].Enabled = editable;
            mcTab.Tabs[2].Enabled = editable;
            mcTab.Tabs[3].Enabled = editable;
        }

        /// <summary>
        /// -1 means the combo has not been entered yet, so no original value is held.
        /// </summary>
        private int _currentStatus = -1;

        /// <summary>
        /// Keeps the order processing from the first time the combo is entered.
        /// </summary>
        private void cb_order_processing_Enter(object sender, EventArgs e)
        {
            // Only the first entry captures the value, so later entries can not overwrite the
            // value the order had when the form first saw it.
            if (_currentStatus == -1)
            {
                _currentStatus = cb_order_processing.SelectedIndex;
            }
        }

        /// <summary>
        /// The order processing can not change once lines are entered: the combo is set back.
        /// </summary>
        private void cb_order_processing_ValueChanged(object sender, EventArgs e)
        {
            // The change is allowed when the order has no lines or the combo is read-only.
            if (GridLines.Rows.Count > 0 & !cb_order_processing.ReadOnly)
            {
                // If the combo was never entered there is no value to go back to, so the change
                // stands.
                if (_currentStatus >= 0)
                {
                    MessageBoxLandaro.Show("Advarsel", "Ordre process kan ikke ændres, når der er tastet linjer!");
                    // The handler is detached while the index is set back; otherwise the reset
                    // would raise ValueChanged again and repeat the warning.
                    this.cb_order_processing.ValueChanged -= new System.EventHandler(this.cb_order_processing_ValueChanged);
                    cb_order_processing.SelectedIndex = _currentStatus;
                    this.cb_order_processing.ValueChanged += new System.EventHandler(this.cb_order_processing_ValueChanged);
                }
            }
        }

        private void tbBundRabatPct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the lines grid, so the field's Leave handler recalculates
                // the totals.
                GridLines.Focus();
            }
        }

        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            UpdateHeaderTotalsFrom(tbBundRabatPct);
        }

        /// <summary>
        /// The totals after the field is left. An order gone to booking (LockedBy "0") is recalculated but not
        /// saved, as the booking removes its rows; any failure resets the field to 0.00.
        /// </summary>
        private void UpdateHeaderTotalsFrom(Control field)
        {
            try
            {
                // A null header also passes true, as null differs from "0"; only LockedBy exactly
                // "0" recalculates without saving.
                UpdateHeaderTotals(bsHeaderItem?.LockedBy != "0");
            }
            catch
            {
                // Whatever UpdateHeaderTotals throws, the field is reset rather than left with a
                // value the totals could not use.
                field.Text = "0.00";
            }
        }

        private void tbRound_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GridLines.Focus();
            }
        }

        private void tbRound_Leave(object sender, EventArgs e)
        {
            UpdateHeaderTotalsFrom(tbRound);
        }

        private void local_menu_splitter_MouseEnter(object sender, EventArgs e)
        {
            // The splitter widens to 15 pixels while the pointer is over it and shrinks back to 6
            // on leave, so it is easier to grab.
            this.local_menu_splitter.Width = 15;
        }

        private void local_menu_splitter_MouseLeave(object sender, EventArgs e)
        {
            this.local_menu_splitter.Width = 6;
        }

        private void local_menu_splitter_CollapsedChanging(object sender, EventArgs e)
        {
            // Collapsing the side menu first removes the temporary line with RemoveTmpLine(true).
            RemoveTmpLine(true);
        }

        /// <summary>
        /// An order this user still holds open is released (udlæs) on close, so other users can
        /// open it.
        /// </summary>
        private void PurchaseOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Archive orders are never released, and an order locked by another user is left
            // locked.
            if (!IsArchive && bsHeaderItem != null && bsHeaderItem.Locked == true && bsHeaderItem.LockedBy == GlobalVar._CurrentUser)
            {
                // The connection exists only for the release and is disposed right after it.
                using (db_conn conn = new db_conn(Name))
                {
                    ToolClick_udlaes(false, conn);
                }
            }
        }

        /// <summary>
        /// The dimension combo shows only the dimension text.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // n counts visible positions; after all columns are hidden, Value alone is shown, at
            // position 1.
            int n = 0;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            n++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = n;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;

            // A click selects the whole row, and only one row at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The work order combo shows the work order number, customer number and customer name.
        /// </summary>
        private void CbWorkOrderId_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int j = 0; j <= (band.Columns.Count - 1); j++)
            {
                // Every column is made read-only and hidden before the three shown columns are
                // turned back on, so no other column appears.
                band.Columns[j].CellActivation = Activation.NoEdit;
                band.Columns[j].Hidden = true;
            }
            ++i;
            band.Columns["BilagsNr"].Header.Caption = "Projekt";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            ++i;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band.Columns["FakKundeNr"].Width = 80;
            band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band.Columns["FakKundeNr"].Hidden = false;
            ++i;
            // FakKundeNavn gets no width, so it keeps the grid's default.
            band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band.Columns["FakKundeNavn"].Hidden = false;
        }

        /// <summary>
        /// Reloads the order list and reselects the active order (the last row when none is active).
        /// </summary>
        private void ToolClick_refresh()
        {
            // Stays -1 without an active row; an id that does not parse gives 0, which
            // MainListData treats as an id to select.
            int current_row_id = -1;
            if (GridOrders.ActiveRow != null)
                int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out current_row_id);
            MainListData(current_row_id);
        }

        private void tbFIK_ID_Leave(object sender, EventArgs e)
        {
            // Padding also runs when the field is enabled or disabled, so a value set while
            // disabled is corrected as soon as the field becomes usable.
            set_FIKLeadingZero();
        }

        private void tbFIK_ID_EnabledChanged(object sender, EventArgs e)
        {
            set_FIKLeadingZero();
        }

        /// <summary>
        /// Pads the FIK number with leading zeros to the length of its payment type (1: 15, 3: 16),
        /// keeping the rightmost digits of an overlong entry, and saves it on the order.
        /// </summary>
        private void set_FIKLeadingZero()
        {
            // Nothing happens while the field is disabled or no order is loaded.
            if (tbFIK_ID.Enabled && bsHeaderItem != null)
            {
                string cleanFIK = tbFIK_ID.Text;
                if (!String.IsNullOrEmpty(cleanFIK))
                {
                    int indbetalArt;
                    // A payment type that does not parse becomes 0, and any type other than 1 or 3
                    // leaves FIKLength at 0, so no padding or cutting happens.
                    int.TryParse(Convert.ToString(cbIndbetalArt.Value), out indbetalArt);
                    string newFIK = cleanFIK;
                    int FIKLength = 0;
                    // Example: type 1 with "12345" becomes "000000000012345" (15 characters); type
                    // 3 with 18 digits keeps its last 16.
                    if (indbetalArt == 1) FIKLength = 15;
                    else if (indbetalArt == 3) FIKLength = 16;
                    if (FIKLength != 0)
                    {
                        if (cleanFIK.Length > FIKLength) newFIK = cleanFIK.Substring(cleanFIK.Length - FIKLength, FIKLength);
                        newFIK = newFIK.Trim().PadLeft(FIKLength, '0');
                    }
                    // Only a changed value is written back and saved, so leaving an already padded
                    // field saves nothing.
                    if (newFIK != cleanFIK)
                    {
                        tbFIK_ID.Text = newFIK;
                        bsHeaderItem.FIK_ID = newFIK;
                        SavePurchaseOrderContext();
                    }
                }
            }
        }

        /// <summary>
        /// Description of a ledger account from the loaded account table (_dtFinans); "" when not found.
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            string _kontoNavn = "";
            // Single quotes are doubled for the DataTable filter expression and a null number
            // searches for ""; if several rows match, the last one gives the result.
            foreach (DataRow fr in _dtFinans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
            {
                _kontoNavn = fr["Beskrivelse"].ToString();
            }
            return _kontoNavn;
        }

        /// <summary>
        /// Account type of a ledger account; "" when not found.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string _KontoType = "";
            // Uses the same lookup as GetFinanskontoNavn, reading KontoType instead of
            // Beskrivelse.
            foreach (DataRow fr in _dtFinans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
            {
                _KontoType = fr["KontoType"].ToString();
            }
            return _KontoType;
        }

        /// <summary>
        /// Whether a ledger account is blocked; false when not found.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool _blocked = false;
            foreach (DataRow fr in _dtFinans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
            {
                // A Blocked value that does not parse as a boolean gives false for that row.
                bool.TryParse(Convert.ToString(fr["Blocked"]), out _blocked);
            }
            return _blocked;
        }

        /// <summary>
        /// DetailData fills OrderDetail for working orders and OrderDetailArchive for archive
        /// orders; only the one that matches IsArchive is current.
        /// </summary>
        private PurchTable_TMP OrderDetail;
        private PurchTable OrderDetailArchive;
        private BindingSource BsDetailHeader;
        private BindingSource BsDetailLines;
        private DataTable _dt_inven_transact;
        /// <summary>
        /// Set from BsDetailHeader.Current after each working-order load; most edits and saves act
        /// on it.
        /// </summary>
        PurchTable_TMP bsHeaderItem;
        PurchTable bsHeaderItemArchive;
        private DataTable dt_appusers;
        private List<Functions.MsgList> ErrorMsgList = new List<Functions.MsgList>();
        private UltraGridCell CameFromCell;
        private DataTable _dtCurrency = new DataTable();
        private DataTable _dtOpgaver = new DataTable();
        private DataTable _dtFinans = new DataTable();
        private DataTable _dtBetaling = new DataTable();
        /// <summary>
        /// Lookup tables held by the form; _dtFinans feeds the three ledger-account lookups above.
        /// </summary>
        private DataTable _dt_dimensions = new DataTable();
        private DataTable _dt_tax_code = new DataTable();
        private DataTable _dt_inven_locations = new DataTable();
        private DataTable _dtFakturaLineTypes = new DataTable();
        private FakturaLineTypes _FakturaLineTypes;
        private PurchaseLineTypes _FakturaLineTypes_now;
        private List<BETALBET> _TermsOfPayment = new List<BETALBET>();
        private bool below_lines_clicked = false;
        private bool enter_pressed = false;
        private bool LineCellClicked = false;
        private bool _loadFormOk = false;
        private bool _product_active_if_not_active = false;
        private int grid_row_id = -1;
        private string OriginalProductNo = "";
        private string LastLineColumn = "";
        private string FormTitleText = "";
        private string fejlkonto = "";
        /// <summary>
        /// Starts at the moment the form is created.
        /// </summary>
        private DateTime LastCheck = DateTime.Now;
        private DateTime Addrow_date = DateTime.Today;
        private CellUIElement currentCell;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipInfo infoRow;
        private byte[] grid_display = new byte[] { };
        private Image _image_documents;
        private Image _image_documents_exits;

        private List<EmployeeJournal_WorkOrderHeader> _WorkOrders_TMP;

        /// <summary>
        /// Saved line-grid layouts passed to the column chooser as current and default.
        /// </summary>
        private byte[] grid_display_lines;
        private byte[] df_grid_display_lines;

        #endregion

        #region Drag And Drop Linier

        /// <summary>
        /// Dragging selected lines starts a move of them (dropped in GridLines_DragDrop).
        /// </summary>
        private void GridLines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The selected rows collection itself is the drag data; GridLines_DragDrop reads it
            // back by type.
            GridLines.DoDragDrop(GridLines.Selected.Rows, DragDropEffects.Move);
        }

        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            // In the archive the effect is left unset, so the drop is not accepted.
            if (IsArchive == false)
            {
                e.Effect = DragDropEffects.Move;

                UltraGrid grid = sender as UltraGrid;
                Point p = grid.PointToClient(new Point(e.X, e.Y));

                // Holding the drag within 20 pixels of the top or bottom edge scrolls the grid one
                // line per DragOver event.
                if (p.Y < 20)
                {
                    GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                }
                else if (p.Y > grid.Height - 20)
                {
                    GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
                }
            }
        }

        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {
            if (IsArchive == false)
            {
                // Hit-tests the drop point; a drop outside any row does nothing.
                UltraGridRow row = GridLines.DisplayLayout.UIElement.ElementFromPoint(GridLines.PointToClient(new Point(e.X, e.Y))).GetContext(typeof(UltraGridRow), true) as UltraGridRow;
                if (row != null)
                {
                    int TargetIndex = row.Index;

                    SelectedRowsCollection rowsMove = e.Data.GetData(typeof(SelectedRowsCollection)) as SelectedRowsCollection;
                    if (rowsMove == null) return;
                    // Each dragged row is moved to the target index in turn, and after each move
                    // every line's LinieNr is set to its row position.
                    foreach (UltraGridRow r in rowsMove)
                    {
                        GridLines.Rows.Move(r, TargetIndex);
                        foreach (UltraGridRow Row in GridLines.Rows)
                        {
                            int LineId = 0;
                            int.TryParse(Convert.ToString(Row.Cells["Id"].Value), out LineId);

                            // Grid rows are matched to the header's PurchLine_TMP entries by Id; a
                            // row with no matching entry is skipped.
                            PurchLine_TMP _line = bsHeaderItem.PurchLine_TMP.Where(w => w.Id == LineId).FirstOrDefault();
                            if (_line != null)
                                if (_line.LinieNr != Row.Index)
                                    _line.LinieNr = (short)Row.Index;
                        }
                    }

                    // All renumbering is saved once, after every dragged row has been moved.
                    SavePurchaseOrderContext(false);
                    GridLines.Refresh();
                }
            }
        }

        private void GridLines_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // The grid's own error dialog is suppressed.
            e.RaiseErrorEvent = false;
            UltraGridCell c = GridLines.ActiveCell;

            // Only decimal columns get the message; for other types just the default error event
            // is suppressed.
            if (c.Column.DataType == System.Type.GetType("System.Decimal"))
            {
                LandaroMessageBox.Show("Værdien i feltet ( " + c.Column.Key.ToUpper() + " ) skal være nummerisk værdi!\n\n"
                                + "Følgende værdi er ulovlig ( " + c.Text + " )", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The old value comes back and the cell stays in edit mode for a new entry.
                e.RestoreOriginalValue = true;
                e.StayInEditMode = true; return;
            }
        }

        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Removing before adding keeps one FormClosing handler on the dialog however often the
            // chooser opens.
            e.Dialog.FormClosing -= new FormClosingEventHandler(LineDialog_FormClosing);
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, this.Name, e, df_grid_display_lines, new Size(300, 100), false, "Købsordre linjer");
            e.Dialog.FormClosing += new FormClosingEventHandler(LineDialog_FormClosing);
        }

        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The line layout is applied again after the chooser closes, so column changes take
            // effect.
            GridLinesInitializeLayout();
        }
        #endregion

        #region Binding Data

        /// <summary>
        /// rowid is an alias of id (both 0), so both select by the row's id.
        /// </summary>
        public enum SelectRowOn { id = 0, indexno = 1, firstrow = 2, lastrow = 3, rowid = id }

        /// <summary>
        /// Reloads the order list and selects the order with the given id, or the last row for -1.
        /// </summary>
        private void MainListData(int Select)
        {
            // 0 and above are ids to select; -1 selects the last row.
            if (Select > -1)
                MainListData(true, Select, SelectRowOn.rowid);
            else
                MainListData(true, -1, SelectRowOn.lastrow);
        }

        private void MainListData(bool SelectRow, int Select, SelectRowOn SelectType)
        {
            PurchaseOrderBindingSource = new BindingSource();
            PurchaseOrderList = new List<PurchaseOrder_HeaderList>();

            // Example: an EndDate on day 10 is passed as day 11.
            DateTime EndDateAddDay = EndDate.AddDays(1);

            if (SingleCreditorNo == string.Empty)
            {
                using (LandaroPurchaseOrdersEntities DataContext = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                {
                    // The all-supplier query runs on a task that is awaited at once, inside the
                    // using block, so the context stays open until the list is filled.
                    Task t1 = Task.Factory.StartNew(() => { PurchaseOrderEnities.BuildPurchaseOrder_HeaderList_IQueryable(ref PurchaseOrderList, DataContext, IsArchive, StartDate, EndDateAddDay); });
                    Task.WaitAll(t1);
                }
                // Newest order date first; orders on the same date are ordered by highest
                // BilagsNr.
                PurchaseOrderList = PurchaseOrderList.OrderByDescending(o => o.BilagsDato).ThenByDescending(o => o.BilagsNr).ToList();
            }
            else
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // With a supplier set, SingleAnnexNo 0 lists all that supplier's orders and a
                    // positive value lists only that order number.
                    if (SingleAnnexNo == 0)
                        PurchaseOrderList = PurchaseOrderEnities.BuildPurchaseOrder_HeaderList(IsArchive, StartDate, EndDateAddDay).Where(w => w.FakKundeNr == SingleCreditorNo).OrderByDescending(o => o.BilagsDato).ThenByDescending(o => o.BilagsNr).ToList();
                    else if (SingleAnnexNo > 0)
                        PurchaseOrderList = PurchaseOrderEnities.BuildPurchaseOrder_HeaderList(IsArchive, StartDate, EndDateAddDay).Where(w => w.FakKundeNr == SingleCreditorNo
                                                                                                                                              && w.BilagsNr == SingleAnnexNo).OrderByDescending(o => o.BilagsDato).ThenByDescending(o => o.BilagsNr).ToList();
                }
            }

            PurchaseOrderBindingSource.DataSource = PurchaseOrderList;
            // Rebinding replaces the grid's rows and drops the previous selection, so selection is
            // applied next.
            GridOrders.SetDataBinding(PurchaseOrderBindingSource, "");

            // The selection is applied through GridFunction according to SelectType; with
            // SelectRow false no row is selected.
            if (SelectRow == true)
            {
                if (SelectType == SelectRowOn.id)
                    GridFunction.select_row_from_id(GridOrders, Select);
                else if (SelectType == SelectRowOn.indexno)
                    GridFunction.select_row_from_index(GridOrders, Select);
                else if (SelectType == SelectRowOn.firstrow)
                    GridFunction.select_first_row(GridOrders, null);
                else if (SelectType == SelectRowOn.lastrow)
                    GridFunction.select_last_row(GridOrders, null);
            }
        }

        /// <summary>
        /// Display text for an order's lock: null or empty is returned as is; "0" and positive
        /// numbers become the BookingQueueStatus description plus the login name of user _BookedBy;
        /// other text is returned unchanged. Example: "0" with user 7 gives the description of
        /// status 0 followed by "(" + login of user 7 + ")".
        /// </summary>
        private string GetLockedBy(string _LockedBy, int _BookedBy)
        {
            string _BookedByText = _LockedBy;
            if (string.IsNullOrEmpty(_LockedBy) == false)
            {
                string _LoginName = "";
                int _BookingQueueStatus = -1;
                if (_LockedBy == "0")
                    _BookingQueueStatus = 0;
                else
                {
                    int Dummy;
                    int.TryParse(_LockedBy, out Dummy);
                    // Zero, negative or non-numeric text leaves the status at -1, so the raw text
                    // is shown.
                    if (Dummy > 0)
                        _BookingQueueStatus = Dummy;
                }

                if (_BookingQueueStatus >= 0)
                {
                    string _BookingType = ((BookingQueueStatus)_BookingQueueStatus).GetDescription();
                    var _appbrugere = (from b in dt_appusers.AsEnumerable() where b.Field<int>("id") == _BookedBy select new { loginname = b.Field<string>("Loginname") }).ToList();
                    var VarAppbruger = _appbrugere.FirstOrDefault();
                    // A user id not found in dt_appusers gives empty parentheses after the
                    // description.
                    if (VarAppbruger != null)
                        _LoginName = VarAppbruger.loginname;

                    _BookedByText = _BookingType + " (" + _LoginName + ")";
                }
            }

            return _BookedByText;
        }

        private void DetailData(int HeaderId, bool LoadLineDetails, bool UpdInventoryStatus)
        {
            try
            {
                // Every load starts a new context, so the entities loaded here are tracked by it
                // and not by the one from the previous load.
                PurchaseOrderContext = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities"));

                if (IsArchive == false)
                {
                    if (HeaderId != 0)
                        OrderDetail = PurchaseOrderContext.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == HeaderId).FirstOrDefault();
                    else
                        OrderDetail = new PurchTable_TMP();
                }
                else
                {
                    if (HeaderId != 0)
                        OrderDetailArchive = PurchaseOrderContext.PurchTable.Where(w => w.Company == GlobalVar.ActiveId && w.id == HeaderId).FirstOrDefault();
                    else
                        OrderDetailArchive = new PurchTable();
                }

                // When the header is missing the list is reloaded and the first row is selected.
                if (IsArchive ? OrderDetailArchive == null : OrderDetail == null)
                {
                    // A missing header reloads the list and selects the first row instead of
                    // binding anything.
                    MainListData(true, 0, SelectRowOn.firstrow);
                }
                else
                {
                    //Nu skal detaljerne vises.
                    BindingDetailHeader();

                    // Archive orders always load their lines; working orders only when
                    // LoadLineDetails is set.
                    if (LoadLineDetails || IsArchive)
                    {
                        BindingDetailLines();
                    }

                    if (IsArchive == true)
                        bsHeaderItemArchive = (PurchTable)BsDetailHeader.Current;
                    else
                    {
                        bsHeaderItem = (PurchTable_TMP)BsDetailHeader.Current;
                        // A temporary line is removed only when the lines were reloaded.
                        if (LoadLineDetails)
                            RemoveTmpLine(true);

                        if (UpdInventoryStatus)
                        {
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // Stays ikke_noteret for a null OrdreStatus_id or any value
                                // outside 0 to 4.
                                Inven_trans_line_status _new_localStatus = Inven_trans_line_status.ikke_noteret;
                                int _OrderStatus = 0;
                                // A null OrdreStatus_id gives 0 here, while the chain below leaves
                                // the local status at ikke_noteret.
                                int.TryParse(Convert.ToString(bsHeaderItem.OrdreStatus_id), out _OrderStatus);

                                if (bsHeaderItem.OrdreStatus_id == 0)
                                    _new_localStatus = Inven_trans_line_status.hovedtilbud;
                                else if (bsHeaderItem.OrdreStatus_id == 1)
                                    _new_localStatus = Inven_trans_line_status.underbearbejdning;
                                else if (bsHeaderItem.OrdreStatus_id == 2)
                                    _new_localStatus = Inven_trans_line_status.tilbud_afgivet;
                                else if (bsHeaderItem.OrdreStatus_id == 3)
                                    _new_localStatus = Inven_trans_line_status.ordre;
                                else if (bsHeaderItem.OrdreStatus_id == 4)
                                    _new_localStatus = Inven_trans_line_status.ordre_aktiv;

                                // The inventory line status is updated over a connection that is
                                // disposed right after.
                                SetInventoryLineStatus(_new_localStatus, _OrderStatus, conn);
                            }
                        }
                    }

                    // Medtag under Arkiv
                    BindingDocuments();
                }
            }
            catch (Exception ee)
            {
                // Any failure during the load is shown as a message and ends the method, leaving
                // whatever was already bound.
                LandaroMessageBox.Show(ee.Message); return;
            }
        }

        private void WorkOrdreData()
        {
            // Loads the active company's work order headers from OPGHVD_TMP into _WorkOrders_TMP,
            // highest BilagsNr first, with a null OpgStatus turned into 0; the context is disposed
            // once the list is built.
            using (LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                _WorkOrders_TMP = new List<EmployeeJournal_WorkOrderHeader>();
                _WorkOrders_TMP = (from p in DataContext.OPGHVD_TMP
                                   where p.Company == GlobalVar.ActiveId
                                   select new EmployeeJournal_WorkOrderHeader
                                   {
                                       Id = p.Id,
                                       Company = p.Company,
                                       BilagsType = p.BilagsType,
                                       BilagsNr = p.BilagsNr,
                                       FakKundeNr = p.FakKundeNr,
                                       FakKundeNavn = p.FakKundeNavn,
                                       OrdreStatus = p.OrdreStatus,
                                       Alfa1 = p.Alfa1,
                                       OpgBeskrivelse = p.OpgBeskrivelse,
                                       OpgStatus = p.OpgStatus == null ? 0 : (int)p.OpgStatus
                                   }).OrderByDescending(ob => ob.BilagsNr).ToList();
            }
        }
        #endregion
    }
}
