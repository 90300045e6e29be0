/*
 * Maintains a list of point-of-sale payment types in one form. A single BindingSource over the
 * "PosPayType" table feeds both the list grid and the detail editors, so whatever row is current
 * in the grid is the row the editors show and change. The toolbar runs an edit cycle: add or edit
 * disables the grid and enables the editors, and save or cancel hands the pending changes to a
 * shared helper and locks the editors again. The account combos all share one table of finance
 * accounts, and each account-number combo is kept on the same row as its account-name partner.
 * Loading order matters: the account table must be filled before the combos are bound, and the
 * payment table must be in the DataSet before the editors are bound.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Layout;

using SplashScreen;
using MenuToolLib;
using MenuClass = MenuToolLib.MenuClass;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Dallelix
{
    public partial class NorroNixTypes : Form
    {
        #region instance variables

        /// <summary>
        /// Wait dialog shown while the F5 account search prepares its data; a new one is created,
        /// shown and disposed on each F5 press.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Single source of position and current row for gridBetalType and every detail editor;
        /// moving its Position changes what all of them show.
        /// </summary>
        BindingSource _bsBetalType = new BindingSource();
        /// <summary>
        /// Payment-type rows loaded in Load and placed in _dsBetalType, which is the table the
        /// toolbar adds rows to and saves.
        /// </summary>
        DataTable _dtBetalType = new DataTable();
        /// <summary>
        /// Payment types offered by cbIsAutomaticCard; reloaded after each save so newly saved
        /// types can be chosen.
        /// </summary>
        DataTable _dtBetalTypeAutoCardPay = new DataTable();
        /// <summary>
        /// One finance-account table shared by all four account combos and by the F5 searches; its
        /// row order is what cb_RowSelected relies on to pair combos by index.
        /// </summary>
        DataTable _dtFinans = new DataTable();
        /// <summary>
        /// Holds the "PosPayType" table; the BindingSource and the save/cancel helper both address
        /// the table by that name.
        /// </summary>
        public DataSet _dsBetalType = new DataSet();
        /// <summary>
        /// Never assigned; only its runtime type is read in Load to build the merge-type list.
        /// </summary>
        PosPayMergeType _thisPosPayMergeType;


        #endregion

        #region constructor

        /// <summary>
        /// Sets up the designer controls and the ribbon; InitializeComponent must run first because
        /// CreateTab receives ultraToolbarsManager1, which only exists afterwards.
        /// </summary>
        public NorroNixTypes()
        {
            InitializeComponent();
            // The global language prefix is set here, before CreateTab builds this form's tab.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);

            // Shows the ribbon in its normal, expanded state.
            this.ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Normal;
        }

        #endregion

        #region creation

        /// <summary>
        /// Runs the loading steps in dependency order: accounts, then the combos that use them,
        /// then the lookup lists, then the payment types and finally the editor bindings.
        /// </summary>
        private void NorroNixTypes_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused control does, so
            // NorroNixTypes_KeyDown can run shortcuts from any field.
            this.KeyPreview = true;

            // Must come before the BindUltraCombo calls, which bind each combo to whatever table
            // _dtFinans holds at that moment.
            _dtFinans = DBFinansKontiFunc.GetAllFianskonti(); 

            // The number combos show and store KontoNr; the name combos show Beskrivelse but store
            // KontoNr. All four therefore share one key, and a name combo bound to the same column
            // would select the same account.
            BindUltraCombo(this.cbFinansKonto, "KontoNr", "KontoNr");
            BindUltraCombo(this.cbFinansModKonto, "KontoNr", "KontoNr");
            BindUltraCombo(this.cbFinansNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(this.cbFinansModNavn, "Beskrivelse", "KontoNr");


            #region automatisk betalingskorttyper

            _dtBetalTypeAutoCardPay = DBPosFunc.GetPosPayTypesCardAuto();
            // The combo shows and stores the PayType text itself, so the AutomaticToPayType column
            // bound in BindingPayTypes holds a type name, not an Id.
            this.cbIsAutomaticCard.DataSource = _dtBetalTypeAutoCardPay;
            this.cbIsAutomaticCard.DisplayMember = "PayType";
            this.cbIsAutomaticCard.ValueMember = "PayType";
            // Clears any selection that binding made, so no row is preselected before the editor
            // binding supplies the current row's value.
            this.cbIsAutomaticCard.SelectedRow = null;
            this.cbIsAutomaticCard.ActiveRow = null;

            #endregion

            #region sammenlæg

            // Turns the enum into rows with ID and Description columns, the two columns named as
            // value and display members below.
            DataTable dt = SystemEnums.EnumToDataTable(_thisPosPayMergeType.GetType());
            this.cbMergeType.DataSource = dt;
            this.cbMergeType.DisplayMember = "Description";
            this.cbMergeType.ValueMember = "ID";
            // Index -1 leaves the editor blank until the MergeType binding sets it.
            this.cbMergeType.SelectedIndex = -1;

            #endregion 

            _dtBetalType = DBPosFunc.GetPosPayTypes();
            // The table must be in the DataSet before DataMember is set, because the BindingSource
            // looks up "PosPayType" by name; the table returned by GetPosPayTypes has to carry
            // that name.
            _dsBetalType.Tables.Add(_dtBetalType);
            // Marks every loaded row unchanged, so only rows added or edited afterwards count as
            // pending changes when saving.
            _dsBetalType.AcceptChanges();

            _bsBetalType.DataSource = _dsBetalType;
            _bsBetalType.DataMember = "PosPayType";

            // Binding the grid to the same BindingSource as the editors is what keeps the grid's
            // active row and the detail tab in step.
            gridBetalType.SetDataBinding(_bsBetalType, "");

            // Runs last, since the bindings need _bsBetalType to point at the loaded table; it
            // must run only once, because WinForms rejects a second binding on the same control
            // property.
            BindingPayTypes();

        }

        /// <summary>
        /// Packs the form name and the pressed keys into a shortcuts object and hands it to the
        /// shared shortcut runner.
        /// </summary>
        private void NorroNixTypes_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts shortcuts_keys_pressed = new shortcuts();
            shortcuts_keys_pressed.name = this.Name;
            shortcuts_keys_pressed.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts_keys_pressed);
        }

        /// <summary>
        /// Binds each detail editor to a column of the BindingSource's current row; ReadValue
        /// pushes the current row's value into the control at once instead of waiting for the next
        /// position change.
        /// </summary>
        private void BindingPayTypes()
        {
            tbId.DataBindings.Add("text", _bsBetalType, "Id").ReadValue();
            tbText.DataBindings.Add("text", _bsBetalType, "PayType").ReadValue();
            cbFinansKonto.DataBindings.Add("Value", _bsBetalType, "FinansKonto").ReadValue();
            cbFinansModKonto.DataBindings.Add("Value", _bsBetalType, "FinansModKonto").ReadValue();
            rbIsBetalingsKort.DataBindings.Add("Checked", _bsBetalType, "IsBetalingsKort").ReadValue();
            
            rbIsAutomaticCard.DataBindings.Add("Checked", _bsBetalType, "IsAutomaticCard").ReadValue();
            rbIsCountType.DataBindings.Add("Checked", _bsBetalType, "IsCountType").ReadValue();
            rbIsRoundingType.DataBindings.Add("Checked", _bsBetalType, "IsRoundingType").ReadValue();
            // Stores a PayType name taken from _dtBetalTypeAutoCardPay, because that combo's
            // ValueMember is PayType.
            cbIsAutomaticCard.DataBindings.Add("Value", _bsBetalType, "AutomaticToPayType").ReadValue();
            // RoundTo is a decimal in new rows, while the editor's NumericType is Double.
            tbIsRoundingTypeTo.DataBindings.Add("Value", _bsBetalType, "RoundTo").ReadValue();

            rbIsActive.DataBindings.Add("Checked", _bsBetalType, "IsActive").ReadValue();
            // Holds the enum ID chosen in cbMergeType; new rows start at 0.
            cbMergeType.DataBindings.Add("Value", _bsBetalType, "MergeType").ReadValue();

        }

        #endregion

        #region bind ultragrid

        /// <summary>
        /// Prepares one account combo: shows row selectors, attaches the layout, pairing and leave
        /// handlers, then binds it to the shared _dtFinans. Handlers are added on every call, so
        /// each combo must go through this only once.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);
            // The display and value members are set after binding, so they must name columns that
            // exist in _dtFinans.
            _cb.SetDataBinding(_dtFinans, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Hides every account column and then shows only KontoNr and Beskrivelse, at visible
        /// positions 1 and 2; both columns must exist or the indexer throws.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_number = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.filter_trim(band.Columns[x]);
            }

            column_number = column_number + 1;
            band.Columns["KontoNr"].Header.Caption = "Konto"; 
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = column_number;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            band.Columns["KontoNr"].SortIndicator = SortIndicator.Disabled;

            column_number = column_number + 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn"; 
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = column_number;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;

            // Extended selection with RowSelect clicks makes any click on a cell select the whole
            // account row, which fires cb_RowSelected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Mirrors a selection onto the partner combo so an account's number and name stay on the
        /// same row.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            Control cbNavnKonto = new Control();
            UltraCombo cb = (UltraCombo)sender;

            // Finds the partner by swapping Konto and Navn in the control name: cbFinansKonto
            // pairs with cbFinansNavn, and cbFinansModKonto with cbFinansModNavn, and back the
            // other way.
            if (cb.Name.Contains("Konto"))
            {
                cbNavnKonto = gbBetalingsTyper.Controls[cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                cbNavnKonto = gbBetalingsTyper.Controls[cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cbNavn = (UltraCombo)cbNavnKonto;
            // Detaches the partner's handler while its row is selected here; otherwise selecting
            // it would fire this handler back at the first combo.
            cbNavn.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

            try
            {
                // Both combos are bound to the same _dtFinans rows, so the same index names the
                // same account. For example, selecting row 3 in cbFinansKonto also selects row 3
                // in cbFinansNavn.
                if (cb.SelectedRow.Index > -1)
                {
                    int x = cb.SelectedRow.Index;
                    cbNavn.Rows[x].Activate();
                    cbNavn.Rows[x].Selected = true;
                }
            }
            catch
            {
            }

            // Re-attached after the try block, so the partner handler is restored even when the
            // selection lookup throws, for example when SelectedRow is null.
            cbNavn.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }

        /// <summary>
        /// When the user leaves a combo with its text emptied, the partner's text is also cleared,
        /// so a number is never left standing next to a blank name or the reverse. Non-empty text
        /// is left alone here.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control cbNavnKonto = new Control();
            UltraCombo cb = (UltraCombo)sender;

            if (cb.Name.Contains("Konto"))
            {
                cbNavnKonto = gbBetalingsTyper.Controls[cb.Name.Replace("Konto", "Navn")];
            }
            else
            {
                cbNavnKonto = gbBetalingsTyper.Controls[cb.Name.Replace("Navn", "Konto")];
            }

            UltraCombo cbNavn = (UltraCombo)cbNavnKonto;

            if (cb.Text == "")
            {
                cbNavn.Text = "";
            }
        }

        #endregion

        #region toolbar

        /// <summary>
        /// Drives the edit cycle from the ribbon tools add, edit, save, cancel and exitform. add
        /// and edit lock the grid and unlock the editors; save and cancel reverse that.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {

            switch (e.Tool.Key)
            {
                case "add":

                    // The grid is disabled during editing so the user cannot move the
                    // BindingSource to another row while a change is pending.
                    gridBetalType.Enabled = false;
                    // Enables save and cancel and disables add, edit and exitform until the cycle
                    // ends.
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", this.ultraToolbarsManager1);

                    DataRow newRow;
                    // Every column the editors bind to gets a value, so new rows do not start with
                    // DBNull in a checkbox binding. AutomaticToPayType is the one left as DBNull.
                    newRow = _dsBetalType.Tables["PosPayType"].NewRow();

                    // The new row is stamped with the active company id.
                    newRow["Company"] = GlobalVar.ActiveId;
                    newRow["PayType"] = ""; 
                    
                    newRow["FinansKonto"] = "";
                    newRow["FinansModKonto"] = "";

                    newRow["IsBetalingsKort"] = false;
                    newRow["IsCountType"] = false;
                    newRow["IsAutomaticCard"] = false;

                    newRow["IsRoundingType"] = false;

                    newRow["AutomaticToPayType"] = DBNull.Value;
                    newRow["RoundTo"] = 0.00m;  

                    newRow["IsActive"] = false;
                    newRow["MergeType"] = 0;   
                    
                    _dsBetalType.Tables["PosPayType"].Rows.Add(newRow);

                    // Activates the last grid row, taken to be the one just added, so the
                    // BindingSource and the editors move onto it.
                    this.gridBetalType.Rows[this.gridBetalType.Rows.Count - 1].Activate();
                    this.gridBetalType.Rows[this.gridBetalType.Rows.Count - 1].Selected = true;
                    this.gridBetalType.Refresh();

                    if(ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTyper, "enable") ) {}
                    // Set again after the group is enabled, so the Id field stays read-only for
                    // the user.
                    this.tbId.ReadOnly = true;

                    // Tab 0 is the list; the detail editors live on tab 1, so the form moves there
                    // if the list is showing.
                    if (tcKasser.SelectedTab.Index == 0)
                    {
                        tcKasser.SelectedTab = tcKasser.Tabs[1];
                        tcKasser.ActiveTab = tcKasser.Tabs[1];
                    }

                    this.tbText.Focus();
                    this.tbText.Select(0, 0);

                    break;

                case "edit":

                    if (tcKasser.SelectedTab.Index == 0)
                    {
                        tcKasser.SelectedTab = tcKasser.Tabs[1];
                        tcKasser.ActiveTab = tcKasser.Tabs[1];
                    }

                    gridBetalType.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", this.ultraToolbarsManager1);
                    if (ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTyper, "enable")) { }

                    // Matches the editor states to the current row: the RoundTo editor is usable
                    // only when rounding is checked.
                    if (rbIsRoundingType.CheckState == CheckState.Checked)
                    {
                        tbIsRoundingTypeTo.Enabled = true;
                    }
                    else
                    {
                        tbIsRoundingTypeTo.Enabled = false;
                    }

                    // The auto-card combo is turned off for rows without automatic card; when the
                    // box is checked, whether it is enabled is left to the group enabling above.
                    if (rbIsAutomaticCard.CheckState == CheckState.Unchecked)
                    {
                        cbIsAutomaticCard.Enabled = false;
                    }

                    this.tbId.ReadOnly = true;

                    this.tbText.Focus();
                    this.tbText.Select(0, 0);

                    break;

                case "save":

                    // Restores the idle tool state before saving.
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", this.ultraToolbarsManager1);

                    Cursor.Current = Cursors.WaitCursor;

                    DataRow currentRow = ((DataRowView)_bsBetalType.Current).Row;
                    var returnRow = _dsBetalType.Tables["PosPayType"].Rows.IndexOf(currentRow);
                    int PosId = _bsBetalType.Position;

                    // Sends the pending DataSet changes for "PosPayType" through the shared
                    // helper, with Id as the key column.
                    int returnKey = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsBetalType, this._dsBetalType, "PosPayType", 1, true, "Id");
       

                    // An empty mode string passed to the group helper is the call used after save
                    // and cancel, as opposed to "enable" in add and edit.
                    if(ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTyper, "")) {}

                    this.gridBetalType.Refresh();
                    this.gridBetalType.Enabled = true;

                    // Reloaded because the saved row may change which payment types qualify for
                    // the automatic-card list.
                    _dtBetalTypeAutoCardPay = DBPosFunc.GetPosPayTypesCardAuto();
                    this.cbIsAutomaticCard.DataSource = _dtBetalTypeAutoCardPay;

                    Cursor.Current = Cursors.Default;

                    break;

                case "cancel":

                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", this.ultraToolbarsManager1);
                    // Undoes the pending change through the same helper that saves, so the
                    // BindingSource and DataSet go back to their last accepted state.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsBetalType, this._dsBetalType, "PosPayType", 1, true, "Id");
                    if(ToolLib.DbFunctionsAll.SetMemGroupEnable(gbBetalingsTyper, "")) {}

                    this.gridBetalType.Enabled = true;

                    break;

                case "exitform":

                    // Only reachable while exitform is enabled, which the add and edit steps
                    // prevent.
                    this.Close();

                    break;
            }

        }

        #endregion

        #region grid

        /// <summary>
        /// Builds the read-only list view: hides every column, then shows ten in the order Id,
        /// PayType, IsActive, IsCountType, IsBetalingsKort, IsAutomaticCard, AutomaticToPayType,
        /// FinansKonto, IsRoundingType and RoundTo, at visible positions 1 to 10.
        /// </summary>
        private void gridBetalType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_number = 0;

            this.gridBetalType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Plain text for the grid as a whole; the boolean columns below switch back to
            // FullEditorDisplay so they show as checkboxes.
            this.gridBetalType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }

            column_number = column_number + 1;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = column_number;
            band.Columns["Id"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Center;
            // Every visible column is NoEdit, so all changes go through the detail editors and the
            // toolbar cycle.
            band.Columns["Id"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 100;
            band.Columns["PayType"].Header.VisiblePosition = column_number;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PayType"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsActive"].Header.Caption = "Aktiv";
            band.Columns["IsActive"].Width = 75;
            band.Columns["IsActive"].Header.VisiblePosition = column_number;
            band.Columns["IsActive"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsActive"].Hidden = false;
            band.Columns["IsActive"].SortIndicator = SortIndicator.Ascending;
            band.Columns["IsActive"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsActive"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsCountType"].Header.Caption = "CO";
            band.Columns["IsCountType"].Width = 50;
            band.Columns["IsCountType"].Header.VisiblePosition = column_number;
            band.Columns["IsCountType"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsCountType"].Hidden = false;
            band.Columns["IsCountType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["IsCountType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsCountType"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsBetalingsKort"].Header.Caption = "BK";
            band.Columns["IsBetalingsKort"].Width = 50;
            band.Columns["IsBetalingsKort"].Header.VisiblePosition = column_number;
            band.Columns["IsBetalingsKort"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsBetalingsKort"].Hidden = false;
            band.Columns["IsBetalingsKort"].SortIndicator = SortIndicator.Ascending;
            band.Columns["IsBetalingsKort"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsBetalingsKort"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsAutomaticCard"].Header.Caption = "AU";
            band.Columns["IsAutomaticCard"].Width = 50;
            band.Columns["IsAutomaticCard"].Header.VisiblePosition = column_number;
            band.Columns["IsAutomaticCard"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsAutomaticCard"].Hidden = false;
            band.Columns["IsAutomaticCard"].SortIndicator = SortIndicator.Ascending;
            band.Columns["IsAutomaticCard"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsAutomaticCard"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["AutomaticToPayType"].Header.Caption = "Auto til";
            band.Columns["AutomaticToPayType"].Width = 150;
            band.Columns["AutomaticToPayType"].Header.VisiblePosition = column_number;
            band.Columns["AutomaticToPayType"].Hidden = false;
            band.Columns["AutomaticToPayType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["AutomaticToPayType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AutomaticToPayType"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["FinansKonto"].Header.Caption = "Konto";
            band.Columns["FinansKonto"].Width = 120;
            band.Columns["FinansKonto"].Header.VisiblePosition = column_number;
            band.Columns["FinansKonto"].Hidden = false;
            band.Columns["FinansKonto"].SortIndicator = SortIndicator.Ascending;
            band.Columns["FinansKonto"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FinansKonto"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsRoundingType"].Header.Caption = "RT";
            band.Columns["IsRoundingType"].Width = 50;
            band.Columns["IsRoundingType"].Header.VisiblePosition = column_number;
            band.Columns["IsRoundingType"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsRoundingType"].Hidden = false;
            band.Columns["IsRoundingType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["IsRoundingType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsRoundingType"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["RoundTo"].Header.Caption = "Afrund til";
            band.Columns["RoundTo"].Width = 100;
            band.Columns["RoundTo"].Header.VisiblePosition = column_number;
            band.Columns["RoundTo"].Hidden = false;
            band.Columns["RoundTo"].SortIndicator = SortIndicator.Ascending;
            band.Columns["RoundTo"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["RoundTo"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Applies the shared grid override settings after the columns are laid out.
            ultragrid.set_grid_override_settings(this.gridBetalType, true, true, true, false, null, null);

        }

        /// <summary>
        /// Opens the detail tab for the double-clicked row; the BindingSource has already moved to
        /// it, so the editors show that row.
        /// </summary>
        private void gridBetalType_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            if (this.gridBetalType.ActiveRow != null && this.gridBetalType.ActiveRow.Index != -1)
            {
                if (tcKasser.SelectedTab.Index == 0)
                {
                    this.tcKasser.SelectedTab = this.tcKasser.Tabs[1];
                    this.tcKasser.ActiveTab = this.tcKasser.Tabs[1];
                }
            }
        }

        #endregion

        #region f5 account i finans

        private void cbFinansModKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if ((cbFinansModKonto.Focused) && (!cbFinansModKonto.ReadOnly))
                {
                    GlobalFormLib.SelectSearchFromGridForm frm = new GlobalFormLib.SelectSearchFromGridForm();
                    frm._dtValgFra = _dtFinans;
                    frm._field1 = 1;
                    frm._field1str = "KontoNr";
                    frm._field2 = 2;
                    frm._field2str = "Beskrivelse";
                    frm._field3 = 3;
                    frm._field3str = "Kontotype";
                    frm._SearchInThisField = "Beskrivelse";
                    frm.tbSearchText.Focus();
                    DialogResult result = frm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        cbFinansModKonto.Text = frm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                    }

                    frm.Dispose();
                }
            }
        }

        private void cbFinansKonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if ((cbFinansKonto.Focused) && (!cbFinansKonto.ReadOnly))
                {
                    GlobalFormLib.SelectSearchFromGridForm frm = new GlobalFormLib.SelectSearchFromGridForm();
                    frm._dtValgFra = _dtFinans;
                    frm._field1 = 1;
                    frm._field1str = "KontoNr";
                    frm._field2 = 2;
                    frm._field2str = "Beskrivelse";
                    frm._field3 = 3;
                    frm._field3str = "Kontotype";
                    frm._SearchInThisField = "Beskrivelse";
                    frm.tbSearchText.Focus();
                    DialogResult result = frm.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        cbFinansKonto.Text = frm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                    }

                    frm.Dispose();
                }
            }
        }


        #endregion

        #region is afronding

        /// <summary>
        /// Acts only while the checkbox is enabled. Changes pushed by data binding while the
        /// editors are disabled, such as the designer's initial state, leave RoundTo untouched.
        /// </summary>
        private void rbIsRoundingType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsRoundingType.Enabled)
            {
                if (rbIsRoundingType.CheckState == CheckState.Checked)
                {
                    // Checking rounding resets RoundTo to 0 and lets the user enter a new target
                    // within the editor's 0 to 100 range. Unchecking also resets it to 0 and locks
                    // the editor, so a row without rounding keeps RoundTo at 0.
                    tbIsRoundingTypeTo.Value = 0;
                    tbIsRoundingTypeTo.Enabled = true;
                }
                else if (rbIsRoundingType.CheckState == CheckState.Unchecked)
                {
                    tbIsRoundingTypeTo.Value = 0;
                    tbIsRoundingTypeTo.Enabled = false;
                }
            }
        }

        #endregion

        #region is automatic

        /// <summary>
        /// Same guard as the rounding handler: reacts only to user changes while editing.
        /// </summary>
        private void rbIsAutomaticCard_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIsAutomaticCard.Enabled)
            {
                if (rbIsAutomaticCard.CheckState == CheckState.Checked)
                {
                    // Selection is cleared in both branches, so toggling the box never carries an
                    // old auto-target type into the row.
                    cbIsAutomaticCard.SelectedRow = null;
                    cbIsAutomaticCard.ActiveRow = null;
                    cbIsAutomaticCard.Enabled = true;
                }
                else if (rbIsAutomaticCard.CheckState == CheckState.Unchecked)
                {
                    cbIsAutomaticCard.SelectedRow = null;
                    cbIsAutomaticCard.ActiveRow = null;
                    cbIsAutomaticCard.Enabled = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows Id, PayType, IsBetalingsKort and FinansKonto in the auto-card dropdown, hides the
        /// rest, and allows a single row selection.
        /// </summary>
        private void cbIsAutomaticCard_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_number = 0;

            this.gridBetalType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.filter_trim(band.Columns[x]);
            }

            column_number = column_number + 1;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = column_number;
            band.Columns["Id"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Id"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 100;
            band.Columns["PayType"].Header.VisiblePosition = column_number;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["PayType"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["IsBetalingsKort"].Header.Caption = "BK";
            band.Columns["IsBetalingsKort"].Width = 50;
            band.Columns["IsBetalingsKort"].Header.VisiblePosition = column_number;
            band.Columns["IsBetalingsKort"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["IsBetalingsKort"].Hidden = false;
            band.Columns["IsBetalingsKort"].SortIndicator = SortIndicator.Disabled;
            band.Columns["IsBetalingsKort"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["IsBetalingsKort"].CellActivation = Activation.NoEdit;

            column_number = column_number + 1;
            band.Columns["FinansKonto"].Header.Caption = "Konto";
            band.Columns["FinansKonto"].Width = 120;
            band.Columns["FinansKonto"].Header.VisiblePosition = column_number;
            band.Columns["FinansKonto"].Hidden = false;
            band.Columns["FinansKonto"].SortIndicator = SortIndicator.Disabled;
            band.Columns["FinansKonto"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FinansKonto"].CellActivation = Activation.NoEdit;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Hands the fixed key "Test" with payment and card-receipt types to
        /// DkExeFunc.ReadAndSaveFile.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            Landaro.Functions.DkExeFunc.ReadAndSaveFile("Test", Landaro.Utilities.DKEXEFileTypes.Payment, Landaro.Utilities.DKEXEBonType.BetalingsKort);
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // The literal amount for this run of the card terminal routine.
            decimal desimal_amount = 80.65m;
            Landaro.Functions.DkExeFunc.RunDKEXE(desimal_amount);

            // Reads the terminal's XML reply into a table and passes it with the same "Test" key
            // to the return-code handler.
            DataTable dt_PayCard_return = Landaro.Functions.DkExeFunc.ReadDkExeXml();
            Landaro.Reports.DKEXEHandle.HandleReturnCode(dt_PayCard_return, "Test");

            // Clearing the source first makes the grid drop the previous result's columns before
            // binding the new table.
            this.ultraGrid1.DataSource = null;
            this.ultraGrid1.DataSource = dt_PayCard_return;
     
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Loads the data stored under "Test"; nothing happens when no rows come back.
            DataTable dt = Landaro.DAL.DBPosFunc.GetPosBonPayData("Test");
            if (dt.Rows.Count > 0)
            {
                // The first row's FileDataText is shown raw in the fixed-width text box.
                this.richTextBox1.Text = dt.Rows[0]["FileDataText"].ToString();

                string reportType = "dk";
                Landaro.Reports.ReportDetail reportDetail = new Reports.ReportDetail(null, "PosBetalingsKort", null, null, null, reportType);
                DataTable _dt1 = Landaro.DAL.DBPosFunc.GetPosBonPayData("Test");

                foreach (DataRow dr in _dt1.Rows)
                {
                    Landaro.Reports.ReportEditor reportEditor = new Landaro.Reports.ReportEditor(false, true, 6, false, "", "System");

                    if (reportEditor.PrintPosBetalingsKort(dr["Id"].ToString(), "Test", "", ""))
                    {
                    }
                    else
                    {
                    }

                }
            }

        }

        /// <summary>
        /// F5 search on the account-number combos (cbFinansKonto, cbFinansModKonto), matched on
        /// KontoNr. It runs only when the combo is not read-only, which holds only during add or
        /// edit.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo cb = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                if (cb.ReadOnly == false)
                {

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                    // Loads the accounts again only when the shared table is empty, so repeated F5
                    // presses reuse the table loaded in Load.
                    if (_dtFinans.Rows.Count == 0)
                        _dtFinans = DBFinansKontiFunc.GetAllFianskonti();

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    DialogResult dlgResult = DialogResult.None; ;
                    // The search starts from the combo's current text; dlgResult is passed by ref
                    // and set by the search dialog.
                    string return_value1 = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, cb.Text, ref dlgResult, "KontoNr");

                    if (dlgResult == DialogResult.OK)
                    {
                        // The combo is changed only when the dialog was confirmed and returned a
                        // value. Setting Text lets the combo's own binding write the account to
                        // FinansKonto or FinansModKonto.
                        if (return_value1 != "")
                            cb.Text = return_value1;
                    }


                }
            }
        }

        /// <summary>
        /// Same flow as account_KeyDown, for the account-name combos (cbFinansNavn,
        /// cbFinansModNavn), matching on Beskrivelse instead of KontoNr.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo cb = (UltraCombo)sender;
            if (e.KeyCode == Keys.F5)
            {
                if (cb.ReadOnly == false)
                {

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                    if (_dtFinans.Rows.Count == 0)
                        _dtFinans = DBFinansKontiFunc.GetAllFianskonti();

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    DialogResult dlgResult = DialogResult.None; ;
                    string return_value1 = Landaro.Functions.F5_search.search_of_accounts(_dtFinans, cb.Text, ref dlgResult, "Beskrivelse");

                    if (dlgResult == DialogResult.OK)
                    {
                        if (return_value1 != "")
                            cb.Text = return_value1;
                    }


                }
            }
        }

        /// <summary>
        /// Applies the shared override settings to the result grid each time a new table is bound
        /// to it.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings(ultraGrid1, true, true, true, false, null, null);
        }

    }
}
