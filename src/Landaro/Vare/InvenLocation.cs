/*
 * Lists inventory locations in a grid and edits one location at a time on a detail tab, with an
 * optional push of each saved location to a mobile app. Load shows a wait form and calls GetData,
 * which reloads the location table and binds the grid and two text boxes to one BindingSource, so
 * activating a grid row moves the text boxes to that row. Toolbar clicks drive a small edit mode:
 * add and edit lock the list tab and enable the detail group, and save and cancel go through
 * DbFunctionsAll.DoInsertUpdateCancel and restore the list state. After a save, when mobile sync
 * is switched on for the matching provider, the saved row is sent through runs.add_upd_location as
 * a create or an update. The data set, binding source and table fields are replaced on every
 * GetData call, and _closeForm carries a load failure from Load to Shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using System.Net;
using System.IO;

namespace Landaro.Vare
{
	public class InvenLocation : System.Windows.Forms.Form
	{
		/// <summary>
		/// OR-ed into the window class style in CreateParams.
		/// </summary>
		private const int CP_NOCLOSE_BUTTON = 0x200;

		/// <summary>
		/// Created and shown in Load, then closed and disposed once: in Load's catch when loading
		/// fails, otherwise in Shown.
		/// </summary>
		public CWaitFormSmall _runWaitForm;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.Misc.UltraPanel DebitorPrisKode_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebitorPrisKode_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridSalgPrisKode;
		private Infragistics.Win.Misc.UltraGroupBox gbSalgPrisKode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPrisKode;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcSalgPrisKode;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLocationCount;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLocationDisponering;
		/// <summary>
		/// Replaced on each GetData call; the toolbar cases reach the table through
		/// ds_location.Tables["InvenLocation"] rather than through this field.
		/// </summary>
		DataTable dt_location = new DataTable();
		DataSet ds_location = new DataSet();
		/// <summary>
		/// The single binding source that both the grid and the detail text boxes share, which
		/// keeps them on the same row.
		/// </summary>
		BindingSource bs_location = new BindingSource();
		/// <summary>
		/// Set only by Load when GetData throws; Shown reads it to decide whether to close the
		/// form.
		/// </summary>
		bool _closeForm = false;
		private System.ComponentModel.IContainer components = null;

		public InvenLocation()
		{
			// Must run first, because it creates ultraToolbarsManager1, which CreateTab fills with
			// the menu tabs.
			InitializeComponent();
			// Menu tabs are built from the shared app path and the "GB" language prefix, so both
			// must be set before CreateTab.
			MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
			GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
			MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
		}

		private void InvenLocation_Load(object sender, EventArgs e)
		{
			// With KeyPreview on, the form's KeyDown sees keys before the focused control does, so
			// the shared shortcuts work wherever the focus is.
			this.KeyPreview = true;

			// This is a static setting, so it changes the scheme for every Infragistics control in
			// the application, not only for this form.
			Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
			// Adding locations is offered only with the multi-store module.
			if (!LicenseUtils.ModMultiStore) this.ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;

			// The wait form is shown before GetData so that progress is visible while the database
			// loads.
			this._runWaitForm = new CWaitFormSmall();
			this._runWaitForm.Show();
			this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
			this._runWaitForm.settext1("Loading.. [ Lagerlokationer ]..", 500);

			try
			{
				// If loading fails, the wait form is closed here and _closeForm tells Shown not to
				// close it a second time. Shown then closes the form itself.
				GetData(0);
			}
			catch (Exception ex)
			{
				this._runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
				this._runWaitForm.CloseWaitForm(1000);
				this._runWaitForm.Dispose();
				MessageBox.Show(ex.Message);
				_closeForm = true;
			}
		}

		private void InvenLocation_KeyDown(object sender, KeyEventArgs e)
		{
			// Passes this form's name along with the pressed keys, so the shared handler can tell
			// which form the shortcut came from.
			shortcuts k = new shortcuts();
			k.name = this.Name;
			k.keys_pressed = e;
			shortcuts.run_general_shortcuts(k);
		}

		/// <summary>
		/// Shown fires after Load has returned, so the wait form is closed only once the form is on
		/// screen, or the form is closed at once after a failed load.
		/// </summary>
		private void InvenLocation_Shown(object sender, EventArgs e)
		{
			if (this._closeForm)
			{
				this.Close();
			}
			else
			{
				this._runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
				this._runWaitForm.CloseWaitForm(200);
				_runWaitForm.Dispose();
			}
		}

		/// <summary>
		/// Adds the CS_NOCLOSE class style, so the window's close button is disabled; the form is
		/// closed through the "exitform" tool.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams handleParam = base.CreateParams;
				handleParam.ClassStyle = handleParam.ClassStyle | CP_NOCLOSE_BUTTON;
				return handleParam;
			}
		}

		/// <summary>
		/// Rebuilds the data set and binding from the database and selects the row at _thisRow.
		/// _thisRow must be below the row count; it is only checked against an empty grid.
		/// </summary>
		private void GetData(int _thisRow)
		{
			// Fresh objects are built on each call, so nothing stays bound to the previous data
			// set or binding source.
			ds_location = new DataSet();
			bs_location = new BindingSource();

			// Old bindings on the detail controls point at the previous BindingSource and must be
			// cleared, or adding the "Text" bindings again would fail on a duplicate binding.
			DbFunctionsAll.ClearBindingInControl(this.gbSalgPrisKode);

			dt_location = DBVareFunc.GetAllInvenLocations("LocationName");

			ds_location.Tables.Add(dt_location);
			// Marks every loaded row as unchanged, so a later save sees only the user's own edits
			// as pending changes.
			ds_location.AcceptChanges();

			bs_location.DataSource = ds_location;
			// The member name assumes GetAllInvenLocations returns a table named "InvenLocation";
			// the toolbar cases look it up by that same name.
			bs_location.DataMember = "InvenLocation";

			// Clearing first makes the grid rebuild its layout for the new source, which fires
			// InitializeLayout again.
			this.gridSalgPrisKode.DataSource = null;
			this.gridSalgPrisKode.SetDataBinding(bs_location, "");
			this.tbPrisKode.DataBindings.Add("Text", bs_location, "id");
			this.tbBeskrivelse.DataBindings.Add("Text", bs_location, "LocationName");

			// Clears any selection left from the earlier binding before the requested row is
			// chosen; Load passes 0, which selects the first row.
			this.gridSalgPrisKode.Selected.Rows.Clear();
			this.gridSalgPrisKode.ActiveRow = null;

			if (this.gridSalgPrisKode.Rows.Count > 0)
			{
				this.gridSalgPrisKode.Rows[_thisRow].Activate();
				this.gridSalgPrisKode.Rows[_thisRow].Selected = true;
			}
			else
			{
				// data does not exists
			}

			// Focusing the grid lets keyboard navigation start on the selected row right away.
			this.gridSalgPrisKode.Focus();
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Keys are compared in lower case, so a tool keyed "Save" still reaches "save"; a key
			// with no case here does nothing.
			switch (e.Tool.Key.ToLower())
			{
				case "add":
					// While editing, save and cancel are the only enabled ways out; both cases set
					// these five tools back.
					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = false;

					// The edit fields live on tab 1 ("Generelt"); the list tab 0 is disabled while
					// editing so the user cannot move to another row mid-edit.
					if (this.tcSalgPrisKode.SelectedTab.Index != 1)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
					}

					// The new row gets the active company and current user up front; its "id"
					// stays empty until the save assigns it.
					DataRow _dr = ds_location.Tables["InvenLocation"].NewRow();

					_dr["Company"] = GlobalVar.ActiveId;

					_dr["LocationName"] = "";
					_dr["c_by"] = GlobalVar._CurrentUserId;
					_dr["m_by"] = GlobalVar._CurrentUserId;

					ds_location.Tables["InvenLocation"].Rows.Add(_dr);

					// A row added to the bound table is expected to appear last in the grid, so
					// activating the final row puts the text boxes on it. An active sort or filter
					// could break this assumption.
					this.gridSalgPrisKode.Rows[this.gridSalgPrisKode.Rows.Count - 1].Activate();
					this.gridSalgPrisKode.Rows[this.gridSalgPrisKode.Rows.Count - 1].Selected = true;
					this.gridSalgPrisKode.Refresh();

					this.tcSalgPrisKode.Tabs[0].Enabled = false;
					// The same call in save and cancel uses a different mode argument to undo
					// this.
					DbFunctionsAll.SetMemGroupEnable(this.gbSalgPrisKode, "enable");

					// The id is set on save, never typed, so its box stays disabled while the rest
					// of the group is enabled.
					this.tbPrisKode.Enabled = false;
					this.tbBeskrivelse.Focus();
					this.tbBeskrivelse.Select(0, 0);

					break;

				// Same as add but without a new row: the edit applies to the row the binding is
				// on, which is the row active in the grid.
				case "edit":
					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = false;

					if (this.tcSalgPrisKode.SelectedTab.Index != 1)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
					}

					this.tcSalgPrisKode.Tabs[0].Enabled = false;
					// The list tab is locked here as in add, so the binding cannot move away from
					// the row under edit.
					DbFunctionsAll.SetMemGroupEnable(this.gbSalgPrisKode, "enable");

					this.tbPrisKode.Enabled = false;
					this.tbBeskrivelse.Focus();
					this.tbBeskrivelse.Select(0, 0);
					break;

				case "save":
					// Reset to the default cursor at the end of this case.
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

					// Take the row itself, not the binding position: the save below can reorder or
					// refill the binding, while the row's index in the table stays usable for the
					// mobile sync that follows.
					DataRow _row = ((DataRowView)bs_location.Current).Row;
					int _nowIndex = ds_location.Tables["InvenLocation"].Rows.IndexOf(_row);

					int _nowRecord = this.bs_location.Position;
					// The database save runs first, so a new row has its "id" before it is parsed
					// for the mobile app; if the sync fails afterwards, the local save still
					// stands.
					int _saveResult = DbFunctionsAll.DoInsertUpdateCancel("save", this.bs_location, ds_location, "InvenLocation", 1, true, "id");

					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = true;
					// Save and cancel both return to the list tab and unlock it, undoing what add
					// and edit set up.
					if (this.tcSalgPrisKode.SelectedTab.Index != 0)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[0];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[0];
					}

					this.tcSalgPrisKode.Tabs[0].Enabled = true;
					DbFunctionsAll.SetMemGroupEnable(this.gbSalgPrisKode, "");

					// Sync runs only when the mobile app is switched on and a provider is named;
					// the provider is compared case-insensitively, and no other provider value
					// triggers a sync.
					if (Landaro.Parameters.company_settings.mobil_app_status &&
						!String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
					{
						if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
						{
							int locationId = 0;
							// A missing or non-numeric id leaves locationId at 0 rather than
							// throwing.
							Int32.TryParse(ds_location.Tables["InvenLocation"].Rows[_nowIndex]["id"].ToString(), out locationId);

							bool exist = false;

							// An empty mobil_id means the location was never sent to the mobile
							// app, so the existence check is skipped and it is created with POST.
							string mobil_id = ds_location.Tables["InvenLocation"].Rows[_nowIndex]["mobil_id"].ToString();
							if (!String.IsNullOrEmpty(mobil_id))
								exist = toolbox.check_location_exist(mobil_id);

							string locationNavn = ds_location.Tables["InvenLocation"].Rows[_nowIndex]["LocationName"].ToString();

							// The JSON carries only the name; the local id travels to
							// add_upd_location as a separate argument.
							string jsonData = toolbox.build_location_json_str(locationNavn);

							// POST creates the location remotely and returns its new mobil_id
							// through the ref argument; PUT updates the one already linked.
							string method = "";
							if (!exist)
								method = "POST";
							else method = "PUT";

							try
							{
								// A blank name is never sent; the user is told instead, and the
								// row keeps its old mobil_id.
								if (!String.IsNullOrEmpty(locationNavn))
								{
									// The connection object is disposed when the call returns; its
									// data adapter and connection are handed to add_upd_location
									// for its own database work.
									using (db_conn lo = new db_conn())
									{
										runs.add_upd_location(locationId, jsonData, method, ref mobil_id, lo.da, lo.cn);
										// Only a POST yields a new mobil_id worth storing.
										// AcceptChanges marks it unchanged, so this value is held
										// in the grid but not written by the save above.
										if (method == "POST")
										{
											ds_location.Tables["InvenLocation"].Rows[_nowIndex]["mobil_id"] = mobil_id;
											ds_location.AcceptChanges();
										}
									}
								}
								else
								{
									MessageBox.Show("Navn mangler for at den kan blive opdateret til Apacta" + Environment.NewLine +
													"(Navn: " + locationNavn + ")" + Environment.NewLine);
								}
							}
							catch (WebException wex)
							{
								// HTTP error bodies are shown; for a WebException with no
								// response (for example no connection) its message is shown, and
								// any other exception type leaves this handler.
								if (wex.Response != null)
								{
									// Disposing the response and the reader releases the
									// underlying connection after the error body has been read.
									using (var errorResponse = (HttpWebResponse)wex.Response)
									{
										using (var reader = new StreamReader(errorResponse.GetResponseStream()))
										{
											string error = reader.ReadToEnd();
											MessageBox.Show("code_1" + Environment.NewLine + error);
										}
									}
								}
								else
								{
									MessageBox.Show("code_1" + Environment.NewLine + wex.Message);
								}
							}
						}
					}

					Cursor.Current = Cursors.Default;
					break;
				// Goes through the same helper as save, but in "cancel" mode, then restores the
				// same tool and tab state; cancel never syncs to the mobile app.
				case "cancel":
					int anul = DbFunctionsAll.DoInsertUpdateCancel("cancel", this.bs_location, ds_location, "InvenLocation", 1, true, "id");

					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = true;
					if (this.tcSalgPrisKode.SelectedTab.Index != 0)
					{
						this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[0];
						this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[0];
					}

					this.tcSalgPrisKode.Tabs[0].Enabled = true;
					DbFunctionsAll.SetMemGroupEnable(this.gbSalgPrisKode, "");
					break;
				case "delete":
					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = true;
					MessageBox.Show("Denne funktion kommer i kommede version!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					break;
				case "refresh":
					this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
					this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools["inven_location_default"].SharedProps.Enabled = true;
					break;
				case "inven_location_default":
                    // ShowDialog blocks this form until the dialog is closed; CenterParent places
                    // it over the form that is active at that moment.
                    InvenLocationDefault _ild = new InvenLocationDefault();
					_ild.Text = "Default lagersted";
					_ild.StartPosition = FormStartPosition.CenterParent;
					_ild.ShowDialog();
					break;
				// Because CreateParams disables the window's close button, this tool is the form's
				// own way to close.
				case "exitform":
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Runs each time GetData rebinds the grid, so these column settings are applied again
		/// after every reload.
		/// </summary>
		private void gridSalgPrisKode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Counter for the visible positions: "id" gets 1 and "LocationName" gets 2, which
			// places them left to right.
			int _cnt = 0;
			this.gridSalgPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridSalgPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
			Infragistics.Win.UltraWinGrid.UltraGridBand _band = e.Layout.Bands[0];
			// Every column starts hidden; only "id" and "LocationName" are shown below, in that
			// order.
			for (int i = 0; i <= _band.Columns.Count - 1; i++)
			{
				_band.Columns[i].Hidden = true;
				GridFilter._columns = _band.Columns[i];
			}

			_cnt = _cnt + 1;
			// Indexing a column by name throws if the loaded table lacks "id" or "LocationName",
			// so the query must keep both columns.
			_band.Columns["id"].Header.Caption = "Id";
			_band.Columns["id"].Width = 100;
			_band.Columns["id"].Header.VisiblePosition = _cnt;
			_band.Columns["id"].Hidden = false;
			_band.Columns["id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			_cnt = _cnt + 1;
			_band.Columns["LocationName"].Header.Caption = "Lokation";
			_band.Columns["LocationName"].Width = 350;
			_band.Columns["LocationName"].Header.VisiblePosition = _cnt;
			_band.Columns["LocationName"].Hidden = false;
			_band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			
			// These settings override the designer's CellSelect, so a click selects the whole row
			// and moves the binding to it.
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			// Called last, so wherever it sets the same properties as the lines above, its values
			// take effect.
			ultragrid.set_grid_override_settings(gridSalgPrisKode, true, true, true);
		}

		private void gridSalgPrisKode_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Index -1 is excluded, meaning double-clicking a non-data row such as the filter row
			// does not switch tabs.
			if (gridSalgPrisKode.ActiveRow != null && gridSalgPrisKode.ActiveRow.Index != -1)
			{
				if (this.tcSalgPrisKode.SelectedTab.Index != 1)
				{
					this.tcSalgPrisKode.SelectedTab = this.tcSalgPrisKode.Tabs[1];
					this.tcSalgPrisKode.ActiveTab = this.tcSalgPrisKode.Tabs[1];
				}
			}
		}

		private void gridSalgPrisKode_KeyDown(object sender, KeyEventArgs e)
		{
			// Swallows the Delete key so the grid cannot remove rows; deleting is not offered on
			// this form.
			if (e.KeyCode == Keys.Delete) e.Handled = true;
		}

		/// <summary>
		/// components holds ultraToolbarsManager1, because it was created with this container, so
		/// disposing the container also disposes the toolbar manager.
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
		/// Builds the controls and wires the events: tab 0 "Liste" holds the grid and tab 1
		/// "Generelt" holds the detail group, which is the index order the tab switches in the
		/// handlers rely on. Both text boxes start read-only, and the three check editors are
		/// hidden, disabled and not bound to any column. The grid's CellSelect click action set
		/// here is replaced by RowSelect in InitializeLayout. The Load, Shown, KeyDown, ToolClick
		/// and grid handlers are all attached in this method, so a renamed handler has to be
		/// renamed here as well.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvenLocation));
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridSalgPrisKode = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbSalgPrisKode = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbLocationCount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbLocationDisponering = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tbBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbPrisKode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.DebitorPrisKode_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.tcSalgPrisKode = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._DebitorPrisKode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebitorPrisKode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebitorPrisKode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSalgPrisKode)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).BeginInit();
			this.gbSalgPrisKode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLocationCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLocationDisponering)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrisKode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.DebitorPrisKode_Fill_Panel.ClientArea.SuspendLayout();
			this.DebitorPrisKode_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).BeginInit();
			this.tcSalgPrisKode.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.gridSalgPrisKode);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(380, 361);
			// 
			// gridSalgPrisKode
			// 
			this.gridSalgPrisKode.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridSalgPrisKode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridSalgPrisKode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridSalgPrisKode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridSalgPrisKode.DisplayLayout.GroupByBox.Hidden = true;
			this.gridSalgPrisKode.DisplayLayout.MaxColScrollRegions = 1;
			this.gridSalgPrisKode.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridSalgPrisKode.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.gridSalgPrisKode.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.gridSalgPrisKode.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridSalgPrisKode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridSalgPrisKode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridSalgPrisKode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.gridSalgPrisKode.DisplayLayout.Override.CellPadding = 0;
			this.gridSalgPrisKode.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridSalgPrisKode.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridSalgPrisKode.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridSalgPrisKode.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.gridSalgPrisKode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridSalgPrisKode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridSalgPrisKode.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridSalgPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridSalgPrisKode.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridSalgPrisKode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridSalgPrisKode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridSalgPrisKode.DisplayLayout.UseFixedHeaders = true;
			this.gridSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSalgPrisKode.Location = new System.Drawing.Point(0, 0);
			this.gridSalgPrisKode.Name = "gridSalgPrisKode";
			this.gridSalgPrisKode.Size = new System.Drawing.Size(380, 361);
			this.gridSalgPrisKode.TabIndex = 6;
			this.gridSalgPrisKode.Text = "ultraGrid1";
			this.gridSalgPrisKode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridSalgPrisKode_InitializeLayout);
			this.gridSalgPrisKode.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridSalgPrisKode_DoubleClickRow);
			this.gridSalgPrisKode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridSalgPrisKode_KeyDown);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.gbSalgPrisKode);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(380, 361);
			// 
			// gbSalgPrisKode
			// 
			this.gbSalgPrisKode.Controls.Add(this.ultraCheckEditor1);
			this.gbSalgPrisKode.Controls.Add(this.cbLocationCount);
			this.gbSalgPrisKode.Controls.Add(this.cbLocationDisponering);
			this.gbSalgPrisKode.Controls.Add(this.tbBeskrivelse);
			this.gbSalgPrisKode.Controls.Add(this.tbPrisKode);
			this.gbSalgPrisKode.Controls.Add(this.label1);
			this.gbSalgPrisKode.Controls.Add(this.label2);
			this.gbSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Top;
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbSalgPrisKode.HeaderAppearance = appearance1;
			this.gbSalgPrisKode.Location = new System.Drawing.Point(0, 0);
			this.gbSalgPrisKode.Name = "gbSalgPrisKode";
			this.gbSalgPrisKode.Size = new System.Drawing.Size(380, 266);
			this.gbSalgPrisKode.TabIndex = 558;
			this.gbSalgPrisKode.Text = "Stamdata";
			// 
			// ultraCheckEditor1
			// 
			this.ultraCheckEditor1.AutoSize = true;
			this.ultraCheckEditor1.Enabled = false;
			this.ultraCheckEditor1.Location = new System.Drawing.Point(89, 104);
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			this.ultraCheckEditor1.Size = new System.Drawing.Size(224, 17);
			this.ultraCheckEditor1.TabIndex = 680;
			this.ultraCheckEditor1.Text = "Lagersted skal altid varedisponers alene";
			this.ultraCheckEditor1.Visible = false;
			// 
			// cbLocationCount
			// 
			this.cbLocationCount.AutoSize = true;
			this.cbLocationCount.Enabled = false;
			this.cbLocationCount.Location = new System.Drawing.Point(89, 130);
			this.cbLocationCount.Name = "cbLocationCount";
			this.cbLocationCount.Size = new System.Drawing.Size(233, 17);
			this.cbLocationCount.TabIndex = 679;
			this.cbLocationCount.Text = "Lagersted medtages IKKE i lageroptælling";
			this.cbLocationCount.Visible = false;
			// 
			// cbLocationDisponering
			// 
			this.cbLocationDisponering.AutoSize = true;
			this.cbLocationDisponering.Enabled = false;
			this.cbLocationDisponering.Location = new System.Drawing.Point(89, 78);
			this.cbLocationDisponering.Name = "cbLocationDisponering";
			this.cbLocationDisponering.Size = new System.Drawing.Size(175, 17);
			this.cbLocationDisponering.TabIndex = 678;
			this.cbLocationDisponering.Text = "Lagersted varedisponers IKKE";
			this.cbLocationDisponering.Visible = false;
			// 
			// tbBeskrivelse
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.tbBeskrivelse.Appearance = appearance2;
			this.tbBeskrivelse.BackColor = System.Drawing.Color.White;
			this.tbBeskrivelse.Location = new System.Drawing.Point(89, 51);
			this.tbBeskrivelse.Name = "tbBeskrivelse";
			this.tbBeskrivelse.ReadOnly = true;
			this.tbBeskrivelse.Size = new System.Drawing.Size(267, 21);
			this.tbBeskrivelse.TabIndex = 20;
			// 
			// tbPrisKode
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			this.tbPrisKode.Appearance = appearance3;
			this.tbPrisKode.BackColor = System.Drawing.Color.White;
			this.tbPrisKode.Enabled = false;
			this.tbPrisKode.Location = new System.Drawing.Point(89, 24);
			this.tbPrisKode.Name = "tbPrisKode";
			this.tbPrisKode.ReadOnly = true;
			this.tbPrisKode.Size = new System.Drawing.Size(96, 21);
			this.tbPrisKode.TabIndex = 10;
			this.tbPrisKode.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Lagersted_id";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Lagerstednavn";
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.MdiMergeable = false;
			this.ultraToolbarsManager1.Office2007UICompatibility = false;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
			this.ultraToolbarsManager1.Ribbon.Visible = true;
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// DebitorPrisKode_Fill_Panel
			// 
			this.DebitorPrisKode_Fill_Panel.ClientArea.Controls.Add(this.tcSalgPrisKode);
			this.DebitorPrisKode_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.DebitorPrisKode_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DebitorPrisKode_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			this.DebitorPrisKode_Fill_Panel.Name = "DebitorPrisKode_Fill_Panel";
			this.DebitorPrisKode_Fill_Panel.Size = new System.Drawing.Size(384, 387);
			this.DebitorPrisKode_Fill_Panel.TabIndex = 0;
			// 
			// tcSalgPrisKode
			// 
			this.tcSalgPrisKode.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl4);
			this.tcSalgPrisKode.Controls.Add(this.ultraTabPageControl6);
			this.tcSalgPrisKode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcSalgPrisKode.Location = new System.Drawing.Point(0, 0);
			this.tcSalgPrisKode.Name = "tcSalgPrisKode";
			this.tcSalgPrisKode.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcSalgPrisKode.Size = new System.Drawing.Size(384, 387);
			this.tcSalgPrisKode.TabIndex = 12;
			ultraTab1.TabPage = this.ultraTabPageControl6;
			ultraTab1.Text = "Liste";
			ultraTab2.TabPage = this.ultraTabPageControl4;
			ultraTab2.Text = "Generelt";
			this.tcSalgPrisKode.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(380, 361);
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Left
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Left";
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 387);
			this._DebitorPrisKode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Right
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(392, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Right";
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 387);
			this._DebitorPrisKode_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Top
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Top";
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(400, 55);
			this._DebitorPrisKode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebitorPrisKode_Toolbars_Dock_Area_Bottom
			// 
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 442);
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Name = "_DebitorPrisKode_Toolbars_Dock_Area_Bottom";
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(400, 8);
			this._DebitorPrisKode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// InvenLocation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 450);
			this.Controls.Add(this.DebitorPrisKode_Fill_Panel);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._DebitorPrisKode_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InvenLocation";
			this.Text = "Lagerlokationer";
			this.Load += new System.EventHandler(this.InvenLocation_Load);
			this.Shown += new System.EventHandler(this.InvenLocation_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenLocation_KeyDown);
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSalgPrisKode)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbSalgPrisKode)).EndInit();
			this.gbSalgPrisKode.ResumeLayout(false);
			this.gbSalgPrisKode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLocationCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLocationDisponering)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBeskrivelse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPrisKode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.DebitorPrisKode_Fill_Panel.ClientArea.ResumeLayout(false);
			this.DebitorPrisKode_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcSalgPrisKode)).EndInit();
			this.tcSalgPrisKode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
