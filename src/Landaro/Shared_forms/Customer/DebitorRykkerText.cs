/*
 * Maintains reminder texts: a grid on the first tab lists the rows, and read-only boxes on the
 * second tab show the current row's id, code and text. On load, GetData reads the rows, seeds four
 * defaults for the active company when the table is empty, and wraps the table in a fresh DataSet
 * and BindingSource. BindingData then binds both the grid and the boxes to that one source, so
 * both views follow the same current row. The toolbar runs an Edit, then Save or Cancel, cycle
 * through DbFunctionsAll.DoInsertUpdateCancel, switching tabs and enabling tools to match each
 * state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms.Customer;

public class DebitorRykkerText : Form
{
	/// <summary>
	/// Table of reminder rows. GetData replaces it on every call and then adds it to
	/// _dsDebRykkerText.
	/// </summary>
	private DataTable _dtDebRykkerText = new DataTable();

	/// <summary>
	/// The field initializers for this set and the binding source below only give non-null values
	/// until GetData creates new instances.
	/// </summary>
	private DataSet _dsDebRykkerText = new DataSet();

	private BindingSource _bsDebRykkerText = new BindingSource();

	private IContainer components;

	private UltraToolbarsManager ultraToolbarsManager1;

	private UltraToolbarsDockArea _Toolbars_Dock_Area_Left;

	private UltraToolbarsDockArea _Toolbars_Dock_Area_Right;

	private UltraToolbarsDockArea _Toolbars_Dock_Area_Bottom;

	private UltraToolbarsDockArea _Toolbars_Dock_Area_Top;

	private Infragistics.Win.Misc.UltraGroupBox gbRykkerText;

	private UltraTabControl tcRykkerText;

	private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

	private UltraTabPageControl ultraTabPageControl1;

	private UltraGrid gridRykkerText;

	private UltraTabPageControl ultraTabPageControl2;

	private Label label1;

	private Label label15;

	private Label label2;

	private UltraTabSharedControlsPage ultraTabSharedControlsPage2;

	private UltraTextEditor tbRykkerText;

	private UltraTextEditor tbRykkerKode;

	private UltraTextEditor tbId;

	private Infragistics.Win.Misc.UltraPanel DebitorRykkerText_Fill_Panel;

	public DebitorRykkerText()
	{
		InitializeComponent();
		// Runs after InitializeComponent, because the styling walks controls that must already
		// exist.
		StyleLayout.InitializeControlsLayout(base.Controls);
		// Copies the application path from the shared cache into the menu cache ahead of the
		// CreateTab call.
		GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
		// Sets the language on the shared cache instance, so the value applies beyond this form.
		GlobalCache.Instance.LanguagePriFix = "GB";
		MenuClass.CreateTab(Name, ultraToolbarsManager1);
		ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.Default;
	}

	/// <summary>
	/// The colour scheme is set before GetData, so the grid's first layout pass already uses it.
	/// </summary>
	private void DebitorRykkerText_Load(object sender, EventArgs e)
	{
		// Lets the form's KeyDown see keys before the focused control, so the general shortcuts
		// work anywhere on the screen.
		KeyPreview = true;
		Office2007ColorTable.ColorScheme = Office2007ColorScheme.Silver;
		GetData();
	}

	/// <summary>
	/// Wraps the form name and the key event in a shortcuts object and hands it to the general
	/// shortcut runner.
	/// </summary>
	private void DebitorRykkerText_KeyDown(object sender, KeyEventArgs e)
	{
		shortcuts shortcuts = new shortcuts();
		shortcuts.name = Name;
		shortcuts.keys_pressed = e;
		shortcuts shortcuts2 = shortcuts;
		Landaro.Utilities.shortcuts.run_general_shortcuts(shortcuts2);
	}

	/// <summary>
	/// Rebuilds the data set and binding source on every call, so BindingData has to rebind every
	/// control to the new source.
	/// </summary>
	private void GetData()
	{
		using db_conn db_conn = new db_conn();
		// DataSet.Tables.Add throws when a table already belongs to another set, so each call
		// builds a new set around the table it loads.
		_dsDebRykkerText = new DataSet();
		_bsDebRykkerText = new BindingSource();
		// The connection is disposed at the end of this method, so the table is filled before
		// GetData returns.
		_dtDebRykkerText = db_debitorpost_func.get_debitor_rykker_text(db_conn.da);
		if (_dtDebRykkerText.Rows.Count == 0)
		{
			// With no stored texts, seeds four rows with ReminderCode 1 to 4 and the texts "Tekst
			// til rykker 1" to "Tekst til rykker 4".
			for (int i = 0; i <= 3; i++)
			{
				DataRow dataRow = _dtDebRykkerText.NewRow();
				// InitRecord runs before the three fields are set, so the assignments below take
				// precedence over whatever it writes into the row.
				DbFunctionsAll.InitRecord(_dtDebRykkerText, dataRow);
				dataRow["Company"] = GlobalVar.ActiveId;
				dataRow["ReminderCode"] = i + 1;
				dataRow["ReminderText"] = "Tekst til rykker " + (i + 1);
				_dtDebRykkerText.Rows.Add(dataRow);
				// Each row is accepted before DoInsert. Because the table started empty, index i
				// is the row just added.
				_dtDebRykkerText.AcceptChanges();
				DbFunctionsAll.DoInsert(_dtDebRykkerText, i, 1, _isIdentity: true);
			}
			// Marks the seeded rows as unchanged, so the later edits are the only pending changes.
			_dtDebRykkerText.AcceptChanges();
		}
		_dsDebRykkerText.Tables.Add(_dtDebRykkerText);
		// Clears any pending row states on the loaded table before binding, so a fresh load starts
		// with no changes.
		_dsDebRykkerText.AcceptChanges();
		_bsDebRykkerText.DataSource = _dsDebRykkerText;
		// Must match the table name used by DoInsertUpdateCancel below, or the grid and text boxes
		// bind to nothing.
		_bsDebRykkerText.DataMember = "DebRykkerText";
		BindingData();
	}

	private void BindingData()
	{
		// Old bindings are cleared first, because adding a second binding to the same property
		// throws in Windows Forms.
		gridRykkerText.DataBindings.Clear();
		// An empty data member binds the grid to the source's own list, which is the DebRykkerText
		// table named in GetData.
		gridRykkerText.SetDataBinding(_bsDebRykkerText, "");
		DbFunctionsAll.ClearBindingInControl(gbRykkerText);
		// ReadValue fills each box from the current row right away instead of waiting for the next
		// position change.
		tbId.DataBindings.Add("Text", _bsDebRykkerText, "id").ReadValue();
		tbRykkerKode.DataBindings.Add("Text", _bsDebRykkerText, "ReminderCode").ReadValue();
		tbRykkerText.DataBindings.Add("Text", _bsDebRykkerText, "ReminderText").ReadValue();
	}

	/// <summary>
	/// Dispatches on the clicked tool's key. Keys other than exitform, save, edit and cancel fall
	/// through to the return inside the edit branch and do nothing.
	/// </summary>
	private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
	{
		// Tool keys are compared in lower case, while the Tools lookups below use the lower-case
		// keys as written.
		string text = e.Tool.Key.ToLower();
		if (text == "exitform")
		{
			// Close returns at once, leaving the toolbar state untouched.
			Close();
			return;
		}
		// Edit disables Edit and Exit and enables Save and Cancel. Save and Cancel restore the
		// opposite state, so the toolbar cannot close the form mid-edit.
		if (!(text == "save"))
		{
			if (!(text == "edit"))
			{
				if (text == "cancel")
				{
					// Cancel resets the toolbar and the group box and returns to the list tab.
					DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsDebRykkerText, _dsDebRykkerText, "DebRykkerText", 1, true, "id");
					DbFunctionsAll.SetMemGroupEnable(gbRykkerText, "");
					ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
					ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
					ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
					if (tcRykkerText.SelectedTab.Index != 0)
					{
						tcRykkerText.SelectedTab = tcRykkerText.Tabs[0];
						tcRykkerText.ActiveTab = tcRykkerText.Tabs[0];
					}
				}
				return;
			}
			// Enables the group box controls for input, the reverse of the empty-string call used
			// by Save and Cancel.
			DbFunctionsAll.SetMemGroupEnable(gbRykkerText, "enable");
			ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
			ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
			ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
			ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
			if (tcRykkerText.SelectedTab.Index != 1)
			{
				// SelectedTab and ActiveTab are both set, as at every other tab switch in this
				// form, so selection and focus land on the same tab.
				tcRykkerText.SelectedTab = tcRykkerText.Tabs[1];
				tcRykkerText.ActiveTab = tcRykkerText.Tabs[1];
			}
			// Id and ReminderCode stay read-only, so only the text can be changed.
			tbId.ReadOnly = true;
			tbRykkerKode.ReadOnly = true;
			tbRykkerText.Focus();
		}
		else
		{
			// The wait cursor is set before the try, so the reset after the catch covers both
			// outcomes.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				DataRow dr = ((DataRowView)_bsDebRykkerText.Current).Row;
				// The toolbar and tab are reset only after a successful save. On an exception the
				// form stays in edit mode so the user can retry.
				DbFunctionsAll.DoInsertUpdateCancel("save", _bsDebRykkerText, _dsDebRykkerText, "DebRykkerText", 1, true, "id");
				ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
				ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
				ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
				DbFunctionsAll.SetMemGroupEnable(gbRykkerText, "");
				if (tcRykkerText.SelectedTab.Index != 0)
				{
					tcRykkerText.SelectedTab = tcRykkerText.Tabs[0];
					tcRykkerText.ActiveTab = tcRykkerText.Tabs[0];
				}
			}
			catch
			{
				// The catch takes every exception type and shows only a generic retry message. The
				// exception detail is not shown.
				LandaroMessageBox.Show("Fejl i opdatering! Prøv igen", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Runs after both success and failure because the catch does not rethrow.
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// Runs when the grid binds to the source and sets the column layout for band 0.
	/// </summary>
	private void gridRykkerText_InitializeLayout(object sender, InitializeLayoutEventArgs e)
	{
		int visiblePosition = 0;
		UltraGridBand ultraGridBand = gridRykkerText.DisplayLayout.Bands[0];
		// Hides every column first, so only ReminderCode (position 1) and ReminderText (position
		// 2) are shown.
		for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
		{
			ultraGridBand.Columns[i].Hidden = true;
			GridFilter.@default = ultraGridBand.Columns[i];
		}
		visiblePosition++;
		// Columns are looked up by name, so the query must return ReminderCode and ReminderText or
		// this handler throws.
		ultraGridBand.Columns["ReminderCode"].Header.Caption = "Rykkerkode";
		ultraGridBand.Columns["ReminderCode"].Width = 100;
		ultraGridBand.Columns["ReminderCode"].Header.VisiblePosition = visiblePosition;
		ultraGridBand.Columns["ReminderCode"].Hidden = false;
		ultraGridBand.Columns["ReminderCode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
		visiblePosition++;
		ultraGridBand.Columns["ReminderText"].Header.Caption = "Rykkertekst";
		ultraGridBand.Columns["ReminderText"].Width = 150;
		ultraGridBand.Columns["ReminderText"].Header.VisiblePosition = visiblePosition;
		ultraGridBand.Columns["ReminderText"].Hidden = false;
		ultraGridBand.Columns["ReminderText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
		// Replaces the designer's ExtendLastColumn and CellSelect with AutoFitStyle.None and
		// CellClickAction.Edit. This keeps the fixed widths of 100 and 150.
		Landaro.Functions.ultragrid.set_grid_override_settings(gridRykkerText, auto_fit_style: AutoFitStyle.None, cell_click_action: CellClickAction.Edit);
		Landaro.Functions.ultragrid.sel_displaylayout(gridRykkerText, Name);
	}

	private void gridRykkerText_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
	{
		// Opens the detail tab only from the list tab and only for a real data row.
		if (gridRykkerText.ActiveRow != null && gridRykkerText.ActiveRow.Index != -1 && tcRykkerText.SelectedTab.Index == 0)
		{
			tcRykkerText.SelectedTab = tcRykkerText.Tabs[1];
			tcRykkerText.ActiveTab = tcRykkerText.Tabs[1];
		}
	}

	private void gridRykkerText_KeyDown(object sender, KeyEventArgs e)
	{
		// Only Delete pressed on a real data row reaches the checks below. Every other key leaves
		// the event untouched.
		if (e.KeyCode != Keys.Delete || gridRykkerText.ActiveRow == null || gridRykkerText.ActiveRow.Index == -1)
		{
			return;
		}
		// In edit mode, Delete is left to the cell editor. With exactly one selected row the key
		// is marked handled, otherwise the user is told to select the whole row.
		if (gridRykkerText.ActiveCell != null && gridRykkerText.ActiveCell.IsInEditMode)
		{
			e.Handled = false;
		}
		else if (gridRykkerText.ActiveRow != null && gridRykkerText.Selected.Rows.Count == 1)
		{
			e.Handled = true;
		}
		else
		{
			LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// The toolbars manager is created with components as its container, so it is disposed here
	/// along with the container.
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
	/// Builds two tabs: tab 0, "Liste", holds the grid, and tab 1, "Indstillinger", holds the group
	/// box. The code switches tabs by these indexes. The three text boxes start read-only with
	/// TabStop off, and the Load, KeyDown, grid and ToolClick handlers are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
		Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
		this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.gridRykkerText = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
		this.gbRykkerText = new Infragistics.Win.Misc.UltraGroupBox();
		this.tbRykkerText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.tbRykkerKode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.tbId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.label1 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this._Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this._Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.DebitorRykkerText_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
		this.tcRykkerText = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
		this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
		this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
		this.ultraTabPageControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.gridRykkerText).BeginInit();
		this.ultraTabPageControl2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.gbRykkerText).BeginInit();
		this.gbRykkerText.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.tbRykkerText).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tbRykkerKode).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.tbId).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ultraToolbarsManager1).BeginInit();
		this.DebitorRykkerText_Fill_Panel.ClientArea.SuspendLayout();
		this.DebitorRykkerText_Fill_Panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.tcRykkerText).BeginInit();
		this.tcRykkerText.SuspendLayout();
		base.SuspendLayout();
		this.ultraTabPageControl1.Controls.Add(this.gridRykkerText);
		this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabPageControl1.Name = "ultraTabPageControl1";
		this.ultraTabPageControl1.Size = new System.Drawing.Size(548, 372);
		this.gridRykkerText.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
		this.gridRykkerText.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.gridRykkerText.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		this.gridRykkerText.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
		this.gridRykkerText.DisplayLayout.GroupByBox.Hidden = true;
		this.gridRykkerText.DisplayLayout.MaxColScrollRegions = 1;
		this.gridRykkerText.DisplayLayout.MaxRowScrollRegions = 1;
		this.gridRykkerText.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
		this.gridRykkerText.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
		this.gridRykkerText.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
		this.gridRykkerText.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
		this.gridRykkerText.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
		this.gridRykkerText.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
		this.gridRykkerText.DisplayLayout.Override.CellPadding = 0;
		this.gridRykkerText.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
		this.gridRykkerText.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
		this.gridRykkerText.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
		this.gridRykkerText.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
		this.gridRykkerText.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
		this.gridRykkerText.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
		this.gridRykkerText.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
		this.gridRykkerText.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
		this.gridRykkerText.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		this.gridRykkerText.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
		this.gridRykkerText.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
		this.gridRykkerText.DisplayLayout.UseFixedHeaders = true;
		this.gridRykkerText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridRykkerText.Location = new System.Drawing.Point(0, 0);
		this.gridRykkerText.Name = "gridRykkerText";
		this.gridRykkerText.Size = new System.Drawing.Size(548, 372);
		this.gridRykkerText.TabIndex = 7;
		this.gridRykkerText.Text = "ultraGrid1";
		this.gridRykkerText.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(gridRykkerText_InitializeLayout);
		this.gridRykkerText.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(gridRykkerText_DoubleClickRow);
		this.gridRykkerText.KeyDown += new KeyEventHandler(gridRykkerText_KeyDown);
		this.ultraTabPageControl2.Controls.Add(this.gbRykkerText);
		this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
		this.ultraTabPageControl2.Name = "ultraTabPageControl2";
		this.ultraTabPageControl2.Size = new System.Drawing.Size(548, 372);
		this.gbRykkerText.Controls.Add(this.tbRykkerText);
		this.gbRykkerText.Controls.Add(this.tbRykkerKode);
		this.gbRykkerText.Controls.Add(this.tbId);
		this.gbRykkerText.Controls.Add(this.label1);
		this.gbRykkerText.Controls.Add(this.label15);
		this.gbRykkerText.Controls.Add(this.label2);
		this.gbRykkerText.Location = new System.Drawing.Point(0, 0);
		this.gbRykkerText.Name = "gbRykkerText";
		this.gbRykkerText.Size = new System.Drawing.Size(548, 296);
		this.gbRykkerText.TabIndex = 559;
		this.gbRykkerText.Text = "Rykkertekst";
		this.tbRykkerText.AcceptsReturn = true;
		appearance.BackColor = System.Drawing.Color.White;
		this.tbRykkerText.Appearance = appearance;
		this.tbRykkerText.BackColor = System.Drawing.Color.White;
		this.tbRykkerText.Location = new System.Drawing.Point(9, 101);
		this.tbRykkerText.Multiline = true;
		this.tbRykkerText.Name = "tbRykkerText";
		this.tbRykkerText.ReadOnly = true;
		this.tbRykkerText.Size = new System.Drawing.Size(529, 158);
		this.tbRykkerText.TabIndex = 103;
		this.tbRykkerText.TabStop = false;
		appearance2.BackColor = System.Drawing.Color.White;
		this.tbRykkerKode.Appearance = appearance2;
		this.tbRykkerKode.BackColor = System.Drawing.Color.White;
		this.tbRykkerKode.Location = new System.Drawing.Point(77, 50);
		this.tbRykkerKode.MaxLength = 20;
		this.tbRykkerKode.Name = "tbRykkerKode";
		this.tbRykkerKode.ReadOnly = true;
		this.tbRykkerKode.Size = new System.Drawing.Size(65, 21);
		this.tbRykkerKode.TabIndex = 102;
		this.tbRykkerKode.TabStop = false;
		appearance3.BackColor = System.Drawing.Color.White;
		this.tbId.Appearance = appearance3;
		this.tbId.BackColor = System.Drawing.Color.White;
		this.tbId.Location = new System.Drawing.Point(77, 23);
		this.tbId.MaxLength = 20;
		this.tbId.Name = "tbId";
		this.tbId.ReadOnly = true;
		this.tbId.Size = new System.Drawing.Size(65, 21);
		this.tbId.TabIndex = 101;
		this.tbId.TabStop = false;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(6, 24);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(16, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = "Id";
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(6, 82);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(64, 13);
		this.label15.TabIndex = 21;
		this.label15.Text = "Rykkertekst";
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(6, 51);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(65, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = "Rykkerkode";
		this.ultraToolbarsManager1.DesignerFlags = 1;
		this.ultraToolbarsManager1.DockWithinContainer = this;
		this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
		this.ultraToolbarsManager1.MdiMergeable = false;
		this.ultraToolbarsManager1.Office2007UICompatibility = false;
		this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
		this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
		this.ultraToolbarsManager1.Ribbon.Visible = true;
		this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
		this._Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this._Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
		this._Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
		this._Toolbars_Dock_Area_Top.Name = "_Toolbars_Dock_Area_Top";
		this._Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(568, 55);
		this._Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
		this._Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this._Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this._Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
		this._Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 453);
		this._Toolbars_Dock_Area_Bottom.Name = "_Toolbars_Dock_Area_Bottom";
		this._Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(568, 8);
		this._Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
		this._Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this._Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
		this._Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
		this._Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
		this._Toolbars_Dock_Area_Left.Name = "_Toolbars_Dock_Area_Left";
		this._Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 398);
		this._Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
		this._Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this._Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
		this._Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this._Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
		this._Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
		this._Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(560, 55);
		this._Toolbars_Dock_Area_Right.Name = "_Toolbars_Dock_Area_Right";
		this._Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 398);
		this._Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
		this.DebitorRykkerText_Fill_Panel.ClientArea.Controls.Add(this.tcRykkerText);
		this.DebitorRykkerText_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
		this.DebitorRykkerText_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.DebitorRykkerText_Fill_Panel.Location = new System.Drawing.Point(8, 55);
		this.DebitorRykkerText_Fill_Panel.Name = "DebitorRykkerText_Fill_Panel";
		this.DebitorRykkerText_Fill_Panel.Size = new System.Drawing.Size(552, 398);
		this.DebitorRykkerText_Fill_Panel.TabIndex = 8;
		this.tcRykkerText.Controls.Add(this.ultraTabSharedControlsPage1);
		this.tcRykkerText.Controls.Add(this.ultraTabPageControl1);
		this.tcRykkerText.Controls.Add(this.ultraTabPageControl2);
		this.tcRykkerText.Controls.Add(this.ultraTabSharedControlsPage2);
		this.tcRykkerText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tcRykkerText.Location = new System.Drawing.Point(0, 0);
		this.tcRykkerText.Name = "tcRykkerText";
		this.tcRykkerText.SharedControlsPage = this.ultraTabSharedControlsPage2;
		this.tcRykkerText.Size = new System.Drawing.Size(552, 398);
		this.tcRykkerText.TabIndex = 7;
		ultraTab.TabPage = this.ultraTabPageControl1;
		ultraTab.Text = "Liste";
		ultraTab2.TabPage = this.ultraTabPageControl2;
		ultraTab2.Text = "Indstillinger";
		this.tcRykkerText.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[2]
		{
			ultraTab,
			ultraTab2
		});
		this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
		this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
		this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
		this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(548, 372);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(568, 461);
		base.Controls.Add(this.DebitorRykkerText_Fill_Panel);
		base.Controls.Add(this._Toolbars_Dock_Area_Left);
		base.Controls.Add(this._Toolbars_Dock_Area_Right);
		base.Controls.Add(this._Toolbars_Dock_Area_Bottom);
		base.Controls.Add(this._Toolbars_Dock_Area_Top);
		base.Name = "DebitorRykkerText";
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Debitor Rykkertekst";
		base.Load += new System.EventHandler(DebitorRykkerText_Load);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(DebitorRykkerText_KeyDown);
		this.ultraTabPageControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.gridRykkerText).EndInit();
		this.ultraTabPageControl2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.gbRykkerText).EndInit();
		this.gbRykkerText.ResumeLayout(false);
		this.gbRykkerText.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.tbRykkerText).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tbRykkerKode).EndInit();
		((System.ComponentModel.ISupportInitialize)this.tbId).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ultraToolbarsManager1).EndInit();
		this.DebitorRykkerText_Fill_Panel.ClientArea.ResumeLayout(false);
		this.DebitorRykkerText_Fill_Panel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.tcRykkerText).EndInit();
		this.tcRykkerText.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
