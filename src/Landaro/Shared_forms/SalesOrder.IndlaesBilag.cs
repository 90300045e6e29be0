/*
 * Opens a sales voucher for editing and closes it again, using a Locked/LockedBy flag on the
 * header record as the claim on that voucher. IndlaesBilag takes the voucher selected in
 * GridOrders, loads its details, sets up the line grid and invoice controls, and decides from the
 * lock check and any open window whether to claim the voucher for the current user and move to the
 * lines tab. UdLaesBilag reverses this: OpenLockedBy clears the flag in row 0 of the header table
 * and in _head_list[0] and writes it through SaveHeader, then the form returns to the list tab
 * with only that tab enabled. FindCloseLockedAnnex asks, voucher by voucher, whether to release
 * every voucher still locked to the current user in the active company. The " - åben" suffix on
 * the window title marks an open voucher and is also how an already open window is found.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;

using static ToolLib.DbFunctionsAll;
using System.Data.SqlClient;

using Newtonsoft.Json;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.DAL;
using static Landaro.Functions.DatagridFunc;

using static Landaro.Utilities.Enities.SalesOrderEnities;
using Landaro.Utilities.Enities.sales_state_class;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Enities.ans_pos_state_class;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region "Booking funktioner"

        /// <summary>
        /// Everything below reads row 0 of the header table, so GetDataDetails must already have
        /// filled it for the selected order; if the grid id does not parse to a positive number,
        /// whatever row 0 already holds is used.
        /// </summary>
        private void IndlaesBilag(db_conn conn)
        {
            int _hvdId=0;
            // Breadcrumb written into the error log by the catch block, so a failure can be placed
            // between two numbered steps.
            string demo_step = "0";
            try
            {
                if ( GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    demo_step = "1";
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out _hvdId);
                    demo_step = "2";
                    if (_hvdId > 0) {
                        GetDataDetails(_hvdId, conn);
                    }

                    int bilag_id = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["id"].ToString(), out bilag_id);
                    int bilagsNr = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"].ToString(), out bilagsNr);

                    string _LockedBy = "";
                    // Returns whether the voucher is locked and, through _LockedBy, who holds it;
                    // the branches at step 6 depend on both values.
                    bool _Locked = DBBilagFunc.check_closed_bilag_WOC(_head_table_name, bilag_id, out _LockedBy, conn.cn);
                    if (_head_list.Count>0)
                    {
                        LblStatus.Text = _head_list[0].OrdreStatus;
                    }

                    demo_step = "3";
                    string _VoucherAccID = _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();

                    demo_step = "3.1";
                    // The handlers are detached while Checked is set from the stored header
                    // values, so loading a voucher does not run the change logic as if the user
                    // had clicked; they are attached again after step 5.
                    rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                    rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;

                    demo_step = "3.2";
                    GridLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                    GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                    GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

                    demo_step = "4";
                    bool _is_not_detail_invoice = false;
                    // A missing or non-boolean value leaves the flag false, which hides the label
                    // and disables the amount, text and one-line-invoice controls.
                    bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);
                    l_not_detail_invoice.Visible = _is_not_detail_invoice;
                    if (_is_not_detail_invoice)
                    {
                        // The label tells apart a voucher marked for one-line invoicing whose
                        // difference line already exists from one where it has not been made yet.
                        if (FindNotDetailDiffLine() != null) {
                            l_not_detail_invoice.Text = "AKTIV og udført";
                        } else {
                            l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                        }
                    }

                    rbNotDetailInvoice.Enabled = true;
                    rbNotDetailInvoice.Checked = _is_not_detail_invoice;

                    tb_invoice_amount.Enabled = _is_not_detail_invoice;
                    tb_invoice_amount.ReadOnly = !_is_not_detail_invoice;
                    tb_invoice_text.Enabled = _is_not_detail_invoice;
                    tb_invoice_text.ReadOnly = !_is_not_detail_invoice;
                    btn_name_popup.Enabled = tb_invoice_text.Enabled;
                    tb_invoice_date.Enabled = true;
                    buMakeOneLineInvoice.Enabled = _is_not_detail_invoice;
                    // Re-fires InitializeRow for each line so row formatting reflects the grid and
                    // invoice settings just changed.
                    GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

                    demo_step = "5";
                    bool _no_excise_tax = false;
                    // Checked against DBNull first; otherwise the flag keeps its false default.
                    if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                    {
                        bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out _no_excise_tax);
                    }
                    rb_no_excise_tax.Enabled = true;
                    rb_no_excise_tax.Checked = _no_excise_tax;

                    rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;
                    rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                    
                    demo_step = "6";
                    // Only the first two branches can set this. When the lock check returns false,
                    // none of them matches, nothing is claimed, and only the booked-by lookup at
                    // step 7 runs.
                    bool _bind_data = false;
                    if (_Locked && string.IsNullOrEmpty(_LockedBy))
                    {
                        _bind_data = true;
                    }
                    else if (_Locked && _LockedBy == GlobalVar._CurrentUser)
                    {
                        // If this user already has a window titled for this voucher with the " -
                        // åben" suffix, that window is brought forward instead of opening the
                        // voucher a second time.
                        Form form_Open = form_tools.DoFormExist(GetFormTitle(bilagsNr.ToString()) + " - åben");
                        if (_Locked && form_Open != null)
                        {
                            form_Open.BringToFront();
                        }
                        else
                        {
                            _bind_data = true;
                        }
                    }
                    else if (_Locked && (!String.IsNullOrEmpty(_LockedBy) && _LockedBy != GlobalVar._CurrentUser))
                    {
                        int _UserId;
                        // A numeric lock holder is shown as the description of the matching
                        // BookingQueueStatus value instead of as a user name.
                        if (int.TryParse(_LockedBy, out _UserId))
                        {
                            _LockedBy = SystemEnums.GetDescription((BookingQueueStatus)_UserId);
                        }

                        LandaroMessageBox.Show("Bilaget er låst af " + _LockedBy + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // hvis aktuel bilag er ulåst eller låst til en ændet brugernavn
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                              mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                              mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }
                    }

                    if (_bind_data)
                    {
                        // The lock is set in both the dataset row and _head_list[0], because
                        // SaveHeader copies the list back into the table before writing, so the
                        // two must agree.
                        calc_head_totals(conn.cn, true);
                        _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = true;
                        _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = GlobalVar._CurrentUser;

                        _head_list[0].Locked = true;
                        _head_list[0].LockedBy = GlobalVar._CurrentUser;

                        // The title is changed before the lookup below, so DoFormExist searches
                        // for the title this form now carries.
                        Text = GetFormTitle(bilagsNr.ToString()) + " - åben";
                        Tag = form_tools.UnikFormStamp().ToString();

                        string conteskt = Text;
                        
                        Form form_Open = form_tools.DoFormExist(conteskt);
                        if (_Locked && form_Open != null)
                        {
                            // Loads the voucher lines, then a blank line is inserted and the cell
                            // above it activated, and the lines tab is selected; any exception in
                            // this step is swallowed so the voucher stays open.
                            IndlaesBilag_func(bilag_id, bilagsNr, conn.da);

                            // Ny Linie
                            try
                            {
                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.ActivateCellAbove);
                                // flyt til 2 faneblad
                                mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                                mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Bilaget er låst af " + _LockedBy + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            // hvis aktuel bilag er ulåst eller låst til en ændet brugernavn
                            if (mcTabMain.SelectedTab.Index != 0)
                            {
                                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                            }
                        }
                    }
                    demo_step = "7";
                    int _BookedBy = 0;
                    // c_by holds the id of the user who booked the voucher; it is matched against
                    // dt_appusers, and the textbox keeps its previous text when no user matches.
                    int.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["c_by"]), out _BookedBy);

                    var _user = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy)
                    .Select(b => new { Loginname = b.Field<string>("Loginname") })
                    .ToList()
                    .FirstOrDefault();
                    if (_user != null)
                    {
                        Tbx_BookBy.Text = _user.Loginname;
                    }
                    demo_step = "8";
                }
            } catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons removed;
                // the message carries the grid id and the last step reached.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "SalesOrder.cs IndlaesBilag (#FULL)", ex, "_hvd_Id: " + _hvdId.ToString() + Environment.NewLine
                    + "ErrorSteps: " + demo_step + Environment.NewLine

                );
            }
        }

        /// <summary>
        /// Returns true when no order is selected and nothing was done, and false after an open
        /// voucher has been released and the form reset to the list view.
        /// </summary>
        private bool UdLaesBilag(bool Validate, SqlDataAdapter da, SqlConnection cn)
        {
            // flyt til udlæs - luk alle dialog bokses her
            if ( DesktopAlert_header.HasOpenWindows ) {
                // Alerts are closed before the lock is released, and again below after the header
                // is rebound.
                DesktopAlert_header.CloseAll();
            }
            bool _NoActiveBilag = true;
            if (GridOrders.ActiveRow != null)
            {
                _NoActiveBilag = false;

                mcTabMain.Focus();

                // The current binding item identifies the voucher, while _head_list is rebuilt
                // from the header table so OpenLockedBy edits the data that will be saved.
                CurrentHeaderListItem = (SalesOrder_HeaderList)SalesOrderBindingSource.Current;
                int _BilagsId = CurrentHeaderListItem.id;
                int _BilagsNr = CurrentHeaderListItem.BilagsNr;
                
                _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                int _UpdateRowsAffected = 1;
                OpenLockedBy(true);
                tbBundRabatPct.Enabled = false;
                
                if (_UpdateRowsAffected > 0)
                {
                    binding_head_table_list();
                }

                // ændrer programindhold
                Tag = tools.UnikFormStamp().ToString();
                
                if ( DesktopAlert_header.HasOpenWindows ) {
                    DesktopAlert_header.CloseAll();
                }
                // Two pipe-separated lists of toolbar tool keys are passed with the toolbar
                // manager, switching the toolbar back to list mode.
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                setcontrols(false);

                if (mcTabMain.SelectedTab.Index != 0)
                {
                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                }

                // Only the list tab stays enabled until a voucher is opened again.
                mcTabMain.Tabs[0].Enabled = true;
                mcTabMain.Tabs[1].Enabled = false;
                mcTabMain.Tabs[2].Enabled = false;
                mcTabMain.Tabs[3].Enabled = false;

                GridOrders.Focus();
            }
            return _NoActiveBilag;
        }
        /// <summary>
        /// With SingleRow set, the current voucher's lock is cleared and saved on a connection
        /// opened for this call; otherwise all vouchers locked to the current user are offered for
        /// release.
        /// </summary>
        private void OpenLockedBy(bool SingleRow)
        {
            using (db_conn conn = new db_conn(Name))
            {
                if (SingleRow)
                {
                    int.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"]), out int _BilagsNr);
                    // The title is reset without the " - åben" suffix, so DoFormExist no longer
                    // finds this form as the open window for the voucher.
                    Text = GetFormTitle(_BilagsNr.ToString());
                    Tag = form_tools.UnikFormStamp().ToString();

                    _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = false;
                    _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = "";
                    // The lock is cleared in both the table row and _head_list[0], since
                    // SaveHeader copies the list back into the table before updating.
                    _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = DateTime.Now;
                    _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = GlobalVar._CurrentUserId;

                    _head_list[0].Locked = false;
                    _head_list[0].LockedBy = "";
                    _head_list[0].m_date = DateTime.Now;
                    _head_list[0].m_by = GlobalVar._CurrentUserId;

                    // Writes the header to the database before the connection is disposed at the
                    // end of the using block; the returned value is not used here.
                    SaveHeader(conn, 0);
               }
                else
                {
                    FindCloseLockedAnnex();
                }
            }
        }

        /// <summary>
        /// DoUpdate_WOC runs whether or not the list-to-table copy reports success, so the table is
        /// written in either case and its result is returned to the caller.
        /// </summary>
        private int SaveHeader(db_conn conn, int indexNo)
        {
            int _ids = -1;
            if (list_converter.update_datatable_from_sales_head_list(_head_list, _ds_head, _head_table_name))
            {
                _ids = DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            }
            else
            {
                _ids = DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            }
            return _ids;
        }

        private void FindCloseLockedAnnex()
        {
            try
            {
                // Nothing is checked when the order list is empty.
                if (GridOrders.Rows.Count != 0)
                {
                    // først alle aktuelle bilag
                    MainListData(false, -1);
                    // Uses its own Entity Framework context with the connection string from
                    // EF_Tools, independent of the caller's connection.
                    using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // ToList runs the query before the loop, so the SaveChanges calls inside
                        // it do not run while the query is still being read.
                        var _LockedBy = db.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Locked == true && w.LockedBy == GlobalVar._CurrentUser).ToList();
                        foreach (FAKHVD_TMP tmp_dk in _LockedBy)
                        {
                            // Each locked voucher gets its own Yes/No prompt; answering No leaves
                            // that voucher locked to this user.
                            if (LandaroMessageBox.Show("Bilaget " + tmp_dk.BilagsNr.ToString() + " - " + tmp_dk.FakKundeNavn +
                            " er låst til dig som bruger!" + Environment.NewLine +
                            "Andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" +
                            Environment.NewLine + Environment.NewLine + "Skal det låses op?",
                            "www.landaro.dk",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question
                        ) == DialogResult.Yes)
                            {
                                tmp_dk.Locked = false;
                                tmp_dk.LockedBy = "";
                                tmp_dk.m_date = DateTime.Now;
                                tmp_dk.m_by = GlobalVar._CurrentUserId;

                                // Saved right away for each voucher released, so earlier releases
                                // are already stored if a later prompt or save fails.
                                db.SaveChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the is_archive value and not shown to the user.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                    "work_order_2019.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ex, "is_archive: " + is_archive.ToString()
                );
            }
        }

        #endregion
    }
}
