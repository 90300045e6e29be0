/*
 * Moves a sales order voucher between the order list and editing, and keeps the totals fields
 * bound to the list. IndlaesBilag reads the active list row and asks the database for the
 * voucher's lock state. Depending on the result it either calls IndlaesBilag_func or shows a
 * locked message and returns to tab 0. IndlaesBilag_func switches the form into editing mode on
 * tabs 1 to 3. UdLaesBilag reverses this: it clears the lock fields, saves the head row, copies it
 * back into the list row and rebinds the totals. Row 0 of _ds_head.Tables[_head_table_name] is the
 * open voucher that every method reads or writes.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using MenuToolLib;
using FastReport;
using FastReport.Utils;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Mailservice;
using Landaro.MailService;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Binds the totals text editors to the current row of _bs_heads_list, one column each, and
        /// formats each editor after it is bound. UdLaesBilag calls it after copying the saved head
        /// back into the list.
        /// </summary>
        private void binding_head_table_list()
        {
            try
            {
                // Existing bindings must go first. DataBindings.Add throws if the control already
                // has a binding for "Text", so a second call would fail at the first editor
                // without this.
                DbFunctionsAll.ClearBindingInControl(gbTotaler);

                // ReadValue pushes the current row's value into the editor right away, so the
                // formatting call on the next line works on real data.
                tbSubtotal.DataBindings.Add("Text", _bs_heads_list, "Subtotal").ReadValue();
                tools.format_bound_ultra_text_editor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bs_heads_list, "BundRabatPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bs_heads_list, "Fragt").ReadValue();
                tools.format_bound_ultra_text_editor(tbFragt);

                tbAfgiftPrFaktura.DataBindings.Add("Text", _bs_heads_list, "excise_tax_hvd").ReadValue();
                tools.format_bound_ultra_text_editor(tbAfgiftPrFaktura);

                tbMomspligtigt.DataBindings.Add("Text", _bs_heads_list, "Momspligtigt").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bs_heads_list, "MomsPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", _bs_heads_list, "Moms").ReadValue();
                tools.format_bound_ultra_text_editor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bs_heads_list, "Ialt").ReadValue();
                tools.format_bound_ultra_text_editor(tbTotal);

                // This editor's bindings are cleared on their own, so a repeat call does not give
                // it a second Text binding.
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_heads_list, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);
            }
            catch (Exception e)
            {
                // If one binding fails, the editors after it stay unbound; the user only sees the
                // message.
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Switches the customer, delivery and e-mail groups between enabled and disabled. The
        /// helper is passed "enable" or an empty string.
        /// </summary>
        public void setcontrols(bool editable)
        {
            if (editable)
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");
                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");

                // Only the editable branch touches the voucher type combo. Passing false leaves
                // its ReadOnly value as it was.
                cbBilagsType.ReadOnly = true;
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
            }
        }

        /// <summary>
        /// Returns the first row of _dtDeb whose DebitorNr equals _debNo. It returns null when no
        /// row matches.
        /// </summary>
        private DataRow get_debitor_from_table_by_debitor_no(DataTable _dtDeb, string _debNo)
        {
            DataRow _dr = null;
            try
            {
                DataRow[] foundRows;
                // Single quotes are doubled so the value stays one string literal, and a null
                // number becomes an empty string. For example, O'Neil becomes the filter
                // DebitorNr='O''Neil'.
                foundRows = _dtDeb.Select("DebitorNr=" + "'" + (_debNo ?? "").Replace("'", "''") + "'");
                if (foundRows.Length > 0)
                    _dr = (DataRow)foundRows[0];
                else
                    _dr = null;
            }
            catch
            {
                // Any failure of Select, such as a missing DebitorNr column, is treated the same
                // as no match.
                _dr = null;
            }
            return _dr;
        }

        /// <summary>
        /// Puts the form into editing mode for the voucher already in row 0 of _ds_head. It sets
        /// the toolbar, tabs, checkboxes, currency, order status, popup alert and field locks. Both
        /// loading paths in IndlaesBilag call it.
        /// </summary>
        private void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // A new form stamp is taken each time a voucher is loaded; UdLaesBilag takes another
            // on unload.
            Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();

            // When _crm_info is set, "book" is moved from the first tool list to the second. The
            // other tool names are the same in both branches.
            if (_crm_info != null)
                MenuClass.ToolbarManagerEnableDisable("udlæs|print draft|exitform|salesdb|add_to_workorder", "book|add|delline|indlæs|refresh|exitform", this.ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh|exitform", this.ultraToolbarsManager1);

            // For formType 1, "ordreflow" always goes in the first list. Otherwise the ModDebOrder
            // license decides which list it goes in.
            if (formType == 1)
            {
                MenuClass.ToolbarManagerEnableDisable("ordreflow", "", this.ultraToolbarsManager1);
            }
            else
            {
                if (LicenseUtils.ModDebOrder)
                    MenuClass.ToolbarManagerEnableDisable("ordreflow", "", this.ultraToolbarsManager1);
                else
                    MenuClass.ToolbarManagerEnableDisable("", "ordreflow", this.ultraToolbarsManager1);
            }

            gbDebinfo.Text = "Faktureringskunde indstillinger";

            // Tab 1 is made active before tab 0 is disabled, so the disabled list tab is never the
            // selected one.
            if (mcTab.SelectedTab.Index != 1)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }
            mcTab.Tabs[0].Enabled = false;
            mcTab.Tabs[1].Enabled = true;
            mcTab.Tabs[2].Enabled = true;
            mcTab.Tabs[3].Enabled = true; 

            // The handler is detached while Checked is set from data, so loading does not run the
            // user-change logic. It is attached again after the grid reload.
            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
            bool _b01 = false;
            // A DBNull value gives an empty string, which TryParse reads as false. The invoice
            // amount, text and one-line button follow the same flag.
            Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out _b01);
            l_not_detail_invoice.Visible = _b01;
            rbNotDetailInvoice.Enabled = true;
            rbNotDetailInvoice.Checked = _b01;
            tb_invoice_amount.Enabled = _b01;
            tb_invoice_text.Enabled = _b01;
            buMakeOneLineInvoice.Enabled = _b01;
            gridLines.Rows.Refresh(RefreshRow.ReloadData);
            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

            //rb_no_excise_tax
            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
            bool _b02 = false;
            // This flag is parsed only when it is not DBNull. Otherwise it stays false.
            if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out _b02);
            rb_no_excise_tax.Enabled = true;
            rb_no_excise_tax.Checked = _b02;
            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

            // The currency comes from the active list row. An empty Valuta cell falls back to
            // GlobalVar.ActiveStdValuta.
            _valuta_label = grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
            _valuta_kurs = 100.00M;
            _valuta_kurs_decimal = 1.00M;
            // The lookup writes back the currency table, the rate and the decimal rate. The rate
            // is shown in lvaluta.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);
            lvaluta.Text = _valuta_kurs.ToString();
            gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            tbValutaInvoice.Text = _valuta_label;

            // When line prices include VAT, the VAT price columns get the currency captions too,
            // and the group title warns the user.
            if (line_price_with_VAT)
            {
                gridLines.DisplayLayout.Bands[0].Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                gridLines.DisplayLayout.Bands[0].Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                gbDebinfo.Text = "Faktureringskunde indstillinger ***** (Bemærk: linjepriser skal tastes inkl. moms) *****";
            }

            this_order_processing = Landaro.Utilities.order_processing.new_sales_order;
            int _int_boolean = -1;
            // If the cell is not numeric, TryParse leaves 0. That 0 is then cast to
            // order_processing and stored as _currentStatus, which replaces both earlier
            // assignments.
            int.TryParse(grid_sales_order_list.ActiveRow.Cells["order_processing"].Value.ToString(), out _int_boolean);
            this_order_processing = (Landaro.Utilities.order_processing)_int_boolean;
            _currentStatus = _int_boolean;

            // No new alert is raised while one is already open. Any error while building it is
            // swallowed, so loading continues.
            if (!ultraDesktopAlert1.HasOpenWindows)
            {
                try
                {
                    string _void1 = "";
                    if (_ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString() != "")
                    {
                        _void1 = _ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString();
                    }

                    // The invoice customer number on the head row is looked up in _dt_debitor to
                    // find the customer's own popup note.
                    DataRow _dr_deb = get_debitor_from_table_by_debitor_no(_dt_debitor, _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString());
                    // If no debitor row is found, only the invoice popup text is shown, keyed by
                    // the invoice customer number.
                    if (_dr_deb != null && _dr_deb["PopupNotat"].ToString() != "")
                    {
                        string _popup_message_tmp = "";
                        // When both texts exist, the invoice text comes first and the customer
                        // note follows on a new line.
                        if (_void1 != "")
                            _popup_message_tmp = _void1 + Environment.NewLine + _dr_deb["PopupNotat"].ToString();
                        else
                            _popup_message_tmp = _dr_deb["PopupNotat"].ToString();

                        string _debitor_nr = _dr_deb["DebitorNr"].ToString();
                        string _debitor_navn = _dr_deb["Navn"].ToString();

                        GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popup_message_tmp, "(" + _debitor_nr + ")  " + _debitor_navn, _debitor_nr);
                    }
                    else
                    {
                        if (_void1 != "")
                        {
                            string _popup_message_tmp = _void1;

                            string _debitor_nr = _dr_deb != null ? _dr_deb["DebitorNr"].ToString() : _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();
                            string _debitor_navn = _dr_deb != null ? _dr_deb["Navn"].ToString() : "";

                            GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popup_message_tmp, "(" + _debitor_nr + ")  " + _debitor_navn, _debitor_nr);
                        }
                    }
                }
                catch
                {

                }
            }

            // The customer groups are enabled, but the invoice type, invoice customer and currency
            // stay read-only for the whole edit.
            setcontrols(true);

            this.cb_invoice_type.ReadOnly = true;
            this.cbFakKundeNr.ReadOnly = true;

            pLinjer.Visible = true;
            this.tbValutaInvoice.ReadOnly = true;

            //cbDimension
            if (LicenseUtils.ModDim)
            {
                // The dimension combo can only be edited when the ModDim license is set.
                this.cbDimension.Enabled = true;
                this.cbDimension.ReadOnly = false;
            }
            else
            {
                this.cbDimension.Enabled = false;
                this.cbDimension.ReadOnly = true;
            }
        }

        /// <summary>
        /// Entry point for loading the voucher under the active list row. It calls get_date_one
        /// with the row id, prepares the lines grid and checkboxes, and asks check_closed_bilag_WOC
        /// for the lock state. It loads only when the check returns true and either no name or the
        /// current user's name. When the check returns false, nothing more happens.
        /// </summary>
        private void IndlaesBilag(SqlDataAdapter da, SqlConnection cn)
        {
            try
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0)
                {
                    int _t_id = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _t_id);
                    // An id of 0 or less, or a non-numeric one, skips get_date_one. The code below
                    // then reads whatever is already in row 0 of _ds_head.
                    if (_t_id > 0)
                    {
                        get_date_one(_t_id, da);
                    }

                    string _void_string_tmp = _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();

                    //Aktiverer linjer-grid.
                    rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                    rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                    // Lets the user edit, delete and add lines before the lock check. These grid
                    // settings are not undone when the voucher turns out to be locked.
                    gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                    gridLines.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                    gridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
                    gridLines.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;

                    // Both flags are read the same way as in IndlaesBilag_func, while their
                    // handlers are detached.
                    bool _b01 = false;
                    Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out _b01);
                    l_not_detail_invoice.Visible = _b01;
                    rbNotDetailInvoice.Enabled = true;
                    rbNotDetailInvoice.Checked = _b01;
                    tb_invoice_amount.Enabled = _b01;
                    tb_invoice_text.Enabled = _b01;
                    buMakeOneLineInvoice.Enabled = _b01;
                    gridLines.Rows.Refresh(RefreshRow.ReloadData);

                    bool _b02 = false; //rb_no_excise_tax
                    if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                        Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out _b02);
                    rb_no_excise_tax.Enabled = true;
                    rb_no_excise_tax.Checked = _b02;

                    rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;
                    rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

                    int _hvd_tmp_id = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["id"].ToString(), out _hvd_tmp_id);
                    int _hvd_bilags_no = 0;
                    int.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["BilagsNr"].ToString(), out _hvd_bilags_no);
                    string _void_name = "";
                    // Returns a flag and, through _void_name, the name of the lock holder.
                    bool _Blocked = DBBilagFunc.check_closed_bilag_WOC(_head_table_name, _hvd_tmp_id, out _void_name, cn);
                    // A true result with no name is the only case that loads without comparing
                    // users.
                    if (_Blocked == true && _void_name == "")
                    {
                        IndlaesBilag_func(_hvd_tmp_id, _hvd_bilags_no, da);

                        try
                        {
                            // A new line row is added and put into edit mode. SendKeys then sends
                            // ENTER to the focused control. Any failure here is ignored, because
                            // the voucher is already loaded.
                            InsertNewRowIntoGrid();
                            this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            SendKeys.Send("{ENTER}");
                        }
                        catch
                        {
                        }
                    }
                    else if (_Blocked == true && _void_name != "")
                    {
                        // A lock held by another user blocks loading and sends the user back to
                        // the list tab.
                        if (_void_name != Utilities.GlobalVar._CurrentUser)
                        {
                            MessageBox.Show("Bilaget er låst af " + _void_name + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\n" +
                            "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.example",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                        }
                        else if (_void_name == Utilities.GlobalVar._CurrentUser)
                        {
                            string toolText_tmp = this.Text;
                            string _nameForm = toolText_tmp + " - Bilagnr. " + _hvd_bilags_no.ToString();
                            // Even when the lock is held by the current user, the voucher loads
                            // only if DoFormExist finds a form with this form's title. Otherwise
                            // the same locked message is shown.
                            Form _callform = Landaro.Utilities.form_tools.DoFormExist(toolText_tmp);
                            if (_Blocked == true && _callform != null)
                            {
                                IndlaesBilag_func(_hvd_tmp_id, _hvd_bilags_no, da);

                                try
                                {
                                    InsertNewRowIntoGrid();
                                    this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    SendKeys.Send("{ENTER}");
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                MessageBox.Show("Bilaget er låst af " + _void_name + "!\nDu kan ikke indlæse det, før det bliver frigivet/udlæst!\n\n" +
                                "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.landaro.example",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (mcTab.SelectedTab.Index != 0)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                // The timestamp has "/", spaces and ":" removed or replaced, so it can be used as
                // a file-name-safe key for the logged exception.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs IndlaesBilag (#FULL)", E, "");
            }
        }

        /// <summary>
        /// Returns true when there is no active list row and nothing is done. With an active row it
        /// always returns false after saving. The lock is cleared and the change stamp set in both
        /// the DataTable row and the converted head list, so whichever one the save uses has the
        /// same values.
        /// </summary>
        private bool UdLaesBilag(bool Validate, SqlDataAdapter da, SqlConnection cn)
        {
            bool retval = true;
            if (grid_sales_order_list.ActiveRow != null)
            {
                retval = false;
                mcTab.Focus();
                DataRow dr = ((DataRowView)_bs_heads_list.Current).Row;
                // The binding source's current row is found again in the list table by reference.
                // Its index is where the saved head is copied later.
                int idx = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dr);
                int hvd_tmp_id = 0;
                int.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[idx]["id"].ToString(), out hvd_tmp_id);
                int hvd_bilags_no = 0;
                int.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[idx]["BilagsNr"].ToString(), out hvd_bilags_no);

                _head_list = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                bool _b01 = true;

                // Locked, LockedBy, m_date and m_by are cleared or set before saving, so the
                // stored row no longer holds the lock.
                _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = false;
                _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = "";
                _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = DateTime.Now;
                _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                _head_list[0].Locked = false;
                _head_list[0].LockedBy = "";
                _head_list[0].m_date = DateTime.Now;
                _head_list[0].m_by = Landaro.Utilities.GlobalVar._CurrentUserId;


                int retkey = -1;
                // If writing the list back into the table succeeds, the save uses "id" as the key
                // name. Otherwise it uses "Id".
                if (Landaro.Utilities.list_converter.update_datatable_from_sales_head_list<Landaro.Utilities.Enities.sales_head_class.sales_head_data>(_head_list, _ds_head, _head_table_name, 0))
                {
                    retkey = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", cn);
                }
                else
                    retkey = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "Id", cn);

                tbBundRabatPct.Enabled = false;
                // Every column except id is copied from the saved head row into the list row, so
                // the list grid shows the unlocked, updated values. Each list column must also
                // exist in the head table, or the column lookup throws, and that exception is not
                // caught here.
                foreach (DataColumn dc in _ds_heads_list.Tables[_head_table_name].Columns)
                {
                    if (dc.ColumnName != "id")
                        _ds_heads_list.Tables[_head_table_name].Rows[idx][dc.ColumnName] = _ds_head.Tables[_head_table_name].Rows[0][dc.ColumnName];
                }
                // _b01 is never changed from true, so the totals are rebound after every unload.
                if (_b01) binding_head_table_list();

                Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();
                if (this.ultraDesktopAlert1.HasOpenWindows)
                {
                    this.ultraDesktopAlert1.CloseAll();
                }
                // The toolbar returns to list mode: "book", "udlæs", "print draft" and "ordreflow"
                // go in the second list.
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                setcontrols(false);
                if (mcTab.SelectedTab.Index != 0)
                {
                    mcTab.SelectedTab = mcTab.Tabs[0];
                    mcTab.ActiveTab = mcTab.Tabs[0];
                }
                // Only the list tab stays enabled until the next load, which is the reverse of
                // IndlaesBilag_func.
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = false;
                mcTab.Tabs[2].Enabled = false;
                mcTab.Tabs[3].Enabled = false;
                grid_sales_order_list.Focus();
            }
            return retval;
        }
    }
}
