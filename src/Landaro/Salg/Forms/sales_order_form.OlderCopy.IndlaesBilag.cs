/*
 * Loads the sales order picked in grid_sales_order_list into the editing form and later puts it
 * back. IndlaesBilag calls GetDataDetails, which fills row 0 of _ds_head and _head_list[0]. It
 * then sets the invoice controls from that row, checks the lock with DBBilagFunc, and loads the
 * lines only when the lock allows it. UdLaesBilag works the other way: it clears the lock through
 * OpenLockedBy and SaveHeader, copies the saved head row into the matching row of _ds_heads_list,
 * and returns the form to list mode. FindCloseLockedAnnex offers to unlock every listed order that
 * is still locked to the current user.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Landaro.DAL;
using Landaro.Utilities;
using System.Linq;
using System.Data.Entity;
using Z.BulkOperations;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Does nothing unless a grid row is active. Any exception is logged with the order id and
        /// the last ErrorStep reached, so a maintainer can tell which section failed.
        /// </summary>
        private void IndlaesBilag(db_conn conn)
        {
            // Stays 0 when the id cell does not parse, and is written to the error log as is.
            int _id = 0;
            string ErrorStep = "0";
            try
            {
                if (grid_sales_order_list.ActiveRow != null)
                {
                    if (grid_sales_order_list.ActiveRow.Index >= 0)
                    {
                        ErrorStep = "1";
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _id);
                        ErrorStep = "2";
                        // When the id is not positive, the lines below read whatever head data
                        // _ds_head and _head_list already hold.
                        if (_id > 0) GetDataDetails(_id, conn);
                        LblStatus.Text = _head_list[0].OrdreStatus;
                        ErrorStep = "3";
                        string _FakKundeNr = _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();

                        // The handlers are detached so that setting Checked below does not fire
                        // the state-change logic while loading. They are attached again after both
                        // check boxes are set.
                        rbNotDetailInvoice.CheckStateChanged -= new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                        rb_no_excise_tax.CheckStateChanged -= new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);

                        GridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
                        GridLines.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                        GridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
                        GridLines.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;

                        ErrorStep = "4";

                        bool IsNotDetailInvoice = false;
                        // TryParse gives false for a DBNull value, because it turns into an empty
                        // string. In that case every control tied to IsNotDetailInvoice is
                        // disabled.
                        bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out IsNotDetailInvoice);
                        l_not_detail_invoice.Visible = IsNotDetailInvoice;
                        rbNotDetailInvoice.Enabled = true;
                        rbNotDetailInvoice.Checked = IsNotDetailInvoice;
                        tb_invoice_amount.Enabled = IsNotDetailInvoice;
                        tb_invoice_text.Enabled = IsNotDetailInvoice;
                        tb_invoice_date.Enabled = true;
                        buMakeOneLineInvoice.Enabled = IsNotDetailInvoice;
                        GridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

                        ErrorStep = "5";

                        bool bl_no_excise_tax = false;
                        // A DBNull no_excise_tax skips parsing and leaves the box unchecked.
                        if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value) bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out bl_no_excise_tax);
                        rb_no_excise_tax.Enabled = true;
                        rb_no_excise_tax.Checked = bl_no_excise_tax;

                        rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                        rb_no_excise_tax.CheckStateChanged += new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);

                        int bilag_id = 0;
                        int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["id"].ToString(), out bilag_id);
                        int Bilagsnr = 0;
                        int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"].ToString(), out Bilagsnr);
                        string LockedByName = "";
                        // Gives back two values, a bool and the out name of the lock holder. The
                        // lines are loaded when the bool is true and no name comes back, or when
                        // the name is the current user and DoFormExist finds this form. A true
                        // bool with another user's name shows the lock message instead. A false
                        // bool loads nothing.
                        bool _return = DBBilagFunc.check_closed_bilag_WOC(_head_table_name, bilag_id, out LockedByName, conn.cn);
                        ErrorStep = "6";
                        if (_return && LockedByName == "")
                        {
                            IndlaesBilag_func(bilag_id, Bilagsnr, conn.da);
                            try
                            {
                                // Errors from adding the blank entry line or from leaving edit
                                // mode are swallowed, so the voucher stays loaded even if this
                                // step fails.
                                InsertNewLine();
                                GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            }
                            catch
                            {
                            }
                        }
                        else if (_return == true && LockedByName != "")
                        {
                            if (LockedByName != GlobalVar._CurrentUser)
                            {
                                MessageBox.Show("Bilaget er låst af " + LockedByName + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.salesdesk.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Sends the user back to the first tab, because the locked voucher
                                // was not loaded.
                                if (mcTabMain.SelectedTab.Index != 0)
                                {
                                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                }
                            }
                            else if (LockedByName == GlobalVar._CurrentUser)
                            {
                                string _form_name = this.Text;
                                string _form_stamp = _form_name + " - Bilagnr. " + Bilagsnr;
                                // Looks up an open form by this form's caption. The lines are
                                // loaded only if one is found.
                                System.Windows.Forms.Form _form = form_tools.DoFormExist(_form_name);
                                if (_return && _form != null)
                                {
                                    IndlaesBilag_func(bilag_id, Bilagsnr, conn.da);
                                    try
                                    {
                                        InsertNewLine();
                                        GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Bilaget er låst af " + LockedByName + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.salesdesk.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (mcTabMain.SelectedTab.Index != 0)
                                    {
                                        mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                        mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                    }
                                }
                            }
                        }
                        // Steps 7 and 8 run whichever lock branch was taken.
                        ErrorStep = "7";

                        int _BookedBy = 0;
                        // The c_by user id is matched against dt_appusers. If no user matches,
                        // Tbx_BookBy keeps its previous text.
                        int.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["c_by"]), out _BookedBy);
                        var _result = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                        if (_result != null) Tbx_BookBy.Text = _result.Loginname;

                        ErrorStep = "8";
                    }
                }
            }
            catch (Exception ex)
            {
                // Builds the log label from the current time, with slashes and spaces turned into
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs IndlaesBilag (#FULL)", ex, "_hvd_Id: " + _id + Environment.NewLine + "ErrorSteps: " + ErrorStep + Environment.NewLine);
            }
        }
        /// <summary>
        /// Returns true when no row is active. Otherwise it runs the release steps and returns
        /// false. Validate and da are not read here.
        /// </summary>
        private bool UdLaesBilag(bool Validate, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return = true;
            if (grid_sales_order_list.ActiveRow != null)
            {
                _return = false;
                mcTabMain.Focus();
                // The current item of the binding source picks which _ds_heads_list row gets the
                // edited values.
                DataRow dr = ((DataRowView)_bs_heads_list.Current).Row;
                int _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dr);
                int _bilag_id = 0;
                int.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[_row_index]["id"].ToString(), out _bilag_id);
                int Bilagsnr = 0;
                int.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[_row_index]["BilagsNr"].ToString(), out Bilagsnr);

                // Rebuilds _head_list from the head table so that OpenLockedBy and SaveHeader
                // start from the values the user edited.
                _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                bool ok_to_update = true;

                // Clears the lock on the loaded head and saves it. This runs before the copy
                // below, so the list row also shows the order as unlocked.
                OpenLockedBy(true);

                tbBundRabatPct.Enabled = false;

                foreach (System.Data.DataColumn c in _ds_heads_list.Tables[_head_table_name].Columns)
                {
                    // Copies every column except id from head row 0 into the list row, by name.
                    // Each list column must also exist in the head table, or the DataRow indexer
                    // throws.
                    if (c.ColumnName != "id") _ds_heads_list.Tables[_head_table_name].Rows[_row_index][c.ColumnName] = _ds_head.Tables[_head_table_name].Rows[0][c.ColumnName];
                }

                if (ok_to_update) binding_head_table_list();

                // Gives the form a new unique stamp in Tag each time a voucher is put back.
                this.Tag = tools.UnikFormStamp().ToString();
                if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();
                // Switches the toolbar back to list mode by passing two pipe-separated sets of
                // tool keys.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                setcontrols(false);
                if (mcTabMain.SelectedTab.Index != 0)
                {
                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                }
                // Only the first tab stays usable until another voucher is loaded.
                mcTabMain.Tabs[0].Enabled = true;
                mcTabMain.Tabs[1].Enabled = false;
                mcTabMain.Tabs[2].Enabled = false;
                mcTabMain.Tabs[3].Enabled = false;
                grid_sales_order_list.Focus();
            }
            return _return;
        }
        /// <summary>
        /// With SingleRow true, clears the lock on the loaded head only, in both _ds_head and
        /// _head_list[0], and saves it. With false, it hands over to FindCloseLockedAnnex, which
        /// opens a second connection of its own. The connection opened here is disposed when the
        /// method ends.
        /// </summary>
        private void OpenLockedBy(bool SingleRow)
        {
            using (db_conn conn = new db_conn(this.Name))
            {
                if (SingleRow)
                {
                    _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = false;
                    _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = "";
                    // Stamps the change time and the current user id as the last modifier next to
                    // the unlock.
                    _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = DateTime.Now;
                    _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    _head_list[0].Locked = false;
                    _head_list[0].LockedBy = "";
                    _head_list[0].m_date = DateTime.Now;
                    _head_list[0].m_by = GlobalVar._CurrentUserId;
                    SaveHeader(conn, 0);
                }
                else FindCloseLockedAnnex();
            }
        }
        /// <summary>
        /// Copies _head_list back into the head table, then writes row indexNo, keyed on id,
        /// through DoUpdate_WOC. The same update runs whatever the conversion returns, and the
        /// method returns DoUpdate_WOC's result.
        /// </summary>
        private int SaveHeader(db_conn conn, int indexNo)
        {
            int _retval = -1;
            if (list_converter.update_datatable_from_sales_head_list(_head_list, _ds_head, _head_table_name, 0)) _retval = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            else _retval = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            return _retval;
        }
        /// <summary>
        /// Walks every data row of the first band. Any row marked Locked with LockedBy equal to the
        /// current user gets a Yes/No prompt. A Yes clears that row's lock and writes it to the
        /// database. An exception stops the loop and is logged with is_archive.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                if (this.grid_sales_order_list.Rows.Count != 0)
                {
                    UltraGridBand band = this.grid_sales_order_list.DisplayLayout.Bands[0];
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        foreach (UltraGridRow r in band.GetRowEnumerator(GridRowType.DataRow))
                        {
                            bool Lock = false;
                            // A cell text that is not "True" or "False" leaves Lock false, and the
                            // row is skipped.
                            bool.TryParse(r.Cells["Locked"].Value.ToString(), out Lock);
                            if (Lock)
                            {
                                if (r.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                                {
                                    int Id = 0;
                                    int.TryParse(Convert.ToString(r.Cells["id"].Value), out Id);
                                    DialogResult dialogResult = DialogResult.No;
                                    dialogResult = MessageBox.Show("Bilaget " + r.Cells["BilagsNr"].Value + " - " + r.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!"
                                          + "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\nSkal det låses op?", "www.salesdesk.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dialogResult == DialogResult.Yes)
                                    {
                                        // Clears the old active and selected rows, then activates
                                        // this one. The code relies on this to move
                                        // _bs_heads_list.Current to this row, because that current
                                        // row is read next to find the table row to update.
                                        this.grid_sales_order_list.ActiveRow = (UltraGridRow)null;
                                        this.grid_sales_order_list.Selected.Rows.Clear();
                                        r.Activate();
                                        r.Selected = true;

                                        Form _form = form_tools.DoFormExist(this.Text);

                                        DataRow dr = ((DataRowView)_bs_heads_list.Current).Row;
                                        int _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dr);
                                        _ds_heads_list.Tables[_head_table_name].Rows[_row_index]["Locked"] = false;
                                        _ds_heads_list.Tables[_head_table_name].Rows[_row_index]["LockedBy"] = "";
                                        _ds_heads_list.Tables[_head_table_name].Rows[_row_index]["m_date"] = DateTime.Now;
                                        _ds_heads_list.Tables[_head_table_name].Rows[_row_index]["m_by"] = GlobalVar._CurrentUserId;
                                        // Writes only the row at _row_index, keyed on id. The
                                        // returned value is not checked.
                                        int ret = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_heads_list.Tables[_head_table_name], _row_index, 1, true, "id", conn.cn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ex, "is_archive: " + is_archive.ToString());
            }
        }
    }
}
