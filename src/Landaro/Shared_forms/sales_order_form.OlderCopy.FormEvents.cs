/*
 * Event handlers that drive the sales order form from construction to closing, plus its keyboard
 * shortcuts. The constructor stores the form type, debitor number, order status id and optional
 * CRM context in fields. Load then binds the orders grid, applies licence and user permissions,
 * and loads data over one database connection while a small wait form is shown. Shown closes that
 * wait form, so it depends on Load having created it. Shown also captures grid layouts, closes the
 * form when no error account is set, sizes the lines panel by formType and, in a CRM context,
 * opens the single order. KeyDown fills and saves the delivery address from an address or debitor
 * picker, and FormClosing calls OpenLockedBy(false).
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.crm_class;
using Landaro.Utilities.EntityLib;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib.licens;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Parameters.ParameterList;
using static Landaro.Utilities.Enities.EnumList;
using static GlobalCacheAll.GlobalCache;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Only stores its parameters and sets up shared state; no data is loaded until the Load
        /// handler runs.
        /// </summary>
        public sales_order_form(string _form_type_parm, string _debitor_no_parm, int _OrdreStatus_id_parm, crm_to_sales_order _crm_info_parm)
        {
            InitializeComponent();

            // Runs right after the designer setup, so it works on controls that already exist.
            RunInitializeControlsLayout();

            // The assistant is given 600 and its Idled event is routed to Product_assistant_Idled,
            // which holds the follow-up work.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            // Copies the application path from the general cache to the menu cache so both
            // singletons agree on it.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // This is set on the shared cache instance, so the "GB" prefix applies to anything
            // else that reads GlobalCache.Instance, not only this form.
            GlobalCache.Instance.LanguagePriFix = "GB";
            _crm_info = new crm_to_sales_order();

            // A null CRM argument leaves _crm_info null, and later code treats null as meaning no
            // CRM context: Load, KeyDown and Shown all test _crm_info != null before using it.
            if (_crm_info_parm != null)
            {
                _crm_info = _crm_info_parm;
            }
            else
            {
                _crm_info = null;
            }

            // An empty number is stored as string.Empty. A null argument does not match this test
            // and is stored as null.
            if (_debitor_no_parm == "")
            {
                _debitor_no = string.Empty;
            }
            else
            {
                _debitor_no = _debitor_no_parm;
            }

            _OrdreStatus_id = _OrdreStatus_id_parm;

            _form_type = _form_type_parm;

            // Builds the toolbar tab for this form under the form's Name.
            MenuClass.CreateTab(Name, ultraToolbarsManager1);

            // The help grids are shown only when the master status flag is set.
            if (GlobalVar.MasterInfo.MasterStatus == true)
            {
                _help_grids_visible = true;
            }
            else
            {
                _help_grids_visible = false;
            }
        }

        /// <summary>
        /// Loads the order list and binds it to the grid before any permission or menu changes,
        /// then loads the detail and main list data. The wait form it creates here is closed and
        /// disposed in the Shown handler.
        /// </summary>
        private void sales_order_form_Load(object sender, EventArgs e)
        {
            InitializeListOfOrder();

            // Limits the grid to its top band, so any child collections in the bound items are not
            // shown as nested rows.
            GridOrders.DisplayLayout.MaxBandDepth = 1;
            GridOrders.DataSource = SalesOrderBindingList;

            // The CRM contacts button is enabled only when a CRM licence is present.
            if (LicenseUtils.Crm == true)
            {
                BtnCrmContacts.Enabled = true;
            }
            else
            {
                BtnCrmContacts.Enabled = false;
            }

            // The user id is assigned before AllowDeleteSO and AllowBookSO are read on the next
            // lines.
            current_user.settings = GlobalVar._CurrentUserId;

            // The delete-line and book tools are hidden, not just disabled, for users without
            // those rights.
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = current_user.AllowDeleteSO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = current_user.AllowBookSO;

            // Lets the form's KeyDown handler see keystrokes before the focused control, which the
            // tab-specific shortcuts below rely on.
            KeyPreview = true;

            // When this customer setting is on, an extra menu group with two items is added. The
            // second item starts hidden.
            if (developer_settings.CustomerSetting00003 == true)
            {
                UltraExplorerBarGroup local_menu_group = local_menu.Groups.Add("Shipmondo", "Shipmondo");
                UltraExplorerBarItem ShipmondoList = new UltraExplorerBarItem("ShipmondoList");
                ShipmondoList.Text = "Oversigt";
                ShipmondoList.Visible = true;
                local_menu_group.Items.Add(ShipmondoList);

                UltraExplorerBarItem ShipmondoAdd = new UltraExplorerBarItem("ShipmondoAdd");
                ShipmondoAdd.Text = "Opret forsendelse";
                ShipmondoAdd.Visible = false;
                local_menu_group.Items.Add(ShipmondoAdd);

            }

            // Relabels the booked-by label and shows both it and its text box.
            Lbl_BookBy.Text = "Oprettet af";
            Lbl_BookBy.Visible = true;
            Tbx_BookBy.Visible = true;

            // Kept in a field so the Shown handler can update, close and dispose the same
            // instance.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Salgsmodul ]..", 50);

            // The line-update menu group starts hidden.
            local_menu.Groups["upd_lines"].Visible = false;

            // One connection covers both loads and is disposed as soon as they finish.
            // OrderDetailData receives the connection's adapter, and MainListData(false, -1) runs
            // inside the same using block.
            using (db_conn con = new db_conn(Name))
            {
                OrderDetailData(con.da);
                MainListData(false, -1);
            }

            // The side menu is collapsed only after the data has loaded.
            local_menu_splitter.Collapsed = true;

            // When list updating is enabled, the grid refresh timer ticks every 10000 ms, that is
            // every 10 seconds. Otherwise it is never started here.
            if (sales_settings.sales_invoice_upd_list == true)
            {
                TimerGridRefresh.Interval = 10000;
                TimerGridRefresh.Start();
            }
        }

        /// <summary>
        /// Handles keys in order: delivery-address shortcuts on tab index 3, line shortcuts on tab
        /// index 1, then the general shortcuts for every key on any tab.
        /// </summary>
        private void sales_order_form_KeyDown(object sender, KeyEventArgs e)
        {
            if (mcTabMain.SelectedTab.Index == 3)
            {
                // Ctrl+A on this tab picks a delivery address from a saved address list and saves
                // it to the order header.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // The connection is opened before the editability check, so it is created even
                    // when only the message at the end is shown.
                    using (db_conn con = new db_conn(Name))
                    {
                        // Needs an editable delivery name box and an active order row, because the
                        // invoice customer number is read from that row. Otherwise the user is
                        // told to choose the invoice address first.
                        if (tbLevNavn.ReadOnly == false && GridOrders.ActiveRow != null)
                        {

                            // Stays true unless the CRM branch below runs. With a CRM licence and
                            // CRM context, the CRM branch does the work and the plain debitor
                            // branch after it is skipped.
                            bool local_code = true;

                            if (LicenseUtils.Crm == true && _crm_info != null)
                            {
                                local_code = false;

                                // CRM type "E" lists the CRM contact's addresses under the "crm"
                                // source. Any other type falls back to the invoice customer's
                                // "debitor" addresses.
                                if (_crm_info.crm_type == "E")
                                {
                                    int local_id;
                                    local_id = _crm_info.crm_contacts_id;

                                    // Nothing happens unless the dialog returns OK.
                                    using (AddressesForm F5Addresses = new AddressesForm(local_id.ToString(), "crm", -1))
                                    {
                                        if (F5Addresses.ShowDialog() == DialogResult.OK)
                                        {
                                            // OK with no active row in the address grid gives a
                                            // retry message instead of a lookup.
                                            if (F5Addresses.GridAddresses.ActiveRow != null)
                                            {
                                                // The chosen address is fetched again by its id.
                                                // Only an exact single-row result fills the fields,
                                                // so zero or several rows leave them as they were
                                                // without any message.
                                                DataTable dt = db_addresses_func.get_addresse_by_id(F5Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", con.da);

                                                // Any exception while filling the fields or saving
                                                // the header is caught here and shown with its
                                                // message, so a failed save does not break the form.
                                                try
                                                {
                                                    if (dt.Rows.Count == 1)
                                                    {

                                                        // Focus and select-all are applied to the name box
                                                        // both before the fields are written and again after
                                                        // the save.
                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();

                                                        tbLevNavn.Text = dt.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt.Rows[0]["att"].ToString();

                                                        // The customer number comes from the active order's
                                                        // invoice customer, not from the address row.
                                                        Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                                                        Tbx_LevTlf.Text = dt.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt.Rows[0]["email"].ToString();

                                                        // A null CVR or country clears the field instead of
                                                        // writing the text of a database null.
                                                        if (dt.Rows[0]["SECVR"] != DBNull.Value)
                                                        {
                                                            tb_LevCVRNr.Text = dt.Rows[0]["SECVR"].ToString();
                                                        }
                                                        else
                                                        {
                                                            tb_LevCVRNr.Text = "";
                                                        }

                                                        if (dt.Rows[0]["country"] != DBNull.Value)
                                                        {
                                                            // A known country is set through Value, while a
                                                            // missing one only clears Text.
                                                            cb_LevLand.Value = dt.Rows[0]["country"].ToString();
                                                        }
                                                        else
                                                        {
                                                            cb_LevLand.Text = "";
                                                        }

                                                        // Saves the header binding source and data set right
                                                        // after the fields change, so the chosen address is
                                                        // stored at once without a separate save.
                                                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();

                                                    }

                                                }
                                                catch (Exception ex)
                                                {
                                                    LandaroMessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Non-"E" CRM types list the invoice customer's own addresses.
                                    // From here on the steps match the CRM path, with the
                                    // "debitor" source.
                                    using (AddressesForm F5Addresses = new AddressesForm(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1))
                                    {
                                        if (F5Addresses.ShowDialog() == DialogResult.OK)
                                        {
                                            if (F5Addresses.GridAddresses.ActiveRow != null)
                                            {
                                                DataTable dt = db_addresses_func.get_addresse_by_id(F5Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", con.da);
                                                try
                                                {
                                                    // As in the CRM path, only a single-row result fills
                                                    // and saves the fields.
                                                    if (dt.Rows.Count == 1)
                                                    {
                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();

                                                        tbLevNavn.Text = dt.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt.Rows[0]["att"].ToString();

                                                        Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                                                        Tbx_LevTlf.Text = dt.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt.Rows[0]["email"].ToString();

                                                        if (dt.Rows[0]["SECVR"] != DBNull.Value)
                                                        {
                                                            tb_LevCVRNr.Text = dt.Rows[0]["SECVR"].ToString();
                                                        }
                                                        else
                                                        {
                                                            tb_LevCVRNr.Text = "";
                                                        }

                                                        if (dt.Rows[0]["country"] != DBNull.Value)
                                                        {
                                                            cb_LevLand.Value = dt.Rows[0]["country"].ToString();
                                                        }
                                                        else
                                                        {
                                                            cb_LevLand.Text = "";
                                                        }

                                                        // Saves the header with the same arguments as the
                                                        // other address paths.
                                                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();
                                                    }

                                                }
                                                catch (Exception ex)
                                                {
                                                    LandaroMessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                }
                            }

                            // Reached without a CRM licence or without CRM context. It lists the
                            // invoice customer's addresses, taken from the active order row.
                            if (local_code == true)
                            {
                                using (AddressesForm F5Addresses = new AddressesForm(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1))
                                {
                                    if (F5Addresses.ShowDialog() == DialogResult.OK)
                                    {
                                        if (F5Addresses.GridAddresses.ActiveRow != null)
                                        {
                                            DataTable dt = db_addresses_func.get_addresse_by_id(F5Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", con.da);
                                            try
                                            {
                                                // A result that is not exactly one row leaves the
                                                // delivery fields unchanged.
                                                if (dt.Rows.Count == 1)
                                                {

                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();

                                                    tbLevNavn.Text = dt.Rows[0]["name"].ToString();
                                                    tbLevAdr1.Text = dt.Rows[0]["addr_1"].ToString();
                                                    tbLevAdr2.Text = dt.Rows[0]["addr_2"].ToString();
                                                    tbLevPostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                                    tbLevBy.Text = dt.Rows[0]["city"].ToString();
                                                    tbLevAtt.Text = dt.Rows[0]["att"].ToString();

                                                    Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                                                    Tbx_LevTlf.Text = dt.Rows[0]["phone"].ToString();
                                                    Tbx_LevMobil.Text = dt.Rows[0]["mobil"].ToString();
                                                    Tbx_LevEmail.Text = dt.Rows[0]["email"].ToString();

                                                    if (dt.Rows[0]["SECVR"] != DBNull.Value)
                                                    {
                                                        tb_LevCVRNr.Text = dt.Rows[0]["SECVR"].ToString();
                                                    }
                                                    else
                                                    {
                                                        tb_LevCVRNr.Text = "";
                                                    }

                                                    if (dt.Rows[0]["country"] != DBNull.Value)
                                                    {
                                                        cb_LevLand.Value = dt.Rows[0]["country"].ToString();
                                                    }
                                                    else
                                                    {
                                                        cb_LevLand.Text = "";
                                                    }

                                                    // Saves the header as soon as the address fields are
                                                    // filled.
                                                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                LandaroMessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Shown when the delivery name box is read-only or no order row is
                            // active.
                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }

            if (mcTabMain.SelectedTab.Index == 3)
            {
                // Ctrl+D on the same tab copies a chosen customer's own details into the delivery
                // address instead of a saved address.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    if (tbLevNavn.ReadOnly == false)
                    {
                        // Only active customers (is_active == 1) from the in-memory list are
                        // turned into the table that the chosen number is matched against. The
                        // table is built before the search dialog opens.
                        DataTable dt = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

                        DialogResult local_code = DialogResult.None;

                        // local_code is passed by ref and receives the dialog result. The returned
                        // string is the chosen debitor number.
                        string _debitor_search = F5_search.search_of_debitor("", ref local_code, "sales_order_form.cs keydown", false);

                        if (local_code == DialogResult.OK && !string.IsNullOrEmpty(_debitor_search))
                        {

                            DataView _dv = dt.DefaultView;
                            // Single quotes in the number are doubled so they stay inside the
                            // filter's string literal. For example, O'Brien becomes 'O''Brien'.
                            _dv.RowFilter = "DebitorNr = '" + _debitor_search.Replace("'", "''") + "'";

                            // Copies only the matching rows into a new table. Row 0 is read
                            // without a count check, so a number not among the active customers
                            // makes the indexing throw.
                            var dt2 = _dv.ToTable();

                            try
                            {
                                tbLevNavn.Focus();
                                tbLevNavn.SelectAll();

                                // This table uses the customer list's column names (Navn,
                                // Adresse1, PostNr and so on), unlike the address table in the
                                // Ctrl+A paths.
                                tbLevNavn.Text = dt2.Rows[0]["Navn"].ToString();
                                tbLevAdr1.Text = dt2.Rows[0]["Adresse1"].ToString();
                                tbLevAdr2.Text = dt2.Rows[0]["Adresse2"].ToString();
                                tbLevPostNr.Text = dt2.Rows[0]["PostNr"].ToString();
                                tbLevBy.Text = dt2.Rows[0]["Bynavn"].ToString();
                                tbLevAtt.Text = dt2.Rows[0]["Kontakt"].ToString();

                                // Unlike Ctrl+A, the delivery customer number here is the chosen
                                // customer's own number.
                                Tbx_LevKundeNr.Text = dt2.Rows[0]["DebitorNr"].ToString();
                                Tbx_LevTlf.Text = dt2.Rows[0]["Telefon"].ToString();
                                Tbx_LevMobil.Text = dt2.Rows[0]["Mobil"].ToString();
                                Tbx_LevEmail.Text = dt2.Rows[0]["Email"].ToString();

                                if (dt2.Rows[0]["SECVR"] != DBNull.Value)
                                {
                                    tb_LevCVRNr.Text = dt2.Rows[0]["SECVR"].ToString();
                                }
                                else
                                {
                                    tb_LevCVRNr.Text = "";
                                }

                                if (dt2.Rows[0]["Land"] != DBNull.Value)
                                {
                                    cb_LevLand.Value = dt2.Rows[0]["Land"].ToString();
                                }
                                else
                                {
                                    cb_LevLand.Text = "";
                                }

                                // Saves the header right after the customer's details are copied
                                // in.
                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                tbLevNavn.Focus();
                                tbLevNavn.SelectAll();
                            }
                            catch (Exception ex)
                            {
                                // The error message appears only when a row existed. The
                                // empty-result exception from indexing row 0 is swallowed without
                                // any message.
                                if (dt2.Rows.Count > 0)
                                {
                                    LandaroMessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // On tab index 1, the Tab/Enter flag is cleared on every key press, so it only ever
            // reflects the latest key.
            if (mcTabMain.SelectedTab.Index == 1)
            {
                TabEnterReturn_pressed = false;

                if (e.Control && e.KeyCode == Keys.L)
                {
                    // Marks the key as handled so Ctrl+L only inserts a new order line and the
                    // focused control does not also act on it.
                    e.Handled = true;
                    InsertNewLine();
                }
                else if (e.KeyCode == Keys.Tab || (e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return))
                {
                    // Enter and Return share one key code, so this branch fires for Tab or Enter.
                    TabEnterReturn_pressed = true;
                }
            }

            // Runs for every key press on any tab, after the tab-specific handling above, with the
            // form name, the key event and the control that currently has focus.
            shortcuts.run_general_shortcuts(new Landaro.Utilities.shortcuts()
            {
                name = Name,
                keys_pressed = e,
                control_in_focus = shortcuts.FindFocusedControl(this)
            });
        }

        /// <summary>
        /// Runs once the form is first displayed. It relies on Load having created _runWaitForm,
        /// and it closes and disposes that form before doing anything else.
        /// </summary>
        private void sales_order_form_Shown(object sender, EventArgs e)
        {
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Grid layouts are captured only now, after the grids have been bound and filled in
            // Load.
            grid_display = ultragrid.get_displaylayout(GridOrders);
            // Sets filter focus on the invoice customer name column.
            ultragrid.set_filter_focus(GridOrders, "FakKundeNavn");

            grid_display_lines = ultragrid.get_displaylayout(GridLines);
            // Loads the saved layout for the product search combo.
            combo_display_products = DBGridLayoutFunc.sel_GridLayout("search_form_products", "gridValgFrom");

            // Without an error account the form closes at once and the rest of this handler is
            // skipped.
            if (_error_accont == string.Empty)
            {
                LandaroMessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                Close();
                return;
            }

            // formType 0 gives a 35-pixel lines panel with the delivered and invoiced totals
            // hidden. formType 1 gives 55 pixels with them shown. Any other value leaves the panel
            // and totals as they were.
            if (formType == 0)
            {
                PnlLines.Size = new Size(1430, 35);
                tbLinjeTotalLevAntal.Visible = false;
                tbLinjeTotalFakAntal.Visible = false;
                l_LinjeTotalLevAntal.Visible = false;
                l_LinjeTotalFakAntal.Visible = false;

            }
            else if (formType == 1)
            {
                PnlLines.Size = new Size(1430, 55);
                tbLinjeTotalLevAntal.Visible = true;
                tbLinjeTotalFakAntal.Visible = true;
                l_LinjeTotalLevAntal.Visible = true;
                l_LinjeTotalFakAntal.Visible = true;
            }

            // The line splitter starts open or collapsed according to the sales setting.
            if (sales_settings.sales_line_splitte_closed_at_startup == false)
            {
                splitter_line.Collapsed = false;
            }
            else
            {
                splitter_line.Collapsed = true;
            }

            // In a CRM context, the order is opened automatically only when the grid holds exactly
            // one order and the CRM info carries a temporary voucher number above zero. With
            // several orders, the user has to choose.
            if (LicenseUtils.Crm == true && _crm_info != null)
            {
                if (GridOrders.Rows.Count > 0)
                {
                    if (GridOrders.Rows.Count == 1)
                    {
                        if (_crm_info.sales_tmp_bilagsnr > 0)
                        {
                            // Activating and selecting the first row makes it the active row that
                            // the load step below reads.
                            GridOrders.Rows[0].Activate();
                            (GridOrders.Rows[0]).Selected = true;

                            if (GridOrders.ActiveRow != null)
                            {
                                // A fresh connection is opened just for loading this order and is
                                // disposed right after.
                                using (db_conn con = new db_conn(Name))
                                {
                                    IndlaesBilag(con);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every close, including the one the Shown handler triggers when no error account
        /// is defined.
        /// </summary>
        private void sales_order_form_FormClosing(object sender, FormClosingEventArgs e)
        {
            OpenLockedBy(false);
        }
    }
}
