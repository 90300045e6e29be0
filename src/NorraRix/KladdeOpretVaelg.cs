/*
 * Lets the user pick a cash journal from a grid, create or edit its settings, delete one that has
 * no entries, or open it in a journal window. Load puts the journal table into a DataSet, wraps it
 * in a BindingSource, and binds both the grid and the settings editors to it. The grid's active
 * row is therefore the row that every editor and most toolbar actions work on. The toolbar handler
 * runs a small mode cycle: add or edit enables the settings groups and switches to the settings
 * tab, and save or cancel locks them again and returns to the list. Opening reads the lock state
 * from the database, writes a lock, shows a journal window and closes this form, while
 * _selectedNow carries a grid row index from add, edit or delete to SelectInGrid.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using MenuToolLib;
using ToolLib;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using Infragistics.Win.UltraWinTabControl;

using Utilities = Landaro.Utilities;
using MenuClass = MenuToolLib.MenuClass;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
namespace NorraRix
{
    public class KladdeOpretVaelg : Form
    {
        /// <summary>
        /// Each F5 search in cb_fast_mkonto_KeyDown replaces this with a new wait window and
        /// disposes it once the account list is ready.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Load replaces this with the table from DBKassekladderFunc.GetKladder. Only that returned
        /// table is added to _dsKasseKladder.
        /// </summary>
        DataTable _dtKasseKladder = new DataTable();
        DataTable _dtNummerSerie = new DataTable();
        DataTable _dtBeholdningsKonti = new DataTable();
        DataTable _dtBeholdningsKontiFaste = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtDebitor = new DataTable();
        DataTable _dtKreditor = new DataTable();
        /// <summary>
        /// Holds the journal table under the name KasseKladder. Save, cancel and delete all reach
        /// the table through that name, and AcceptChanges on this DataSet resets the change
        /// baseline.
        /// </summary>
        DataSet _dsKasseKladder = new DataSet();
        /// <summary>
        /// This is the single source of the current row. The grid, every editor bound in
        /// BindingFelter, and the save and delete cases all read that row through it.
        /// </summary>
        BindingSource _bsKasseKladder = new BindingSource();
        /// <summary>
        /// Holds a grid row index to reselect, or -1 for none. Add and edit store the active row,
        /// and delete stores the row above the deleted one. Every path that uses the index resets
        /// it to -1 afterwards.
        /// </summary>
        int _selectedNow = -1;
		/// <summary>
		/// Stays true while no checkbox handler is running. The Keep and Standing handlers set it
		/// to false around their own programmatic Checked change.
		/// </summary>
		bool first_click = true;
  
        /// <summary>
        /// The designer layout is built first, so ultraToolbarsManager1 exists by the time
        /// CreateTab receives it.
        /// </summary>
        public KladdeOpretVaelg()
        {
            InitializeComponent();
            // The app path and the "GB" language prefix are set before CreateTab builds this
            // window's toolbar tab.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// _dtFinans is loaded here, before Shown calls cb_fast_mkonto_build, which hands that
        /// table to the offset account combo.
        /// </summary>
        private void KladdeOpretVaelg_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form-level shortcut handler see keys before the focused control
            // does.
            KeyPreview = true;
            // Only the series of the Finans module are fetched. ClearNummerSerieTable then drops
            // the INT entries before the combo shows the list.
            _dtNummerSerie = BookingFuncs.GetAllNummerSerieByModule("Finans");
            ClearNummerSerieTable();
            // SerieNavn serves as both the shown text and the stored value, so the combo stores
            // the series name itself.
            cbNummerSerieName.DataSource = _dtNummerSerie;
            cbNummerSerieName.DisplayMember = "SerieNavn";
            cbNummerSerieName.ValueMember = "SerieNavn";
            _dtKasseKladder  = DBKassekladderFunc.GetKladder();
            // DataMember and all later lookups use the table name "KasseKladder", so the table
            // returned here must carry that name.
            _dsKasseKladder.Tables.Add(_dtKasseKladder);
            // AcceptChanges sets the loaded rows as the unchanged baseline, so only later edits
            // count as changes when saving.
            _dsKasseKladder.AcceptChanges();
            // A new BindingSource replaces the one created with the field. The grid and
            // BindingFelter both use this new instance.
            _bsKasseKladder = new BindingSource();
            _bsKasseKladder.DataSource = _dsKasseKladder;
            _bsKasseKladder.DataMember = "KasseKladder";
            _dtFinans = DBFinansKontiFunc.GetAllFianskontiList();
            // The grid binds through the BindingSource. The grid's active row and the editors
            // bound in BindingFelter then follow the same current row.
            gridKasseKladder.SetDataBinding(_bsKasseKladder, "");
            // BindingFelter runs after the grid is bound, so the editors attach to the same
            // BindingSource whose position the grid now controls.
            BindingFelter();
        }

        /// <summary>
        /// Each key that reaches the form is wrapped together with the form name and handed to the
        /// shared shortcut runner. That runner receives the original KeyEventArgs, so whether the
        /// key is consumed is up to it.
        /// </summary>
        private void KladdeOpretVaelg_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts k = new Landaro.Utilities.shortcuts();
            k.name = this.Name;
            k.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(k);
        }

        /// <summary>
        /// Selection is cleared and rebuilt after the form is visible, so row 0 starts both active
        /// and selected. With no rows, the active row stays null, and edit and open stay disabled.
        /// </summary>
        private void KladdeOpretVaelg_Shown(object sender, EventArgs e)
        {   this.Focus();
            gridKasseKladder.Selected.Rows.Clear();
            gridKasseKladder.ActiveRow = null;
            if ( gridKasseKladder.Rows.Count>0 )
            { 
                gridKasseKladder.Rows[0].Activate();
                gridKasseKladder.Rows[0].Selected = true;
                // Edit and open are enabled only while a row exists to act on.
                MenuClass.ToolbarManagerEnableDisable("edit|vaelgkladde", "", ultraToolbarsManager1);
            }
            else
            { MenuClass.ToolbarManagerEnableDisable("", "edit|vaelgkladde", ultraToolbarsManager1); }
            gridKasseKladder.Focus();
			
			// The fixed offset combo layout is built here and again in its InitializeLayout, so it
			// is set up whether or not the layout event has fired before Shown.
			cb_fast_mkonto_build();
        }

        /// <summary>
        /// Tool keys are lowercased before matching, so a key such as VaelgKladde reaches the
        /// vaelgkladde case. A key with no matching case falls through the switch and changes
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "vaelgkladde":
                    {
                        OpenThisKladde();
                        break;
                    }
                case "exitform":
                    {
                        Close();
                        break;
                    }
                case "delete":
                    {
                        // All tools are disabled while the confirmation dialog is up, so no other
                        // action can start on the same row. They are re-enabled below according to
                        // the row count.
                        MenuClass.ToolbarManagerEnableDisable("", "add|edit|delete|vaelgkladde|exitform|save|cancel|saveandvaelgkladde",
                                                                ultraToolbarsManager1);
                        // The delete needs both an active row and exactly one selected row. A row
                        // that is active but not selected gets the message in the else branch.
                        if (gridKasseKladder.ActiveRow != null && gridKasseKladder.Selected.Rows.Count == 1)
                        {
                            // DataIn is not a database column. It is added in InitializeLayout and
                            // filled per row in InitializeRow. A journal that already holds
                            // entries cannot be deleted from this window.
                            if (!(bool) gridKasseKladder.ActiveRow.Cells["DataIn"].Value)
                            {
                                DialogResult dlg = DialogResult.No;
                                dlg =
                                    MessageBox.Show("Vil du slette " +
                                                    gridKasseKladder.ActiveRow.Cells["Kladdenavn"].Value + "?",
                                                    " www.ledgerhouse.example", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question,
                                                    MessageBoxDefaultButton.Button1);
                                if (dlg == DialogResult.Yes)
                                {
                                    _selectedNow = -1;
                                    // The row comes from the BindingSource's current item, and its
                                    // position is then looked up in the DataTable. So index is a
                                    // table index, not a grid row index.
                                    DataRow dr = ((DataRowView) _bsKasseKladder.Current).Row;
                                    // Example: with five rows and the fourth (index 3) current,
                                    // _selectedNow becomes 2. After the delete, SelectInGrid
                                    // activates row 2 among the four remaining rows.
                                    int index = _dsKasseKladder.Tables["KasseKladder"].Rows.IndexOf(dr);
                                    // Selection moves to the row above the deleted one. Deleting
                                    // the first row gives -1, and SelectInGrid then falls back to
                                    // row 0.
                                    _selectedNow = index - 1;
                                    // DoDelete receives the table, the row index and the key
                                    // column name Id. Its return value alone decides whether the
                                    // local row is removed.
                                    int ret = DbFunctionsAll.DoDelete(_dsKasseKladder.Tables["KasseKladder"], index, "Id");
                                    if (ret == 1)
                                    {
                                        // The local row is removed only when DoDelete reports 1.
                                        // AcceptChanges then drops it for good, so a later save
                                        // does not send it to the database again.
                                        _dsKasseKladder.Tables["KasseKladder"].Rows[index].Delete();
                                        _dsKasseKladder.AcceptChanges();
                                        // SelectInGrid already enables or disables edit and open
                                        // by row count. The calls after the outer if then set the
                                        // complete tool state once more.
                                        SelectInGrid();
                                        _selectedNow = -1;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Kladden indeholder poster, og kan ikke slettes her!\nÅben kladden for at slette!",
                                                    "www.ledgerhouse.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Kladden du vil slette, skal være markeret!", "www.ledgerhouse.example",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // Opening a journal is only offered while at least one row exists.
                        if (gridKasseKladder.Rows.Count>0)
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform",
                                                                    "save|cancel|saveandvaelgkladde",
                                                                    ultraToolbarsManager1);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform",
                                                                  "save|cancel|saveandvaelgkladde|vaelgkladde",
                                                                  ultraToolbarsManager1); 
                        }
                        break;
                    }
                case "add":
                    {    lbl_annex_no_current.Text = "Bilagsnr. start";
                         tbx_annex_no_current.Enabled = true;
                         // Remembers the row that was active before the add, so that cancel can
                         // return to it.
                         _selectedNow = -1;
                         if (gridKasseKladder.ActiveRow != null)
                         { _selectedNow = gridKasseKladder.ActiveRow.Index; }
                         // While adding, only save, cancel and save-and-open are offered. No
                         // second add, delete or open can start while the new row is unsaved.
                         MenuClass.ToolbarManagerEnableDisable("save|cancel|saveandvaelgkladde",
                                                               "add|edit|delete|vaelgkladde|refresh",
                                                               ultraToolbarsManager1);
                         // Both settings groups are enabled. The id and last booked date editors
                         // are then set back to read-only, so those two stay view-only even inside
                         // an enabled group.
                         DbFunctionsAll.SetMemGroupEnable(gb_KasseKaldde_settings, "enable");
                         DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "enable");
                         tbKladdeId.ReadOnly = true;
                         tbLastBookedDate.ReadOnly = true;

						 // Editing happens on the settings tab, so the view switches away from the
						 // list.
						 if (tcKasseKladder.SelectedTab.Index == 0) { tcKasseKladder.SelectedTab = tcKasseKladder.Tabs[1]; tcKasseKladder.ActiveTab = tcKasseKladder.Tabs[1]; }

                         // A new row gets defaults for every setting the settings tab binds. The
                         // name holds the user, time and date, so journals created in a row get
                         // different names.
                         DataRow dr = _dsKasseKladder.Tables["KasseKladder"].NewRow();
                         // The new journal gets the value of GlobalVar.ActiveId in its Company
                         // column.
                         dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                         // Example: user X at 14:05:33 gets a name of the form "Kladde (X)
                         // 14:05:33 [short date]", using the current culture's long time and short
                         // date formats.
                         dr["Kladdenavn"] = "Kladde (" + Landaro.Utilities.GlobalVar._CurrentUser + ") " + DateTime.Now.ToLongTimeString() + " [" + DateTime.Today.ToShortDateString() + "]"; ;
                         dr["UserName"] = "";
                         dr["InUse"] = false;
                         dr["Standing"] = false;
                         // Keep true with Standing false matches the rule kept by the two checkbox
                         // handlers, where a standing journal is always kept.
                         dr["Keep"] = true;
                         dr["LastBookedDate"] = DBNull.Value;
                         dr["NummerSerieName"] = "Bilagsnr";
                         dr["UdligningerPopup"] = true;
                         // MType and MKonto start as DBNull, meaning no fixed offset account.
                         // OpenThisKladde and cb_fast_mtype_ValueChanged both test for DBNull
                         // before they read these columns.
                         dr["MType"] = DBNull.Value;
                         dr["MKonto"] = DBNull.Value;
                         dr["valuta_col"] = false;
                         dr["dim_col"] = false;
                         _dsKasseKladder.Tables["KasseKladder"].Rows.Add(dr);
                         // The new row is the last grid row, and activating it makes it current in
                         // the BindingSource for the bound editors.
                         gridKasseKladder.Rows[gridKasseKladder.Rows.Count-1].Activate();
                         gridKasseKladder.Rows[gridKasseKladder.Rows.Count-1].Selected = true;
                         gridKasseKladder.Refresh();
                         // Focus goes to the name editor with its text selected, so typing
                         // replaces the generated name.
                         tbKladdeNavn.Focus();
                         tbKladdeNavn.SelectAll();
                         break; 
                    }
                case "save":
                    {   Cursor.Current = Cursors.WaitCursor;
                        // Moving focus to the group box ends editing in the bound editor. Its
                        // value is then written into the row before the save reads it.
                        gb_KasseKaldde_settings.Focus();
						DataRow _drSave = ((DataRowView)_bsKasseKladder.Current).Row;
                        int iRow = _dsKasseKladder.Tables["KasseKladder"].Rows.IndexOf(_drSave);
                        int currentPosition = _bsKasseKladder.Position;
                        // The saved row's index and position are read before saving, because the
                        // save can rebind and move the current row.
                        int ret = DbFunctionsAll.DoInsertUpdateCancel("save", _bsKasseKladder, _dsKasseKladder, "KasseKladder", 1,true, "id");
                        // The groups get an empty mode string here, where add and edit pass
                        // "enable".
                        DbFunctionsAll.SetMemGroupEnable(gb_KasseKaldde_settings, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");

						MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh",
                                                                "save|cancel|saveandvaelgkladde",
                                                                ultraToolbarsManager1);
                        // After saving, the view returns to the list tab.
                        if (tcKasseKladder.SelectedTab.Index == 1) { tcKasseKladder.SelectedTab = tcKasseKladder.Tabs[0]; tcKasseKladder.ActiveTab = tcKasseKladder.Tabs[0]; }
                        // Selecting the active row again and focusing the grid puts keyboard input
                        // back on the list.
                        if (gridKasseKladder.ActiveRow != null)
                        {
                            gridKasseKladder.ActiveRow.Selected=true;
                            gridKasseKladder.Focus();
                        }
                        _selectedNow = -1;
                        break;
                    }
                // Runs the same save steps as the save case, then opens the journal indirectly
                // through an ENTER keystroke sent to the grid.
                case "saveandvaelgkladde":
                    {   Cursor.Current = Cursors.WaitCursor;   
						// Same focus move as in "save", so the last edited value is in the row
						// before saving.
						gb_KasseKaldde_settings.Focus();
						DataRow _drSaveAndOpen = ((DataRowView)_bsKasseKladder.Current).Row;
                        int iRow = _dsKasseKladder.Tables["KasseKladder"].Rows.IndexOf(_drSaveAndOpen);
                        int currentPosition = _bsKasseKladder.Position;
                        int ret = DbFunctionsAll.DoInsertUpdateCancel("save", _bsKasseKladder, _dsKasseKladder, "KasseKladder", 1,true, "id");
						DbFunctionsAll.SetMemGroupEnable(gb_KasseKaldde_settings, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");
                        
						MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh",
                                                                "save|cancel|saveandvaelgkladde",
                                                                ultraToolbarsManager1);
                        if (tcKasseKladder.SelectedTab.Index == 1) { tcKasseKladder.SelectedTab = tcKasseKladder.Tabs[0]; tcKasseKladder.ActiveTab = tcKasseKladder.Tabs[0]; }
                        if (gridKasseKladder.ActiveRow != null)
                        {
                            gridKasseKladder.ActiveRow.Selected = true;
                            gridKasseKladder.Focus();
                            if (iRow == gridKasseKladder.ActiveRow.Index)
                            {
                                // The ENTER goes to the grid, whose KeyPress handler calls
                                // OpenThisKladde. It is sent only when the active row is still the
                                // row that was saved, so a reordered grid does not open another
                                // journal.
                                System.Windows.Forms.SendKeys.Send("{ENTER}");
                            }    
                        }
                        _selectedNow = -1;
                        break;
                    }
                case "edit":
                    {
                         // In edit mode the voucher field shows the last used number and stays
                         // read-only. In add mode it takes the starting number.
                         lbl_annex_no_current.Text = "Sidst brugte bilagsnr.";
                         tbx_annex_no_current.Enabled = false;
                         _selectedNow = -1;
                         // With no active row, the case ends here, before any tool, group or tab
                         // state changes.
                         if (gridKasseKladder.ActiveRow != null)
                         { _selectedNow = gridKasseKladder.ActiveRow.Index; }
                         else break;
                         
						 // The upper settings group is enabled only when the journal has no
						 // entries. The entry settings group is enabled in both cases.
						 if (!(bool)gridKasseKladder.ActiveRow.Cells["DataIn"].Value)
                         {
                            DbFunctionsAll.SetMemGroupEnable(gb_KasseKaldde_settings, "enable");
                            cbKladdeStanding.Focus();
                         } 
                         else
                         { tbKladdeNavn.Focus();}
						 DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "enable");

                         // The toolbar state matches add mode, so the row being edited cannot be
                         // deleted or swapped for another journal through the toolbar.
                         MenuClass.ToolbarManagerEnableDisable("save|cancel|saveandvaelgkladde",
                                                               "add|edit|delete|vaelgkladde|refresh",
                                                               ultraToolbarsManager1);
                         tbKladdeId.ReadOnly = true;
                         tbLastBookedDate.ReadOnly = true;
						 if (tcKasseKladder.SelectedTab.Index == 0) { tcKasseKladder.SelectedTab = tcKasseKladder.Tabs[1]; tcKasseKladder.ActiveTab = tcKasseKladder.Tabs[1]; }

						 break;
                    }
                case "cancel":
                    {   DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsKasseKladder,
                                                                _dsKasseKladder, "KasseKladder", 1,true, "id");

                        DbFunctionsAll.SetMemGroupEnable(gb_KasseKaldde_settings, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_type_settings, "");

                        if ( gridKasseKladder.Rows.Count>0)
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|vaelgkladde|exitform|refresh",
                                                                "save|cancel|saveandvaelgkladde",
                                                                ultraToolbarsManager1);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform|refresh",
                                                                  "save|cancel|saveandvaelgkladde|vaelgkladde",
                                                                  ultraToolbarsManager1);    
                        }
						 if (tcKasseKladder.SelectedTab.Index == 1) { tcKasseKladder.SelectedTab = tcKasseKladder.Tabs[0]; tcKasseKladder.ActiveTab = tcKasseKladder.Tabs[0]; }
                         // Cancel puts the selection back on the row remembered in add or edit.
                         // When nothing was remembered, it uses the first row.
                         SelectInGrid();
                         _selectedNow = -1;
                         break;
                    }
            }
        }
        /// <summary>
        /// Runs when the grid sets up its layout for the bound data. Because it adds the DataIn
        /// column, the delete and edit cases, which read DataIn, depend on it having run.
        /// </summary>
        private void gridKasseKladder_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int iSortindex = 0;
            gridKasseKladder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridKasseKladder.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, and then only the wanted columns are shown.
            // VisiblePosition runs 1 to 5 in the order of the blocks below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {   band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];   }
            iSortindex ++;
            band.Columns["id"].Header.Caption = "id";
            band.Columns["id"].Width = 40;
            band.Columns["id"].Header.VisiblePosition = iSortindex;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Center;
            iSortindex ++;
            band.Columns["Kladdenavn"].Header.Caption = "Kladdenavn";
            band.Columns["Kladdenavn"].Width = 190;
            band.Columns["Kladdenavn"].Header.VisiblePosition = iSortindex;
            band.Columns["Kladdenavn"].Hidden = false;
            band.Columns["Kladdenavn"].CellAppearance.TextHAlign = HAlign.Left;
            iSortindex ++;
            band.Columns["UserName"].Header.Caption = "Bruger";
            band.Columns["UserName"].Width = 70;
            band.Columns["UserName"].Header.VisiblePosition = iSortindex;
            band.Columns["UserName"].Hidden = false;
            band.Columns["UserName"].CellAppearance.TextHAlign = HAlign.Right;
            iSortindex ++;
            band.Columns["InUse"].Header.Caption = "Ibrug";
            band.Columns["InUse"].Width = 50;
            band.Columns["InUse"].Header.VisiblePosition = iSortindex;
            band.Columns["InUse"].Hidden = false;
            band.Columns["InUse"].CellAppearance.TextHAlign = HAlign.Right;
            iSortindex ++ ;
            // DataIn is an unbound boolean column. It is disabled so the user cannot toggle it,
            // and its values come from InitializeRow.
            band.Columns.Add("DataIn");
            band.Columns["DataIn"].Style = ColumnStyle.CheckBox;
            band.Columns["DataIn"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["DataIn"].DataType = typeof(bool);
            band.Columns["DataIn"].Hidden = false;
            band.Columns["DataIn"].Header.Caption = "Poster";
            band.Columns["DataIn"].Width = 55;
            band.Columns["DataIn"].Header.VisiblePosition = iSortindex;
            band.Columns["DataIn"].CellAppearance.ImageHAlign = HAlign.Right;
            band.Columns["DataIn"].CellActivation = Activation.Disabled;
            // Single row selection, together with the RowSelect click action, makes a cell click
            // select the whole row. This replaces the designer's EditAndSelectText click action.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            Landaro.Functions.ultragrid.set_grid_override_settings(gridKasseKladder, true, true, true, false, null, null);
        }

        /// <summary>
        /// A double click on a data row opens the active row's journal through the same path as the
        /// toolbar's open tool.
        /// </summary>
        private void gridKasseKladder_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            OpenThisKladde();
        }

        private void gridKasseKladder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the ENTER key produces.
            if (e.KeyChar == (char) 13)
            {
                OpenThisKladde();
            }
        }

        /// <summary>
        /// Updates the bottom label with the selected journal's name and shows the takeover button
        /// only for locked rows. Nothing changes when no row is active.
        /// </summary>
        private void gridKasseKladder_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (gridKasseKladder.ActiveRow != null)
            {
                try
                {
                    lThisKladde.Text = "Valgt kladde: ( " + gridKasseKladder.ActiveRow.Cells["Kladdenavn"].Value + " )";
                    // InUse is compared as lowercase text, so both a bool and the string "True"
                    // count as locked.
                    string _CheckInUse = gridKasseKladder.ActiveRow.Cells["InUse"].Value.ToString().ToLower();
                    // The takeover button is shown only for rows that are locked.
                    if (_CheckInUse == "true") lbl_unlock.Visible = true;
                    else lbl_unlock.Visible = false;
                }
                catch (Exception ex)
                {
                    // Errors are logged only. The label can keep the previous journal's text.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KladdeOpretVaelg.cs gridKasseKladder_AfterSelectChange (#lThisKladde.Text)", ex, string.Empty);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs each time the grid initializes a row, so DataIn reflects the entries at that
        /// moment. Example: Id "17" parses to 17, HarKladdePoster(17) is asked, and DataIn is true
        /// only if it answers true. An empty Id stays 0 and gives false without the query.
        /// </summary>
        private void gridKasseKladder_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                Int32 _Id = 0;
                // A row with a null or non-numeric Id, such as a new unsaved row, keeps Id 0. It
                // skips the database check and gets DataIn false.
                if (e.Row.Cells["Id"].Value != null) Int32.TryParse(e.Row.Cells["Id"].Value.ToString(), out _Id);
                // Int32.Parse runs only after TryParse has produced a non-zero value, so it always
                // parses a string already known to be valid.
                if (_Id != 0 && DBKasseKladdeFunc.HarKladdePoster(Int32.Parse(e.Row.Cells["Id"].Value.ToString())))
                {
                    e.Row.Cells["DataIn"].Value = true;
                }
                else
                {
                    e.Row.Cells["DataIn"].Value = false;
                }
            }
            catch (Exception ex)
            {
                // The second argument is a timestamp made fit for a file name: slashes and spaces
                // become underscores and colons are removed, so a time part of 14:05:33 ends up as
                // 140533.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KladdeOpretVaelg.cs gridKasseKladder_InitializeRow (#DataIn)", ex, string.Empty);
                return;
            }
        }

		/// <summary>
		/// Callers must have an active row, because the Id is read from it before the try block.
		/// The steps are: check the lock, block a second window, confirm opening journals, write
		/// the lock, show the window and close this form.
		/// </summary>
		private void OpenThisKladde()
        {
			bool InUse = false; string hvd = ""; int _KladdeId = 0; bool lockWritten = false;
			Int32.TryParse(gridKasseKladder.ActiveRow.Cells["Id"].Value.ToString(), out _KladdeId);
			// A failed parse leaves _KladdeId at 0, which is still looked up. Example: a single
			// lock row with InUse True and UserName X lets user X open the journal again, while
			// any other user gets the in-use message.
			DataTable dt_haves = DBKassekladderFunc.GetKladde_Hvd(_KladdeId);
			// Only exactly one row counts as a lock record. No row, or several rows, is treated as
			// unlocked.
			if (dt_haves.Rows.Count == 1) { if (dt_haves.Rows[0]["InUse"].ToString().ToLower() == "true") { InUse = true; hvd = dt_haves.Rows[0]["UserName"].ToString(); } }

			// A journal may be opened when it is unlocked, or when it is locked by the current
			// user. The lock state comes from the database, not from the grid, which is loaded
			// only once in Load.
			if ((InUse && (hvd == Landaro.Utilities.GlobalVar._CurrentUser)) || (!InUse))
            {
                try
                {
					// If a window for this journal is already open, it is brought forward instead
					// of opening a second one. This return comes before the form is disabled, so
					// nothing needs re-enabling.
					foreach (Form openForm in Application.OpenForms) { if (openForm.GetType() == typeof(FinansKassekladde_3_2)) { FinansKassekladde_3_2 _currOpenedJournal = (FinansKassekladde_3_2)openForm; if (_currOpenedJournal.current_id == _KladdeId) { _currOpenedJournal.Activate(); return; } } }

					// The form stays disabled while the journal opens. This blocks a second open
					// from a double click or ENTER. Every path that does not close the form
					// enables it again.
					this.Enabled = false;
                    bool rowInUse = false;
					bool.TryParse(gridKasseKladder.ActiveRow.Cells["InUse"].Value.ToString(), out rowInUse);
					string kladdeNavn = (string)gridKasseKladder.ActiveRow.Cells["Kladdenavn"].Value;
					string rowHvd = (string)gridKasseKladder.ActiveRow.Cells["UserName"].Value;
                    // An empty series name falls back to "Bilagsnr", the same default that new
                    // rows get.
                    string nummerSerieNavn = gridKasseKladder.ActiveRow.Cells["NummerSerieName"].Value.ToString() != "" ? gridKasseKladder.ActiveRow.Cells["NummerSerieName"].Value.ToString() : "Bilagsnr";
                    string mTypeValue = "";
                    // An MType or MKonto cell holding DBNull is read as an empty string.
                    if (gridKasseKladder.ActiveRow.Cells["MType"].Value != DBNull.Value)
                        mTypeValue = gridKasseKladder.ActiveRow.Cells["MType"].Value.ToString();
                    string mKontoValue = "";
                    if (gridKasseKladder.ActiveRow.Cells["MKonto"].Value != DBNull.Value)
                        mKontoValue = gridKasseKladder.ActiveRow.Cells["MKonto"].Value.ToString();
                    
                    // Stays true unless the user declines the confirmation for an opening journal.
                    bool to_continue = true;
                    // The global flag is reset first, so a value left from an earlier opening
                    // journal does not carry over.
                    Landaro.Utilities.GlobalVar._opening_finance_journal = false;
                    // Opening journals are recognised only by this name prefix. After
                    // confirmation, the fixed offset account is cleared for them.
                    if (gridKasseKladder.ActiveRow.Cells["Kladdenavn"].Value.ToString().StartsWith("#-Åbningskladde"))
                    {
                        // Answering No re-enables the form and skips the lock and window steps,
                        // leaving the global flag false.
                        if (MessageBoxLandaroUtil.Show("#-Åbningskladde", "Den valgte kladde er en åbningskladde!\n\nEr du sikker du vil åbne den type kladde?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        { mTypeValue = ""; mKontoValue = ""; to_continue = true; Landaro.Utilities.GlobalVar._opening_finance_journal = true; }
                        else 
                        { this.Enabled = true; to_continue = false; Landaro.Utilities.GlobalVar._opening_finance_journal = false; }
                    }
                    if (to_continue)
                    {
                        DBKassekladderFunc functions = new DBKassekladderFunc();
                        // The lock is written before the journal window is created, so other users
                        // see the journal as in use from then on.
                        functions.LockOnLockKladde(true, _KladdeId);
                        // Marks the span in which a failure must release the lock: from the lock
                        // write until the journal window has been shown.
                        lockWritten = true;

                        // MasterStatus decides which journal window type is shown. Both receive
                        // only the journal id.
                        if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
						{	JournalEntry2023 opret = new JournalEntry2023(_KladdeId);
                            // Each window type joins this form's MDI parent at the top-left corner
                            // and shows the journal name in its title.
                            opret.Text = "Kassekladde: " + kladdeNavn; opret.MdiParent = MdiParent; opret.Top = 0; opret.Left = 0; opret.Show();	}
						else
						{	FinansKassekladde_3_2 opret = new FinansKassekladde_3_2(_KladdeId);
							opret.Text = "Kassekladde: " + kladdeNavn; opret.MdiParent = MdiParent; opret.Top = 0; opret.Left = 0; opret.Show(); }
                        // This picker closes once the journal window is shown.
                        lockWritten = false;
                        Close();
                    }
                }
                catch
                {  
                    // Any failure while opening re-enables the form so another journal can be
                    // chosen. The lock written above is released when no journal window was shown.
                    if (lockWritten) new DBKassekladderFunc().LockOnLockKladde(false, _KladdeId);
                    MessageBox.Show("Den valgte kladde fejlede under opstart!" + Environment.NewLine + "Vælg en anden kladde");
                    this.Enabled = true;
                }
            }
            else
            {
                // A refused open shows this message and returns without writing any lock.
                MessageBox.Show("Den valgte kladde er i brug, og kan ikke benyttes " + Environment.NewLine + "Vælg en anden kladde", "www.ledgerhouse.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Binds each settings editor to a column of the current journal row. ReadValue pushes the
        /// current row's value into the control at once, so the editors show it before the first
        /// change of position.
        /// </summary>
        private void BindingFelter()
        {
            // Old bindings are cleared first, so calling this again does not add a second binding
            // to the same property.
            DbFunctionsAll.ClearBindingInControl(gb_KasseKaldde_settings);
            DbFunctionsAll.ClearBindingInControl(gb_type_settings);

            // The text bindings use the default update mode, which writes back when the control
            // validates. That is why save moves focus away before it reads the row.
            tbKladdeId.DataBindings.Add("Text", _bsKasseKladder, "id").ReadValue();
            tbKladdeNavn.DataBindings.Add("Text", _bsKasseKladder, "Kladdenavn").ReadValue();
            tbLastBookedDate.DataBindings.Add("Value", _bsKasseKladder, "LastBookedDate").ReadValue();
            // OnPropertyChanged writes the combo value into the row on every change, not only when
            // focus leaves, so a new offset account reaches the row as soon as the value changes.
            cb_fast_mkonto.DataBindings.Add("Value", _bsKasseKladder, "Mkonto", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
            tbx_annex_no_current.DataBindings.Add("Text", _bsKasseKladder, "annex_no_current").ReadValue();
            // The checkbox bindings use formatting and OnPropertyChanged, so each click updates
            // the row at once. Changes that the Keep and Standing handlers make to the other box
            // are written back the same way.
            cbKladdeKeep.DataBindings.Add("Checked", _bsKasseKladder, "Keep", true,DataSourceUpdateMode.OnPropertyChanged);
            cbKladdeStanding.DataBindings.Add("Checked", _bsKasseKladder, "Standing", true, DataSourceUpdateMode.OnPropertyChanged);
            cbUdligningerPopup.DataBindings.Add("Checked", _bsKasseKladder, "UdligningerPopup", true, DataSourceUpdateMode.OnPropertyChanged);
			cb_auto_F5.DataBindings.Add("Checked", _bsKasseKladder, "Auto_F5", true, DataSourceUpdateMode.OnPropertyChanged);
            cb_external_annex.DataBindings.Add("Checked", _bsKasseKladder, "external_annex_col", true, DataSourceUpdateMode.OnPropertyChanged);
            cd_manual_number_series.DataBindings.Add("Checked", _bsKasseKladder, "manual_number_series", true, DataSourceUpdateMode.OnPropertyChanged);
            cb_project.DataBindings.Add("Checked", _bsKasseKladder, "project", true, DataSourceUpdateMode.OnPropertyChanged);
            cb_post_type.DataBindings.Add("Checked", _bsKasseKladder, "post_type_col", true, DataSourceUpdateMode.OnPropertyChanged);			
			cb_auto_F5_MKonto.DataBindings.Add("Checked", _bsKasseKladder, "Auto_F5_MKonto", true, DataSourceUpdateMode.OnPropertyChanged);
            // valuta_col and dim_col bind without formatting. The new-row code sets both to false
            // so the checkbox never gets DBNull.
            cb_valuta.DataBindings.Add("Checked", _bsKasseKladder, "valuta_col", false, DataSourceUpdateMode.OnPropertyChanged);
            cb_dimension.DataBindings.Add("Checked", _bsKasseKladder, "dim_col", false, DataSourceUpdateMode.OnPropertyChanged);

                
        }

        /// <summary>
        /// Example: rows of type EXT, INT and EXT leave two rows after AcceptChanges. An empty
        /// table skips the loop. On an exception, the error is logged and the table stays as it is
        /// at that point.
        /// </summary>
        private void ClearNummerSerieTable()
        {
            try
            {
                if (_dtNummerSerie.Rows.Count > 0)
                {
                    foreach (DataRow _drSlet in _dtNummerSerie.Rows)
                    {
                        // Delete only marks the row, so the enumeration stays valid. AcceptChanges
                        // below then removes the marked rows.
                        if (_drSlet["Type"].ToString() == "INT")
                            _drSlet.Delete();
                    }
                    _dtNummerSerie.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KladdeOpretVaelg.cs ClearNummerSerieTable (#_drSlet)", ex, string.Empty);
                return;
            }
        }

        /// <summary>
        /// Activates and selects the row at _selectedNow, or row 0 when _selectedNow is negative,
        /// and enables edit and open only when the grid has rows. It does not reset _selectedNow;
        /// every caller does that after it returns.
        /// </summary>
        private void SelectInGrid()
        {
            try
            {
                // _selectedNow must be below the row count here. The catch below logs an index
                // outside the grid.
                if (_selectedNow >= 0)
                {
                    gridKasseKladder.Selected.Rows.Clear();
                    gridKasseKladder.ActiveRow = null;
                    // A non-negative _selectedNow with an empty grid skips the row access and only
                    // disables edit and open.
                    if (gridKasseKladder.Rows.Count > 0)
                    {
                        gridKasseKladder.Rows[_selectedNow].Activate();
                        gridKasseKladder.Rows[_selectedNow].Selected = true;
                        MenuClass.ToolbarManagerEnableDisable("edit|vaelgkladde", "", ultraToolbarsManager1);
                    }
                    else
                    { MenuClass.ToolbarManagerEnableDisable("", "edit|vaelgkladde", ultraToolbarsManager1); }
                    gridKasseKladder.Focus();
                }
                else
                {
                    gridKasseKladder.Selected.Rows.Clear();
                    gridKasseKladder.ActiveRow = null;
                    if (gridKasseKladder.Rows.Count > 0)
                    {
                        gridKasseKladder.Rows[0].Activate();
                        gridKasseKladder.Rows[0].Selected = true;
                        MenuClass.ToolbarManagerEnableDisable("edit|vaelgkladde", "", ultraToolbarsManager1);
                    }
                    else
                    { MenuClass.ToolbarManagerEnableDisable("", "edit|vaelgkladde", ultraToolbarsManager1); }
                    gridKasseKladder.Focus();
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KladdeOpretVaelg.cs SelectInGrid (#ActivateRow)", ex, string.Empty);
                return;
            }
        }

        /// <summary>
        /// Example: with Standing checked, the user unchecks Keep. This handler clears the flag and
        /// unchecks Standing, whose handler finds the flag false and only sets it back to true, and
        /// this handler then sets it true again. If Standing was already unchecked, no second event
        /// fires, and the final assignment alone restores the flag.
        /// </summary>
        private void cbKladdeKeep_CheckedChanged(object sender, EventArgs e)
        {
			// first_click stops the two checkbox handlers from reacting to each other. Setting the
			// other box raises its CheckedChanged, which finds the flag false, sets it back to
			// true and does nothing else. Rule: changing Keep clears Standing.
			if (first_click)
            {
                // The type and name checks make the handler act only when the Keep box itself
                // raised the event.
                if (sender.GetType() == typeof(UltraCheckEditor))
                {
                    UltraCheckEditor currMenuItem = (UltraCheckEditor)sender;
                    if (currMenuItem.Name == "cbKladdeKeep") { first_click = false; cbKladdeStanding.Checked = false; first_click = true; }
                }
            }
            else first_click = true;
		}

		/// <summary>
		/// Unchecking Standing leaves Keep as it is. Only checking Standing changes the other box.
		/// </summary>
		private void cbKladdeStanding_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as in cbKladdeKeep_CheckedChanged. Rule: checking Standing also checks
            // Keep, so a standing journal is always kept. Example: the user checks Standing, Keep
            // becomes true, and the Keep handler only resets the flag.
            if (first_click)
            {
				if (sender.GetType() == typeof(UltraCheckEditor))
				{
					UltraCheckEditor currMenuItem = (UltraCheckEditor)sender;
                    if (currMenuItem.Name == "cbKladdeStanding") { first_click = false; if(currMenuItem.Checked) cbKladdeKeep.Checked = true; first_click = true; }
                }
            }
			else first_click = true;
		}

        /// <summary>
        /// Needs _dtFinans to have KontoNr and Beskrivelse columns. The combo stores and shows the
        /// account number, and its dropdown lists number and name with disabled cells, so entries
        /// are picked, not edited.
        /// </summary>
        private void cb_fast_mkonto_build()
        {
			int iSortindex = 0;
            UltraGridBand band = cb_fast_mkonto.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // The data source is set after the columns are hidden. The combo then shows only
            // account number and description.
            cb_fast_mkonto.DataSource = _dtFinans;
            cb_fast_mkonto.ValueMember = "KontoNr";
            cb_fast_mkonto.DisplayMember = "KontoNr";

            iSortindex++;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = iSortindex;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["KontoNr"].CellActivation = Activation.Disabled;
            iSortindex++;
            band.Columns["Beskrivelse"].Header.Caption = "Navn";
            band.Columns["Beskrivelse"].Width = 200;
            band.Columns["Beskrivelse"].Header.VisiblePosition = iSortindex;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.Disabled;
		}

        /// <summary>
        /// Builds the same layout again whenever the combo raises InitializeLayout.
        /// </summary>
        private void cb_fast_mkonto_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
			cb_fast_mkonto_build();
        }

        private void cb_fast_mkonto_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Example: MKonto 1000 is stored and the type becomes Finans. The combo is cleared,
        /// rebound to _dtFinans by KontoNr, and its value set back to 1000. The stored account is
        /// restored even when the new type leaves the combo unbound.
        /// </summary>
        private void cb_fast_mtype_ValueChanged(object sender, EventArgs e)
        {
            string pGemt_mKonto = "";
            // The stored MKonto is read before the data source is swapped. Clearing the data
            // source drops the combo value, and the value is restored below when one was stored.
            if (gridKasseKladder.ActiveRow != null && gridKasseKladder.ActiveRow.Cells["MKonto"].Value != DBNull.Value) pGemt_mKonto = gridKasseKladder.ActiveRow.Cells["MKonto"].Value.ToString();
            UltraComboEditor pTypeCB = (UltraComboEditor)sender;
            cb_fast_mkonto.DataSource = null;
            cb_fast_mkonto.ValueMember = null;
            cb_fast_mkonto.DisplayMember = null;
            // Each type binds its own table and key column. A type that matches none of them
            // leaves the combo unbound.
            if (pTypeCB.Value.ToString() == "Finans") { cb_fast_mkonto.DataSource = _dtFinans; cb_fast_mkonto.ValueMember = "KontoNr"; cb_fast_mkonto.DisplayMember = "KontoNr"; }
			else if (pTypeCB.Value.ToString() == "Debitor") { cb_fast_mkonto.DataSource = _dtDebitor; cb_fast_mkonto.ValueMember = "DebitorNr"; cb_fast_mkonto.DisplayMember = "DebitorNr"; }
			else if (pTypeCB.Value.ToString() == "Kreditor") { cb_fast_mkonto.DataSource = _dtKreditor; cb_fast_mkonto.ValueMember = "KreditorNr"; cb_fast_mkonto.DisplayMember = "KreditorNr"; }
            if (!string.IsNullOrEmpty(pGemt_mKonto)) cb_fast_mkonto.Value = pGemt_mKonto;
        }

        /// <summary>
        /// Takeover needs an active row and a Yes answer. The dialog names the current lock holder,
        /// using the display text of the UserName cell.
        /// </summary>
        private void lbl_unlock_Click(object sender, EventArgs e)
        {
            if (gridKasseKladder.ActiveRow != null)
            {
                string hvd = gridKasseKladder.ActiveRow.Cells["UserName"].Text;
                if (MessageBox.Show("Denne kassekladde er låst af " + hvd + "." + Environment.NewLine + "Det er vigtigt, kun at overtage kassekladden hvis der ikke er andre der arbejder i den !!." + Environment.NewLine + "Ønsker du at overtage denne kassekladde?", "www.ledgerhouse.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    int iKladdeId = 0;
					// An Id that does not parse leaves iKladdeId at 0, and that value is passed to
					// LockOnLockKladde.
					Int32.TryParse(gridKasseKladder.ActiveRow.Cells["Id"].Value.ToString(), out iKladdeId);
                    DBKassekladderFunc functions = new DBKassekladderFunc();
                    // Takeover writes the lock for the current user. Only the grid cell's UserName
                    // is updated locally, and InUse stays true.
                    functions.LockOnLockKladde(true, iKladdeId);
                    gridKasseKladder.ActiveRow.Cells["UserName"].Value = Landaro.Utilities.GlobalVar._CurrentUser;
                }
            }
        }

		/// <summary>
		/// F5 on the offset account combo loads the account list when needed and opens the account
		/// search over it.
		/// </summary>
		private void cb_fast_mkonto_KeyDown(object sender, KeyEventArgs e)
		{
			// The search opens only while the combo is editable, which means in add or edit mode.
			if (e.KeyCode == Keys.F5 && cb_fast_mkonto.ReadOnly == false)
			{
				this._runWaitForm = new CWaitFormSmall();
				this._runWaitForm.Show();
				this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
				this._runWaitForm.settext1("Indlæser.. [ Konti ]..",100);
				
				// Accounts are fetched only when the table is empty, so repeated F5 presses reuse
				// the loaded list.
				if (this._dtFinans.Rows.Count == 0) this._dtFinans = DBFinansKontiFunc.GetAllFianskontiList(); 

				this._runWaitForm.settext1( "Indlæser.. Succesfuldt..  [ 'ok' ]",100); 
				this._runWaitForm.CloseWaitForm(200);
				this._runWaitForm.Dispose();

				// search_of_accounts receives the accounts table, the combo's current text and the
				// key column name. It returns the chosen number and reports the dialog result
				// through dbResult.
				DialogResult dbResult = new DialogResult();
                
                // dbResult is set by the search dialog. Only OK with a non-empty account number
                // changes the combo.
                string searchKontonr = F5_search.search_of_accounts(this._dtFinans, cb_fast_mkonto.Text, ref dbResult, "KontoNr");

				if (dbResult == DialogResult.OK)
				{ if (!(searchKontonr == "")) cb_fast_mkonto.Text = searchKontonr; }
			}
		}

        /// <summary>
        /// Delete is examined only for an active row whose Index is not -1. Other keys pass through
        /// untouched.
        /// </summary>
        private void gridKasseKladder_KeyDown(object sender, KeyEventArgs e)
        {
            string sText = "";
            if (e.KeyCode == Keys.Delete)
            {
                if (gridKasseKladder.ActiveRow != null && gridKasseKladder.ActiveRow.Index != -1)
                {
                    if (gridKasseKladder.ActiveCell != null && gridKasseKladder.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else if (gridKasseKladder.ActiveRow != null && gridKasseKladder.Selected.Rows.Count == 1)
                    {
                        // Marking the key handled stops the grid from deleting the row itself.
                        // Deleting goes through the toolbar. In cell edit mode the key reaches the
                        // cell unchanged.
                        e.Handled = true;
                    }
                    else
                    {
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.ledgerhouse.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }     
        }

        /// <summary>
        /// PanelBund holds lThisKladde, the bottom label that AfterSelectChange fills with the
        /// selected journal's name.
        /// </summary>
        private UltraPanel PanelBund;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Tab 0 holds the list and tab 1 holds the settings. The toolbar cases switch between them
        /// by index.
        /// </summary>
        private UltraTabControl tcKasseKladder;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridKasseKladder;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gbKasseKaldde_frame;
        private Label label4;
        private UltraCheckEditor cbKladdeStanding;
        private UltraComboEditor cbNummerSerieName;
        private Label label6;
        private Label label8;
        private UltraDateTimeEditor tbLastBookedDate;
        private Label label9;
        private UltraTextEditor tbKladdeId;
        private UltraTextEditor tbKladdeNavn;
        private Label label10;
        private Label label1;
        private UltraCheckEditor cbKladdeKeep;
        private Label lThisKladde;
        private Label label2;
        private UltraCheckEditor cbUdligningerPopup;
        /// <summary>
        /// cb_fast_mkonto is the grid-style combo for the fixed offset account, and cb_fast_mtype
        /// chooses which table feeds it. The type combo is hidden and offers only an empty item and
        /// Finans.
        /// </summary>
        private UltraCombo cb_fast_mkonto;
        private UltraComboEditor cb_fast_mtype;
        private Label lbl_auto_F5;
        private UltraCheckEditor cb_auto_F5;
        private UltraPictureBox ultraPictureBox1;
        private UltraToolTipManager ToolTips;
        private Label label5;
        private Label label3;
        private UltraCheckEditor cb_external_annex;
        /// <summary>
        /// gb_type_settings and gb_KasseKaldde_settings are the two groups that the add, edit, save
        /// and cancel cases switch with SetMemGroupEnable.
        /// </summary>
        private UltraGroupBox gb_type_settings;
        private UltraGroupBox gb_KasseKaldde_settings;
        /// <summary>
        /// The takeover button starts disabled in the designer, and AfterSelectChange sets only its
        /// visibility.
        /// </summary>
        private UltraButton lbl_unlock;
        private Label label7;
        private UltraCheckEditor cd_manual_number_series;
        private Label label11;
        private UltraCheckEditor cb_project;
        private Label label12;
        private UltraCheckEditor cb_post_type;
        /// <summary>
        /// The add and edit cases relabel this label and enable or disable the voucher number field
        /// next to it.
        /// </summary>
        private Label lbl_annex_no_current;
        private UltraTextEditor tbx_annex_no_current;
        private UltraCheckEditor cb_auto_F5_MKonto;
        private Label label13;
        private Label label14;
        private UltraCheckEditor cb_valuta;
        private Label label15;
        private UltraCheckEditor cb_dimension;
        /// <summary>
        /// Owns the toolbars manager and the tooltip manager, since both are created with this
        /// container.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the container, and with it the toolbar and tooltip managers, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler of this form. The checkboxes start
        /// disabled and the editors read-only, so settings can change only after add or edit
        /// enables their group. The number series combo, its label and the type combo start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("Tryk F5 for søgefunktion", ToolTipImage.Default, "Søgefunktion", DefaultableBoolean.Default);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KladdeOpretVaelg));
            UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Hvis der kommer fokus på et konto felt så bliver søgefunktionen (F5) automatisk aktiveret.", ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.gridKasseKladder = new UltraGrid();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.gbKasseKaldde_frame = new UltraGroupBox();
            this.gb_type_settings = new UltraGroupBox();
            this.label15 = new Label();
            this.cb_dimension = new UltraCheckEditor();
            this.label14 = new Label();
            this.cb_valuta = new UltraCheckEditor();
            this.cb_auto_F5_MKonto = new UltraCheckEditor();
            this.label13 = new Label();
            this.label12 = new Label();
            this.cb_post_type = new UltraCheckEditor();
            this.label11 = new Label();
            this.cb_project = new UltraCheckEditor();
            this.label7 = new Label();
            this.cd_manual_number_series = new UltraCheckEditor();
            this.lbl_unlock = new UltraButton();
            this.label2 = new Label();
            this.cbUdligningerPopup = new UltraCheckEditor();
            this.label5 = new Label();
            this.cb_fast_mtype = new UltraComboEditor();
            this.label3 = new Label();
            this.cb_fast_mkonto = new UltraCombo();
            this.cb_external_annex = new UltraCheckEditor();
            this.cb_auto_F5 = new UltraCheckEditor();
            this.cbKladdeStanding = new UltraCheckEditor();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.label4 = new Label();
            this.cbKladdeKeep = new UltraCheckEditor();
            this.lbl_auto_F5 = new Label();
            this.label1 = new Label();
            this.gb_KasseKaldde_settings = new UltraGroupBox();
            this.lbl_annex_no_current = new Label();
            this.tbx_annex_no_current = new UltraTextEditor();
            this.label9 = new Label();
            this.label10 = new Label();
            this.tbKladdeNavn = new UltraTextEditor();
            this.tbKladdeId = new UltraTextEditor();
            this.tbLastBookedDate = new UltraDateTimeEditor();
            this.label8 = new Label();
            this.label6 = new Label();
            this.cbNummerSerieName = new UltraComboEditor();
            this.PanelBund = new UltraPanel();
            this.lThisKladde = new Label();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.tcKasseKladder = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ToolTips = new UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridKasseKladder)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)(this.gbKasseKaldde_frame)).BeginInit();
            this.gbKasseKaldde_frame.SuspendLayout();
            ((ISupportInitialize)(this.gb_type_settings)).BeginInit();
            this.gb_type_settings.SuspendLayout();
            ((ISupportInitialize)(this.cb_dimension)).BeginInit();
            ((ISupportInitialize)(this.cb_valuta)).BeginInit();
            ((ISupportInitialize)(this.cb_auto_F5_MKonto)).BeginInit();
            ((ISupportInitialize)(this.cb_post_type)).BeginInit();
            ((ISupportInitialize)(this.cb_project)).BeginInit();
            ((ISupportInitialize)(this.cd_manual_number_series)).BeginInit();
            ((ISupportInitialize)(this.cbUdligningerPopup)).BeginInit();
            ((ISupportInitialize)(this.cb_fast_mtype)).BeginInit();
            ((ISupportInitialize)(this.cb_fast_mkonto)).BeginInit();
            ((ISupportInitialize)(this.cb_external_annex)).BeginInit();
            ((ISupportInitialize)(this.cb_auto_F5)).BeginInit();
            ((ISupportInitialize)(this.cbKladdeStanding)).BeginInit();
            ((ISupportInitialize)(this.cbKladdeKeep)).BeginInit();
            ((ISupportInitialize)(this.gb_KasseKaldde_settings)).BeginInit();
            this.gb_KasseKaldde_settings.SuspendLayout();
            ((ISupportInitialize)(this.tbx_annex_no_current)).BeginInit();
            ((ISupportInitialize)(this.tbKladdeNavn)).BeginInit();
            ((ISupportInitialize)(this.tbKladdeId)).BeginInit();
            ((ISupportInitialize)(this.tbLastBookedDate)).BeginInit();
            ((ISupportInitialize)(this.cbNummerSerieName)).BeginInit();
            this.PanelBund.ClientArea.SuspendLayout();
            this.PanelBund.SuspendLayout();
            ((ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((ISupportInitialize)(this.tcKasseKladder)).BeginInit();
            this.tcKasseKladder.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridKasseKladder);
            this.ultraTabPageControl1.Location = new Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(680, 415);
            // 
            // gridKasseKladder
            // 
            this.gridKasseKladder.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.gridKasseKladder.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridKasseKladder.DisplayLayout.DefaultSelectedBackColor = Color.Empty;
            this.gridKasseKladder.DisplayLayout.DefaultSelectedForeColor = Color.Empty;
            this.gridKasseKladder.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.gridKasseKladder.DisplayLayout.GroupByBox.Hidden = true;
            this.gridKasseKladder.DisplayLayout.MaxColScrollRegions = 1;
            this.gridKasseKladder.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridKasseKladder.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.gridKasseKladder.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            this.gridKasseKladder.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.gridKasseKladder.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.gridKasseKladder.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gridKasseKladder.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            this.gridKasseKladder.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gridKasseKladder.DisplayLayout.Override.CellPadding = 0;
            this.gridKasseKladder.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.Hidden;
            this.gridKasseKladder.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.gridKasseKladder.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.gridKasseKladder.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.FixOrder;
            appearance1.BackColor = SystemColors.Control;
            appearance1.BackGradientAlignment = GradientAlignment.Element;
            this.gridKasseKladder.DisplayLayout.Override.GroupByRowAppearance = appearance1;
            this.gridKasseKladder.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gridKasseKladder.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.gridKasseKladder.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.gridKasseKladder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridKasseKladder.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.gridKasseKladder.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gridKasseKladder.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gridKasseKladder.DisplayLayout.UseFixedHeaders = true;
            this.gridKasseKladder.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.gridKasseKladder.Dock = DockStyle.Fill;
            this.gridKasseKladder.Location = new Point(0, 0);
            this.gridKasseKladder.Name = "gridKasseKladder";
            this.gridKasseKladder.Size = new Size(680, 415);
            this.gridKasseKladder.TabIndex = 7;
            this.gridKasseKladder.Text = "ultraGrid1";
            this.gridKasseKladder.InitializeLayout += new InitializeLayoutEventHandler(this.gridKasseKladder_InitializeLayout);
            this.gridKasseKladder.InitializeRow += new InitializeRowEventHandler(this.gridKasseKladder_InitializeRow);
            this.gridKasseKladder.AfterSelectChange += new AfterSelectChangeEventHandler(this.gridKasseKladder_AfterSelectChange);
            this.gridKasseKladder.DoubleClickRow += new DoubleClickRowEventHandler(this.gridKasseKladder_DoubleClickRow);
            this.gridKasseKladder.KeyDown += new KeyEventHandler(this.gridKasseKladder_KeyDown);
            this.gridKasseKladder.KeyPress += new KeyPressEventHandler(this.gridKasseKladder_KeyPress);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbKasseKaldde_frame);
            this.ultraTabPageControl2.Location = new Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new Size(680, 415);
            // 
            // gbKasseKaldde_frame
            // 
            this.gbKasseKaldde_frame.Controls.Add(this.gb_type_settings);
            this.gbKasseKaldde_frame.Controls.Add(this.gb_KasseKaldde_settings);
            this.gbKasseKaldde_frame.Dock = DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = Color.FromArgb(0, 132, 200);
            this.gbKasseKaldde_frame.HeaderAppearance = appearance2;
            this.gbKasseKaldde_frame.Location = new Point(0, 0);
            this.gbKasseKaldde_frame.Name = "gbKasseKaldde_frame";
            this.gbKasseKaldde_frame.Size = new Size(680, 415);
            this.gbKasseKaldde_frame.TabIndex = 559;
            this.gbKasseKaldde_frame.Text = "Kassekladde informationer";
            // 
            // gb_type_settings
            // 
            this.gb_type_settings.Controls.Add(this.label15);
            this.gb_type_settings.Controls.Add(this.cb_dimension);
            this.gb_type_settings.Controls.Add(this.label14);
            this.gb_type_settings.Controls.Add(this.cb_valuta);
            this.gb_type_settings.Controls.Add(this.cb_auto_F5_MKonto);
            this.gb_type_settings.Controls.Add(this.label13);
            this.gb_type_settings.Controls.Add(this.label12);
            this.gb_type_settings.Controls.Add(this.cb_post_type);
            this.gb_type_settings.Controls.Add(this.label11);
            this.gb_type_settings.Controls.Add(this.cb_project);
            this.gb_type_settings.Controls.Add(this.label7);
            this.gb_type_settings.Controls.Add(this.cd_manual_number_series);
            this.gb_type_settings.Controls.Add(this.lbl_unlock);
            this.gb_type_settings.Controls.Add(this.label2);
            this.gb_type_settings.Controls.Add(this.cbUdligningerPopup);
            this.gb_type_settings.Controls.Add(this.label5);
            this.gb_type_settings.Controls.Add(this.cb_fast_mtype);
            this.gb_type_settings.Controls.Add(this.label3);
            this.gb_type_settings.Controls.Add(this.cb_fast_mkonto);
            this.gb_type_settings.Controls.Add(this.cb_external_annex);
            this.gb_type_settings.Controls.Add(this.cb_auto_F5);
            this.gb_type_settings.Controls.Add(this.cbKladdeStanding);
            this.gb_type_settings.Controls.Add(this.ultraPictureBox1);
            this.gb_type_settings.Controls.Add(this.label4);
            this.gb_type_settings.Controls.Add(this.cbKladdeKeep);
            this.gb_type_settings.Controls.Add(this.lbl_auto_F5);
            this.gb_type_settings.Controls.Add(this.label1);
            this.gb_type_settings.Dock = DockStyle.Fill;
            this.gb_type_settings.Location = new Point(3, 179);
            this.gb_type_settings.Name = "gb_type_settings";
            this.gb_type_settings.Size = new Size(674, 233);
            this.gb_type_settings.TabIndex = 665;
            this.gb_type_settings.Text = "Indtastning";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(242, 114);
            this.label15.Name = "label15";
            this.label15.Size = new Size(97, 13);
            this.label15.TabIndex = 675;
            this.label15.Text = "Dimension kolonne";
            // 
            // cb_dimension
            // 
            this.cb_dimension.Enabled = false;
            this.cb_dimension.Location = new Point(361, 111);
            this.cb_dimension.Name = "cb_dimension";
            this.cb_dimension.Size = new Size(17, 20);
            this.cb_dimension.TabIndex = 674;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(242, 94);
            this.label14.Name = "label14";
            this.label14.Size = new Size(78, 13);
            this.label14.TabIndex = 673;
            this.label14.Text = "Valuta kolonne";
            // 
            // cb_valuta
            // 
            this.cb_valuta.Enabled = false;
            this.cb_valuta.Location = new Point(361, 91);
            this.cb_valuta.Name = "cb_valuta";
            this.cb_valuta.Size = new Size(17, 20);
            this.cb_valuta.TabIndex = 672;
            // 
            // cb_auto_F5_MKonto
            // 
            this.cb_auto_F5_MKonto.Checked = true;
            this.cb_auto_F5_MKonto.CheckState = CheckState.Checked;
            this.cb_auto_F5_MKonto.Cursor = Cursors.Default;
            this.cb_auto_F5_MKonto.Enabled = false;
            this.cb_auto_F5_MKonto.Location = new Point(165, 111);
            this.cb_auto_F5_MKonto.Name = "cb_auto_F5_MKonto";
            this.cb_auto_F5_MKonto.Size = new Size(17, 20);
            this.cb_auto_F5_MKonto.TabIndex = 670;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Cursor = Cursors.No;
            this.label13.Location = new Point(26, 114);
            this.label13.Name = "label13";
            this.label13.Size = new Size(128, 13);
            this.label13.TabIndex = 671;
            this.label13.Text = "Modkonto: Automatisk F5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(242, 74);
            this.label12.Name = "label12";
            this.label12.Size = new Size(92, 13);
            this.label12.TabIndex = 669;
            this.label12.Text = "Post type kolonne";
            // 
            // cb_post_type
            // 
            this.cb_post_type.Enabled = false;
            this.cb_post_type.Location = new Point(361, 71);
            this.cb_post_type.Name = "cb_post_type";
            this.cb_post_type.Size = new Size(17, 20);
            this.cb_post_type.TabIndex = 668;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(242, 54);
            this.label11.Name = "label11";
            this.label11.Size = new Size(84, 13);
            this.label11.TabIndex = 667;
            this.label11.Text = "Projekt kolonner";
            // 
            // cb_project
            // 
            this.cb_project.Enabled = false;
            this.cb_project.Location = new Point(361, 51);
            this.cb_project.Name = "cb_project";
            this.cb_project.Size = new Size(17, 20);
            this.cb_project.TabIndex = 666;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(26, 134);
            this.label7.Name = "label7";
            this.label7.Size = new Size(104, 13);
            this.label7.TabIndex = 665;
            this.label7.Text = "Manuel nummerserie";
            // 
            // cd_manual_number_series
            // 
            this.cd_manual_number_series.Enabled = false;
            this.cd_manual_number_series.Location = new Point(165, 131);
            this.cd_manual_number_series.Name = "cd_manual_number_series";
            this.cd_manual_number_series.Size = new Size(17, 20);
            this.cd_manual_number_series.TabIndex = 664;
            // 
            // lbl_unlock
            // 
            this.lbl_unlock.Enabled = false;
            this.lbl_unlock.Location = new Point(29, 190);
            this.lbl_unlock.Name = "lbl_unlock";
            this.lbl_unlock.Size = new Size(191, 23);
            this.lbl_unlock.TabIndex = 609;
            this.lbl_unlock.Text = "Overtag kassekladden";
            this.lbl_unlock.Click += new EventHandler(this.lbl_unlock_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(26, 74);
            this.label2.Name = "label2";
            this.label2.Size = new Size(94, 13);
            this.label2.TabIndex = 657;
            this.label2.Text = "Udligninger Popup";
            // 
            // cbUdligningerPopup
            // 
            this.cbUdligningerPopup.Checked = true;
            this.cbUdligningerPopup.CheckState = CheckState.Checked;
            this.cbUdligningerPopup.Enabled = false;
            this.cbUdligningerPopup.Location = new Point(165, 71);
            this.cbUdligningerPopup.Name = "cbUdligningerPopup";
            this.cbUdligningerPopup.Size = new Size(17, 20);
            this.cbUdligningerPopup.TabIndex = 70;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 162);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 13);
            this.label5.TabIndex = 663;
            this.label5.Text = "Fast modkonto";
            // 
            // cb_fast_mtype
            // 
            this.cb_fast_mtype.DropDownStyle = DropDownStyle.DropDownList;
            valueListItem1.DataValue = "";
            valueListItem2.DataValue = "Finans";
            valueListItem2.DisplayText = "Finans";
            this.cb_fast_mtype.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
            this.cb_fast_mtype.Location = new Point(278, 159);
            this.cb_fast_mtype.Name = "cb_fast_mtype";
            this.cb_fast_mtype.ReadOnly = true;
            this.cb_fast_mtype.Size = new Size(93, 21);
            this.cb_fast_mtype.TabIndex = 100;
            this.cb_fast_mtype.Visible = false;
            this.cb_fast_mtype.ValueChanged += new EventHandler(this.cb_fast_mtype_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(242, 34);
            this.label3.Name = "label3";
            this.label3.Size = new Size(104, 13);
            this.label3.TabIndex = 662;
            this.label3.Text = "Extern Bilag kolonne";
            // 
            // cb_fast_mkonto
            // 
            appearance3.BackColor = SystemColors.Window;
            appearance3.BorderColor = SystemColors.InactiveCaption;
            this.cb_fast_mkonto.DisplayLayout.Appearance = appearance3;
            this.cb_fast_mkonto.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cb_fast_mkonto.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance4.BackColor = SystemColors.ActiveBorder;
            appearance4.BackColor2 = SystemColors.ControlDark;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.BorderColor = SystemColors.Window;
            this.cb_fast_mkonto.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = SystemColors.GrayText;
            this.cb_fast_mkonto.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cb_fast_mkonto.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance6.BackColor = SystemColors.ControlLightLight;
            appearance6.BackColor2 = SystemColors.Control;
            appearance6.BackGradientStyle = GradientStyle.Elliptical;
            appearance6.ForeColor = SystemColors.GrayText;
            this.cb_fast_mkonto.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cb_fast_mkonto.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_fast_mkonto.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = SystemColors.Window;
            appearance7.ForeColor = SystemColors.ControlText;
            this.cb_fast_mkonto.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = SystemColors.Highlight;
            appearance8.ForeColor = SystemColors.HighlightText;
            this.cb_fast_mkonto.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cb_fast_mkonto.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cb_fast_mkonto.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance9.BackColor = SystemColors.Window;
            this.cb_fast_mkonto.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = Color.Silver;
            appearance10.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cb_fast_mkonto.DisplayLayout.Override.CellAppearance = appearance10;
            this.cb_fast_mkonto.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cb_fast_mkonto.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = SystemColors.Control;
            appearance11.BackColor2 = SystemColors.ControlDark;
            appearance11.BackGradientAlignment = GradientAlignment.Element;
            appearance11.BackGradientStyle = GradientStyle.Elliptical;
            appearance11.BorderColor = SystemColors.Window;
            this.cb_fast_mkonto.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cb_fast_mkonto.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cb_fast_mkonto.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.cb_fast_mkonto.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = SystemColors.Window;
            appearance13.BorderColor = Color.Silver;
            this.cb_fast_mkonto.DisplayLayout.Override.RowAppearance = appearance13;
            this.cb_fast_mkonto.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance14.BackColor = SystemColors.ControlLight;
            this.cb_fast_mkonto.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cb_fast_mkonto.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cb_fast_mkonto.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cb_fast_mkonto.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cb_fast_mkonto.Location = new Point(145, 158);
            this.cb_fast_mkonto.Name = "cb_fast_mkonto";
            this.cb_fast_mkonto.ReadOnly = true;
            this.cb_fast_mkonto.Size = new Size(127, 22);
            this.cb_fast_mkonto.TabIndex = 110;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            ultraToolTipInfo1.ToolTipTitle = "Søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cb_fast_mkonto, ultraToolTipInfo1);
            this.cb_fast_mkonto.InitializeLayout += new InitializeLayoutEventHandler(this.cb_fast_mkonto_InitializeLayout);
            this.cb_fast_mkonto.InitializeRow += new InitializeRowEventHandler(this.cb_fast_mkonto_InitializeRow);
            this.cb_fast_mkonto.KeyDown += new KeyEventHandler(this.cb_fast_mkonto_KeyDown);
            // 
            // cb_external_annex
            // 
            this.cb_external_annex.Enabled = false;
            this.cb_external_annex.Location = new Point(361, 31);
            this.cb_external_annex.Name = "cb_external_annex";
            this.cb_external_annex.Size = new Size(17, 20);
            this.cb_external_annex.TabIndex = 90;
            // 
            // cb_auto_F5
            // 
            this.cb_auto_F5.Checked = true;
            this.cb_auto_F5.CheckState = CheckState.Checked;
            this.cb_auto_F5.Enabled = false;
            this.cb_auto_F5.Location = new Point(165, 91);
            this.cb_auto_F5.Name = "cb_auto_F5";
            this.cb_auto_F5.Size = new Size(17, 20);
            this.cb_auto_F5.TabIndex = 80;
            // 
            // cbKladdeStanding
            // 
            this.cbKladdeStanding.Enabled = false;
            this.cbKladdeStanding.Location = new Point(165, 31);
            this.cbKladdeStanding.Name = "cbKladdeStanding";
            this.cbKladdeStanding.Size = new Size(17, 20);
            this.cbKladdeStanding.TabIndex = 50;
            this.cbKladdeStanding.CheckedChanged += new EventHandler(this.cbKladdeStanding_CheckedChanged);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new Point(188, 103);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new Size(12, 12);
            this.ultraPictureBox1.TabIndex = 660;
            ultraToolTipInfo2.ToolTipText = "Hvis der kommer fokus på et konto felt så bliver søgefunktionen (F5) automatisk aktiveret.";
            this.ToolTips.SetUltraToolTip(this.ultraPictureBox1, ultraToolTipInfo2);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 33);
            this.label4.Name = "label4";
            this.label4.Size = new Size(47, 13);
            this.label4.TabIndex = 631;
            this.label4.Text = "Stående";
            // 
            // cbKladdeKeep
            // 
            this.cbKladdeKeep.Checked = true;
            this.cbKladdeKeep.CheckState = CheckState.Checked;
            this.cbKladdeKeep.Enabled = false;
            this.cbKladdeKeep.Location = new Point(165, 51);
            this.cbKladdeKeep.Name = "cbKladdeKeep";
            this.cbKladdeKeep.Size = new Size(17, 20);
            this.cbKladdeKeep.TabIndex = 60;
            this.cbKladdeKeep.CheckedChanged += new EventHandler(this.cbKladdeKeep_CheckedChanged);
            // 
            // lbl_auto_F5
            // 
            this.lbl_auto_F5.AutoSize = true;
            this.lbl_auto_F5.Location = new Point(26, 94);
            this.lbl_auto_F5.Name = "lbl_auto_F5";
            this.lbl_auto_F5.Size = new Size(108, 13);
            this.lbl_auto_F5.TabIndex = 659;
            this.lbl_auto_F5.Text = "Konto: Automatisk F5";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(48, 13);
            this.label1.TabIndex = 655;
            this.label1.Text = "Blivende";
            // 
            // gb_KasseKaldde_settings
            // 
            this.gb_KasseKaldde_settings.Controls.Add(this.lbl_annex_no_current);
            this.gb_KasseKaldde_settings.Controls.Add(this.tbx_annex_no_current);
            this.gb_KasseKaldde_settings.Controls.Add(this.label9);
            this.gb_KasseKaldde_settings.Controls.Add(this.label10);
            this.gb_KasseKaldde_settings.Controls.Add(this.tbKladdeNavn);
            this.gb_KasseKaldde_settings.Controls.Add(this.tbKladdeId);
            this.gb_KasseKaldde_settings.Controls.Add(this.tbLastBookedDate);
            this.gb_KasseKaldde_settings.Controls.Add(this.label8);
            this.gb_KasseKaldde_settings.Controls.Add(this.label6);
            this.gb_KasseKaldde_settings.Controls.Add(this.cbNummerSerieName);
            this.gb_KasseKaldde_settings.Dock = DockStyle.Top;
            this.gb_KasseKaldde_settings.Location = new Point(3, 19);
            this.gb_KasseKaldde_settings.Name = "gb_KasseKaldde_settings";
            this.gb_KasseKaldde_settings.Size = new Size(674, 160);
            this.gb_KasseKaldde_settings.TabIndex = 664;
            this.gb_KasseKaldde_settings.Text = "Kassekladde";
            // 
            // lbl_annex_no_current
            // 
            this.lbl_annex_no_current.AutoSize = true;
            this.lbl_annex_no_current.Location = new Point(26, 113);
            this.lbl_annex_no_current.Name = "lbl_annex_no_current";
            this.lbl_annex_no_current.Size = new Size(70, 13);
            this.lbl_annex_no_current.TabIndex = 610;
            this.lbl_annex_no_current.Text = "Bilagsnr. start";
            // 
            // tbx_annex_no_current
            // 
            appearance15.BackColor = Color.White;
            appearance15.BackColorDisabled = Color.White;
            appearance15.ForeColor = Color.FromArgb(0, 132, 200);
            appearance15.ForeColorDisabled = Color.FromArgb(0, 132, 200);
            appearance15.TextHAlignAsString = "Right";
            this.tbx_annex_no_current.Appearance = appearance15;
            this.tbx_annex_no_current.BackColor = Color.White;
            this.tbx_annex_no_current.Location = new Point(145, 109);
            this.tbx_annex_no_current.Name = "tbx_annex_no_current";
            this.tbx_annex_no_current.ReadOnly = true;
            this.tbx_annex_no_current.Size = new Size(104, 21);
            this.tbx_annex_no_current.TabIndex = 609;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(26, 32);
            this.label9.Name = "label9";
            this.label9.Size = new Size(52, 13);
            this.label9.TabIndex = 586;
            this.label9.Text = "Kladde Id";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(26, 59);
            this.label10.Name = "label10";
            this.label10.Size = new Size(64, 13);
            this.label10.TabIndex = 587;
            this.label10.Text = "Kladdenavn";
            // 
            // tbKladdeNavn
            // 
            appearance16.BackColor = Color.White;
            appearance16.BackColorDisabled = Color.White;
            appearance16.ForeColor = Color.Black;
            appearance16.ForeColorDisabled = Color.Black;
            this.tbKladdeNavn.Appearance = appearance16;
            this.tbKladdeNavn.BackColor = Color.White;
            this.tbKladdeNavn.Location = new Point(145, 55);
            this.tbKladdeNavn.Name = "tbKladdeNavn";
            this.tbKladdeNavn.ReadOnly = true;
            this.tbKladdeNavn.Size = new Size(293, 21);
            this.tbKladdeNavn.TabIndex = 20;
            // 
            // tbKladdeId
            // 
            appearance17.BackColor = Color.White;
            appearance17.BackColorDisabled = Color.White;
            appearance17.ForeColor = Color.FromArgb(0, 132, 200);
            appearance17.ForeColorDisabled = Color.FromArgb(0, 132, 200);
            appearance17.TextHAlignAsString = "Right";
            this.tbKladdeId.Appearance = appearance17;
            this.tbKladdeId.BackColor = Color.White;
            this.tbKladdeId.Location = new Point(145, 28);
            this.tbKladdeId.Name = "tbKladdeId";
            this.tbKladdeId.ReadOnly = true;
            this.tbKladdeId.Size = new Size(105, 21);
            this.tbKladdeId.TabIndex = 10;
            // 
            // tbLastBookedDate
            // 
            appearance18.BackColor = Color.White;
            appearance18.BackColorDisabled = Color.White;
            appearance18.ForeColor = Color.Black;
            appearance18.ForeColorDisabled = Color.Black;
            this.tbLastBookedDate.Appearance = appearance18;
            this.tbLastBookedDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbLastBookedDate.BackColor = Color.White;
            this.tbLastBookedDate.DateTime = new DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbLastBookedDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
            this.tbLastBookedDate.Location = new Point(145, 82);
            this.tbLastBookedDate.Name = "tbLastBookedDate";
            this.tbLastBookedDate.NullText = "00-00-0000";
            this.tbLastBookedDate.ReadOnly = true;
            this.tbLastBookedDate.Size = new Size(83, 21);
            this.tbLastBookedDate.TabIndex = 40;
            this.tbLastBookedDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbLastBookedDate.Value = new DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(26, 86);
            this.label8.Name = "label8";
            this.label8.Size = new Size(66, 13);
            this.label8.TabIndex = 603;
            this.label8.Text = "Sidst bogført";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(300, 113);
            this.label6.Name = "label6";
            this.label6.Size = new Size(68, 13);
            this.label6.TabIndex = 608;
            this.label6.Text = "Nummerserie";
            this.label6.Visible = false;
            // 
            // cbNummerSerieName
            // 
            appearance19.BackColor = Color.White;
            this.cbNummerSerieName.Appearance = appearance19;
            this.cbNummerSerieName.BackColor = Color.White;
            this.cbNummerSerieName.DropDownStyle = DropDownStyle.DropDownList;
            valueListItem3.DataValue = ((short)(0));
            valueListItem3.DisplayText = "Ekstern";
            valueListItem4.DataValue = ((short)(1));
            valueListItem4.DisplayText = "Intern";
            this.cbNummerSerieName.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem3, valueListItem4 });
            this.cbNummerSerieName.LimitToList = true;
            this.cbNummerSerieName.Location = new Point(419, 109);
            this.cbNummerSerieName.Name = "cbNummerSerieName";
            this.cbNummerSerieName.ReadOnly = true;
            this.cbNummerSerieName.Size = new Size(104, 21);
            this.cbNummerSerieName.TabIndex = 30;
            this.cbNummerSerieName.Visible = false;
            // 
            // PanelBund
            // 
            this.PanelBund.ClientArea.Controls.Add(this.lThisKladde);
            this.PanelBund.Dock = DockStyle.Bottom;
            this.PanelBund.Location = new Point(8, 496);
            this.PanelBund.Name = "PanelBund";
            this.PanelBund.Size = new Size(684, 46);
            this.PanelBund.TabIndex = 7;
            // 
            // lThisKladde
            // 
            this.lThisKladde.Dock = DockStyle.Fill;
            this.lThisKladde.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lThisKladde.ForeColor = Color.FromArgb(0, 132, 200);
            this.lThisKladde.Location = new Point(0, 0);
            this.lThisKladde.Name = "lThisKladde";
            this.lThisKladde.Size = new Size(684, 46);
            this.lThisKladde.TabIndex = 587;
            this.lThisKladde.Text = "Ingen kladde valgt";
            this.lThisKladde.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new Size(8, 487);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new Point(692, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new Size(8, 487);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Top";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Size = new Size(700, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new Point(0, 542);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new Size(700, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tcKasseKladder
            // 
            this.tcKasseKladder.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcKasseKladder.Controls.Add(this.ultraTabPageControl1);
            this.tcKasseKladder.Controls.Add(this.ultraTabPageControl2);
            this.tcKasseKladder.Dock = DockStyle.Fill;
            this.tcKasseKladder.Location = new Point(8, 55);
            this.tcKasseKladder.Name = "tcKasseKladder";
            this.tcKasseKladder.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcKasseKladder.Size = new Size(684, 441);
            this.tcKasseKladder.TabIndex = 13;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcKasseKladder.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(680, 415);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // KladdeOpretVaelg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 550);
            this.Controls.Add(this.tcKasseKladder);
            this.Controls.Add(this.PanelBund);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "KladdeOpretVaelg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Opret/Vælg kassekaldde";
            this.Load += new EventHandler(this.KladdeOpretVaelg_Load);
            this.Shown += new EventHandler(this.KladdeOpretVaelg_Shown);
            this.KeyDown += new KeyEventHandler(this.KladdeOpretVaelg_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridKasseKladder)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.gbKasseKaldde_frame)).EndInit();
            this.gbKasseKaldde_frame.ResumeLayout(false);
            ((ISupportInitialize)(this.gb_type_settings)).EndInit();
            this.gb_type_settings.ResumeLayout(false);
            this.gb_type_settings.PerformLayout();
            ((ISupportInitialize)(this.cb_dimension)).EndInit();
            ((ISupportInitialize)(this.cb_valuta)).EndInit();
            ((ISupportInitialize)(this.cb_auto_F5_MKonto)).EndInit();
            ((ISupportInitialize)(this.cb_post_type)).EndInit();
            ((ISupportInitialize)(this.cb_project)).EndInit();
            ((ISupportInitialize)(this.cd_manual_number_series)).EndInit();
            ((ISupportInitialize)(this.cbUdligningerPopup)).EndInit();
            ((ISupportInitialize)(this.cb_fast_mtype)).EndInit();
            ((ISupportInitialize)(this.cb_fast_mkonto)).EndInit();
            ((ISupportInitialize)(this.cb_external_annex)).EndInit();
            ((ISupportInitialize)(this.cb_auto_F5)).EndInit();
            ((ISupportInitialize)(this.cbKladdeStanding)).EndInit();
            ((ISupportInitialize)(this.cbKladdeKeep)).EndInit();
            ((ISupportInitialize)(this.gb_KasseKaldde_settings)).EndInit();
            this.gb_KasseKaldde_settings.ResumeLayout(false);
            this.gb_KasseKaldde_settings.PerformLayout();
            ((ISupportInitialize)(this.tbx_annex_no_current)).EndInit();
            ((ISupportInitialize)(this.tbKladdeNavn)).EndInit();
            ((ISupportInitialize)(this.tbKladdeId)).EndInit();
            ((ISupportInitialize)(this.tbLastBookedDate)).EndInit();
            ((ISupportInitialize)(this.cbNummerSerieName)).EndInit();
            this.PanelBund.ClientArea.ResumeLayout(false);
            this.PanelBund.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((ISupportInitialize)(this.tcKasseKladder)).EndInit();
            this.tcKasseKladder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		}
}
