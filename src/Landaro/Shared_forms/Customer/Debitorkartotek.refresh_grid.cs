/*
 * Keeps the customer grid's selection in place across a rebind or data reload, finishes opening
 * the form once it is shown, and locks the number field when a record is displayed. Both
 * refresh_grid overloads first capture the active row's DebitorNr and visible position. They then
 * look that number up in the grid again and choose the row to activate: the same row if visible,
 * otherwise the same visible position, the last visible row, or the first row after rebinding to
 * _bsdebitor. The six-argument overload can also reload the data through LoadFormData between
 * capture and restore. It then centres the recovered row.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Shared.Persistence;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using GemBox;
using GemBox.Spreadsheet;
using Landaro.Utilities.EF;
using Landaro.Functions.Tables;
using Landaro.DAL.Repositories;
using Landaro.DAL;
using Landaro.Shared_forms.Post;
using Landaro.DAL.Models;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
		/// <summary>
		/// Restores the selection without reloading data; each successful branch activates a row
		/// and marks it selected so the grid shows it highlighted.
		/// </summary>
		private void refresh_grid(bool reselect_row, bool reload_layout)
		{
			bool _find_insert_row = false;
			int _active_tab = mcTab.SelectedTab.Index;
			int _active_row = -1;
			int _active_row_number = -1;
			if (gridDebitor.ActiveRow != null) 
			{
				_active_row = gridDebitor.ActiveRow.Index;
				// VisibleIndex counts only rows that pass the current filter, so it is used later
				// to land on the same on-screen position when the original row is hidden.
				_active_row_number = gridDebitor.ActiveRow.VisibleIndex;
			}

			UltraGridLayout _layout = new UltraGridLayout();
			// The layout is copied before anything else touches the grid so it can be loaded back
			// unchanged afterwards.
			if (reload_layout) _layout.CopyFrom(gridDebitor.DisplayLayout);
			string _debitor_no = "";
			try 
			{
				// With no active row this access throws, and the catch leaves the number empty.
				_debitor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
			} 
			catch
			{
				_debitor_no = "";
			}
			if (reload_layout) gridDebitor.DisplayLayout.Load(_layout, PropertyCategories.All);
			// Matching is done on the cell's string form, so the lookup finds the row by customer
			// number regardless of where it now sits in the row order.
			UltraGridRow _row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
			if (_row_tjek != null)
			{
				// The row still exists and passes the filter, so it simply becomes the active,
				// selected row again.
				if (!_row_tjek.IsFilteredOut)
				{
					_row_tjek.Activate();
					gridDebitor.ActiveRow.Selected = true;
				}
				else if (_row_tjek.IsFilteredOut)
				{
					DialogResult _res = DialogResult.No;
					if (_find_insert_row) 
					{
						if (gridDebitor.Rows.VisibleRowCount > 0)
						{
							_res = LandaroMessageBox.Show("Debitor [" + _debitor_no + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (_res == DialogResult.Yes) 
							{
								gridDebitor.DataSource = null;
								gridDebitor.SetDataBinding(_bsdebitor, "");
								_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
								if (_row_tjek != null)
								{
									_row_tjek.Activate();
									gridDebitor.ActiveRow.Selected = true;
								}
								else if (gridDebitor.Rows.Count > 0)
								{
									gridDebitor.Rows[0].Activate();
									gridDebitor.Rows[0].Selected = true;
								}
							}
						}
						_find_insert_row = false;
					}
					// Restores the old on-screen position instead of the hidden row: for example,
					// if row 6 was active and only 4 rows now pass the filter, position 6 returns
					// no row and the last visible position 3 is used.
					if (_res == DialogResult.No)
					{
						if (gridDebitor.Rows.VisibleRowCount > 0)
						{
							UltraGridRow _row = gridDebitor.Rows.GetRowAtVisibleIndex(_active_row_number);
							if (_row != null) 
							{
								_row.Activate();
								gridDebitor.ActiveRow.Selected = true;
                                return;
							}
							else 
							{
								_row = gridDebitor.Rows.GetRowAtVisibleIndex(gridDebitor.Rows.VisibleRowCount - 1);
								if (_row != null) 
								{
									_row.Activate();
									gridDebitor.ActiveRow.Selected = true;
                                    return;
								}
							}
						}
						else 
						{
							// No row passes the filter, so the grid is detached and rebound to the
							// binding source, and the customer is searched for again in the
							// rebuilt rows.
							gridDebitor.DataSource = null;
							gridDebitor.SetDataBinding(_bsdebitor, "");
							_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
							if (_row_tjek != null)
							{
								_row_tjek.Activate();
                                gridDebitor.ActiveRow.Selected = true;
                                return;
							}
							else if (gridDebitor.Rows.Count > 0)
							{
								gridDebitor.Rows[0].Activate();
                                gridDebitor.Rows[0].Selected = true;
                                return;
							}
						}
					}
				}
			}
			else 
			{
				// The customer was not found; when band 0 has column filters, the selection falls
				// back to a visible position rather than rebinding at once.
				if (gridDebitor.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
				{
					if (gridDebitor.Rows.VisibleRowCount > 0)
					{
						UltraGridRow _row = gridDebitor.Rows.GetRowAtVisibleIndex(_active_row_number);
						if (_row != null) 
						{
							_row.Activate();
							gridDebitor.ActiveRow.Selected = true;
                            return;
						}
						else 
						{
							_row = gridDebitor.Rows.GetRowAtVisibleIndex(gridDebitor.Rows.VisibleRowCount - 1);
							if (_row != null) 
							{
								_row.Activate();
								gridDebitor.ActiveRow.Selected = true;
                                return;
							}
						}
					}
					else 
					{
						gridDebitor.DataSource = null;
						gridDebitor.SetDataBinding(_bsdebitor, "");
						_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
						if (_row_tjek != null)
						{
							_row_tjek.Activate();
							gridDebitor.ActiveRow.Selected = true;
                            return;
						}
						else if (gridDebitor.Rows.Count > 0)
						{
							gridDebitor.Rows[0].Activate();
							gridDebitor.Rows[0].Selected = true;
                            return;
						}
					}
				}
				else 
				{
					// Without filters the grid is rebound directly, then the customer or, failing
					// that, the first row is activated.
					gridDebitor.DataSource = null;
					gridDebitor.SetDataBinding(_bsdebitor, "");
					_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
					if (_row_tjek != null)
					{
						_row_tjek.Activate();
						gridDebitor.ActiveRow.Selected = true;
                        return;
					}
					else if (gridDebitor.Rows.Count > 0)
					{
						gridDebitor.Rows[0].Activate();
						gridDebitor.Rows[0].Selected = true;
                        return;
					}
				}
			}
		}
		
		/// <summary>
		/// Same selection restore as the two-argument overload, but it can reload data through da
		/// first and finishes by centring the row. Unlike the other overload, the found-row
		/// branches do not return early, so they reach ScrollRowToMiddle.
		/// </summary>
		private void refresh_grid(bool reselect_row, bool reload_layout, bool _refresh_data, bool _with_help_data, int _active_tab, SqlDataAdapter da)
		{
			bool _find_insert_row = false;
			int _active_row = -1;
			int _active_row_number = -1;
			if (gridDebitor.ActiveRow != null) 
			{
				_active_row = gridDebitor.ActiveRow.Index;
				_active_row_number = gridDebitor.ActiveRow.VisibleIndex;
			}

			UltraGridLayout _layout = new UltraGridLayout();
			if (reload_layout) _layout.CopyFrom(gridDebitor.DisplayLayout);
			string _debitor_no = "";
			try 
			{
				if (gridDebitor.ActiveRow != null)
				{
                    // Convert.ToString yields an empty string for a null cell value instead of
                    // throwing, and the null check avoids the exception path when nothing is
                    // active.
                    _debitor_no = Convert.ToString(gridDebitor.ActiveRow.Cells["DebitorNr"].Value);
				}
			} 
			catch
			{
				_debitor_no = "";
			}
            if (_refresh_data) 
			{
                // The reload runs after the selection and layout were captured, so the lookup
                // below searches the freshly loaded rows for the same customer number.
                LoadFormData(da, _with_help_data);
			}
			// Loading the saved layout after the reload puts back sorting, filters and column
			// settings that the reload may have reset.
			if (reload_layout) gridDebitor.DisplayLayout.Load(_layout, PropertyCategories.All);
			UltraGridRow _row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
			if (_row_tjek != null)
			{
				if (!_row_tjek.IsFilteredOut)
				{
					_row_tjek.Activate();
					gridDebitor.ActiveRow.Selected = true;
				}
				else if (_row_tjek.IsFilteredOut)
				{
					DialogResult _res = DialogResult.No;
					if (_find_insert_row) 
					{
						if (gridDebitor.Rows.VisibleRowCount > 0)
						{
							_res = LandaroMessageBox.Show("Debitor [" + _debitor_no + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if (_res == DialogResult.Yes) 
							{
								gridDebitor.DataSource = null;
								gridDebitor.SetDataBinding(_bsdebitor, "");
								_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
								if (_row_tjek != null)
								{
									_row_tjek.Activate();
									gridDebitor.ActiveRow.Selected = true;
								}
								else if (gridDebitor.Rows.Count > 0)
								{
									gridDebitor.Rows[0].Activate();
									gridDebitor.Rows[0].Selected = true;
								}
							}
						}
						_find_insert_row = false;
					}
					if (_res == DialogResult.No)
					{
						if (gridDebitor.Rows.VisibleRowCount > 0)
						{
							UltraGridRow _row = gridDebitor.Rows.GetRowAtVisibleIndex(_active_row_number);
							if (_row != null) 
							{
								_row.Activate();
								gridDebitor.ActiveRow.Selected = true;
							}
							else 
							{
								_row = gridDebitor.Rows.GetRowAtVisibleIndex(gridDebitor.Rows.VisibleRowCount - 1);
								if (_row != null) 
								{
									_row.Activate();
									gridDebitor.ActiveRow.Selected = true;
								}
							}
						}
						else 
						{
							gridDebitor.DataSource = null;
							gridDebitor.SetDataBinding(_bsdebitor, "");
							_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
							if (_row_tjek != null)
							{
								_row_tjek.Activate();
								gridDebitor.ActiveRow.Selected = true;
							}
							else if (gridDebitor.Rows.Count > 0)
							{
								gridDebitor.Rows[0].Activate();
								gridDebitor.Rows[0].Selected = true;
							}
						}
					}
				}
                // Runs for every case where the customer row was found, so the restored active row
                // is scrolled into the middle of the view.
                ScrollRowToMiddle(gridDebitor.ActiveRow);
			}
			else 
			{
				// The customer was not found after the refresh; with active column filters the
				// same visible position or the last visible row is chosen.
				if (gridDebitor.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
				{
					if (gridDebitor.Rows.VisibleRowCount > 0)
					{
						UltraGridRow _row = gridDebitor.Rows.GetRowAtVisibleIndex(_active_row_number);
						if (_row != null) 
						{
							_row.Activate();
							gridDebitor.ActiveRow.Selected = true;
                            return;
						}
						else 
						{
							_row = gridDebitor.Rows.GetRowAtVisibleIndex(gridDebitor.Rows.VisibleRowCount - 1);
							if (_row != null) 
							{
								_row.Activate();
								gridDebitor.ActiveRow.Selected = true;
                                return;
							}
						}
					}
					else 
					{
						gridDebitor.DataSource = null;
						gridDebitor.SetDataBinding(_bsdebitor, "");
						_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
						if (_row_tjek != null)
						{
							_row_tjek.Activate();
							gridDebitor.ActiveRow.Selected = true;
							return;
						}
						else if (gridDebitor.Rows.Count > 0)
						{
							gridDebitor.Rows[0].Activate();
							gridDebitor.Rows[0].Selected = true;
                            return;
						}
					}
				}
				else 
				{
					// With no filters the grid is rebound and the customer or the first row is
					// activated.
					gridDebitor.DataSource = null;
					gridDebitor.SetDataBinding(_bsdebitor, "");
					_row_tjek = gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == _debitor_no);
					if (_row_tjek != null)
					{
						_row_tjek.Activate();
						gridDebitor.ActiveRow.Selected = true;
						return;
					}
					else if (gridDebitor.Rows.Count > 0)
					{
						gridDebitor.Rows[0].Activate();
						gridDebitor.Rows[0].Selected = true;
					}
				}
			}
		}
		
        /// <summary>
        /// Completes form start-up after the window appears: it records each grid's display layout,
        /// applies user settings and then dismisses the wait form.
        /// </summary>
        private void Debitorkartotek_Shown(object sender, EventArgs e)
        {
            // A failed load closes the form here, once it has finished opening.
            if (_closeForm)
            {
                Close();
                return;
            }
            try
            {

                // The layouts read here are kept in fields for each grid, and the customer and
                // posting grids get their filter focus on the Navn column.
                this.grid_display_deb = ultragrid.get_displaylayout(this.gridDebitor);
                ultragrid.set_filter_focus(this.gridDebitor, "Navn");

                this.grid_display_poster = ultragrid.get_displaylayout(this.gridPoster);
                ultragrid.set_filter_focus(this.gridPoster, "Navn");

                grid_display_subscription = ultragrid.get_displaylayout(grid_abb);

                grid_display_service = ultragrid.get_displaylayout(grid_service);

                grid_display_invoice = ultragrid.get_displaylayout(grid_invoice);

                grid_display_workorder = ultragrid.get_displaylayout(grid_workorders);

                if (_user_Info_this_form != null)
                {
                    // User-specific grid settings are applied only when user info exists for this
                    // form, followed by fill_settings, which depends on them.
                    Functions.user_info_func.show_form_user_info(Utilities.UserInfoForm.debitorkartotek, _user_Info_this_form, this.gridDebitor, this._ds_debitor_list.Tables["Debitor"], ref _bs_debitor_list);
                    this.fill_settings();
                }
				
                // The button stays hidden unless MasterLoginInfoMessage returns true for this key.
                if (MasterLiginInfo.MasterLoginInfoMessage("BogførSalgsFaktura_LANDARO"))
				{
					this.buUdlign.Visible = true;
				}
                // The wait form shows a final message, is closed after a short delay and is then
                // disposed, so it cannot be reused after this point.
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
                this._runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the form stays open; the timestamp
                // argument has slashes and spaces replaced by underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Debitorkartotek.cs Debitorkartotek_Shown (#FULL)", ex, "");
            }
        }
		
        /// <summary>
        /// When a customer number is displayed, the number field is made read-only and delete is
        /// enabled only if the Debitor table holds at least one row.
        /// </summary>
        private void fnDisplayPosition()
        {
            if (eDebitorNr.Text != string.Empty)
            {
                eDebitorNr.ReadOnly = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = this._dsdebitor.Tables["Debitor"].Rows.Count > 0 ? true : false;
            }
        }
    }
}
