/*
 * Maintains a list of departments: the grid on the "Liste" tab and the Id and name editors on the
 * "Generelt" tab are bound to one BindingSource over the "Departments" table, so selecting a grid
 * row also sets what the editors show. GetData loads that table from the database and rebuilds the
 * dataset, binding source and bindings. Load calls it behind a small wait form, and Shown then
 * either closes that wait form or closes this form if loading failed. Toolbar clicks run add,
 * edit, save, cancel and refresh, and each one resets which toolbar buttons and tabs are enabled.
 */
using System.Data;
using System.Windows.Forms;
using System;
using Landaro.Utilities;
using ToolLib;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using MenuToolLib;
using Infragistics.Shared;
using Infragistics.Win;
using GlobalCacheAll;
namespace Landaro.Functions
{
	/// <summary>
	/// Maintenance of departments.
	/// </summary>
	public partial class add_departments : Form
	{
	 	/// <summary>
	 	/// Created in Load and disposed either in Load's catch block or in Shown, but never in
	 	/// both, which is what _closeForm decides.
	 	/// </summary>
	 	public SplashScreen.CWaitFormSmall _runWaitForm;
		/// <summary>
		/// Set only when Load fails, and read by Shown.
		/// </summary>
		private bool _closeForm = false;

		public  add_departments()
		{
			//
			// To add any constructor code after InitializeComponent call
			//
			InitializeComponent();

			//----langauge------------------------------
			GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
			// Sets the global language prefix to "GB" every time this form is constructed, before
			// the toolbar tab is built from this form's Name.
			GlobalCache.Instance.LanguagePriFix = "GB";
			MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
		}
		void add_departments_Load(object sender, EventArgs e)
		{
			// With KeyPreview on, add_departments_KeyDown gets keys before the focused control
			// does, so the general shortcuts also work while the grid has focus.
			this.KeyPreview = true;
			Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

			//----------runwait to initials user-----begin
			_runWaitForm= new SplashScreen.CWaitFormSmall();
			_runWaitForm.Show();
			_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

			_runWaitForm.settext1("Loading.. [ Lagerlokationer ]..", 500);
			try
			{
				MenuClass.ToolbarManagerEnableDisable("save",true,ultraToolbarsManager1);
				GetData(0);
			}
			catch
			{
				// If loading fails, the wait form is closed and disposed here and _closeForm is
				// set. Shown then skips touching the disposed wait form and closes the form.
				_runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
				_runWaitForm.CloseWaitForm(1000);
				_runWaitForm.Dispose();
				_closeForm = true;
			}
		}

		void add_departments_KeyDown(object sender, KeyEventArgs e)
		{
			shortcuts s = new shortcuts();
			s.name = this.Name;
			s.keys_pressed = e;

			//----run general shortcuts like new, edit, save, 
			//------------ and main menu list with arrow up/ down and enter-
			shortcuts.run_general_shortcuts(s);
		}

