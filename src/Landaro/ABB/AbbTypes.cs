/*
 * Maintains a list of subscription types: a grid on the first tab lists the rows and a group of
 * editors on the second tab shows the current row. On Load the rows come through db_conn into one
 * DataSet table named "AbbType", and a single BindingSource over that DataSet feeds both the grid
 * and the editors. Toolbar clicks move the form between browse mode and a pending add or edit, and
 * save or cancel hands the binding source and DataSet to DoInsertUpdateCancel before browse mode
 * returns. The product-number field checks typed numbers against a product list that is cached in
 * _dtVare after the first successful load, and F5 opens a product search.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using Landaro.Utilities;
using ToolLib;
using Landaro.Functions;
using Landaro.Parameters;
using SplashScreen;

using Landaro.DAL;

namespace Landaro.ABB
{
	/// <summary>
	/// While a row is being added or edited the grid stays disabled, so the shared binding position
	/// cannot move until save or cancel puts the form back in browse mode.
	/// </summary>
	public class AbbTypes : System.Windows.Forms.Form
	{
        /// <summary>
        /// A new wait form is created for every product lookup and disposed once loading ends, so
        /// between lookups this field refers to a disposed instance.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        private Infragistics.Win.Misc.UltraPanel AbbTypes_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AbbTypes_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcAbbTypes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAbbTyper;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbAbbTypes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRettetAf;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOprettetAf;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbCalculated;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbRettet;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbOprettet;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;

		/// <summary>
		/// Grid and editors share this one currency. Save and cancel pass it to
		/// DoInsertUpdateCancel together with the DataSet and the table name.
		/// </summary>
		private BindingSource _bsAbbTypes = new BindingSource();
		/// <summary>
		/// Load replaces this empty table with the one returned by get_all_abb_types, and that
		/// returned table is the one added to the DataSet.
		/// </summary>
		private System.Data.DataTable _dtAbbTypes = new DataTable();
		/// <summary>
		/// After Load this holds exactly one table, "AbbType", which every toolbar handler reaches
		/// by name.
		/// </summary>
		public DataSet _dsAbbTypes = new DataSet();

        /// <summary>
        /// Product rows for number checks and F5 search. An empty table is the signal to load, so
        /// the list is fetched on first use and again whenever it is still empty.
        /// </summary>
        private System.Data.DataTable _dtVare = new System.Data.DataTable();

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first so that ultraToolbarsManager1 exists and Name is already
		/// "AbbTypes" when CreateTab builds the toolbar tab. The app path and the "GB" language
		/// prefix are set on the shared caches before that call.
		/// </summary>
		public AbbTypes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
			GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
			MenuToolLib.MenuClass.CreateTab(Name,ultraToolbarsManager1);
		}


		/// <summary>
		/// The connection lives only for the initial read. Later saves go through
		/// DoInsertUpdateCancel, which receives the DataSet, not this connection.
		/// </summary>
		private void AbbTypes_Load(object sender, System.EventArgs e)
		{
		    using (db_conn q = new db_conn())
            {
                // KeyPreview makes the form's KeyDown fire before the focused control's, which
                // AbbTypes_KeyDown depends on to see keys pressed anywhere on the form.
                this.KeyPreview = true;

				// The table returned here must be named "AbbType": the binding source, the add,
				// save and cancel handlers all look it up by that name, so a different name breaks
				// every one of them.
				this._dtAbbTypes = db_abb_func.get_all_abb_types(q.da);
				this._dsAbbTypes.Tables.Add(this._dtAbbTypes);

				// The binding source sits on the DataSet with a DataMember rather than on the
				// table directly, so grid and detail editors share one currency; moving the grid
				// row moves every bound editor with it.
				this._bsAbbTypes.DataSource = this._dsAbbTypes;
				this._bsAbbTypes.DataMember = "AbbType";

				// The grid is bound before BindingAbbTypes so both read the same current position
				// from the start.
				this.gridAbbTyper.SetDataBinding(this._bsAbbTypes, "");
          
				this.BindingAbbTypes();
            }
		}


		/// <summary>
		/// Form-wide shortcuts: the form name and the raw key arguments are packed into a shortcuts
		/// object, and run_general_shortcuts decides what the key does.
		/// </summary>
		private void AbbTypes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//keypreview = true
			shortcuts _shortcuts = new shortcuts();
			_shortcuts.name = this.Name;
			_shortcuts.keys_pressed = e;
			shortcuts.run_general_shortcuts(_shortcuts);
		}


        /// <summary>
        /// Runs once from Load. A second call would add a second binding to the same editor
        /// property, which WinForms rejects with an exception.
        /// </summary>
        private void BindingAbbTypes()
		{
			// Each binding calls ReadValue at once so the editors show the current row on load
			// instead of waiting for the first position change. Column names must match the table
			// exactly, including "OpretteAf".
			this.tbId.DataBindings.Add("text",this._bsAbbTypes,"Id").ReadValue();
			this.tbText.DataBindings.Add("text",this._bsAbbTypes,"TypeBeskrivelse").ReadValue();
			// The check editor binds through checkedvalue to TypeIsCalculated. New rows start with
			// false, so this column is never DBNull for them.
			this.cbCalculated.DataBindings.Add("checkedvalue",this._bsAbbTypes,"TypeIsCalculated").ReadValue();			
			this.tbOprettet.DataBindings.Add("value",this._bsAbbTypes,"Oprettet").ReadValue();
			this.tbRettet.DataBindings.Add("value",this._bsAbbTypes,"Rettet").ReadValue();
			this.tbOprettetAf.DataBindings.Add("text",this._bsAbbTypes,"OpretteAf").ReadValue();
			this.tbRettetAf.DataBindings.Add("text",this._bsAbbTypes,"RettetAf").ReadValue();
			this.tbVareNr.DataBindings.Add("text",this._bsAbbTypes,"VareNr").ReadValue();
		}




        /// <summary>
        /// Dispatches on the tool key. Add and edit enable save and cancel and disable add, edit
        /// and exitform, and save and cancel swap those same two lists back, so only one of the two
        /// modes is active at a time.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    this.gridAbbTyper.Enabled = false;
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", this.ultraToolbarsManager1);
                    // ADD NEW LINE
                    DataRow newrow = this._dsAbbTypes.Tables["AbbType"].NewRow();
                    // The new row is filled before Rows.Add so it enters the table with valid
                    // defaults; Rettet and RettetAf stay DBNull until the first edit.
                    newrow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    // Id is not set here, because the save call names "Id" as its key column. The
                    // description gets placeholder text that the user is expected to overwrite in
                    // tbText.
                    newrow["TypeBeskrivelse"] ="Type beskrivelse";
                    newrow["TypeIsCalculated"] = false;
					newrow["Oprettet"] = DateTime.Now;
					newrow["Rettet"] = System.DBNull.Value;
					// The creator is stored in upper case, which matches the stamps written in the
					// edit path.
					newrow["OpretteAf"] = Environment.UserName.ToUpper();
					newrow["RettetAf"] = System.DBNull.Value;
					newrow["VareNr"] = "";

                    this._dsAbbTypes.Tables["AbbType"].Rows.Add(newrow);

                    // Rows.Add appends, so the last grid row is taken as the new one; this holds
                    // only while the grid is unsorted and unfiltered, otherwise another row gets
                    // activated and the editors show it instead.
                    this.gridAbbTyper.Rows[this.gridAbbTyper.Rows.Count - 1].Activate();
                    this.gridAbbTyper.Rows[this.gridAbbTyper.Rows.Count - 1].Selected = true;
                    this.gridAbbTyper.Refresh();


                    // The group box is enabled after the grid is disabled, so only the detail
                    // editors accept input while a row is pending save or cancel.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAbbTypes, "enable");
                    // Switching happens only from the list tab. Tabs[1] is the "Generelt" detail
                    // tab holding gbAbbTypes.
                    if(this.tcAbbTypes.SelectedTab.Index == 0)
                    {
                        this.tcAbbTypes.SelectedTab = this.tcAbbTypes.Tabs[1];
                        tcAbbTypes.ActiveTab = tcAbbTypes.Tabs[1];
                    }
                    this.tbText.Focus();
                    // A zero-length selection puts the caret at the start of the text without
                    // highlighting the placeholder.
                    this.tbText.Select(0, 0);

                    break;
                // Unlike add, edit creates no row. It works on whatever row the binding source
                // currently points at, through the bound editors.
                case "edit":
                    if (this.tcAbbTypes.SelectedTab.Index == 0)
                    {
                        this.tcAbbTypes.SelectedTab = this.tcAbbTypes.Tabs[1];
                        tcAbbTypes.ActiveTab = tcAbbTypes.Tabs[1];
                    }

                    this.gridAbbTyper.Enabled = false;

                    // Edit stamps the change time and user right away; if the edit is cancelled,
                    // the cancel path is what has to undo these values.
                    this.tbRettet.Value = DateTime.Now;
                    // Older rows may lack creation data, so it is filled in on the first edit
                    // rather than left empty.
                    if (this.tbOprettet.Value == null)
                    {
                        this.tbOprettet.Value = DateTime.Now;
                    }
                    this.tbRettetAf.Text = Environment.UserName.ToUpper();
                    // The creator is written only when the field is empty, so an existing creator
                    // is kept and only RettetAf always gets the current user.
                    if (this.tbOprettetAf.Text == "") this.tbOprettetAf.Text = Environment.UserName.ToUpper();

                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", this.ultraToolbarsManager1);
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAbbTypes, "enable");

                    this.tbText.Focus();
                    this.tbText.Select(0, 0);

                    break;
                // The order is: toolbar back to browse, wait cursor, capture the current row,
                // save, then lock the editors and re-enable the grid.
                case "save":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", this.ultraToolbarsManager1);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // These reads capture the current row before DoInsertUpdateCancel runs, since
                    // the save may change the table and the binding position.
                    DataRow rowSave = this._bsAbbTypes.Current == null ? null : ((DataRowView)this._bsAbbTypes.Current).Row;
                    int position = this._dsAbbTypes.Tables["AbbType"].Rows.IndexOf(rowSave);
                    int rowindex = this._bsAbbTypes.Position;

                    // The save result is stored but nothing below depends on it; the toolbar is
                    // already switched back before the save, so the UI leaves edit mode whether or
                    // not the save succeeded.
                    int result =ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsAbbTypes, this._dsAbbTypes, "AbbType", 1, true, "Id");      // SAVE / UPDATE

                    // The empty mode string is what both save and cancel pass to leave editing,
                    // the counterpart of "enable" in add and edit.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAbbTypes, "");

                    this.gridAbbTyper.Refresh();
                    this.gridAbbTyper.Enabled = true;

                    // Both SelectedTab and ActiveTab are set, as in the add and edit paths, so
                    // selection and keyboard focus agree on the list tab.
                    if (this.tcAbbTypes.SelectedTab.Index != 0)
                    {
                        this.tcAbbTypes.SelectedTab = this.tcAbbTypes.Tabs[0];
                        tcAbbTypes.ActiveTab = tcAbbTypes.Tabs[0];
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    break;
                case "cancel":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", this.ultraToolbarsManager1);
                    // CANCEL
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsAbbTypes, this._dsAbbTypes, "AbbType", 1, true, "Id");

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gbAbbTypes, "");

                    this.gridAbbTyper.Enabled = true;
                    if (this.tcAbbTypes.SelectedTab.Index != 0)
                    {
                        this.tcAbbTypes.SelectedTab = this.tcAbbTypes.Tabs[0];
                        tcAbbTypes.ActiveTab = tcAbbTypes.Tabs[0];
                    }
                    break;
            // exitform is disabled during add and edit, so closing from the toolbar happens only
            // in browse mode.
            case "exitform":
                Close();
                break;
            default:
                // Any tool key not handled above falls through to a generic message box.
                MessageBox.Show("Tool trykket!");
                break;
            }
        }

	

        /// <summary>
        /// The layout is built in three steps: hide every column, apply the shared column
        /// properties, then show three columns in order. The counter makes Id position 1,
        /// TypeBeskrivelse position 2 and TypeIsCalculated position 3.
        /// </summary>
        private void gridAbbTyper_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// a counts visible columns so each one shown gets the next VisiblePosition; all
			// columns start hidden and only the three set below are shown.
			int a = 0;
			this.gridAbbTyper.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

			UltraGridBand band = e.Layout.Bands[0];
			for(int i = 0;i<= band.Columns.Count-1;i++)
			{
				band.Columns[i].Hidden = true;
				// This call runs for every column before the per-column settings below. For the
				// three shown columns, any property that both set keeps the later value assigned
				// here.
				GridFilter.SetColumn_Properties_Layout(band.Columns[i]);
			}
			a++;
			band.Columns["Id"].Header.Caption = "Id";
			band.Columns["Id"].Width = 50;
			band.Columns["Id"].Hidden = false;
			band.Columns["Id"].Header.VisiblePosition = a;
			band.Columns["Id"].SortIndicator = SortIndicator.Disabled;
			band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			// All three shown columns use NoEdit, so the grid is read-only and values change only
			// through the detail editors.
			band.Columns["Id"].CellActivation = Activation.NoEdit;

			a++;
			band.Columns["TypeBeskrivelse"].Header.Caption = "Beskrivelse";
			band.Columns["TypeBeskrivelse"].Width = 200;
			band.Columns["TypeBeskrivelse"].Header.VisiblePosition = a;
			band.Columns["TypeBeskrivelse"].Hidden = false;
			band.Columns["TypeBeskrivelse"].SortIndicator = SortIndicator.Disabled;
			band.Columns["TypeBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["TypeBeskrivelse"].CellActivation = Activation.NoEdit;

			a++;
			band.Columns["TypeIsCalculated"].Header.Caption = "Calc";
			band.Columns["TypeIsCalculated"].Width = 50;
			band.Columns["TypeIsCalculated"].Header.VisiblePosition = a;
			// FullEditing draws the boolean as a checkbox, while NoEdit still keeps it read-only
			// in the grid; editing happens only through the detail tab.
			band.Columns["TypeIsCalculated"].CellDisplayStyle = CellDisplayStyle.FullEditing;
			band.Columns["TypeIsCalculated"].Hidden = false;
			band.Columns["TypeIsCalculated"].SortIndicator = SortIndicator.Disabled;
			band.Columns["TypeIsCalculated"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["TypeIsCalculated"].CellActivation = Activation.NoEdit;


			// These row-select settings override the EditAndSelectText click action the designer
			// sets, so a click selects a whole row.
			this.gridAbbTyper.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			this.gridAbbTyper.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			// This runs after the two override assignments above it, so any setting it also
			// changes takes its value.
			ultragrid.set_grid_override_settings(this.gridAbbTyper,true,true,true,false,null,null);


    
        }


        /// <summary>
        /// A double-click only brings up the detail tab for the active row. It does not enter edit
        /// mode, so the editors stay locked.
        /// </summary>
        private void gridAbbTyper_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (this.gridAbbTyper.ActiveRow == null)
                return;
            // Index -1 marks a row outside the data rows, such as the filter row, which has no
            // record to show.
            if (this.gridAbbTyper.ActiveRow.Index == -1)
                return;

            if (this.tcAbbTypes.SelectedTab.Index == 0)
            {
                this.tcAbbTypes.SelectedTab = this.tcAbbTypes.Tabs[1];
                tcAbbTypes.ActiveTab = tcAbbTypes.Tabs[1];
            }
        }






        //
        // tbVareNr
        //

        private bool GetVareNummerFromDataTable(DataTable _dtVareSoeg, string _vareNo)
        {
            Boolean success = false;
            DataRow row = null;

            try
            {
                // A null number is treated as empty, and single quotes are doubled for the filter
                // syntax, so AB'1 becomes VareNr='AB''1'. Only whether a match exists is returned.
                // An exception from Select, such as a table without a VareNr column, also yields
                // false.
                DataRow[] rows = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    success = true;
                    row = rows[0];
                }
                else
                {
                    success = false;
                    row = null;
                }
            }
            catch
            {
                success = false;
                row = null;
            }

            return success;
        }


        /// <summary>
        /// Enter or Tab with a non-empty number checks it against the cached product list, loading
        /// the list first when needed. F5 loads the list the same way and then opens the product
        /// search seeded with the current text.
        /// </summary>
        private void tbVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (((e.KeyCode == System.Windows.Forms.Keys.Enter) || (e.KeyCode == System.Windows.Forms.Keys.Enter))
                 || (e.KeyCode == System.Windows.Forms.Keys.Tab))
            {
                // Focused is checked so that a key arriving while another control holds focus does
                // nothing here.
                if (this.tbVareNr.Focused)
                {
                    if (this.tbVareNr.Text != "")
                    {
                        // The wait form is shown only when there is a number to check. With an
                        // empty field, Enter and Tab do nothing.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        try
                        {
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..",200);
						// The product list is loaded only once per form, when the cached table is
						// still empty; later lookups reuse it. Should the query return no rows, it
						// is reloaded on every key press.
						if (_dtVare.Rows.Count == 0) _dtVare = DBVareFunc.GetVareNewList(active_status.active);

                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        }
                        finally
                        {
                        // Because of finally, the wait form is closed and disposed even if loading
                        // throws. The exception then propagates and the number check below does
                        // not run.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        }

                        // An unknown number only shows a message; the text stays in the field and
                        // still reaches the row on save.
                        if (GetVareNummerFromDataTable(_dtVare, this.tbVareNr.Text) == false)
                        {
                            MessageBoxLandaro.Show("Varenummer " + this.tbVareNr.Text, "!");
                        }
                    }

                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                // This stays empty unless the search returns OK with a value, and only a non-empty
                // value is written into the field.
                string _returnguid = "";
                 
                if (this.tbVareNr.Focused)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ]..",500);
					if (_dtVare.Rows.Count == 0) _dtVare = DBVareFunc.GetVareNewList(active_status.active);

                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    DialogResult _dlgresult = DialogResult.None;
                    // Only an OK result with a non-empty value replaces the field, so cancelling
                    // the search keeps what was typed.
                    String _returnFind = F5_search.search_of_products(this.tbVareNr.Text, ref _dlgresult, this.Name);
                    if (_dlgresult == DialogResult.OK)
                    {
                        if (_returnFind != "") _returnguid = _returnFind;
                    }

                    if (_returnguid != "")
                    {
                        this.tbVareNr.Text = _returnguid;
                    }





                }

            }
        }



        /// <summary>
        /// Delete is checked in layers: no active row or the filter row means ignore, a cell in
        /// edit mode keeps the key, a single fully selected row swallows it, and anything else
        /// shows a message.
        /// </summary>
        private void gridAbbTyper_KeyDown(object sender, KeyEventArgs e)
        {

            string SQLGridQuery = "";

            // Delete needs one fully selected row, and a cell in edit mode keeps Delete for its
            // own text.
            if ((e.KeyCode == System.Windows.Forms.Keys.Delete) && (this.gridAbbTyper.ActiveRow != null))
            {

                // As in the double-click handler, index -1 is a non-data row, and Delete on it
                // passes through untouched.
                if (this.gridAbbTyper.ActiveRow.Index != -1)
                {
                    if ((gridAbbTyper.ActiveCell != null) && this.gridAbbTyper.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                        return;
                    }


                    if ((this.gridAbbTyper.ActiveRow != null) & (this.gridAbbTyper.Selected.Rows.Count == 1))
                    {
                        // The key is marked handled so the grid does not remove the row itself; no
                        // deletion is carried out here.
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        // Reached when the active row is not the one selected row, for example
                        // when no row or several rows are selected.
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// The components container also disposes ultraToolbarsManager1, which InitializeComponent
        /// creates with that container, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires every handler in this form: Load, the form and grid KeyDown,
        /// grid InitializeLayout and DoubleClickRow, tbVareNr KeyDown and ToolClick. Tab 0 "Liste"
        /// holds the grid, and tab 1 "Generelt" holds gbAbbTypes, whose text and date editors start
        /// ReadOnly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbbTypes));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridAbbTyper = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbAbbTypes = new Infragistics.Win.Misc.UltraGroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbVareNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbRettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOprettetAf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCalculated = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.tbRettet = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.tbOprettet = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.AbbTypes_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcAbbTypes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AbbTypes_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AbbTypes_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbbTyper)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbTypes)).BeginInit();
            this.gbAbbTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettetAf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCalculated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            this.AbbTypes_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbTypes_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcAbbTypes)).BeginInit();
            this.tcAbbTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridAbbTyper);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(402, 372);
            // 
            // gridAbbTyper
            // 
            this.gridAbbTyper.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridAbbTyper.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAbbTyper.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAbbTyper.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAbbTyper.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAbbTyper.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAbbTyper.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAbbTyper.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAbbTyper.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAbbTyper.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridAbbTyper.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAbbTyper.DisplayLayout.Override.CellPadding = 0;
            this.gridAbbTyper.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAbbTyper.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAbbTyper.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridAbbTyper.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridAbbTyper.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAbbTyper.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAbbTyper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAbbTyper.Location = new System.Drawing.Point(0, 0);
            this.gridAbbTyper.Name = "gridAbbTyper";
            this.gridAbbTyper.Size = new System.Drawing.Size(402, 372);
            this.gridAbbTyper.TabIndex = 0;
            this.gridAbbTyper.Text = "ultraGrid1";
            this.gridAbbTyper.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAbbTyper_InitializeLayout);
            this.gridAbbTyper.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAbbTyper_DoubleClickRow);
            this.gridAbbTyper.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAbbTyper_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gbAbbTypes);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(402, 372);
            // 
            // gbAbbTypes
            // 
            this.gbAbbTypes.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderDoubleSolid;
            this.gbAbbTypes.Controls.Add(this.label9);
            this.gbAbbTypes.Controls.Add(this.tbVareNr);
            this.gbAbbTypes.Controls.Add(this.label7);
            this.gbAbbTypes.Controls.Add(this.label6);
            this.gbAbbTypes.Controls.Add(this.label4);
            this.gbAbbTypes.Controls.Add(this.tbRettetAf);
            this.gbAbbTypes.Controls.Add(this.tbOprettetAf);
            this.gbAbbTypes.Controls.Add(this.label1);
            this.gbAbbTypes.Controls.Add(this.cbCalculated);
            this.gbAbbTypes.Controls.Add(this.label2);
            this.gbAbbTypes.Controls.Add(this.tbRettet);
            this.gbAbbTypes.Controls.Add(this.label3);
            this.gbAbbTypes.Controls.Add(this.tbOprettet);
            this.gbAbbTypes.Controls.Add(this.label5);
            this.gbAbbTypes.Controls.Add(this.tbId);
            this.gbAbbTypes.Controls.Add(this.tbText);
            this.gbAbbTypes.Controls.Add(this.label8);
            this.gbAbbTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbAbbTypes.HeaderAppearance = appearance1;
            this.gbAbbTypes.Location = new System.Drawing.Point(0, 0);
            this.gbAbbTypes.Name = "gbAbbTypes";
            this.gbAbbTypes.Size = new System.Drawing.Size(402, 372);
            this.gbAbbTypes.TabIndex = 558;
            this.gbAbbTypes.Text = "Abonnement typer";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(73, 186);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 614;
            this.label9.Text = "F5=Søg";
            // 
            // tbVareNr
            // 
            this.tbVareNr.Location = new System.Drawing.Point(76, 162);
            this.tbVareNr.Name = "tbVareNr";
            this.tbVareNr.Size = new System.Drawing.Size(219, 21);
            this.tbVareNr.TabIndex = 80;
            this.tbVareNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbVareNr_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 166);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 613;
            this.label7.Text = "VareNr";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(165, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 612;
            this.label6.Text = "Bruger";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 611;
            this.label4.Text = "Bruger";
            // 
            // tbRettetAf
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance2.TextHAlignAsString = "Center";
            this.tbRettetAf.Appearance = appearance2;
            this.tbRettetAf.BackColor = System.Drawing.Color.White;
            this.tbRettetAf.Location = new System.Drawing.Point(212, 132);
            this.tbRettetAf.Name = "tbRettetAf";
            this.tbRettetAf.ReadOnly = true;
            this.tbRettetAf.Size = new System.Drawing.Size(83, 21);
            this.tbRettetAf.TabIndex = 70;
            // 
            // tbOprettetAf
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance3.TextHAlignAsString = "Center";
            this.tbOprettetAf.Appearance = appearance3;
            this.tbOprettetAf.BackColor = System.Drawing.Color.White;
            this.tbOprettetAf.Location = new System.Drawing.Point(76, 132);
            this.tbOprettetAf.Name = "tbOprettetAf";
            this.tbOprettetAf.ReadOnly = true;
            this.tbOprettetAf.Size = new System.Drawing.Size(83, 21);
            this.tbOprettetAf.TabIndex = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 608;
            this.label1.Text = "Beregnet";
            // 
            // cbCalculated
            // 
            this.cbCalculated.Location = new System.Drawing.Point(76, 77);
            this.cbCalculated.Name = "cbCalculated";
            this.cbCalculated.Size = new System.Drawing.Size(19, 20);
            this.cbCalculated.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(165, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 606;
            this.label2.Text = "Ændret";
            // 
            // tbRettet
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRettet.Appearance = appearance4;
            this.tbRettet.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.tbRettet.BackColor = System.Drawing.Color.White;
            this.tbRettet.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbRettet.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbRettet.Location = new System.Drawing.Point(212, 105);
            this.tbRettet.Name = "tbRettet";
            this.tbRettet.NullText = "00-00-0000";
            this.tbRettet.ReadOnly = true;
            this.tbRettet.Size = new System.Drawing.Size(83, 21);
            this.tbRettet.TabIndex = 50;
            this.tbRettet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbRettet.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 603;
            this.label3.Text = "Oprettet";
            // 
            // tbOprettet
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.Black;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbOprettet.Appearance = appearance5;
            this.tbOprettet.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.tbOprettet.BackColor = System.Drawing.Color.White;
            this.tbOprettet.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.tbOprettet.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbOprettet.Location = new System.Drawing.Point(76, 105);
            this.tbOprettet.Name = "tbOprettet";
            this.tbOprettet.NullText = "00-00-0000";
            this.tbOprettet.ReadOnly = true;
            this.tbOprettet.Size = new System.Drawing.Size(83, 21);
            this.tbOprettet.TabIndex = 40;
            this.tbOprettet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbOprettet.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 13);
            this.label5.TabIndex = 586;
            this.label5.Text = "Id";
            // 
            // tbId
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance6.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance6.TextHAlignAsString = "Right";
            this.tbId.Appearance = appearance6;
            this.tbId.BackColor = System.Drawing.Color.White;
            this.tbId.Location = new System.Drawing.Point(76, 23);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(105, 21);
            this.tbId.TabIndex = 10;
            // 
            // tbText
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.Black;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbText.Appearance = appearance7;
            this.tbText.BackColor = System.Drawing.Color.White;
            this.tbText.Location = new System.Drawing.Point(76, 50);
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new System.Drawing.Size(219, 21);
            this.tbText.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 587;
            this.label8.Text = "Tekst";
            // 
            // AbbTypes_Fill_Panel
            // 
            this.AbbTypes_Fill_Panel.ClientArea.Controls.Add(this.tcAbbTypes);
            this.AbbTypes_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbTypes_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbTypes_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.AbbTypes_Fill_Panel.Name = "AbbTypes_Fill_Panel";
            this.AbbTypes_Fill_Panel.Size = new System.Drawing.Size(406, 398);
            this.AbbTypes_Fill_Panel.TabIndex = 0;
            // 
            // tcAbbTypes
            // 
            this.tcAbbTypes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcAbbTypes.Controls.Add(this.ultraTabPageControl1);
            this.tcAbbTypes.Controls.Add(this.ultraTabPageControl2);
            this.tcAbbTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAbbTypes.Location = new System.Drawing.Point(0, 0);
            this.tcAbbTypes.Margin = new System.Windows.Forms.Padding(4);
            this.tcAbbTypes.Name = "tcAbbTypes";
            this.tcAbbTypes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcAbbTypes.Size = new System.Drawing.Size(406, 398);
            this.tcAbbTypes.TabIndex = 15;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tcAbbTypes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(402, 372);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _AbbTypes_Toolbars_Dock_Area_Left
            // 
            this._AbbTypes_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AbbTypes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AbbTypes_Toolbars_Dock_Area_Left.Name = "_AbbTypes_Toolbars_Dock_Area_Left";
            this._AbbTypes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 398);
            this._AbbTypes_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Right
            // 
            this._AbbTypes_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AbbTypes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(414, 55);
            this._AbbTypes_Toolbars_Dock_Area_Right.Name = "_AbbTypes_Toolbars_Dock_Area_Right";
            this._AbbTypes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 398);
            this._AbbTypes_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Top
            // 
            this._AbbTypes_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AbbTypes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbTypes_Toolbars_Dock_Area_Top.Name = "_AbbTypes_Toolbars_Dock_Area_Top";
            this._AbbTypes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(422, 55);
            this._AbbTypes_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AbbTypes_Toolbars_Dock_Area_Bottom
            // 
            this._AbbTypes_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbTypes_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 453);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Name = "_AbbTypes_Toolbars_Dock_Area_Bottom";
            this._AbbTypes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(422, 8);
            this._AbbTypes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // AbbTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 461);
            this.Controls.Add(this.AbbTypes_Fill_Panel);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AbbTypes_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AbbTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abbonements Typer";
            this.Load += new System.EventHandler(this.AbbTypes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AbbTypes_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAbbTyper)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAbbTypes)).EndInit();
            this.gbAbbTypes.ResumeLayout(false);
            this.gbAbbTypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettetAf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCalculated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOprettet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            this.AbbTypes_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbTypes_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcAbbTypes)).EndInit();
            this.tcAbbTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	
	}
}
