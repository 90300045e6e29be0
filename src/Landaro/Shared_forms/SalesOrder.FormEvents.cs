/*
 * Sets up and drives the sales-order window. Three constructors record how it was opened: with a
 * customer number and order status, with one voucher number, or with a handed-over CRM record.
 * Load then reads user rights and archive mode into the toolbar, binds the order grid, opens a
 * wait form and loads the order data. Shown closes that wait form, saves grid layouts, checks the
 * error account and can open the single listed order. KeyDown fills delivery addresses on one tab
 * and handles line keys on another, then passes every key to the general shortcuts. Closing the
 * form calls OpenLockedBy(false).
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.crm_class;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using GlobalCacheAll;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region construct

        /// <summary>
        /// Opens the form for a customer number and an order status, with no CRM record. A null
        /// customer number fails the equality test below and is stored as null, not as
        /// string.Empty.
        /// </summary>
        public SalesOrder(string _form_type_parm, string _debitor_no_parm, int _OrdreStatus_id_parm)
        {
            // InitializeComponent has to run first, because the layout call and
            // MenuClass.CreateTab below both use designer-created controls such as
            // ultraToolbarsManager1.
            InitializeComponent();
            RunInitializeControlsLayout();
            // Each constructor creates its own assistant and attaches Product_assistant_Idled
            // once, so a form instance never gets the handler twice.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;             
            // These two lines write to process-wide singletons, so the app path and the "GB"
            // language prefix apply to every caller of GlobalCache and GlobalCacheMenu, not only
            // to this form.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // _crm_info is null when this constructor ends, so the CRM branches in KeyDown and
            // Shown are skipped for a form opened this way.
            _crm_info = new crm_to_sales_order();
            _crm_info = null;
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
            // Name is set before CreateTab because CreateTab receives it. The same name is later
            // passed to every db_conn and to the general shortcut handler.
            Name = "sales_order_form";
            MenuClass.CreateTab(Name, ultraToolbarsManager1); 
            // _help_grids_visible simply mirrors GlobalVar.MasterInfo.MasterStatus at construction
            // time. Later changes to that status do not reach this form.
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                _help_grids_visible = true;
            }
            else
            {
                _help_grids_visible = false;
            }
        }

        /// <summary>
        /// Opens the form for one voucher number. The customer number is empty and the status is
        /// -1. Shown opens this voucher by itself when _BilagsNr is above zero and the order grid
        /// holds exactly one row.
        /// </summary>
        public SalesOrder(string _form_type_parm, int _BilagsNr_parm)
        {
            InitializeComponent();
            RunInitializeControlsLayout();
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;                        
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            _crm_info = new crm_to_sales_order();
            _crm_info = null;
            _debitor_no = string.Empty;
            _OrdreStatus_id = -1;
            _BilagsNr = _BilagsNr_parm;
            _form_type = _form_type_parm;
            Name = "sales_order_form";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
                     
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                _help_grids_visible = true;
            }
            else
            {
                _help_grids_visible = false;
            }
        }

        /// <summary>
        /// Same as the first constructor, plus an optional CRM record. Shown and the Ctrl+A
        /// shortcut use that record when the CRM licence is on.
        /// </summary>
        public SalesOrder(
            string _form_type_parm, 
            string _debitor_no_parm, 
            int _OrdreStatus_id_parm, 
            Utilities.Enities.crm_class.crm_to_sales_order _crm_info_parm)
        {
            InitializeComponent();
            RunInitializeControlsLayout();
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;
            
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;            
            GlobalCache.Instance.LanguagePriFix = "GB";

            // The object created here is always replaced, either by the given CRM record or by
            // null, so _crm_info is never a blank record afterward.
            _crm_info = new crm_to_sales_order();
            if (_crm_info_parm != null)
            {
                _crm_info = _crm_info_parm;
            }
            else
            {
                _crm_info = null;
            }

            // As in the first constructor, only an exact "" match takes the first branch. A null
            // customer number is stored as null.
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
            Name = "sales_order_form";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);

            if (GlobalVar.MasterInfo.MasterStatus)
            {
                _help_grids_visible = true;
            }
            else
            {
                _help_grids_visible = false;
            }
        }

        /// <summary>
        /// Runs before Shown. The wait form it opens and the data it loads are what Shown works on
        /// next.
        /// </summary>
        private void SalesOrder_Load(object sender, EventArgs e)
        {      
          


            // The list is initialised before it becomes the grid's DataSource. MaxBandDepth 1
            // limits the grid to its top band, so no child rows are shown for the orders.
            InitializeListOfOrder();
            GridOrders.DisplayLayout.MaxBandDepth = 1;
            GridOrders.DataSource = SalesOrderBindingList;            
         // The document-folder group is shown only when that customer setting is on. Otherwise its
         // designer visibility is overridden here.
         if (!developer_settings.CustomerSettingLormebexDocFolder)
         {
             GbDocFolder.Visible = false;
         }

            // The CRM contacts button follows the CRM licence. The CRM paths in KeyDown and Shown
            // test the same flag.
            if (LicenseUtils.Crm)
            {
                BtnCrmContacts.Enabled = true;
            }
            else
            {
                BtnCrmContacts.Enabled = false;
            }

            // current_user.settings is assigned the current user id before AllowDeleteSO and
            // AllowBookSO are read, here and again in the archive block below.
            current_user.settings = GlobalVar._CurrentUserId;
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = current_user.AllowDeleteSO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = current_user.AllowBookSO;
            KeyPreview = true;


       
            // This block runs after the rights check: archive mode hides the edit tools, and the
            // other mode shows delete and book only where the user's rights allow them.
            if (IsArchive)
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["ordreflow"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;
            }
            else
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Visible = true;
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = current_user.AllowDeleteSO;
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = current_user.AllowBookSO;
                ultraToolbarsManager1.Tools["ordreflow"].SharedProps.Visible = true;
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = true;
            }



            #region customersetting
            // Under this customer setting an extra explorer-bar group is added at runtime with two
            // items. The second item is added hidden, so only the overview item shows until
            // something else makes it visible.
            if (developer_settings.CustomerSetting00003)
            {

                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group_shipmondo = local_menu.Groups.Add("Shipmondo", "Shipmondo");
                UltraExplorerBarItem item_shipmondo_list = new UltraExplorerBarItem("ShipmondoList");
                item_shipmondo_list.Text = "Oversigt";
                item_shipmondo_list.Visible = true;
                group_shipmondo.Items.Add(item_shipmondo_list);

                UltraExplorerBarItem item_shipmondo_add = new UltraExplorerBarItem("ShipmondoAdd");
                item_shipmondo_add.Text = "Opret forsendelse";
                item_shipmondo_add.Visible = false;
                group_shipmondo.Items.Add(item_shipmondo_add);

            }
            #endregion

                        
            // The designer label is renamed and shown, together with its text box, on every load.
            Lbl_BookBy.Text = "Oprettet af";
            Lbl_BookBy.Visible = true;
            Tbx_BookBy.Visible = true;

            // The wait form opened here stays open through the data load. SalesOrder_Shown closes
            // and disposes it, so Shown depends on Load having created it.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Salgsmodul ]..", 50);

            // The line-update group starts hidden on every load, whatever state the designer gave
            // it.
            local_menu.Groups["upd_lines"].Visible = false;            
            // One connection serves the order detail load through its adapter. MainListData runs
            // while that connection is open but is not handed it; the false and -1 arguments are
            // passed as they stand.
            using (var db = new db_conn(this.Name))
            {
                OrderDetailData(db.da);
                MainListData(false, -1);
            } 
            // The local menu splitter is collapsed only after the data load, so the form first
            // shows with the menu closed.
            local_menu_splitter.Collapsed = true;

            // The grid refresh timer starts only when the sales setting asks for an updating list.
            // It is given an interval of 5000 and is otherwise left stopped.
            if (sales_settings.sales_invoice_upd_list)
            {
                TimerGridRefresh.Interval = 5000;
                TimerGridRefresh.Start();
            }    


        }

        /// <summary>
        /// Tab checks go by position: index 3 handles the delivery-address shortcuts and index 1
        /// the line keys. Reordering the tabs in mcTabMain changes which keys work where.
        /// KeyPreview, set in Load, lets the form see these keys before the focused control.
        /// </summary>
        private void SalesOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (mcTabMain.SelectedTab.Index == 3)
            {
                #region ctrl + A - Vælg leveringsadresse
                // Ctrl+A picks a delivery address from an address dialog. A CRM record of type "E"
                // lists the CRM contact's addresses. Any other CRM record, or no CRM licence or
                // record, lists the invoice customer's addresses.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // A delivery address can be picked only when the delivery name box is
                        // editable and an order row is active. Otherwise the user is told to
                        // choose the invoice address first.
                        if (!tbLevNavn.ReadOnly && GridOrders.ActiveRow != null)
                        {
                            // The flag stays true unless the CRM branch runs. That keeps the plain
                            // customer path below from opening a second dialog after a CRM pick.
                            bool create_via_extension = true;


                            if (LicenseUtils.Crm && _crm_info != null)
                            {
                                create_via_extension = false;

                                // For type "E" the dialog is keyed by the CRM contact id and the
                                // "crm" source. The address lookup below uses the same source.
                                if (_crm_info.crm_type == "E")
                                {
                                    int crm_id = _crm_info.crm_contacts_id;
                                    AddressesForm form_addresses = new AddressesForm(crm_id.ToString(), "crm", -1);
                                    if (form_addresses.ShowDialog() == DialogResult.OK)
                                    {
                                        if (form_addresses.GridAddresses.ActiveRow != null)
                                        {

                                            // The address id comes from the row picked in the
                                            // dialog. Only the field filling that follows is
                                            // inside the try, so the message there covers errors
                                            // raised while copying the fields.
                                            DataTable addrese = db_addresses_func.get_addresse_by_id(form_addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", conn.da);
                                            try
                                            {
                                                // Fields are filled only when the id returns exactly
                                                // one row. Zero or several rows leave the delivery
                                                // fields unchanged and show no message.
                                                if (addrese.Rows.Count == 1)
                                                {
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();

                                                    tbLevNavn.Text = addrese.Rows[0]["name"].ToString();
                                                    tbLevAdr1.Text = addrese.Rows[0]["addr_1"].ToString();
                                                    tbLevAdr2.Text = addrese.Rows[0]["addr_2"].ToString();
                                                    tbLevPostNr.Text = addrese.Rows[0]["zipcode"].ToString();
                                                    tbLevBy.Text = addrese.Rows[0]["city"].ToString();
                                                    tbLevAtt.Text = addrese.Rows[0]["att"].ToString();
                                                    // The delivery customer number comes from the active
                                                    // order's FakKundeNr, not from the address row, so
                                                    // it stays the invoice customer even for a CRM
                                                    // address.
                                                    Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                    Tbx_LevTlf.Text = addrese.Rows[0]["phone"].ToString();
                                                    Tbx_LevMobil.Text = addrese.Rows[0]["mobil"].ToString();
                                                    Tbx_LevEmail.Text = addrese.Rows[0]["email"].ToString();
                                                    // A DBNull CVR number or country clears the box, so
                                                    // no value is left over from the previous address. A
                                                    // present country is set through Value, which
                                                    // selects the matching combo item.
                                                    if (addrese.Rows[0]["SECVR"] != DBNull.Value)
                                                    {
                                                        tb_LevCVRNr.Text = addrese.Rows[0]["SECVR"].ToString();
                                                    }
                                                    else
                                                    {
                                                        tb_LevCVRNr.Text = "";
                                                    }
                                                    if (addrese.Rows[0]["country"] != DBNull.Value)
                                                    {
                                                        cb_LevLand.Value = addrese.Rows[0]["country"].ToString();
                                                    }
                                                    else
                                                    {
                                                        cb_LevLand.Text = "";
                                                    }
                                                    // The head record is saved at once through the
                                                    // shared save routine with "Id" as key, so the
                                                    // chosen address is stored without a separate save.
                                                    // Focus is then put back on the name box.
                                                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                }

                                            }
                                            catch { LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information); }

                                        }
                                        else
                                        {

                                            LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    // The dialog is disposed whatever the user chose, since it was
                                    // shown modally and is not reused.
                                    form_addresses.Dispose();
                                }
                                else // debitor
                                {
                                    // A CRM record of any type other than "E" falls back to the
                                    // invoice customer's addresses, the same lookup that the
                                    // branch below uses when there is no CRM record.
                                    AddressesForm form_addresses = new AddressesForm(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                    if (form_addresses.ShowDialog() == DialogResult.OK)
                                    {
                                        if (form_addresses.GridAddresses.ActiveRow != null)
                                        {

                                            DataTable addrese = db_addresses_func.get_addresse_by_id(form_addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                            try
                                            {
                                                if (addrese.Rows.Count == 1)
                                                {
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();

                                                    tbLevNavn.Text = addrese.Rows[0]["name"].ToString();
                                                    tbLevAdr1.Text = addrese.Rows[0]["addr_1"].ToString();
                                                    tbLevAdr2.Text = addrese.Rows[0]["addr_2"].ToString();
                                                    tbLevPostNr.Text = addrese.Rows[0]["zipcode"].ToString();
                                                    tbLevBy.Text = addrese.Rows[0]["city"].ToString();
                                                    tbLevAtt.Text = addrese.Rows[0]["att"].ToString();
                                                    Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                    Tbx_LevTlf.Text = addrese.Rows[0]["phone"].ToString();
                                                    Tbx_LevMobil.Text = addrese.Rows[0]["mobil"].ToString();
                                                    Tbx_LevEmail.Text = addrese.Rows[0]["email"].ToString();
                                                    if (addrese.Rows[0]["SECVR"] != DBNull.Value)
                                                    {
                                                        tb_LevCVRNr.Text = addrese.Rows[0]["SECVR"].ToString();
                                                    }
                                                    else
                                                    {
                                                        tb_LevCVRNr.Text = "";
                                                    }
                                                    if (addrese.Rows[0]["country"] != DBNull.Value)
                                                    {
                                                        cb_LevLand.Value = addrese.Rows[0]["country"].ToString();
                                                    }
                                                    else
                                                    {
                                                        cb_LevLand.Text = "";
                                                    }
                                                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                }

                                            }
                                            catch { LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information); }

                                        }
                                        else
                                        {

                                            LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    form_addresses.Dispose();
                                }
                            }




                            // Reached with no CRM licence or no CRM record. It repeats the
                            // customer-address path, filling and saving the same fields.
                            if (create_via_extension)
                            {
                                AddressesForm form_addresses = new AddressesForm(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                if (form_addresses.ShowDialog() == DialogResult.OK)
                                {
                                    if (form_addresses.GridAddresses.ActiveRow != null)
                                    {

                                        DataTable addrese = db_addresses_func.get_addresse_by_id(form_addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                        try
                                        {
                                            if (addrese.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();

                                                tbLevNavn.Text = addrese.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = addrese.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = addrese.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = addrese.Rows[0]["zipcode"].ToString();
                                                tbLevBy.Text = addrese.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = addrese.Rows[0]["att"].ToString();
                                                Tbx_LevKundeNr.Text = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                Tbx_LevTlf.Text = addrese.Rows[0]["phone"].ToString();
                                                Tbx_LevMobil.Text = addrese.Rows[0]["mobil"].ToString();
                                                Tbx_LevEmail.Text = addrese.Rows[0]["email"].ToString();
                                                if (addrese.Rows[0]["SECVR"] != DBNull.Value)
                                                {
                                                    tb_LevCVRNr.Text = addrese.Rows[0]["SECVR"].ToString();
                                                }
                                                else
                                                {
                                                    tb_LevCVRNr.Text = "";
                                                }
                                                if (addrese.Rows[0]["country"] != DBNull.Value)
                                                {
                                                    cb_LevLand.Value = addrese.Rows[0]["country"].ToString();
                                                }
                                                else
                                                {
                                                    cb_LevLand.Text = "";
                                                }
                                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                            }

                                        }
                                        catch { LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information); }

                                    }
                                    else
                                    {

                                        LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                form_addresses.Dispose();
                            }
                        }
                        else
                        {

                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                #endregion

                #region Ctrl + D = Henter debitor adresse
                // Ctrl+D copies the customer's own address into the delivery fields. The data
                // comes from the in-memory customer list, limited to customers whose is_active is
                // 1, rather than from the database.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    if (!tbLevNavn.ReadOnly)
                    {
                        DataTable dt_debitor = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                        System.Windows.Forms.DialogResult ercurrent = new System.Windows.Forms.DialogResult();
                        // The search dialog returns the chosen customer number and sets ercurrent
                        // through the ref argument. Only OK with a non-empty number goes on.
                        string keyvalue = F5_search.search_of_debitor("", ref ercurrent, "SalesOrder.cs keydown", false);

                        if (ercurrent == DialogResult.OK && !string.IsNullOrEmpty(keyvalue))
                        {
                            DataView dv = dt_debitor.DefaultView;
                            // Single quotes are doubled so the number cannot break the RowFilter
                            // expression. For example, 12'3 becomes DebitorNr = '12''3'. A number
                            // the search returns for an inactive customer gives an empty table.
                            dv.RowFilter = "DebitorNr = '" + keyvalue.Replace("'", "''") + "'";
                            DataTable dt = dv.ToTable();

                            // When the filter matches nothing, Rows[0] throws and the catch shows
                            // an error message.
                            try
                            {
                                tbLevNavn.Focus();
                                tbLevNavn.SelectAll();

                                tbLevNavn.Text = dt.Rows[0]["Navn"].ToString();
                                tbLevAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                                tbLevAdr2.Text = dt.Rows[0]["Adresse2"].ToString();
                                tbLevPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                                tbLevBy.Text = dt.Rows[0]["Bynavn"].ToString();
                                tbLevAtt.Text = dt.Rows[0]["Kontakt"].ToString();
                                Tbx_LevKundeNr.Text = dt.Rows[0]["DebitorNr"].ToString();
                                Tbx_LevTlf.Text = dt.Rows[0]["Telefon"].ToString();
                                Tbx_LevMobil.Text = dt.Rows[0]["Mobil"].ToString();
                                Tbx_LevEmail.Text = dt.Rows[0]["Email"].ToString();
                                if (dt.Rows[0]["SECVR"] != DBNull.Value)
                                {
                                    tb_LevCVRNr.Text = dt.Rows[0]["SECVR"].ToString();
                                }
                                else
                                {
                                    tb_LevCVRNr.Text = "";
                                }
                                // Customer rows use different column names than address rows
                                // ("Navn", "Land" and so on), so this block cannot share field
                                // names with the Ctrl+A paths.
                                if (dt.Rows[0]["Land"] != DBNull.Value)
                                {
                                    cb_LevLand.Value = dt.Rows[0]["Land"].ToString();
                                }
                                else
                                {
                                    cb_LevLand.Text = "";
                                }
                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                tbLevNavn.Focus();
                                tbLevNavn.SelectAll();
                            }
                            catch
                            {
                                LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                    }
                    else
                    {

                        LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                #endregion

            }
            // On the lines tab the flag is cleared on every key press and set only for Tab, Enter
            // or Return. It therefore always reflects the latest key, which other handlers can
            // read.
            if (mcTabMain.SelectedTab.Index == 1) // TAB linjer
            {
                #region ctrl + L - Ny linje
                TabEnterReturn_pressed = false;
                if (e.Control && e.KeyCode == Keys.L)
                {
                    // Marking the key handled keeps the focused grid or editor from also acting on
                    // Ctrl+L. The form sees the key first because of KeyPreview.
                    e.Handled = true;
                    InsertNewLine();
                }
                #endregion

                #region Tab/enter - Til næste kolonne eller linje

                else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter || (e.KeyCode == Keys.Return))
                {
                    TabEnterReturn_pressed = true;
                }
                #endregion              
            }

            // Runs for every key on every tab, after the tab-specific handling, with the control
            // that currently has focus, so general shortcuts also work on the address and lines
            // tabs.
            shortcuts.run_general_shortcuts(new shortcuts()
            {
                name = this.Name,
                keys_pressed = e,
                control_in_focus = shortcuts.FindFocusedControl(this)
            });
        }

        private void SalesOrder_Shown(object sender, EventArgs e)
        {
            // Closes and disposes the wait form opened in Load. The two numbers are passed to the
            // wait form as they stand.
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Layouts are read only after the form is shown and the grids are bound, so they
            // capture the loaded state. The product combo layout comes from the saved
            // "search_form_products" layout.
            grid_display = ultragrid.get_displaylayout(GridOrders);
            ultragrid.set_filter_focus(GridOrders, "FakKundeNavn");
            grid_display_lines = ultragrid.get_displaylayout(GridLines);
            combo_display_products = DAL.DBGridLayoutFunc.sel_GridLayout("search_form_products", "gridValgFrom");



            // An empty error account closes the form right after it is shown, and the handler
            // stops there.
            if (_error_accont == string.Empty)
            {
                LandaroMessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                this.Close();
                return;
            }

            // Type 0 gives a 35-high line total panel with the delivered and invoiced totals
            // hidden. Type 1 gives 55 with them shown. Any other value keeps the designer layout.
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

            // The line splitter's start state follows the sales setting: collapsed only when the
            // setting asks for it to be closed at startup.
            if (!sales_settings.sales_line_splitte_closed_at_startup)
            {
                splitter_line.Collapsed = false;
            }
            else
            {
                splitter_line.Collapsed = true;
            }

            if (LicenseUtils.Crm)
            {
                if (_crm_info != null)
                {
                    // The count test passes only with exactly one row. A CRM record with a voucher
                    // number above zero then opens that row directly.
                    if (GridOrders.Rows.Count > 0 && GridOrders.Rows.Count == 1 && _crm_info.sales_tmp_bilagsnr > 0)
                    {
                        GridOrders.Rows[0].Activate();
                        GridOrders.Rows[0].Selected = true;

                        if (GridOrders.ActiveRow != null)
                        {
                            // IndlaesBilag gets its own short-lived connection, separate from the
                            // one used during Load.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                IndlaesBilag(conn);
                            }
                        }
                    }
                }                
            }

            // Opened for one voucher number, that order opens on its own, as a handed-over CRM order does.
            if (_BilagsNr > 0 && GridOrders.Rows.Count == 1)
            {
                // The row is activated and selected before IndlaesBilag runs, as in the CRM block
                // above.
                GridOrders.Rows[0].Activate();
                GridOrders.Rows[0].Selected = true;
                using (db_conn conn = new db_conn(this.Name))
                {
                    IndlaesBilag(conn);
                }
            }
        }

        /// <summary>
        /// Runs on every close, including the early close in Shown when the error account is
        /// missing, so OpenLockedBy(false) is called even when no order was opened.
        /// </summary>
        private void SalesOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            OpenLockedBy(false);
        }

        #endregion
    }
}
