/*
 * Loads the sales order picked in GridOrders into the form, decides whether the current user may
 * take the lock on it, and releases locks again when the order is closed or the program ends.
 * IndlaesBilag reads the active row id, calls GetDataDetails, then reads row 0 of the header table
 * in _ds_head to set controls, with the two check-box handlers detached while values are assigned.
 * UdLaesBilag reverses this through OpenLockedBy(true), which clears Locked/LockedBy and saves
 * through SaveHeader. OpenLockedBy(false) instead walks FAKHVD_TMP rows locked to the current user
 * and asks about each one. Row 0 of _ds_head and _head_list[0] are kept in step by hand, so any
 * lock change must be made to both.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Admin_form;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.Utilities.Enities.Bilag_Interface;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.DAL;
using Infragistics.Win.Misc;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region Indlæs - [IndlaesBilag] - (bilag valgt) **********************************************************
        /// <summary>
        /// Does nothing without an active GridOrders row. Everything after GetDataDetails assumes
        /// row 0 of the header table exists; any exception stops the method and is logged by the
        /// catch, not shown to the user.
        /// </summary>
        private void IndlaesBilag(db_conn conn)
        {
            int _hvdId = 0;
            // Set before each stage so the error log shows how far the method got, e.g. a missing
            // header row fails while reading FakKundeNr and logs step "3".
            string ErrorStep = "0";
            try
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    ErrorStep = "1";
                    // A non-numeric id leaves _hvdId at 0, so GetDataDetails is skipped and the
                    // rest runs on whatever _ds_head already holds.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out _hvdId);

                    ErrorStep = "2";
                    if (_hvdId > 0) GetDataDetails(_hvdId, conn);

                    #region check order status field for archived data
                    // Only the first header entry feeds the status label; an empty list leaves the
                    // label as it was.
                    if (_head_list.Count > 0)
                        LblStatus.Text = _head_list[0].OrdreStatus; //Show in label on screen
                    #endregion

                    #region binding
                    ErrorStep = "3";

                    // Reading row 0 here is the first place a missing header row throws.
                    string _is_warehouse_order_id = _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();

                    #region Switch control events off before binding
                    ErrorStep = "3.1";

                    // Detached so that setting Checked below does not fire the change handlers
                    // while binding. They are reattached further down, but an exception in between
                    // reaches the catch with them still detached.
                    rbNotDetailInvoice.CheckStateChanged -= new EventHandler(rbNotDetailInvoice_CheckStateChanged);
                    rb_no_excise_tax.CheckStateChanged -= new EventHandler(rb_no_excise_tax_CheckStateChanged);
                    #endregion

                    #region Mode on tabs before binding
                    ErrorStep = "3.2";
                    // Makes the order lines grid editable: a cell click selects the row, and
                    // editing, deleting and adding rows are allowed.
                    GridLines.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                    GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                    GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                    #endregion

                    #region not detail invoice
                    ErrorStep = "4";
                    bool _is_not_detail_invoice = false;
                    // DBNull becomes an empty string, which fails to parse and leaves the flag
                    // false; only "True"/"False" text sets it.
                    bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out _is_not_detail_invoice);

                    //-----------------------
                    //--set "Detail afregnes"
                    //-----------------------
                    l_not_detail_invoice.Visible = _is_not_detail_invoice;
                    if (_is_not_detail_invoice)
                    {
                        // The label text depends only on whether FindNotDetailDiffLine returns a
                        // line.
                        if (FindNotDetailDiffLine() != null)
                            l_not_detail_invoice.Text = "AKTIV og udført";
                        else
                            l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                    }
                    // The amount and text fields, and the one-line invoice button, are usable only
                    // when the flag is set; the date field is always enabled and the popup button
                    // follows the text field.
                    rbNotDetailInvoice.Enabled = true;
                    rbNotDetailInvoice.Checked = _is_not_detail_invoice;
                    tb_invoice_amount.Enabled = _is_not_detail_invoice;
                    tb_invoice_amount.ReadOnly = !_is_not_detail_invoice;
                    tb_invoice_text.Enabled = _is_not_detail_invoice;
                    tb_invoice_text.ReadOnly = !_is_not_detail_invoice;
                    btn_name_popup.Enabled = tb_invoice_text.Enabled;
                    tb_invoice_date.Enabled = true;
                    buMakeOneLineInvoice.Enabled = _is_not_detail_invoice;
                    // Reloads the line rows so the grid reflects the state just applied.
                    GridLines.Rows.Refresh(RefreshRow.ReloadData);
                    #endregion

                    #region "Excise"
                    ErrorStep = "5";
                    bool _no_excise_tax = false;
                    // With DBNull the flag stays false, the same result TryParse would give on an
                    // empty string.
                    if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != System.DBNull.Value)
                    {
                        bool.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out _no_excise_tax);
                    }
                    rb_no_excise_tax.Enabled = true;
                    rb_no_excise_tax.Checked = _no_excise_tax;
                    #endregion

                    #region switch events back on again after binding
                    rbNotDetailInvoice.CheckStateChanged += new EventHandler(rbNotDetailInvoice_CheckStateChanged);
                    rb_no_excise_tax.CheckStateChanged += new EventHandler(rb_no_excise_tax_CheckStateChanged);
                    #endregion
                    #endregion

                    #region check if allowed to edit the booking
                    int _id = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["id"].ToString(), out _id);
                    int _BilagsNr = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"].ToString(), out _BilagsNr);
                    string user = "";
                    // The branches below read the pair (already_open, user): true with no user
                    // opens the order; true with the current user reuses an existing window or
                    // opens; true with another user shows the lock warning; false opens nothing
                    // and shows no message.
                    bool already_open = DBBilagFunc.check_closed_bilag_WOC(_head_table_name, _id, out user, conn.cn);

                    ErrorStep = "6";
                    bool open_the_bilag = false;
                    if (already_open && string.IsNullOrEmpty(user))
                    {
                        open_the_bilag = true;
                    }
                    else if (already_open && user == GlobalVar._CurrentUser)
                    {
                        //--find out if openform task window exist and make it active 
                        //  so we don't get an new form window creation and end up with 2 
                        //  windows open
                        string compareTitle = this.GetFormTitle(_BilagsNr.ToString()) + " - åben";
                        Form openform = form_tools.DoFormExist(compareTitle);
                        if (already_open && openform != null)
                        {
                            openform.BringToFront();
                        }
                        else
                            open_the_bilag = true;
                    }
                    else if (already_open && !string.IsNullOrEmpty(user) && user != GlobalVar._CurrentUser)
                    {
                        int UserBookingQueueStatus;
                        // The lock holder may be stored as a number; in that case it is cast to
                        // BookingQueueStatus and its description is shown instead of the raw
                        // number.
                        if (int.TryParse(user, out UserBookingQueueStatus))
                        {
                            user = SystemEnums.GetDescription((BookingQueueStatus)UserBookingQueueStatus);
                        }
                        LandaroMessageBox.Show("Bilaget er låst af " + user.ToString() + "!\n" +
                                "Du kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                "www.vendor-portal.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        //flytter banneret tilbage til førstetabben
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                            // Both SelectedTab and ActiveTab are set so the first tab is shown and
                            // active after the warning.
                            mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }
                    }

                    if (open_the_bilag)
                    {
                        // Both copies get the lock so that SaveHeader, which writes _head_list
                        // into the table, stores the same values.
                        _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = true;
                        _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = GlobalVar._CurrentUser;

                        _head_list[0].Locked = true;
                        _head_list[0].LockedBy = GlobalVar._CurrentUser;

                        // The " - åben" suffix is what the existing-window check matches on; Tag
                        // receives a fresh stamp from UnikFormStamp.
                        this.Text = this.GetFormTitle(_BilagsNr.ToString()) + " - åben";
                        this.Tag = form_tools.UnikFormStamp().ToString();

                        //--check if the form exist, after add the new window
                        string compareTitle = this.Text;
                        // Checked again after the retitle: with already_open true and a form found
                        // under the new title, the lines are loaded through conn.da and editing
                        // starts on tab 1; otherwise the lock warning is shown and tab 0 is
                        // selected.
                        Form openform = form_tools.DoFormExist(compareTitle);
                        if (already_open && openform != null)
                        {
                            IndlaesBilag_func(_id, _BilagsNr, conn.da);
                            // Errors from adding the blank line or switching tabs are swallowed,
                            // so the order counts as loaded even if these steps fail.
                            try
                            {
                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.LastRowInGrid);
                                mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                                mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                            }
                            catch { }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Bilaget er låst af " + user.ToString() + "!\n" +
                                    "Du kan ikke indlæse det, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                    "www.vendor-portal.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            //flytter banneret tilbage til førstetabben
                            if (mcTabMain.SelectedTab.Index != 0)
                            {
                                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                            }
                        }

                    }

                    #endregion

                    //--b_by - den der har bogført bilaget
                    ErrorStep = "7";

                    // c_by is looked up by id in dt_appusers; an unparsable value leaves 0, and
                    // when no user matches, Tbx_BookBy keeps its previous text.
                    int _BookedBy = 0;
                    int.TryParse(System.Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["c_by"]), out _BookedBy);
                    var selectLogs = dt_appusers.AsEnumerable()
                                .Where(b => b.Field<int>("id") == _BookedBy)
                                .Select(b => new
                                {
                                    Loginname = b.Field<string>("Loginname")
                                }).ToList().FirstOrDefault();

                    if (selectLogs != null)
                        Tbx_BookBy.Text = selectLogs.Loginname;

                    ErrorStep = "8";

                }
            }
            catch (Exception ex)
            {
                // The timestamp has "/" and spaces turned into "_" and ":" removed so it can serve
                // as a name; the id and last ErrorStep go into the message.
                Log_files.Error_log_email("TryCatch",
                       DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                       "sales_order_form.cs IndlaesBilag (#FULL)",
                       ex,
                       "_hvd_Id: " + _hvdId.ToString() + Environment.NewLine +
                       "ErrorSteps: " + ErrorStep + Environment.NewLine);
            }
        }
        #endregion

        #region Fjern alle locks som har været sat på, når brugeren slutter programmet
        /// <summary>
        /// true releases the lock on the loaded order and saves it; false hands over to
        /// FindCloseLockedAnnex, which does not use the connection opened here.
        /// </summary>
        private void OpenLockedBy(bool SingleRow)
        {
            using (db_conn conn = new db_conn(this.Name))
            {
                if (SingleRow)
                {
                    int _BilagsNr = 0;
                    int.TryParse(System.Convert.ToString(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"]), out _BilagsNr);
                    // Dropping the " - åben" suffix means the existing-window check no longer
                    // treats this form as holding the order open.
                    this.Text = this.GetFormTitle(_BilagsNr.ToString());
                    //
                    //--stampning af den sidst oprettede formId - gyldig for alle de andre forms som bruges
                    //
                    this.Tag = form_tools.UnikFormStamp().ToString();
                    // The lock is cleared and the change stamped with the current time and user id
                    // in the table row; the same values go into _head_list[0] below.
                    _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = false;
                    _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = "";

                    _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = DateTime.Now;
                    _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = GlobalVar._CurrentUserId;

                    _head_list[0].Locked = false;
                    _head_list[0].LockedBy = "";

                    _head_list[0].m_date = DateTime.Now;
                    _head_list[0].m_by = GlobalVar._CurrentUserId;

                    // Row index 0, the only header row this form edits.
                    SaveHeader(conn, 0);
                }
                else
                {
                    FindCloseLockedAnnex();
                }
            }
        }
        #endregion

        #region Gem header i tabel (opret eller opdatere) - [SaveHeader]
        /// <summary>
        /// Copies _head_list into row 0 of the header table and writes it through DoUpdate_WOC,
        /// which runs whether or not the conversion reports success; returns the value DoUpdate_WOC
        /// gives back.
        /// </summary>
        private int SaveHeader(db_conn conn, int indexNo)
        {
            int new_id = -1;
            if (list_converter.update_datatable_from_sales_head_list(_head_list, _ds_head, _head_table_name, 0))
            {
                new_id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            }
            else
            {
                new_id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], indexNo, 1, true, "id", conn.cn);
            }
            return new_id;
        }
        #endregion

        #region Bilag er valgt - [UdLaesBilag]
        /// <summary>
        /// Returns true when no order row is active and nothing was done, false after the order has
        /// been unlocked, saved and the form reset to the order list.
        /// </summary>
        private bool UdLaesBilag(bool Validate, SqlDataAdapter da, SqlConnection cn)
        {
            // Desktop alerts are closed both before and after the release, so none stay on screen.
            if (DesktopAlert_header.HasOpenWindows)
            {
                DesktopAlert_header.CloseAll();
            }

            bool _Redirect = true;
            if (GridOrders.ActiveRow != null)
            {
                _Redirect = false;
                mcTabMain.Focus();
                CurrentHeaderListItem = ((Landaro.Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList)SalesOrderBindingSource.Current);
                int _id = CurrentHeaderListItem.id;
                int _BilagsNr = CurrentHeaderListItem.BilagsNr;
                // Rebuilt from the table before OpenLockedBy, which changes the list and has
                // SaveHeader write it back into the table.
                _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                int doSave = 1;
                OpenLockedBy(true);
                tbBundRabatPct.Enabled = false;
                if (doSave != 0)
                {
                    binding_head_table_list();
                }
                this.Tag = tools.UnikFormStamp().ToString();
                if (DesktopAlert_header.HasOpenWindows)
                {
                    DesktopAlert_header.CloseAll();
                }
                // The first key list is passed as the first argument and the second list as the
                // second, switching the toolbar into list-mode state.
                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform",
                                                                     "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                setcontrols(false);
                if (mcTabMain.SelectedTab.Index != 0)
                {
                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                }
                // After closing, only the first tab can be used until another order is loaded.
                mcTabMain.Tabs[0].Enabled = true;
                mcTabMain.Tabs[1].Enabled = false;
                mcTabMain.Tabs[2].Enabled = false;
                mcTabMain.Tabs[3].Enabled = false;
                GridOrders.Focus();
            }
            return _Redirect;
        }
        #endregion

        /// <summary>
        /// Runs only when GridOrders has rows; it refreshes the list through MainListData, then
        /// offers to unlock each FAKHVD_TMP order of the active company that is locked by the
        /// current user.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                if (this.GridOrders.Rows.Count != 0)
                {
                    MainListData(false, -1);
                    using (Landaro.Utilities.EF.LandaroSalesOrdersEntities context = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // ToList reads all matches before the loop, so SaveChanges inside it does
                        // not interfere with the query.
                        foreach (var item in context.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Locked == true && w.LockedBy == GlobalVar._CurrentUser).ToList())
                        {
                            if (LandaroMessageBox.Show("Bilaget " + item.BilagsNr.ToString() + " - " + item.FakKundeNavn + " er låst til dig som bruger!" + 
                                Environment.NewLine + "Andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst"+ Environment.NewLine +
                                Environment.NewLine + "Skal det låses op?", "www.vendor-portal.example", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Each confirmed row is saved at once, so orders unlocked before a
                                // later failure stay unlocked; answering No leaves that order
                                // locked.
                                item.Locked = false;
                                item.LockedBy = "";
                                item.m_date = System.DateTime.Now;
                                item.m_by = GlobalVar._CurrentUserId;
                                context.SaveChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs is_archive with the exception.
                Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "work_order_2019.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)",
                        ex,
                        "is_archive: " + is_archive.ToString());
            }

        }
    }
}
