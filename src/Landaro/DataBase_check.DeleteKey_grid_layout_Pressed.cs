/*
 * Manages the grid of saved grid layouts per user: a user can reset one layout or all of a user's
 * layouts. It also sets the columns of the sales and purchase VAT code grids and their
 * standard-code drop-downs. SetDataRestGridLayout loads the active users and the role enum table,
 * binds the users to cb_users, then calls FillGrid for the current user; later changes to cb_users
 * call FillGrid again for the chosen user. The form fields _appusers, _dt_roles, _appUsers_list,
 * _this_user, _dt_grid_layouts and _gridlayouts_list are shared by these methods, so
 * SetDataRestGridLayout has to run before FillGrid and the delete handlers use them. Both delete
 * paths open a connection named after the form, delete, reload the layouts for the active company
 * and rebind the grid. The four InitializeLayout handlers hide every column first, then show,
 * caption and order only the columns they name.
 */
#region Using
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.landaro_business_class;
using Landaro.Utilities.Data_converts;
using Infragistics.Win;
#endregion
namespace Landaro
{
    public partial class DataBase_check : Form
    {
    #region Events
    /// <summary>
    /// Resets one saved layout. When sel_row is null the active row is used, and if there is none
    /// nothing happens. Passing false for _show_MessageBox skips the question and goes on as if Yes
    /// had been answered.
    /// </summary>
    private void DeleteKey_grid_layout_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
            {
                if ((sel_row) == null && (this.grid_user_grid_layouts.ActiveRow != null))
                {
                    sel_row = this.grid_user_grid_layouts.ActiveRow;
                }
                if ((sel_row) != null)
                {
                    DialogResult res = DialogResult.No;
                    if ((_show_MessageBox))
                    {
                        // The question reads Grid_name and Form_name through Value.ToString() and
                        // the user through the cell's display Text. This runs before the try
                        // block, so anything thrown here is not logged by the catch below.
                        res = Utilities.LandaroMessageBox.Show("Nulstille!", "Er du sikker?" + "\n\n" + "Du vil nulstille grid : [ " + sel_row.Cells["Grid_name"].Value.ToString() + " ]" + " på form : [ " + sel_row.Cells["Form_name"].Value.ToString() + " ]" + "\n" + "for bruger : [ " + sel_row.Cells["AppUser_id"].Text + " ]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        res = DialogResult.Yes;
                    }
                    if (res == DialogResult.Yes)
                    {
                        // The connection is built from the form's Name and disposed at the end of
                        // the block, after the grid has been reloaded with it.
                        using (DAL.db_conn db = new DAL.db_conn(Name))
                        {
                            try
                            {
                                // Each id starts at 0 and stays 0 when its cell is null or its
                                // text is not an integer, because TryParse writes 0 on failure.
                                Int32 cur_index = 0;
                                Int32 _cur_company_id = 0;
                                Int32 _cur_user_id = 0;
                                Int32 _cur_Gridlayout_id = 0;


                                // The position is saved before the rebind, because the reselection
                                // below works by index in the reloaded rows.
                                cur_index = sel_row.Index;
                                if ((sel_row.Cells["GridLayout_id"].Value) != null) Int32.TryParse(sel_row.Cells["GridLayout_id"].Value.ToString(), out _cur_Gridlayout_id);
                                if ((sel_row.Cells["AppUser_id"].Value) != null) Int32.TryParse(sel_row.Cells["AppUser_id"].Value.ToString(), out _cur_user_id);
                                if ((sel_row.Cells["Company"].Value) != null) Int32.TryParse(sel_row.Cells["Company"].Value.ToString(), out _cur_company_id);


                                // Only the company and user ids decide whether the delete runs. A
                                // row where either one parsed to 0, for example an empty Company
                                // cell, gets the 'Kunne ikke slettes!' message instead.
                                if (_cur_company_id > 0 && _cur_user_id > 0)
                                {

                                    // The layout to delete is picked by grid name, form name,
                                    // company and user; this db_conn's adapter and connection are
                                    // handed on for the delete.
                                    DAL.db_grid_layout_func.delete_one_gridlayout(sel_row.Cells["Grid_name"].Value.ToString(), sel_row.Cells["Form_name"].Value.ToString(),_cur_company_id, _cur_user_id, db.da, db.cn);



                                    // The grid is unbound and the list starts empty, so when the
                                    // reload returns no rows the grid is bound to an empty list;
                                    // the converter is only called when there are rows.
                                    grid_user_grid_layouts.DataSource = null;
                                    _gridlayouts_list = new List<GridLayouts>();
                                    // This reload passes the active company and the row's user,
                                    // as FillGrid does, so the grid keeps showing that user's
                                    // layouts after a delete.
                                    _dt_grid_layouts = DAL.db_grid_layout_func.get_all_gridlayout(Utilities.GlobalVar.ActiveId, _cur_user_id, db.da);
                                    if (_dt_grid_layouts.Rows.Count > 0) _gridlayouts_list = Utilities.list_converter.make_gridlayouts_list_from_table(_dt_grid_layouts);
                                    grid_user_grid_layouts.SetDataBinding(_gridlayouts_list, "");
                                    if (grid_user_grid_layouts.Rows.Count > 0)
                                    {
                                        // Keeps the selection at the same position if it still
                                        // exists. With row 3 deleted and 5 rows reloaded (0 to 4),
                                        // 3 > 4 is false, so row 3 is activated. With only 3 rows
                                        // left (0 to 2), 3 > 2 is true, so row 0 is taken.
                                        if (!(cur_index > (grid_user_grid_layouts.Rows.Count - 1)))
                                        {
                                            this.grid_user_grid_layouts.Rows[cur_index].Activate();
                                            this.grid_user_grid_layouts.Rows[cur_index].Selected = true;
                                        }
                                        else
                                        {
                                            this.grid_user_grid_layouts.Rows[0].Activate();
                                            this.grid_user_grid_layouts.Rows[0].Selected = true;
                                        }
                                    }
                                }
                                else Utilities.LandaroMessageBox.Show("Kunne ikke slettes!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            catch (Exception ex)
                            {
                                // An exception from parsing, deleting or rebinding goes to the
                                // error log with the current time as text, where slashes and
                                // spaces become underscores and colons are removed. The user gets
                                // no message in that case.
                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "landaro_settings_form.cs DeleteKey_grid_layout_Pressed(#Delete)", ex);
                            }
                        }
                    }
                }
            }
 

        /// <summary>
        /// Resets every layout of the user chosen in cb_users for the active company, after a
        /// question. It only runs while the grid shows rows; an empty grid gives the 'Ingen grid
        /// opsætning at slette!' error instead.
        /// </summary>
        private void bu_landaro_grid_layout_delete_all_this_user_Click(object sender, EventArgs e)
        {
            if (this.grid_user_grid_layouts.Rows.Count > 0)
            {
                DialogResult res = DialogResult.No;
                // The question names the user by the combo's display text.
                res = Utilities.LandaroMessageBox.Show("Nulstille!", "Er du sikker?" + "\n\n" + "Du vil nulstille alle gridlayout" + "\n" + "for bruger : [ " + cb_users.Text + " ]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    using (DAL.db_conn db = new DAL.db_conn(Name))
                    {
                        try
                        {
                            

                            if (cb_users.SelectedItem != null)
                            {
                                int _cur_user_id = 0;
                                // cb_users.Value holds the user Id, because SetDataRestGridLayout
                                // sets ValueMember to Id. A missing or non-numeric value leaves 0,
                                // and nothing is deleted.
                                if ((this.cb_users.Value) != null) Int32.TryParse((this.cb_users.Value).ToString(), out _cur_user_id);
                                if (_cur_user_id > 0)
                                {
                                    _this_user = new LandaroAppUsers();
                                    // The user is looked up in _appUsers_list, which FillGrid
                                    // fills when it gets a positive id. If the id is not in that
                                    // list, the delete is skipped without a message.
                                    _this_user = (from x in _appUsers_list
                                                 where x.Id == _cur_user_id
                                                 select x).FirstOrDefault();

                                    if (_this_user != null)
                                    {
                                        // Deletes by company and user only, so all of that user's
                                        // layouts for every grid and form in the active company go
                                        // at once.
                                        DAL.db_grid_layout_func.delete_all_gridlayout( Utilities.GlobalVar.ActiveId, _cur_user_id, db.da, db.cn);



                                        // If the reload returns no rows, the grid is bound to the
                                        // empty list and the row activation below is skipped.
                                        grid_user_grid_layouts.DataSource = null;
                                        _gridlayouts_list = new List<GridLayouts>();
                                        _dt_grid_layouts = DAL.db_grid_layout_func.get_all_gridlayout(Utilities.GlobalVar.ActiveId, _cur_user_id, db.da);
                                        if (_dt_grid_layouts.Rows.Count > 0) _gridlayouts_list = Utilities.list_converter.make_gridlayouts_list_from_table(_dt_grid_layouts);
                                        grid_user_grid_layouts.SetDataBinding(_gridlayouts_list, "");


                                        if (grid_user_grid_layouts.Rows.Count > 0)
                                        {
                                            this.grid_user_grid_layouts.Rows[0].Activate();
                                            this.grid_user_grid_layouts.Rows[0].Selected = true;
                                        }


                                        // The message names the user by the Loginname of the
                                        // record found above, not by the combo text.
                                        Utilities.LandaroMessageBox.Show("Alle gridlayout opsætning er nulstillet!" + "\n" + "for bruger [ " + _this_user.Loginname + " ]", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }


                            }

                        }
                        catch (Exception ex)
                        {
                            // Errors are logged the same way as in the single-row delete.
                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "landaro_settings_form.cs DeleteKey_grid_layout_Pressed(#Delete)", ex);
                        }
                    }
                }
            }
            else
                Utilities.LandaroMessageBox.Show("Ingen grid opsætning at slette!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Sætter grid til startværdier
        /// </summary>
        private void SetDataRestGridLayout()
        {
            // Both tables are read while the connection is open. The combo is bound afterwards
            // from the table already in memory, so it no longer needs the connection.
            using (DAL.db_conn db = new DAL.db_conn(Name))
            {
                
                _appusers = DAL.db_app_users_func.get_all_active_users( db.da);
                Utilities.Roles role_data = new Utilities.Roles();
                _dt_roles = new DataTable();
                // The role enum is turned into a DataTable here. FillGrid reads its Rows.Count and
                // converts it into _user_role_list, so _dt_roles has to be set before FillGrid
                // runs.
                _dt_roles = Utilities.SystemEnums.EnumToDataTable(role_data.GetType());
            }
            // Binding shows Loginname and makes cb_users.Value the Id, which cb_users_ValueChanged
            // casts to int and passes to FillGrid.
            cb_users.DataSource = _appusers;
            cb_users.DisplayMember = "Loginname";
            cb_users.ValueMember = "Id";

            // The first fill shows the layouts of the logged-in user.
            FillGrid(Utilities.GlobalVar._CurrentUserId);
        }
        /// <summary>
        /// Loads the layouts of UserID for the active company and rebinds the grid. With a positive
        /// UserID it also rebuilds the user list, finds that user and sets up the combo. Zero or a
        /// negative id skips the user part and only rebinds the layouts.
        /// </summary>
        private void FillGrid(int UserID)
        {
            using (DAL.db_conn db = new DAL.db_conn(Name))
            {
                _dt_grid_layouts = DAL.db_grid_layout_func.get_all_gridlayout(Utilities.GlobalVar.ActiveId, UserID, db.da);
            }
            if (UserID > 0)
            {
                _appUsers_list = new List<LandaroAppUsers>();
                // _appusers must already have been loaded by SetDataRestGridLayout. The list built
                // here is the one the delete-all handler searches.
                _appUsers_list = Utilities.list_converter.make_appuser_list_from_table(_appusers);

                _this_user = new LandaroAppUsers();
                _this_user = (from x in _appUsers_list
                              where x.Id == UserID
                              select x).FirstOrDefault();
                if (_dt_roles.Rows.Count > 0) _user_role_list = Utilities.list_converter.make_enum_list_from_table(_dt_roles);
                // If UserID is not among the loaded active users, the combo falls back to its
                // first entry.
                if(_this_user !=null)
                {
                    if (_this_user.UserRole != null)
                    {
                        // UserRole is text. A non-numeric value makes TryParse store 0 in
                        // _UserRole, which unlocks the combo just as role 0 does; any other role
                        // leaves ReadOnly as it was.
                        int.TryParse(_this_user.UserRole, out _UserRole);
                        if (_UserRole == 0) this.cb_users.ReadOnly = false;
                        // Setting the text puts the combo on the login name of the user whose
                        // layouts are being shown.
                        if (_this_user.Id == UserID) cb_users.Text = _this_user.Loginname; else cb_users.SelectedIndex = 0;
                    }
                    else this.cb_users.ReadOnly = false;
                }
                else cb_users.SelectedIndex = 0;
            }
            // Both branches assign a list, so the grid is never left bound to the previous user's
            // layouts.
            if (_dt_grid_layouts.Rows.Count > 0)_gridlayouts_list = Utilities.list_converter.make_gridlayouts_list_from_table(_dt_grid_layouts);
            else  _gridlayouts_list = new List<GridLayouts>();
            grid_user_grid_layouts.SetDataBinding(_gridlayouts_list, "");
        }
        #endregion

        #region ...

        private void cb_users_ValueChanged(object sender, EventArgs e)
        {
            // When the combo has no value, for example when the text matches no user, the grid
            // is left as it is.
            if (cb_users.Value != null) FillGrid((int)cb_users.Value);
        }

        /// <summary>
        /// Sets up the sales VAT code grid. All columns are hidden, then code, rate and standard
        /// code are shown in that order, and the standard code column is edited through the
        /// CbStandardDkVATSale drop-down.
        /// </summary>
        private void GridVatCodesSales_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleposition = 0;
            UltraGridBand b = e.Layout.Bands[0];
            int cur_vis = b.Columns.Count;
            for (int c = 0; c <= b.Columns.Count - 1; c++)
            {
                b.Columns[c].Hidden = true;
                Utilities.GridFilter.SetFilters(b.Columns[c]);
                b.Columns[c].SortIndicator = SortIndicator.Disabled;
                // cur_vis counts down, so with 6 columns the loop gives positions 5, 4, 3, 2, 1, 0
                // in column order. The shown columns then have their positions overwritten with 1,
                // 2 and 3.
                b.Columns[c].Header.VisiblePosition = --cur_vis;
                b.Columns[c].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                b.Columns[c].MinWidth = 20;
                // Every column starts editable. The hidden ones are kept out of the column
                // chooser, since ExcludeFromColumnChooser is set on each.
                b.Columns[c].CellActivation = Activation.AllowEdit;
            }
            visibleposition++;
            b.Columns["vat_short_code"].Header.Caption = "Kode";
            b.Columns["vat_short_code"].Width = 80;

            b.Columns["vat_short_code"].Header.VisiblePosition = visibleposition;
            b.Columns["vat_short_code"].Hidden = false;
            b.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["vat_rate"].Header.Caption = "%Sats";
            b.Columns["vat_rate"].Width = 80;
            b.Columns["vat_rate"].Header.VisiblePosition = visibleposition;
            b.Columns["vat_rate"].Hidden = false;
            b.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            ////-------------------
            visibleposition++;
            b.Columns["Standard_DK_VATcodes"].Header.Caption = "Standard momskode";
            b.Columns["Standard_DK_VATcodes"].Width = 90;

            b.Columns["Standard_DK_VATcodes"].Header.VisiblePosition = visibleposition;
            b.Columns["Standard_DK_VATcodes"].Hidden = false;
            // Cells of this column show and pick values from the CbStandardDkVATSale drop-down
            // grid, whose columns are set in CbStandardDkVATSale_InitializeLayout.
            b.Columns["Standard_DK_VATcodes"].ValueList = CbStandardDkVATSale;

            b.Columns["Standard_DK_VATcodes"].CellAppearance.TextHAlign = HAlign.Right;
            b.Columns["Standard_DK_VATcodes"].SortIndicator = SortIndicator.Disabled;
            Utilities.GridValues.amount_2_decimal_column(b.Columns["vat_rate"]);

            //### Override Settings
            Functions.ultragrid.set_grid_override_settings(GridVatCodesSales, true, true, false, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.VisibleIndex, 0);
        }

        /// <summary>
        /// The sales and purchase grids both hand their list close-up events to the same
        /// AfterCellListCloseUp handler.
        /// </summary>
        private void GridVatCodesSales_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            AfterCellListCloseUp(e);
        }

        /// <summary>
        /// Lays out the sales standard-code drop-down. After hiding everything, it shows direction,
        /// headline, rate, designation and code at positions 1 to 5.
        /// </summary>
        private void CbStandardDkVATSale_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleposition = 0;
            UltraGridBand b = e.Layout.Bands[0];
            int cur_vis = b.Columns.Count;
            for (int c = 0; c <= b.Columns.Count - 1; c++)
            {
                b.Columns[c].Hidden = true;
                Utilities.GridFilter.SetFilters(b.Columns[c]);
                b.Columns[c].SortIndicator = SortIndicator.Disabled;
                b.Columns[c].Header.VisiblePosition = --cur_vis;
                b.Columns[c].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                b.Columns[c].MinWidth = 20;
                b.Columns[c].CellActivation = Activation.AllowEdit;
            }
            visibleposition++;
            b.Columns["FlowDirection"].Header.Caption = "Salg / Køb";
            b.Columns["FlowDirection"].Width = 80;

            b.Columns["FlowDirection"].Header.VisiblePosition = visibleposition;
            b.Columns["FlowDirection"].Hidden = false;
            b.Columns["FlowDirection"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["Headline"].Header.Caption = "Overskrift";
            b.Columns["Headline"].Width = 250;
            b.Columns["Headline"].Header.VisiblePosition = visibleposition;
            b.Columns["Headline"].Hidden = false;
            b.Columns["Headline"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["VATRatePct"].Header.Caption = "Momssats";
            b.Columns["VATRatePct"].Width = 80;

            b.Columns["VATRatePct"].Header.VisiblePosition = visibleposition;
            b.Columns["VATRatePct"].Hidden = false;

            b.Columns["VATRatePct"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["VATCodeDesignation"].Header.Caption = "Betegnelse";
            b.Columns["VATCodeDesignation"].Width = 150;
            b.Columns["VATCodeDesignation"].Header.VisiblePosition = visibleposition;
            b.Columns["VATCodeDesignation"].Hidden = false;
            b.Columns["VATCodeDesignation"].CellAppearance.TextHAlign = HAlign.Left;

            ////-------------------
            visibleposition++;
            b.Columns["VATCode"].Header.Caption = "Momskode";
            b.Columns["VATCode"].Width = 80;
            b.Columns["VATCode"].Header.VisiblePosition = visibleposition;
            b.Columns["VATCode"].Hidden = false;
            b.Columns["VATCode"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Same layout as the sales grid, except that the standard code column uses the purchase
        /// drop-down CbStandardDkVATPurchase.
        /// </summary>
        private void GridVatCodesPurchase_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleposition = 0;
            UltraGridBand b = e.Layout.Bands[0];
            int cur_vis = b.Columns.Count;
            for (int c = 0; c <= b.Columns.Count - 1; c++)
            {
                b.Columns[c].Hidden = true;
                Utilities.GridFilter.SetFilters(b.Columns[c]);
                b.Columns[c].SortIndicator = SortIndicator.Disabled;
                b.Columns[c].Header.VisiblePosition = --cur_vis;
                b.Columns[c].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                b.Columns[c].MinWidth = 20;
                b.Columns[c].CellActivation = Activation.AllowEdit;
            }
            visibleposition++;
            b.Columns["vat_short_code"].Header.Caption = "Kode";
            b.Columns["vat_short_code"].Width = 80;


            b.Columns["vat_short_code"].Header.VisiblePosition = visibleposition;
            b.Columns["vat_short_code"].Hidden = false;
            b.Columns["vat_short_code"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["vat_rate"].Header.Caption = "%Sats";
            b.Columns["vat_rate"].Width = 80;
            b.Columns["vat_rate"].Header.VisiblePosition = visibleposition;
            b.Columns["vat_rate"].Hidden = false;
            b.Columns["vat_rate"].CellAppearance.TextHAlign = HAlign.Right;
            ////-------------------
            visibleposition++;
            b.Columns["Standard_DK_VATcodes"].Header.Caption = "Standard momskode";
            b.Columns["Standard_DK_VATcodes"].Width = 90;

            b.Columns["Standard_DK_VATcodes"].Header.VisiblePosition = visibleposition;
            b.Columns["Standard_DK_VATcodes"].Hidden = false;
            b.Columns["Standard_DK_VATcodes"].ValueList = CbStandardDkVATPurchase;

            b.Columns["Standard_DK_VATcodes"].CellAppearance.TextHAlign = HAlign.Right;
            b.Columns["Standard_DK_VATcodes"].SortIndicator = SortIndicator.Disabled;
            Utilities.GridValues.amount_2_decimal_column(b.Columns["vat_rate"]);
            //### Override Settings
            Functions.ultragrid.set_grid_override_settings(GridVatCodesPurchase, true, true, false, true, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.VisibleIndex, 0);
        }

        /// <summary>
        /// Forwards to the shared close-up handler, like the sales grid.
        /// </summary>
        private void GridVatCodesPurchase_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            AfterCellListCloseUp(e);
        }

        /// <summary>
        /// Gives the purchase drop-down the same five columns, captions, widths and order as the
        /// sales drop-down.
        /// </summary>
        private void CbStandardDkVATPurchase_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visibleposition = 0;
            UltraGridBand b = e.Layout.Bands[0];
            int cur_vis = b.Columns.Count;
            for (int c = 0; c <= b.Columns.Count - 1; c++)
            {
                b.Columns[c].Hidden = true;
                Utilities.GridFilter.SetFilters(b.Columns[c]);
                b.Columns[c].SortIndicator = SortIndicator.Disabled;
                b.Columns[c].Header.VisiblePosition = --cur_vis;
                b.Columns[c].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                b.Columns[c].MinWidth = 20;
                b.Columns[c].CellActivation = Activation.AllowEdit;
            }
            visibleposition++;
            b.Columns["FlowDirection"].Header.Caption = "Salg / Køb";
            b.Columns["FlowDirection"].Width = 80;

            b.Columns["FlowDirection"].Header.VisiblePosition = visibleposition;
            b.Columns["FlowDirection"].Hidden = false;
            b.Columns["FlowDirection"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["Headline"].Header.Caption = "Overskrift";
            b.Columns["Headline"].Width = 250;
            b.Columns["Headline"].Header.VisiblePosition = visibleposition;
            b.Columns["Headline"].Hidden = false;
            b.Columns["Headline"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["VATRatePct"].Header.Caption = "Momssats";
            b.Columns["VATRatePct"].Width = 80;

            b.Columns["VATRatePct"].Header.VisiblePosition = visibleposition;
            b.Columns["VATRatePct"].Hidden = false;

            b.Columns["VATRatePct"].CellAppearance.TextHAlign = HAlign.Left;
            ////-------------------
            visibleposition++;
            b.Columns["VATCodeDesignation"].Header.Caption = "Betegnelse";
            b.Columns["VATCodeDesignation"].Width = 150;
            b.Columns["VATCodeDesignation"].Header.VisiblePosition = visibleposition;
            b.Columns["VATCodeDesignation"].Hidden = false;
            b.Columns["VATCodeDesignation"].CellAppearance.TextHAlign = HAlign.Left;

            ////-------------------
            visibleposition++;
            b.Columns["VATCode"].Header.Caption = "Momskode";
            b.Columns["VATCode"].Width = 80;
            b.Columns["VATCode"].Header.VisiblePosition = visibleposition;
            b.Columns["VATCode"].Hidden = false;
            b.Columns["VATCode"].CellAppearance.TextHAlign = HAlign.Left;
        }
        #endregion

    }
}
