/*
 * A modal dialog that lists employee journals in an Infragistics grid and lets the user pick one.
 * Load fills the grid from DBMedarbejderFunc.GetMedarbKladder, which triggers the column setup in
 * InitializeLayout, and Shown then makes the first row active. The OK button, Enter or F6, and a
 * double-click all run buEnter_Click, which may ask for confirmation when the journal is in use.
 * OpenEmployeeJournal then copies the row's Id and ShowBooked into the public fields, locks the
 * journal for GlobalVar._CurrentUser and closes with OK. Cancel or F7 closes with Cancel, and the
 * caller reads the public fields once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;



namespace Landaro.Opgaver
{
    /// <summary>
    /// The dialog takes no arguments and gets its rows itself in Load, so each time it is shown it
    /// queries the database again.
    /// </summary>
    public class EmployeeJournalSelect : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel EmployeeJournalSelect_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMedarbKladde;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private Infragistics.Win.Misc.UltraPanel PanelTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.Misc.UltraButton buEnter;

        /// <summary>
        /// This empty table only stands until GetData replaces it with the query result.
        /// </summary>
        private DataTable _dtMedarbKladde = new DataTable();
        /// <summary>
        /// The caller reads these after the dialog returns OK. They stay 0 and false on Cancel.
        /// </summary>
        public int _kladdeNummer = 0;
        /// <summary>
        /// Like _kladdeNummer, this is written only in OpenEmployeeJournal, from the ShowBooked
        /// column of the chosen row.
        /// </summary>
        public bool _showBooked = false; 

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the controls and their event wiring are built here; no data is read until the Load
        /// event.
        /// </summary>
        public EmployeeJournalSelect()
        {
            InitializeComponent();
           
        }
      
        #region Vis Kladdeoversigt
        /// <summary>
        /// InitializeComponent wires this handler, and it runs once, before Shown.
        /// </summary>
        private void EmployeeJournalSelect_Load(object sender, System.EventArgs e)
        {
            // KeyPreview lets the form's KeyDown see Enter before the grid does, so Enter anywhere
            // in the dialog acts as the OK button.
            KeyPreview = true;
            GetData();

        }
        #endregion

        #region getData
        private void GetData()
        {
            // The table is replaced on each load rather than merged.
            _dtMedarbKladde=DBMedarbejderFunc.GetMedarbKladder();
            // Binding the table makes the grid raise InitializeLayout, where the columns are
            // hidden, captioned and ordered.
            gridMedarbKladde.DataSource = _dtMedarbKladde;
        }
        #endregion

        #region button events
        private void buEnter_Click(object sender, System.EventArgs e)
        {
            // When this is null nothing is locked and the dialog stays open, so the user can still
            // cancel.
            if (gridMedarbKladde.ActiveRow != null)
            {
                // InUse is read as a bool. Only an in-use journal asks for confirmation; a free
                // one opens at once.
                if (!(bool)gridMedarbKladde.ActiveRow.Cells["InUse"].Value)
                    OpenEmployeeJournal();
                else if (Functions.PromptMsg_doublecheck.yes_no("Medarbejderkladde", "Medarbejderkladden er i brug, og kan ikke benyttes!" + Environment.NewLine + Environment.NewLine + "Ønsker du at åbne medarbejderkladden?") == DialogResult.Yes)
                    OpenEmployeeJournal();
            } 
            else
                MessageBox.Show("Kladde findes ikke!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        #endregion
             
        #region OpenSalgskladde
        /// <summary>
        /// Returnerer Id på valgt Medarbejderkladde
        /// samt evt visning af bogført 
        /// </summary>
        private void OpenEmployeeJournal()
        {
            _kladdeNummer = 0;
            // If the Id cell does not parse, TryParse leaves _kladdeNummer at 0, and that 0 is
            // both locked and returned.
            int.TryParse(gridMedarbKladde.ActiveRow.Cells["Id"].Value.ToString(), out _kladdeNummer);
            // A bool cell gives "True" or "False" from ToString, which bool.TryParse accepts. A
            // numeric cell holding 1 would give "1", and _showBooked would stay false.
            _showBooked = false;
            // If ShowBooked does not parse, _showBooked stays false.
            bool.TryParse(gridMedarbKladde.ActiveRow.Cells["ShowBooked"].Value.ToString(), out _showBooked );
            

            // GetData uses the static GetMedarbKladder, but the lock call needs an instance of
            // DBMedarbejderFunc.
            DBMedarbejderFunc f = new DBMedarbejderFunc();
            // The chosen journal is locked for the current user before the dialog closes. This
            // also happens when the journal was already in use and the user confirmed opening it
            // anyway.
            f.LockOnMedarbKladde(true, _kladdeNummer, GlobalVar._CurrentUser);
            
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            this.DialogResult = DialogResult.OK;
            // This line is reached only after the lock call above has returned, so the caller gets
            // OK only after the lock call.
            this.Close();

        }
        #endregion

        /// <summary>
        /// KeyPreview, set in Load, lets this handler see keys before the grid does. F6 and F7
        /// match the "Ok (F6)" and "Fortryd (F7)" button captions.
        /// </summary>
        private void EmployeeJournalSelect_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F6)
            {
                // Enter goes through the same click handler as the button, so the in-use prompt
                // and the lock apply to it too.
                this.buEnter.PerformClick();
            }
            else if (e.KeyCode == Keys.F7)
            {
                // F7 runs buCancel_Click, so it takes no lock and leaves the public fields
                // unchanged.
                this.buCancel.PerformClick();
            }
        }


        #region grid Vis Kladder events
       
        /// <summary>
        /// This runs when GetData sets DataSource. The grid is set to SingleBand in the designer,
        /// so Bands[0] holds every column.
        /// </summary>
        private void gridMedarbKladde_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int i = 0;

            // These repeat the designer's RowSelectors and set FormattedText as the default
            // display for all cells. The InUse column overrides that default further down.
            gridMedarbKladde.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridMedarbKladde.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;



            #region Vis Kladde
            // The columns Id, KladdeNavn, InUse and UserName named here, and ShowBooked in
            // OpenEmployeeJournal, are the names this form expects in the query result.
            UltraGridBand band = e.Layout.Bands[0];

            // Every column is hidden first, so only the four set up below are shown. Any other
            // column the query returns stays hidden.
            for (int k = 0; k <= band.Columns.Count - 1; k++)
            {
                band.Columns[k].Hidden = true;
            }
            // i numbers the visible columns 1 to 4 in this order: Id, name, lock state, lock
            // holder.
            i += 1;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = i;
            // Each of the four shown columns gets a descending sort indicator. Because the
            // designer sets HeaderClickAction to SortSingle, clicking a header re-sorts by that
            // column alone.
            band.Columns["Id"].SortIndicator = SortIndicator.Descending;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            // Disabled activation on every shown column keeps the cells from being edited. Row
            // selection still works through the RowSelect click action set below.
            band.Columns["Id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            
            i += 1;
            band.Columns["KladdeNavn"].Header.Caption = "Kladdenavn";
            band.Columns["KladdeNavn"].Width = 150;
            band.Columns["KladdeNavn"].Header.VisiblePosition = i;
            band.Columns["KladdeNavn"].Hidden = false;
            band.Columns["KladdeNavn"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["KladdeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KladdeNavn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            
            i += 1;
            band.Columns["InUse"].Header.Caption = "Låst";
            band.Columns["InUse"].Width = 75;
            band.Columns["InUse"].Header.VisiblePosition = i;
            // FullEditing draws the bool as a checkbox. The disabled activation keeps it
            // read-only.
            band.Columns["InUse"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["InUse"].Hidden = false;
            band.Columns["InUse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["InUse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["InUse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            
            i += 1;
            band.Columns["UserName"].Header.Caption = "Låst af";
            band.Columns["UserName"].Width = 150;
            band.Columns["UserName"].Header.VisiblePosition = i;
            band.Columns["UserName"].Hidden = false;
            band.Columns["UserName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["UserName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["UserName"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            #endregion


            // These override the designer's CellSelect, so a click selects the whole row, one row
            // at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // This shared helper is called last, so any setting it makes wins over the overrides
            // above.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridMedarbKladde
                 , true
                 , true
                 , true
                 , false);
        }

        /// <summary>
        /// Only a double-click on a row raises this event; a double-click on a header does not.
        /// </summary>
        private void gridMedarbKladde_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A double-click takes the same path as OK, including the prompt and the lock.
            this.buEnter.PerformClick();
        }
        #endregion

        private void EmployeeJournalSelect_Shown(object sender, EventArgs e)
        {
            // The first row is made active so Enter works without a click. With no rows, ActiveRow
            // stays null and OK shows the "Kladde findes ikke" message.
            if (this.gridMedarbKladde.Rows.Count > 0)
            {
                // Activating the row makes it the ActiveRow that buEnter_Click reads, and
                // selecting it makes it show as highlighted.
                this.gridMedarbKladde.Rows[0].Activate();
                this.gridMedarbKladde.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// The public fields keep their defaults here, because only OpenEmployeeJournal writes
        /// them.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            // Cancel returns without taking any lock.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Every other key passes to the grid unchanged, including Delete when no row is active.
        /// </summary>
        private void gridMedarbKladde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Delete is swallowed while a row is active, so the grid cannot remove the row
                // from the bound table.
                if ((gridMedarbKladde.ActiveRow != null) && (gridMedarbKladde.ActiveRow.Index != -1))
                    e.Handled = true;
            }
        }

        #region Dispose
        /// <summary>
        /// The components container holds ultraFormManager1, which was created with it. The base
        /// call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeJournalSelect));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.EmployeeJournalSelect_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.gridMedarbKladde = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PanelBund = new Infragistics.Win.Misc.UltraPanel();
            this.PanelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buEnter = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.EmployeeJournalSelect_Fill_Panel.ClientArea.SuspendLayout();
            this.EmployeeJournalSelect_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbKladde)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            this.PanelTop.ClientArea.SuspendLayout();
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Top
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Top";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(514, 32);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 541);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(514, 8);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Left
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Left";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 509);
            // 
            // _LandaroPosKasseValg_UltraFormManager_Dock_Area_Right
            // 
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(506, 32);
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Name = "_LandaroPosKasseValg_UltraFormManager_Dock_Area_Right";
            this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 509);
            // 
            // EmployeeJournalSelect_Fill_Panel
            // 
            this.EmployeeJournalSelect_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // EmployeeJournalSelect_Fill_Panel.ClientArea
            // 
            this.EmployeeJournalSelect_Fill_Panel.ClientArea.Controls.Add(this.gridMedarbKladde);
            this.EmployeeJournalSelect_Fill_Panel.ClientArea.Controls.Add(this.PanelBund);
            this.EmployeeJournalSelect_Fill_Panel.ClientArea.Controls.Add(this.PanelTop);
            this.EmployeeJournalSelect_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EmployeeJournalSelect_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.EmployeeJournalSelect_Fill_Panel.Name = "EmployeeJournalSelect_Fill_Panel";
            this.EmployeeJournalSelect_Fill_Panel.Size = new System.Drawing.Size(498, 509);
            this.EmployeeJournalSelect_Fill_Panel.TabIndex = 8;
            // 
            // gridMedarbKladde
            // 
            this.gridMedarbKladde.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridMedarbKladde.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridMedarbKladde.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridMedarbKladde.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridMedarbKladde.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.gridMedarbKladde.DisplayLayout.GroupByBox.Hidden = true;
            this.gridMedarbKladde.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMedarbKladde.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridMedarbKladde.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridMedarbKladde.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridMedarbKladde.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridMedarbKladde.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridMedarbKladde.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMedarbKladde.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMedarbKladde.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridMedarbKladde.DisplayLayout.Override.CellPadding = 0;
            this.gridMedarbKladde.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridMedarbKladde.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridMedarbKladde.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridMedarbKladde.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.NotSorted;
            this.gridMedarbKladde.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridMedarbKladde.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridMedarbKladde.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridMedarbKladde.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridMedarbKladde.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridMedarbKladde.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMedarbKladde.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridMedarbKladde.DisplayLayout.UseFixedHeaders = true;
            this.gridMedarbKladde.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridMedarbKladde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMedarbKladde.Location = new System.Drawing.Point(0, 70);
            this.gridMedarbKladde.Name = "gridMedarbKladde";
            this.gridMedarbKladde.Size = new System.Drawing.Size(498, 350);
            this.gridMedarbKladde.TabIndex = 594;
            this.gridMedarbKladde.Text = "ultraGrid1";
            this.gridMedarbKladde.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridMedarbKladde_InitializeLayout);
            this.gridMedarbKladde.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridMedarbKladde_DoubleClickRow);
            this.gridMedarbKladde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMedarbKladde_KeyDown);
            // 
            // PanelBund.ClientArea
            // 
            this.PanelBund.ClientArea.Controls.Add(this.buCancel);
            this.PanelBund.ClientArea.Controls.Add(this.buEnter);
            this.PanelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBund.Location = new System.Drawing.Point(0, 420);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new System.Drawing.Size(498, 89);
            this.PanelBund.TabIndex = 592;
            // 
            // PanelTop.ClientArea
            // 
            this.PanelTop.ClientArea.Controls.Add(this.ultraLabel1);
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Location = new System.Drawing.Point(0, 0);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(498, 70);
            this.PanelTop.TabIndex = 593;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(18, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(232, 23);
            this.ultraLabel1.TabIndex = 58;
            this.ultraLabel1.Text = "Vælg kladde og tryk enter";
            // 
            // buCancel
            // 
            this.buCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.buCancel.Appearance = appearance1;
            this.buCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buCancel.Location = new System.Drawing.Point(258, 24);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(120, 40);
            this.buCancel.TabIndex = 62;
            this.buCancel.Text = "Fortryd (F7)";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
            // 
            // buEnter
            // 
            this.buEnter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.buEnter.Appearance = appearance2;
            this.buEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buEnter.Location = new System.Drawing.Point(120, 24);
            this.buEnter.Name = "buEnter";
            this.buEnter.Padding = new System.Drawing.Size(3, 0);
            this.buEnter.ShowOutline = false;
            this.buEnter.Size = new System.Drawing.Size(120, 40);
            this.buEnter.TabIndex = 61;
            this.buEnter.Text = "Ok (F6)";
            this.buEnter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buEnter.Click += new System.EventHandler(this.buEnter_Click);
            // 
            // EmployeeJournalSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 549);
            this.Controls.Add(this.EmployeeJournalSelect_Fill_Panel);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._LandaroPosKasseValg_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeeJournalSelect";
            this.Text = "EmployeeJournalSelect";
            this.Load += new System.EventHandler(this.EmployeeJournalSelect_Load);
            this.Shown += new System.EventHandler(this.EmployeeJournalSelect_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EmployeeJournalSelect_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.EmployeeJournalSelect_Fill_Panel.ClientArea.ResumeLayout(false);
            this.EmployeeJournalSelect_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMedarbKladde)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            this.PanelTop.ClientArea.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