		void add_departments_Shown(object sender, EventArgs e)
		{
			if (_closeForm == false)
			{
				_runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
				_runWaitForm.CloseWaitForm(200);
				_runWaitForm.Dispose();
			}
			else
			{
				this.Close();
			}
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Adds a window class style bit to the base parameters each time the window handle
				// is created.
				cp.ClassStyle |= 0x200;
				return cp;
			}
		}
		/// <summary>
		/// Rebuilds the dataset and binding source from the database on every call. _thisRow is the
		/// grid row to reselect. Refresh passes the old position; if fewer rows exist after a
		/// reload, the last row is selected instead.
		/// </summary>
		private void GetData(int _thisRow)
		{
			ds_department = new DataSet();
			bs_department = new BindingSource();

			// tb_id and tb_name get new Text bindings further down on every call, and WinForms
			// rejects a second binding to the same property, so the old bindings have to be
			// cleared first.
			ToolLib.DbFunctionsAll.ClearBindingInControl(gbSalgPrisKode);

			using (db_conn conn = new db_conn())
			{
				// The connection is disposed as soon as the table has been read. The DataMember
				// and every Tables["Departments"] lookup in this form depend on the returned table
				// being named "Departments".
				dt_department = db_departments_func.get_all_departments(conn.da);
			}
			ds_department.Tables.Add(dt_department);
			// Marks the loaded rows as unchanged, so that only edits made after loading count as
			// changes when saving.
			ds_department.AcceptChanges();

			bs_department.DataSource = ds_department;
			bs_department.DataMember = "Departments";

			// Clearing the DataSource first makes SetDataBinding a full rebind, which runs
			// InitializeLayout again for the new table.
			grid_departments.DataSource = null;
			grid_departments.SetDataBinding(bs_department, "");

			tb_id.DataBindings.Add("Text", bs_department, "id");
			tb_name.DataBindings.Add("Text", bs_department, "name");

			grid_departments.Selected.Rows.Clear();
			grid_departments.ActiveRow = null;
			if (grid_departments.Rows.Count > 0)
			{
				// Clamps a stale position after a reload. For example, with _thisRow 7 and 5 rows
				// left, row 4 is selected.
				if (_thisRow >= grid_departments.Rows.Count) _thisRow = grid_departments.Rows.Count - 1;
				grid_departments.Rows[_thisRow].Activate();
				grid_departments.Rows[_thisRow].Selected = true;
				// This call and the one in the else branch swap which argument holds
				// "edit|delete", so those buttons follow whether any row exists. The same pattern
				// comes back after save, cancel, delete and refresh.
				MenuClass.ToolbarManagerEnableDisable("edit|delete", "",ultraToolbarsManager1);
			}
			else
			{
				MenuClass.ToolbarManagerEnableDisable("", "edit|delete",ultraToolbarsManager1);
			}
			grid_departments.Focus();
		}

		void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Tool keys are lowercased before matching, so they match in any case.
			switch (e.Tool.Key.ToLower())
			{
				case "add":
					MenuClass.ToolbarManagerEnableDisable("add", true, ultraToolbarsManager1);
					// Tabs[1] is the "Generelt" detail tab and Tabs[0] is the "Liste" grid tab, in
					// the order set by the designer.
					if (tcSalgPrisKode.SelectedTab.Index != 1)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
					}
					// The new row gets its company, an empty name and the audit fields. Its id is
					// not set here. Once the row is added to the table, it shows up as the last
					// grid row, so that row is activated.
					DataRow rNew = ds_department.Tables["Departments"].NewRow();
					rNew["Company"] = GlobalVar.ActiveId;
					rNew["name"] = "";
					rNew["c_date"] = DateTime.Now;
					rNew["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
					rNew["m_date"] = DateTime.Now;
					rNew["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
					ds_department.Tables["Departments"].Rows.Add(rNew);
					grid_departments.Rows[grid_departments.Rows.Count - 1].Activate();
					grid_departments.Rows[grid_departments.Rows.Count - 1].Selected = true;
					grid_departments.Refresh();

					// The list tab stays disabled while adding or editing, so the current row
					// cannot change until save or cancel turns the tab back on.
					tcSalgPrisKode.Tabs[0].Enabled = false;
					DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
					// Enabling the group box also turns tb_id back on, so it is disabled again to
					// keep the Id read-only.
					tb_id.Enabled = false;
					tb_name.Focus();
					tb_name.Select(0, 0);
					break;

				case "edit":
					MenuClass.ToolbarManagerEnableDisable("edit", true, ultraToolbarsManager1);
					if (tcSalgPrisKode.SelectedTab.Index != 1)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
					}
					tcSalgPrisKode.Tabs[0].Enabled = false;
					DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
					tb_id.Enabled = false;
					tb_name.Focus();
					tb_name.Select(0, 0);
					break;

				case "save":
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					DataRow _current = ((DataRowView)(bs_department.Current)).Row;
					int gridPos = ds_department.Tables["Departments"].Rows.IndexOf(_current);
					int saspos = bs_department.Position;
					// Saves through the shared helper with the binding source, the dataset, the
					// table name and "id" as the key column.
					int found = DbFunctionsAll.DoInsertUpdateCancel("save", bs_department, ds_department, "Departments", 1, true, "id");
					MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
					// Ends edit mode: the list tab is enabled again and the group box editors are
					// locked.
					tcSalgPrisKode.Tabs[0].Enabled = true;
					DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");
					if (grid_departments.Rows.Count > 0)
					{
						MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
					}
					else
					{
						MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
					}
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					break;

				case "cancel":
					int cancel = DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_department, ds_department, "Departments", 1, true, "id");
					MenuClass.ToolbarManagerEnableDisable("cancel", true, ultraToolbarsManager1);
					tcSalgPrisKode.Tabs[0].Enabled = true;
					DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");
					if (grid_departments.Rows.Count > 0)
					{
						MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
					}
					else
					{
						MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
					}
					break;

