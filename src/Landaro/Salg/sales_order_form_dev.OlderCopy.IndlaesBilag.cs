/*
 * Loads the sales document picked in the list grid into the editing tabs, and later releases it
 * back to the list. IndlaesBilag reads the active row's id, refreshes the head data through
 * get_date_one, and opens the grid for editing. It then asks DBBilagFunc for the document's lock
 * state and calls IndlaesBilag_func only when the lock has no holder, or when the holder is the
 * current user and a matching form exists. IndlaesBilag_func sets up the toolbar, tabs, currency
 * captions, order status and popup alerts. UdLaesBilag does the reverse: outside archive mode it
 * clears the lock fields and saves the head row, then copies the head values into the list row,
 * rebinds the totals and returns the toolbar and tabs to list mode. Both paths work on row 0 of
 * _ds_head, use _ds_heads_list through _bs_heads_list, and renew this.Tag.
 */
#region Using directives
using ToolLib;
using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;
using System.Linq;
using System.Data.Common;
using System.Data.OleDb;
using System.Net.Security;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.Utilities.Enities.sales_order_class;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.EDI.Entities;
#endregion

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        //=======================================================================

        private void binding_head_table_list()
        {
            // Removes every binding in gbTotaler, then binds each total box to a column of the
            // current heads list row through _bs_heads_list. ReadValue pushes the current value
            // into the box at once, so the box does not wait for a later position change. Any
            // exception shows its message box and is not rethrown.
            try
            {
                //---------------------------------------------------------------
                DbFunctionsAll.ClearBindingInControl(gbTotaler);
                tbSubtotal.DataBindings.Add("Text",
                    _bs_heads_list, "Subtotal").ReadValue();
                tools.format_bound_ultra_text_editor(tbSubtotal);
                //-------------------------------------------------------------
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

                // DataBindings.Add throws when a second Text binding is added to a control.
                // Clearing this box's own bindings first lets the method run again without that
                // error, whether or not the box is inside gbTotaler.
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_heads_list,
                    "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);
                //-------------------------------------------------------------
            }
            catch (Exception fejl)
            {
                MessageBox.Show(fejl.Message);
            }
        }

        //------------------------------------------------------

        public void setcontrols(bool editable)
        {
            // When editable is true, the three groups get "enable" and cbBilagsType becomes
            // read-only. When false, the groups get an empty string and cbBilagsType is left
            // unchanged, so it stays read-only after an earlier true call.
            if (editable)
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");

                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "enable");

                cbBilagsType.ReadOnly = true;
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");                
            }
        }

        //------------------------------------------------------

        private DataRow get_debitor_from_table_by_debitor_no(DataTable _dtDeb, string _debNo)
        {
            // Finds the first row whose DebitorNr equals _debNo using a DataTable.Select filter,
            // for example DebitorNr='1001'. It returns null when nothing matches, and also when
            // Select throws, for example on a filter it cannot parse.
            DataRow dets_debitor = null;
            try
            {
                DataRow[] _det_debList = _dtDeb.Select("DebitorNr='" + _debNo + "'");
                if (_det_debList.Length > 0)
                {
                    dets_debitor = _det_debList[0];
                }
                else
                {
                    dets_debitor = null;
                }
            }
            catch
            {
                dets_debitor = null;
            }
            return dets_debitor;
        }

        //------------------------------------------------------

        private void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // A fresh unique stamp goes into Tag each time a document is loaded. UdLaesBilag
            // replaces it again on release.
            this.Tag = tools.UnikFormStamp().ToString();

            // The two pipe-separated key lists differ only in "book" and in the tools named there.
            // With _crm_info set, "book" moves from the first list to the second.
            if (_crm_info == null)
                MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|exitform|salesdb|add_to_workorder", "add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);
            else
                MenuClass.ToolbarManagerEnableDisable("udlæs|print draft|exitform|salesdb|add_to_workorder", "book|add|delline|indlæs|refresh|exitform", ultraToolbarsManager1);



            // When formType is 1, "ordreflow" is always in the first list. Otherwise its list
            // depends on the ModDebOrder license flag.
            if (formType == 1)
            {
                //-----------------------------------------------------------

                MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);

            }
            else
            {   //-----------------------------------------------------------
                
                if (LicenseUtils.ModDebOrder)
                    MenuClass.ToolbarManagerEnableDisable("ordreflow", "", ultraToolbarsManager1);
                else
                    MenuClass.ToolbarManagerEnableDisable("", "ordreflow", ultraToolbarsManager1);

            }

            gbDebinfo.Text = "Faktureringskunde indstillinger";



            // Tab 1 is selected before tab 0 is disabled, so the selected tab is never the one
            // being switched off. Tabs 1 to 3 become the working area.
            if (mcTab.SelectedTab.Index != 1)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }

            mcTab.Tabs[0].Enabled = false;
            mcTab.Tabs[1].Enabled = true;
            mcTab.Tabs[2].Enabled = true;
            mcTab.Tabs[3].Enabled = true;

            // The handler is detached so that setting Checked from stored data does not run
            // rbNotDetailInvoice_CheckStateChanged. It is attached again after the grid refresh.
            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;

            bool hvd_is_not_detail_invoice = false;
            // TryParse on the text form: "True" gives true, while DBNull (empty text) or any other
            // text gives false. The label, amount box, text box and button all follow this one
            // flag.
            Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out hvd_is_not_detail_invoice);
            l_not_detail_invoice.Visible = hvd_is_not_detail_invoice;
            rbNotDetailInvoice.Enabled = true;
            rbNotDetailInvoice.Checked = hvd_is_not_detail_invoice;
            tb_invoice_amount.Enabled = hvd_is_not_detail_invoice;
            tb_invoice_text.Enabled = hvd_is_not_detail_invoice;
            buMakeOneLineInvoice.Enabled = hvd_is_not_detail_invoice;

            // InitializeRow fires again for every line row, after the flag above has been set.
            gridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;

            bool hvd_no_excise_tax = false;
            // DBNull skips the parse, so the flag stays false. Events stay detached while Checked
            // is set from the data.
            if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out hvd_no_excise_tax);
            rb_no_excise_tax.Enabled = true;
            rb_no_excise_tax.Checked = hvd_no_excise_tax;

            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

            // The currency code comes from the active list row's Valuta cell. An empty cell falls
            // back to GlobalVar.ActiveStdValuta.
            _valuta_label = ((grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() != "") ? grid_sales_order_list.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
            _valuta_kurs = 100.00m;
            _valuta_kurs_decimal = 1.00m;

            // The defaults of 100 and 1 are replaced by whatever ExistValutaGetKurs assigns to its
            // out parameters. The same call may also return a new currency table into
            // _dt_currency.
            GlobalFunctionsFunc.ExistValutaGetKurs(this._valuta_label, 
                this._dt_currency, out this._dt_currency, out this._valuta_kurs, out this._valuta_kurs_decimal);

            lvaluta.Text = this._valuta_kurs.ToString();

            gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            tbValutaInvoice.Text = _valuta_label;
            // The VAT-inclusive columns get the same captions only when line prices are entered
            // with VAT. The next check on the same flag adds the warning to the group caption.
            if (line_price_with_VAT)
            {
                gridLines.DisplayLayout.Bands[0].Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                gridLines.DisplayLayout.Bands[0].Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
            }
            if (line_price_with_VAT)
                gbDebinfo.Text = "Faktureringskunde indstillinger" + " ***** " + "(Bemærk: linjepriser skal tastes inkl. moms)" + " *****";


            // Int32.TryParse sets its out value to 0 when parsing fails, so the -1 start value
            // never remains. An empty cell therefore gives order_processing 0. The raw number is
            // cast to the enum without a range check and is also kept in _currentStatus.
            this_order_processing = 0;
            int _tmp_order_processing = -1;
            Int32.TryParse(grid_sales_order_list.ActiveRow.Cells["order_processing"].Value.ToString(), out _tmp_order_processing);
            this_order_processing = (order_processing)_tmp_order_processing;
            this._currentStatus = _tmp_order_processing;


            //--------------------------------------------------------

            if (!ultraDesktopAlert1.HasOpenWindows)
            {
                // The popup logic runs only when no desktop alert is already open. Any exception
                // inside it is swallowed, so a popup problem does not stop the load.
                try
                {
                    string line_popup = "";
                    if (_ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString() != "")
                    {
                        line_popup = _ds_head.Tables[_head_table_name].Rows[0]["popuptext_invoice"].ToString();
                    }

                    // If no debitor matches, null is returned, and only the invoice popup text is
                    // shown, with the customer number from the head row.
                    DataRow dr_debitor = get_debitor_from_table_by_debitor_no(_dt_debitor, _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString());

                    // When the customer has a PopupNotat, the invoice popup text comes first and
                    // the note follows on a new line. For example, "A" and "B" give "A", a
                    // newline, then "B". Without an invoice text, only the note is shown.
                    if (dr_debitor != null && dr_debitor["PopupNotat"].ToString() != "")
                    {
                        string line_popup_debitor = "";

                        if (line_popup != "")
                            line_popup_debitor = line_popup + System.Environment.NewLine + dr_debitor["PopupNotat"].ToString();
                        else
                            line_popup_debitor = dr_debitor["PopupNotat"].ToString();

                        string debitor_no = dr_debitor["DebitorNr"].ToString();
                        string debitor_name = dr_debitor["Navn"].ToString();
                        Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(this.ultraDesktopAlert1, "Debitor/faktura BEMÆRK!",
                               line_popup_debitor, "(" + debitor_no + ")  " + debitor_name, debitor_no);
                    }
                    else
                    {
                        // This branch covers no matching customer and a customer with an empty
                        // note. When the invoice popup text is also empty, no alert is created.
                        if (line_popup != "")
                        {
                            string line_popup_debitor2 = line_popup;

                            // A found customer with an empty note still supplies its own number
                            // and name for the alert caption.
                            string debitor_no = dr_debitor != null ? dr_debitor["DebitorNr"].ToString() : _ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();
                            string debitor_name = dr_debitor != null ? dr_debitor["Navn"].ToString() : "";
                            Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(this.ultraDesktopAlert1, "Debitor/faktura BEMÆRK!",
                                   line_popup_debitor2, "(" + debitor_no + ")  " + debitor_name, debitor_no);

                        }
                    }
                }
                catch { }
            }

            // The customer groups become editable, while invoice type, billing customer and
            // currency are locked for as long as the document is loaded.
            setcontrols(true);

            cb_invoice_type.ReadOnly = true;
            cbFakKundeNr.ReadOnly = true;
            pLinjer.Visible = true;

            tbValutaInvoice.ReadOnly = true;

            // The dimension combo is usable only with the ModDim license flag.
            if (LicenseUtils.ModDim)
            {
                cbDimension.Enabled = true;
                cbDimension.ReadOnly = false;
            }
            else
            {
                cbDimension.Enabled = false;
                cbDimension.ReadOnly = true;
            }
        }

        //------------------------------------------------------
        // IndlaesBilag

        private void IndlaesBilag(SqlDataAdapter da, SqlConnection cn)
        {
            // Nothing happens without an active list row. Any exception is logged rather than
            // shown.
            try
            {
                if (grid_sales_order_list.ActiveRow != null)
                {
                    if (grid_sales_order_list.ActiveRow.Index >= 0)
                    {
                        int _tmp_id = 0;
                        // A missing or unparsable id gives 0, and then get_date_one is skipped.
                        // The head data read below is whatever _ds_head already holds.
                        Int32.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _tmp_id);

                        if (_tmp_id > 0)
                        {
                            get_date_one(_tmp_id, da);

                        }


                        string _tmp_fakKundeNo = this._ds_head.Tables[_head_table_name].Rows[0]["FakKundeNr"].ToString();

                        // Both handlers are detached while the flags are set from data, and
                        // reattached after both checkboxes are set. IndlaesBilag_func later
                        // applies the same flag settings again.
                        rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                        rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                        //-------------------------------------------------
                        this.gridLines.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;

                        // The line grid allows editing, deleting and adding rows from here on.
                        this.gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                        this.gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                        this.gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

                        bool hvd_is_not_detail_invoice = false;
                        Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["is_not_detail_invoice"].ToString(), out hvd_is_not_detail_invoice);
                        l_not_detail_invoice.Visible = hvd_is_not_detail_invoice;
                        rbNotDetailInvoice.Enabled = true;
                        rbNotDetailInvoice.Checked = hvd_is_not_detail_invoice;
                        tb_invoice_amount.Enabled = hvd_is_not_detail_invoice;
                        tb_invoice_text.Enabled = hvd_is_not_detail_invoice;
                        buMakeOneLineInvoice.Enabled = hvd_is_not_detail_invoice;

                        gridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

                        bool hvd_no_excise_tax = false;
                        if (_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"] != DBNull.Value)
                            Boolean.TryParse(_ds_head.Tables[_head_table_name].Rows[0]["no_excise_tax"].ToString(), out hvd_no_excise_tax);
                        rb_no_excise_tax.Enabled = true;
                        rb_no_excise_tax.Checked = hvd_no_excise_tax;

                        rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;
                        rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

                        // Id and BilagsNr come from the freshly read head row. Unparsable values
                        // give 0.
                        int _hvd_tmp_id = 0;
                        Int32.TryParse(this._ds_head.Tables[_head_table_name]
                            .Rows[0]["id"].ToString(), out _hvd_tmp_id);

                        int _hvd_bilags_no = 0;
                        Int32.TryParse(this._ds_head.Tables[_head_table_name]
                            .Rows[0]["BilagsNr"].ToString(), out _hvd_bilags_no);

                        string _hvd_lockedBy = "";

                        // Returns whether the document is locked and who holds the lock, using the
                        // open connection cn.
                        bool _islocked = DBBilagFunc.check_closed_bilag_WOC(_head_table_name,
                            _hvd_tmp_id, out _hvd_lockedBy, cn);

                        // Three outcomes follow. Locked with no holder: load. Locked by another
                        // user: warn and return to tab 0. Locked by the current user: load only
                        // when a form titled like this one exists. When _islocked is false, no
                        // branch runs and nothing is loaded.
                        if (_islocked && _hvd_lockedBy == "")
                        {
                            IndlaesBilag_func(_hvd_tmp_id, _hvd_bilags_no, da);

                            try
                            {
                                // After loading, a new empty line is added and edit mode is
                                // entered. ENTER is then sent through SendKeys to the active
                                // window, and any failure is ignored.
                                InsertNewRowIntoGrid();
                                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                SendKeys.Send("{ENTER}");
                            }
                            catch { }
                        }
                        else if (_islocked && _hvd_lockedBy != "")
                        {
                            if (_hvd_lockedBy != GlobalVar._CurrentUser)
                            {
                                MessageBox.Show("Bilaget er låst af " + _hvd_lockedBy + "!\n" +
                                    "Du kan ikke indlæse det, før det bliver frigivet/udlæst!\n\n" +
                                    "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                    "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                if (mcTab.SelectedTab.Index != 0)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                            }
                            else if (_hvd_lockedBy == GlobalVar._CurrentUser)
                            {
                                string name_to_search = this.Text;
                                string _formName = name_to_search + " - Bilagnr. " + _hvd_bilags_no;

                                // The lookup uses this form's current title. _islocked is already
                                // known to be true on this path.
                                Form existing = Landaro.Utilities.form_tools.DoFormExist(name_to_search);
                                if (_islocked && existing != null)
                                {
                                    IndlaesBilag_func(_hvd_tmp_id, _hvd_bilags_no, da);

                                    try
                                    {
                                        InsertNewRowIntoGrid();
                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        SendKeys.Send("{ENTER}");
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // Reached when the current user holds the lock but no form
                                    // with this title is found. The same warning shown for another
                                    // holder appears, and the view returns to the list tab.
                                    MessageBox.Show("Bilaget er låst af " + _hvd_lockedBy + "!\n" +
                                    "Du kan ikke indlæse det, før det bliver frigivet/udlæst!\n\n" +
                                    "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                    "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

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
            }
            catch (Exception fejl)
            {
                // The log key is the current time text with "/" and spaces replaced by "_" and
                // colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_")
                    .Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs IndlaesBilag (#FULL)", fejl, "");
            }
        }

        //------------------------------------------------------\

        // UDLAESBILAG \\
        private bool UdLaesBilag(bool Validate, SqlDataAdapter da, SqlConnection cn)
        {
            // The result is true only when the list has no active row. Every path after that check
            // returns false.
            bool ret_val = true;

            if (grid_sales_order_list.ActiveRow != null)            
            {

                ret_val = false;
                mcTab.Focus();

                // The bound current row is located in the list table so that the same index can be
                // written back to later.
                DataRow _aktiv_row = ((DataRowView)_bs_heads_list.Current).Row;
                int _aktiv_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(_aktiv_row);

                int _tmp_id = 0;
                Int32.TryParse(_ds_heads_list.Tables[_head_table_name].Rows[_aktiv_index]["id"].ToString(), out _tmp_id);

                int _tmp_bilagsNo = 0;
                Int32.TryParse(this._ds_heads_list.Tables[_head_table_name]
                    .Rows[_aktiv_index]["BilagsNr"].ToString(), out _tmp_bilagsNo);

                // _head_list is rebuilt from the head table, so the lock changes below can be
                // applied to both the row and the list.
                _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                // BILAGET ER IAFSLUTTET OG FRIGIVET

                bool _update_ok = true;

                // In archive mode, no lock fields are changed and nothing is saved. Only the
                // display is reset.
                if (!is_archive)
                {

                    // The lock fields are cleared, and the change is stamped with the current time
                    // and user id, on both the DataRow and _head_list[0].
                    _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = false;
                    _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = "";
                    _ds_head.Tables[_head_table_name].Rows[0]["m_date"] = DateTime.Now;
                    _ds_head.Tables[_head_table_name].Rows[0]["m_by"] = GlobalVar._CurrentUserId;

                    _head_list[0].Locked = false;
                    _head_list[0].LockedBy = "";
                    _head_list[0].m_date = DateTime.Now;
                    _head_list[0].m_by = GlobalVar._CurrentUserId;

                    int _i_ret = -1;

                    // When the list is written back into the table, the update uses key column
                    // "id". Otherwise it is called with "Id".
                    if (list_converter.update_datatable_from_sales_head_list(this._head_list, 
                        _ds_head, _head_table_name, 0))
                    {
                        _i_ret = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", cn);    
                    }
                    else
                        _i_ret = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "Id", cn);

                    // A count of 0 or less returns at once. The document then stays in its loaded
                    // state, with no rebinding and no tab change.
                    _update_ok = _i_ret > 0;
                    if (!_update_ok)
                        return ret_val;

                }
                
                    // Reached in archive mode or after a successful save. The bundle discount box
                    // is disabled from here on.
                    tbBundRabatPct.Enabled = false;                   

                    //---------------------------------------------------

                    foreach (DataColumn dc in _ds_heads_list.Tables[_head_table_name].Columns)
                    {
                        // Each column except id is copied from the head row into the active list
                        // row. The head table must therefore contain every column of the list
                        // table, or the indexer throws.
                        if (dc.ColumnName != "id")
                            _ds_heads_list.Tables[_head_table_name]
                                .Rows[_aktiv_index][dc.ColumnName] = _ds_head.Tables[_head_table_name].Rows[0][dc.ColumnName];
                    }

                    //---------------------------------------------------

                    if (_update_ok)
                        binding_head_table_list();

                    // _update_ok can only be true at this point, because a failed save has already
                    // returned, so the totals are always rebound just above. A new stamp then
                    // marks the release.
                    this.Tag = tools.UnikFormStamp().ToString();

                    // Open customer popups are closed, since they belong to the document being
                    // released.
                    if (ultraDesktopAlert1.HasOpenWindows)
                    {
                        ultraDesktopAlert1.CloseAll();
                    }
                    // The key lists are roughly the reverse of those used when loading, so the
                    // list actions come back and the booking and printing actions go away.
                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                    setcontrols(false);

                    // The view returns to the list tab before the other tabs are disabled.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }

                    // Outside archive mode only the list tab stays enabled. In archive mode all
                    // four tabs stay enabled.
                    if (!is_archive)
                    {

                        this.mcTab.Tabs[0].Enabled = true;
                        this.mcTab.Tabs[1].Enabled = false;
                        this.mcTab.Tabs[2].Enabled = false;
                        this.mcTab.Tabs[3].Enabled = false;
                    }
                    else
                    {

                        this.mcTab.Tabs[0].Enabled = true;
                        this.mcTab.Tabs[1].Enabled = true;
                        this.mcTab.Tabs[2].Enabled = true;
                        this.mcTab.Tabs[3].Enabled = true;

                    }

                    // Focus goes back to the list grid so the next document can be picked.
                    grid_sales_order_list.Focus();

               
            }

            return ret_val;
        }       
    }
}
