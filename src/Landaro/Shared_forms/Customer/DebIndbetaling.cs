/*
 * Maintains a list of customer payment methods. On load it reads the methods into a DataSet and
 * shows them in a grid on the first tab ("Liste"). The same BindingSource drives both the grid and
 * the read-only editors on the second tab ("Indstillinger"), so the editors always show the
 * current grid row. The ribbon tools switch between browse mode and edit mode: "add" and "edit"
 * unlock the group box and open the settings tab, while "save", "cancel" and "delete" lock it
 * again and go back to the list. The finance-account number and name combos share one table and
 * keep each other's selected row in step, and F5 in either combo opens an account search.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Reports;
using ToolLib;
using TouchKeyBoard;

namespace Landaro.Shared_forms.Customer
{
    public partial class DebIndbetaling : System.Windows.Forms.Form
    {
        #region Public Variable
        /// <summary>
        /// Holds the small loader shown while F5 prepares the account search. It is replaced and
        /// disposed on each search.
        /// </summary>
        public Utilities.Loader.WaitFormSmall _runWaitForm;
        #endregion
        #region Private Variable       
        /// <summary>
        /// Payment-method rows as loaded. They are added to _dsDebIndbetal, so edits to this table
        /// go through the DataSet that is saved, cancelled and deleted from.
        /// </summary>
        DataTable _dtDebIndbetal = new DataTable();
        DataSet _dsDebIndbetal = new DataSet();
        /// <summary>
        /// Shared currency manager for the grid and every bound editor. Moving its current row
        /// moves all of them together.
        /// </summary>
        BindingSource _bsDebIndbetal = new BindingSource();
        /// <summary>
        /// Finance accounts bound to both cbDebIndbFinansKonto and cbKontoNavn. Because both combos
        /// list the same table, a row index in one combo names the same account in the other.
        /// </summary>
        DataTable _dtFinansKonti = new DataTable();
        DataTable dt_PaymentCardType = new DataTable();
        DataTable _dtKasseKladder = new DataTable();
        #endregion

        #region Init form
        /// <summary>
        /// Sets the shared language prefix to "GB" before the ribbon tab for this form is built
        /// from the form's Name.
        /// </summary>
        public DebIndbetaling()
        {
            InitializeComponent();
            Functions.StyleLayout.InitializeControlsLayout(Controls);
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// KeyPreview lets DebIndbetaling_KeyDown see keys before the focused control does, so
        /// general shortcuts work anywhere on the form.
        /// </summary>
        private void DebIndbetaling_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;         
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Blue;
           
            // The lookup combos get their data sources before BindingFields runs. This lets their
            // bound Value (an account number or journal id) be matched against ValueMember when
            // the first row is read.
            _dtFinansKonti = DBFinansKontiFunc.GetAllFianskontiList();
            this.cbDebIndbFinansKonto.DataSource = _dtFinansKonti;
            this.cbDebIndbFinansKonto.DisplayMember = "KontoNr";
            this.cbDebIndbFinansKonto.ValueMember = "KontoNr";
            // Same DataTable as the number combo, but showing the description. This shared source
            // is what keeps row indices equal in the two RowSelected handlers.
            this.cbKontoNavn.DataSource = _dtFinansKonti;
            this.cbKontoNavn.DisplayMember = "Beskrivelse";
            this.cbKontoNavn.ValueMember = "KontoNr";

            _dtKasseKladder = DBKassekladderFunc.GetKladder();
            this.cbDebIndbKladdeId.DataSource = _dtKasseKladder;
            this.cbDebIndbKladdeId.DisplayMember = "Kladdenavn";
            this.cbDebIndbKladdeId.ValueMember = "id";                       

            Landaro.Utilities.PaymentCardType _PaymentCardEnum = new Landaro.Utilities.PaymentCardType();
            // The payment card enum becomes a table with Id and Description columns, so OcrArtId
            // values select the matching enum member in the combo.
            dt_PaymentCardType = Utilities.SystemEnums.EnumToDataTable(_PaymentCardEnum.GetType());
            this.cbIndbetalArt.DataSource = dt_PaymentCardType;
            this.cbIndbetalArt.DisplayMember = "Description";
            this.cbIndbetalArt.ValueMember = "Id";            

            _dtDebIndbetal = DBDebitorFunc.GetDebitorIndbetalAll();        
            // The loaded table must be named "DebIndbetal", because the DataMember below and every
            // Tables["DebIndbetal"] lookup in the tool handler use that name.
            _dsDebIndbetal.Tables.Add(_dtDebIndbetal);
            // Marks the loaded rows unchanged, so only rows added or edited afterwards count as
            // pending changes.
            _dsDebIndbetal.AcceptChanges();
            _bsDebIndbetal.DataSource = _dsDebIndbetal;
            _bsDebIndbetal.DataMember = "DebIndbetal";
            gridIndbetaling.SetDataBinding(_bsDebIndbetal, "");
            BindingFields();
        }

        /// <summary>
        /// Binds each settings editor to one column of the current payment method. ReadValue pulls
        /// the current row's value in at once, instead of waiting for the first position change.
        /// </summary>
        private void BindingFields()
        {
            tbDebIndbMaade.DataBindings.Add("Text", _bsDebIndbetal, "Navn").ReadValue();
            tbDebIndblText.DataBindings.Add("Text", _bsDebIndbetal, "Beskrivelse").ReadValue();
            tbDebIndbDebNr.DataBindings.Add("Text", _bsDebIndbetal, "AntalDebKonto").ReadValue();
            tbDebIndbFakNr.DataBindings.Add("Text", _bsDebIndbetal, "AntalFaktura").ReadValue();
            tbDebIndbMax.DataBindings.Add("Text", _bsDebIndbetal, "AntalMax").ReadValue();
            cbDebIndbFinansKonto.DataBindings.Add("Value", _bsDebIndbetal, "FinansKonto").ReadValue();
            cbDebIndbKladdeId.DataBindings.Add("Value", _bsDebIndbetal, "KasseKladdeId").ReadValue();
            tbDebIndbBogfoerText.DataBindings.Add("Text", _bsDebIndbetal, "BogforingsTekst").ReadValue();
            cbIndbetalArt.DataBindings.Add("Value", _bsDebIndbetal, "OcrArtId").ReadValue();
            // OcrLinje is the only binding with formatting on and OnValidation update mode. The
            // check box value is written back to the row when the control validates, and a DBNull
            // column is formatted rather than assigned raw.
            cbDanOCRLinje.DataBindings.Add("Checked", _bsDebIndbetal, "OcrLinje", true, DataSourceUpdateMode.OnValidation).ReadValue(); 
            tbCreditorNoOCR.DataBindings.Add("Text", _bsDebIndbetal, "CreditorNoOCR").ReadValue();
           
            //BANK
            tb_bank_name.DataBindings.Add("Text", _bsDebIndbetal, "bank_name").ReadValue();
            tb_bank_account.DataBindings.Add("Text", _bsDebIndbetal, "bank_account").ReadValue();   
            tb_bank_iban.DataBindings.Add("Text", _bsDebIndbetal, "bank_iban").ReadValue();   
            tb_bank_switft.DataBindings.Add("Text", _bsDebIndbetal, "bank_switft").ReadValue();
        }

        /// <summary>
        /// Hides every column in the first band, then shows only Navn, Beskrivelse and FinansKonto.
        /// Any new column from the data source therefore stays hidden unless it is added here.
        /// </summary>
        private void gridIndbetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {            
            short colNumber = 0;
            gridIndbetaling.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridIndbetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            gridIndbetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Each column is also assigned in turn to GridFilter.@default; after the loop it
                // holds the last column of the band.
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = band.Columns[i];
            }
            #region Indbetaling id 1
            // colNumber goes 1, 2, 3 across the three blocks, which sets the left-to-right order
            // Navn, Beskrivelse, Konto.
            colNumber = ++colNumber;            
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 60;            
            band.Columns["Navn"].Header.VisiblePosition = colNumber;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            #region Indbetaling beskrivelse
            colNumber = ++colNumber;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 60;
            band.Columns["Beskrivelse"].Header.VisiblePosition = colNumber;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            #endregion
            #region Indbetaling finanskonto
            colNumber = ++colNumber;
            band.Columns["FinansKonto"].Header.Caption = "Konto";
            band.Columns["FinansKonto"].Width = 60;
            band.Columns["FinansKonto"].Header.VisiblePosition = colNumber;
            band.Columns["FinansKonto"].Hidden = false;
            band.Columns["FinansKonto"].CellAppearance.TextHAlign = HAlign.Center;
            #endregion
            // Clicking a cell selects the whole row, which the "delete" tool needs: it acts only
            // when exactly one row is selected.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(gridIndbetaling, true, true, true, false, null, null);
        }
        
        private void DebIndbetaling_KeyDown(object sender, KeyEventArgs e)
        {
          shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });
        }
        #endregion
        #region Main Menu Handling
        /// <summary>
        /// Tool keys are compared in lower case. A tool whose key matches none of the cases does
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                #region Add
                // Add locks add/edit/delete and unlocks save/cancel until the new row is saved or
                // cancelled.
                case "add":
                    /// Set buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    /// Set active tab
                    if (this.tcIndbetaling.SelectedTab.Index != 1)
                    {
                        this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[1];
                        this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[1];
                    }
                    /// Initialize state text fields
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebBetaling, "enable");
                    /// Initialize data
                    DataRow dr = this._dsDebIndbetal.Tables["DebIndbetal"].NewRow();
                    dr["Company"] = Utilities.GlobalVar.ActiveId;
                    dr["Navn"] = "";
                    dr["Beskrivelse"] = "";
                    dr["AntalDebKonto"] = 0;
                    dr["AntalFaktura"] = 0;
                    dr["AntalMax"] = 0;
                    dr["FinansKonto"] = DBNull.Value;
                    dr["KasseKladdeId"] = DBNull.Value;
                    dr["BogforingsTekst"] = "";
                    dr["OcrArtId"] = -1;       
                    dr["OcrLinje"] = false;
                    dr["CreditorNoOCR"] = "";
                    // Rows.Add appends the row to the bound table. The next lines then activate
                    // the last grid row, relying on the new row being shown last so that the
                    // settings editors move onto it.
                    this._dsDebIndbetal.Tables["DebIndbetal"].Rows.Add(dr);                    
                    gridIndbetaling.Rows[gridIndbetaling.Rows.Count - 1].Activate();
                    gridIndbetaling.Rows[gridIndbetaling.Rows.Count - 1].Selected = true;
                    this.gridIndbetaling.Refresh();
                    break;
                #endregion
                #region Save
                case "save":
                    Cursor.Current = Cursors.WaitCursor;
                    // Saving passes the BindingSource, the DataSet, the table name, the success
                    // value (On) and the key column "Id" to the shared helper. The buttons and
                    // tabs below are reset whatever that call returns.
                    DbFunctionsAll.DoInsertUpdateCancel("save", this._bsDebIndbetal, this._dsDebIndbetal, "DebIndbetal", (int)GeneralDatabaseIntegerReturnValue.On, true, "Id");
                    /// Set buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    /// Initialize state text fields
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebBetaling, "");
                    /// Set active tab
                    if (this.tcIndbetaling.SelectedTab.Index != 0)
                    {
                        this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[0];
                        this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[0];
                    }
                    break;
                #endregion
                #region Edit
                // Edit uses the same button state as add, but works on the row that is already
                // current instead of appending one.
                case "edit":
                    /// Set buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    /// Initialize state text fields
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebBetaling, "enable");
                    /// Set active tab
                    if (this.tcIndbetaling.SelectedTab.Index != 1)
                    {
                        this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[1];
                        this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[1];
                    }
                    // This runs after the group box is set to "enable". When OCR is off, the OCR
                    // fields are then locked again so only the general fields can be edited.
                    // cbDanOCRLinje_CheckStateChanged unlocks them if OCR is switched on.
                    if(cbDanOCRLinje.Checked == false)
                    {
                        this.cbIndbetalArt.ReadOnly = true;
                        this.tbDebIndbMax.ReadOnly = true;
                        this.tbDebIndbDebNr.ReadOnly = true;
                        this.tbDebIndbFakNr.ReadOnly = true;
                        this.tbCreditorNoOCR.ReadOnly = true;
                    }
                    break;
                #endregion
                #region Delete
                case "delete":
                    // Deletion needs both an active row and exactly one selected row. Otherwise
                    // the code falls through to the button reset without deleting.
                    if (gridIndbetaling.ActiveRow != null && this.gridIndbetaling.Selected.Rows.Count == 1)
                    {
                        if (Utilities.LandaroMessageBox.Show("Vil du slette Nr. ( [" + gridIndbetaling.ActiveRow.Cells["Navn"].Value.ToString() + "] " + gridIndbetaling.ActiveRow.Cells["Beskrivelse"].Value.ToString() + " ) ?",
                        " www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The row to delete comes from the BindingSource's current item, not
                            // from the grid row. Its position in the DataSet table is what
                            // DoDelete receives.
                            DataRow drCurrent = ((DataRowView)this._bsDebIndbetal.Current).Row;
                            int rowIndexCurrent = this._dsDebIndbetal.Tables["DebIndbetal"].Rows.IndexOf(drCurrent);
                            if (ToolLib.DbFunctionsAll.DoDelete((System.Data.DataTable)this._dsDebIndbetal.Tables["DebIndbetal"], rowIndexCurrent, "Id") == (int)Utilities.GeneralDatabaseIntegerReturnValue.On)
                            {
                                // The position of the row above is taken before the delete so the
                                // selection can move up one. For example, deleting the row at list
                                // index 3 activates row 2, and deleting the first row (rowPos -1)
                                // activates nothing.
                                int rowPos = gridIndbetaling.ActiveRow.ListIndex - 1;                                
                                this._dsDebIndbetal.Tables["DebIndbetal"].Rows[rowIndexCurrent].Delete();
                                if (rowPos >= 0)
                                {
                                    gridIndbetaling.Rows[rowPos].Activate();
                                    gridIndbetaling.Rows[rowPos].Selected = true;
                                }
                                // AcceptChanges removes the deleted row from the table for good,
                                // so later saves do not see it as a pending deletion.
                                this._dsDebIndbetal.AcceptChanges();
                            }
                        }
                    }
                    /// Set buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    if (this.tcIndbetaling.SelectedTab.Index != 0)
                    {
                        this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[0];
                        this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[0];
                    }
                    break;
                #endregion
                #region Cancel
                case "cancel":
                    // Cancel hands the same arguments to the shared helper as save, with "Cancel"
                    // as the action, so the helper decides how pending changes are dropped.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsDebIndbetal, this._dsDebIndbetal, "DebIndbetal", (int)GeneralDatabaseIntegerReturnValue.On, true, "Id");
                    /// Set buttons
                    this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    /// Set active tab
                    if (this.tcIndbetaling.SelectedTab.Index != 0)
                    {
                        this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[0];
                        this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[0];
                    }
                    /// Initialize state text fields
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbDebBetaling, "");
                    break;
                #endregion
                #region Exit
                case "exitform":
                    this.Close();
                    break;
                    #endregion
            }
        }
        #endregion  
        private void gridIndbetaling_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking a real row (index not -1) opens the settings tab to show that row.
            // Nothing happens if that tab is already shown.
            if (this.gridIndbetaling.ActiveRow != null && this.gridIndbetaling.ActiveRow.Index != -1 && this.tcIndbetaling.SelectedTab.Index != 1)
            {
                this.tcIndbetaling.SelectedTab = this.tcIndbetaling.Tabs[1];
                this.tcIndbetaling.ActiveTab = this.tcIndbetaling.Tabs[1];
            }
        }             
       
        /// <summary>
        /// When the card-type dropdown closes with a row active, the Max field is filled from that
        /// type's digit count. A value that is null or not a number parses to 0 and is looked up as
        /// type 0.
        /// </summary>
        private void cbIndbetalArt_AfterCloseUp(object sender, EventArgs e)
        {
            if (this.cbIndbetalArt.ActiveRow != null)
            {
                int _type;
                int.TryParse(Convert.ToString(cbIndbetalArt.Value), out _type);
                PaymentCardType _ptype = (PaymentCardType)_type;
                this.tbDebIndbMax.Text = Functions.global.PaymentCardTypeMaxCiffer(_ptype).ToString();
            }
        }                

        private void cbDebIndbFinansKonto_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // The partner combo's handler is detached first. Otherwise selecting its row would
            // fire cbKontoNavn_RowSelected, which would select back here and loop.
            this.cbKontoNavn.RowSelected -= new RowSelectedEventHandler(this.cbKontoNavn_RowSelected);
            try
            {
                // The index is reused directly in cbKontoNavn because both combos list
                // _dtFinansKonti in the same order.
                if (cbDebIndbFinansKonto.SelectedRow.Index > -1)
                {
                    int _index = this.cbDebIndbFinansKonto.SelectedRow.Index;
                    cbKontoNavn.Rows[_index].Activate();
                    cbKontoNavn.Rows[_index].Selected = true;
                }
            }
            catch { }
            this.cbKontoNavn.RowSelected += new RowSelectedEventHandler(this.cbKontoNavn_RowSelected);
        }

        /// <summary>
        /// Mirror of cbDebIndbFinansKonto_RowSelected: picking an account by name selects the same
        /// row index in the number combo. The handler in that direction is detached while this
        /// runs.
        /// </summary>
        private void cbKontoNavn_RowSelected(object sender, RowSelectedEventArgs e)
        {
            this.cbDebIndbFinansKonto.RowSelected -= new RowSelectedEventHandler(this.cbDebIndbFinansKonto_RowSelected);
            try
            {
                if (cbKontoNavn.SelectedRow.Index > -1)
                {
                    int _index = this.cbKontoNavn.SelectedRow.Index;
                    cbDebIndbFinansKonto.Rows[_index].Activate();
                    cbDebIndbFinansKonto.Rows[_index].Selected = true;
                }
            }
            catch { }
            this.cbDebIndbFinansKonto.RowSelected += new RowSelectedEventHandler(this.cbDebIndbFinansKonto_RowSelected);
        }

        private void cbDanOCRLinje_CheckStateChanged(object sender, EventArgs e)
        {
            // The Enabled check ignores check changes while the box is disabled, such as values
            // pushed by data binding when another row becomes current. Only a user toggle in edit
            // mode resets the OCR fields.
            if (this.cbDanOCRLinje.Enabled == true)
            {
                // Both branches clear the card type and set Max, Debitor and Bilag to "0" and the
                // creditor number to empty. Checking unlocks those fields and focuses the card
                // type; unchecking locks them again.
                if (this.cbDanOCRLinje.Checked == true)
                {
                    this.cbIndbetalArt.Value = null;
                    this.tbDebIndbMax.Text = "0";
                    this.tbDebIndbDebNr.Text = "0";
                    this.tbDebIndbFakNr.Text = "0";
                    this.tbCreditorNoOCR.Text = "";
                    this.cbIndbetalArt.ReadOnly = false;
                    this.tbDebIndbMax.ReadOnly = false;
                    this.tbDebIndbDebNr.ReadOnly = false;
                    this.tbDebIndbFakNr.ReadOnly = false;
                    this.tbCreditorNoOCR.ReadOnly = false;
                    this.cbIndbetalArt.Focus();
                }
                else if (this.cbDanOCRLinje.Checked == false)
                {
                    this.cbIndbetalArt.Value = null;
                    this.tbDebIndbMax.Text = "0";
                    this.tbDebIndbDebNr.Text = "0";
                    this.tbDebIndbFakNr.Text = "0";
                    this.tbCreditorNoOCR.Text = "";
                    this.cbIndbetalArt.ReadOnly = true;
                    this.tbDebIndbMax.ReadOnly = true;
                    this.tbDebIndbDebNr.ReadOnly = true;
                    this.tbDebIndbFakNr.ReadOnly = true;
                    this.tbCreditorNoOCR.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// F5 search on the account-number combo, active only when the combo is editable. The
        /// account table is fetched again only if it has no rows.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;
            
            if (e.KeyCode == Keys.F5 && cb.ReadOnly == false)
            {
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                if (_dtFinansKonti.Rows.Count == 0)
                {
                    _dtFinansKonti = DBFinansKontiFunc.GetAllFianskontiList();
                }

                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dr = DialogResult.None;
                // The search is keyed on "KontoNr", with the combo's current text as the starting
                // value. Only a non-empty result confirmed with OK replaces the combo text.
                string _s = Landaro.Functions.F5_search.search_of_accounts(_dtFinansKonti, cb.Text, ref _dr, "KontoNr");
                if (_dr == DialogResult.OK && _s != "")
                {
                    cb.Text = _s;
                }
            }
        }

        /// <summary>
        /// Same flow as account_KeyDown for the account-name combo. The only difference is that the
        /// search works on the "Beskrivelse" column, so the chosen description is written into the
        /// combo text.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && cb.ReadOnly == false)
            {
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Konti ]..", 100);
                if (_dtFinansKonti.Rows.Count == 0)
                {
                    _dtFinansKonti = DBFinansKontiFunc.GetAllFianskontiList();
                }

                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _dr = DialogResult.None;
                string _s = Landaro.Functions.F5_search.search_of_accounts(_dtFinansKonti, cb.Text, ref _dr, "Beskrivelse");
                if (_dr == DialogResult.OK && _s != "")
                {
                    cb.Text = _s;
                }
            }
        }

        /// <summary>
        /// Delete key on the grid, only when the active row is a real row.
        /// </summary>
        private void gridIndbetaling_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.gridIndbetaling.ActiveRow != null && this.gridIndbetaling.ActiveRow.Index != -1)
                {
                    // While a cell is being edited, the key is left unhandled so it deletes text
                    // in the cell.
                    if(gridIndbetaling.ActiveCell != null && this.gridIndbetaling.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else if (gridIndbetaling.ActiveRow != null && this.gridIndbetaling.Selected.Rows.Count == 1)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!",
                                                            "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
    }
}