				case "delete":
					MenuClass.ToolbarManagerEnableDisable("delete", true, ultraToolbarsManager1);
					MessageBox.Show("Denne funktion kommer i kommede version!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
					if (grid_departments.Rows.Count > 0)
					{
						MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
					}
					else
					{
						MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
					}
					break;

				case "refresh":
					MenuClass.ToolbarManagerEnableDisable("refresh", true, ultraToolbarsManager1);
					// The current position is passed to GetData so the same row index is
					// reselected after reloading, or the last row if the list got shorter.
					int where = bs_department.Position;
					GetData(where);
					MenuClass.ToolbarManagerEnableDisable("save", true, ultraToolbarsManager1);
					if (grid_departments.Rows.Count > 0)
					{
						MenuClass.ToolbarManagerEnableDisable("edit|delete", "", ultraToolbarsManager1);
					}
					else
					{
						MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
					}
					break;

				case "exitform":
					this.Close();
					break;
			}
		}

		void grid_departments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Counts up the visible positions of the shown columns: id gets 1 and Name gets 2.
			int seq = 0;
			grid_departments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			grid_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

			UltraGridBand band = e.Layout.Bands[0];
			// Every column is hidden first, so only the id and Name columns set up below end up
			// visible, whatever else the table returns.
			for (int i = 0; i <= band.Columns.Count - 1; i++)
			{
				band.Columns[i].Hidden = true;
				GridFilter.@default = band.Columns[i];
			}

			seq += 1;
			band.Columns["id"].Header.Caption = "Id";
			band.Columns["id"].Width = 100;
			band.Columns["id"].Header.VisiblePosition = seq;
			band.Columns["id"].Hidden = false;
			band.Columns["id"].CellAppearance.TextHAlign = HAlign.Left;

			seq += 1;
			band.Columns["Name"].Header.Caption = "Afdeling";
			band.Columns["Name"].Width = 350;
			band.Columns["Name"].Header.VisiblePosition = seq;
			band.Columns["Name"].Hidden = false;
			band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

			e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			// Runs after the grid's own override settings above.
			ultragrid.set_grid_override_settings(grid_departments, true, true, true, false);
		}

		void grid_departments_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Index -1 rules out a non-data row. Double-clicking only opens the detail tab and
			// does not start editing.
			if ((grid_departments.ActiveRow != null) && (grid_departments.ActiveRow.Index != -1))
			{
				if (tcSalgPrisKode.SelectedTab.Index != 1)
				{
					this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
					this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
				}
			}
		}

		/// <summary>
		/// Swallows the Delete key while a row is active, so the grid itself never deletes rows.
		/// </summary>
		void grid_departments_KeyDown(object sender, KeyEventArgs e)
		{
			//disable deletekey on grid
			if ((e.KeyCode == Keys.Delete) && (grid_departments.ActiveRow != null) && (grid_departments.ActiveRow.Index != -1))
				e.Handled = true;
		}

		#region standard menu and shortcut
		void tcSalgPrisKode_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			if (tcSalgPrisKode.SelectedTab.Index == 1)
			{
			}
		}
		/// <summary>
		/// All three fields are replaced on every GetData call, so anything holding an older
		/// instance no longer sees the grid's data.
		/// </summary>
		DataTable dt_department = new DataTable();
		DataSet ds_department = new DataSet();
		BindingSource bs_department = new BindingSource();
		#endregion
	}
}
