/*
 * Shows a dialog where the user picks debtors, one by one or by debtor group, for a period given
 * by the caller, and then produces one of four reports for them. On load it fills a group list and
 * an active-debtor list. Its check-box handlers keep group checks, debtor checks, the two "select
 * all" boxes, the counter label and the submit button in step, using the shared loading flag so
 * check changes made by code do not restart handler logic. Submit either works out per-customer
 * and per-group cost, sales and margin figures from invoice lines through Entity Framework and
 * shows them in a grid window, or fetches sales journal data, keeps only the checked debtors' rows
 * and hands them to the report printer. The dialog closes after submit whether the run succeeds or
 * fails.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Functions;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using Landaro.Utilities.EF;
using System.Data.Entity;
using Landaro.Reports;
using grid_to_excel = Landaro.Reports.grid_to_excel;

namespace Landaro.Salg.Forms
{
    public partial class Sales_journal : Form
    {
        string defaultSQL = "SELECT * FROM FAKHVD_TMP";
        private SqlConnection cn;
        private SqlDataAdapter da;
        /// <summary>
        /// Created anew on each submit click and closed and disposed on both the success path and
        /// the error path.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        //local parameters
        DataTable _dtBetaling = new DataTable();
        DataTable dt_head_invoice = new DataTable();

        //reports
        DataTable _dtRepOutputType = new DataTable();
        RepOutputType _RepOutputType = RepOutputType._Not_valid;

        /// <summary>
        /// Filled on load before the debtor list, because each debtor's group name is looked up in
        /// this table.
        /// </summary>
        DataTable dt_deb_groups = new DataTable();
        /// <summary>
        /// Holds active debtors only, as requested in lv_debitor_content; its rows become the
        /// debtor list view items.
        /// </summary>
        DataTable dt_debitors = new DataTable();
        List<int> err_list = new List<int>();
        /// <summary>
        /// Re-entry guard shared by every check-box handler: while it is true each handler returns
        /// at once, so check states set by code, during load or inside another handler, do not
        /// start another round of handler logic. It starts true so the states set while the lists
        /// fill are ignored.
        /// </summary>
        bool loading = true;
        /// <summary>
        /// Period bounds from the caller; the gross margin query includes startDate and excludes
        /// endDate, while the printed reports pass both to get_sales_journal.
        /// </summary>
        DateTime startDate = new DateTime();
        DateTime endDate = new DateTime();

        //constructor
        public Sales_journal(DateTime _startDate, DateTime _endDate)
        {
            // Builds the controls and hooks the Load, check and click handlers; the period stored
            // next is first read when submit is clicked.
            InitializeComponent();
            startDate = _startDate;
            endDate = _endDate;
        }

        //****** FORM EVENTS - START ******//
        private void SamleFakPrompt_Load(object sender, EventArgs e)
        {
            // Groups must load first: lv_debitor_content looks up each debtor's group name in
            // dt_deb_groups, and an empty table would leave every group column blank.
            lv_deb_groups_content();
            lv_debitor_content();
            // Cleared only after both lists are filled, so the per-item Unchecked states set
            // during filling do not run the handlers; from here on user clicks are handled.
            loading = false;
            // Selects the first report option from the designer list, which gives Value a report
            // key before the user can click submit.
            cb_select_report.SelectedIndex = 0;
            // Called on every load, after the lists are filled and the report key is set.
            _temp_code.Set_RV_amount_on_FAK_TMP();

        }
        //****** FORM EVENTS - SLUT ******//

        //****** FUNCTIONS -  START ******//

        //*_*_*_* CONVERTER - START *_*_*_*//

        private void lv_deb_groups_content()
        {
            // The connection wrapper is disposed when the block ends; there is no exception
            // handling here, so a failing query leaves the Load handler with the exception.
            using (db_conn cDB = new db_conn())
            {
                // Replaces the empty table created with the field by all debtor groups.
                dt_deb_groups = db_debitor_func.get_all_debitor_groups(cDB.da);
                
                // Add content to the List View
                foreach (DataRow row in dt_deb_groups.Rows)
                {
                    // Key and text are both the group number and the Tag repeats it; SubItems[0]
                    // is the Navn column declared in the designer.
                    UltraListViewItem item = lv_deb_groups.Items.Add(row["GruppeNr"].ToString(), row["GruppeNr"].ToString());
                    item.SubItems[0].Value = row["Navn"].ToString();
                    item.Tag = row["GruppeNr"].ToString();
                }
            }
        }

        /// <summary>
        /// Fills the debtor list view with active debtors, each showing number, name and group name
        /// and starting unchecked. On any exception the error is logged with the debtor being
        /// processed and the remaining rows are not added, but the dialog still opens.
        /// </summary>
        private void lv_debitor_content()
        {
            // Declared outside the try so the catch can report the last debtor reached.
            string nr = "";
            string navn = "";
            try
            {
                using (db_conn cDB = new db_conn())
                {
                    dt_debitors = db_debitor_func.get_all_debitor(active_status._Active, null, cDB.da);

                    foreach (DataRow row in dt_debitors.Rows)
                    {
                        string GroupName = "";
                        // A new view per debtor filters the groups table on this debtor's group
                        // number compared as text; when no group matches, GroupName stays empty.
                        DataView dv = new DataView(dt_deb_groups);
                        dv.RowFilter = "(GruppeNr = '" + row["Gruppe"].ToString() + "') ";

                        if (dv.Count != 0)
                            GroupName = dv[0]["Navn"].ToString();
                        
                        string kontonr = row["DebitorNr"].ToString();

                        nr = row["DebitorNr"].ToString();
                        navn = row["Navn"].ToString();

                        // SubItems[0] and [1] follow the designer's Navn and Gruppe columns; the
                        // Gruppe column receives the group name, not its number, and that name is
                        // what the group handler matches against.
                        UltraListViewItem item = lv_debitor.Items.Add(kontonr, kontonr);
                        item.SubItems[0].Value = row["Navn"].ToString();
                        item.SubItems[1].Value = GroupName;
                        item.Tag = row["DebitorNr"].ToString();
                        // Any check-state event this raises is ignored because loading is still
                        // true.
                        item.CheckState = CheckState.Unchecked;
                    }
                }
            }
            catch (Exception err)
            {
                // The second argument is the current time text with slashes and spaces turned into
                // underscores and colons removed, so a time part of 14:05:09 becomes 140509; the
                // last argument names the debtor in progress.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Sales_journal.cs lv_debitor_content (#FULL)", err, "DebNo: " + nr + Environment.NewLine + "Navn: " + navn);
            }
        }
        //*_*_*_* CONVERTER - SLUT *_*_*_*//

        // lave liste til gennemløb i forgrundskodning
        private List<UltraListViewItem> lv_deb_groups_list(bool checked_only)
        {
            List<UltraListViewItem> items_list = new List<UltraListViewItem>(lv_deb_groups.Items.Count);

            foreach (UltraListViewItem item_row in lv_deb_groups.Items)
            {
                // With checked_only false every item is returned; with true only items in the
                // Checked state, so Indeterminate ones are left out. The capacity set above is the
                // full item count, the most the list can hold.
                if (item_row.CheckState == CheckState.Checked || checked_only == false)
                    items_list.Add(item_row);
            }
            return items_list;
        }

        // lave liste til gennemløb i forgrundskodning af debitorrækker
        private List<UltraListViewItem> lv_debitor_list(bool checked_only)
        {
            // Same filter as lv_deb_groups_list, applied to the debtor items.
            List<UltraListViewItem> items_list = new List<UltraListViewItem>(lv_debitor.Items.Count);

            foreach (UltraListViewItem item_row in lv_debitor.Items)
            {
                if (item_row.CheckState == CheckState.Checked || checked_only == false)
                    items_list.Add(item_row);
            }
            return items_list;
        }

        // denne procedure vælger alle linjerne i lv
        private void cb_deb_groups_all_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == false)
            {
                // Raised before any item changes, so the ItemCheckStateChanged events fired by the
                // batch below return at once.
                loading = true;
                // looping list view for status on chk box.
                List<UltraListViewItem> items_list = lv_deb_groups_list(false);
                // Every group is put in SelectedItems so that one SetCheckState call can check or
                // uncheck them all.
                lv_deb_groups.SelectedItems.AddRange(items_list.ToArray());

                if (cb_deb_groups_all.Checked)
                {
                    lv_deb_groups.SelectedItems.SetCheckState(CheckState.Checked);
                    // Checking all enables submit directly; unchecking lets set_btn_status decide
                    // from the checked debtors.
                    Btn_submit.Enabled = true;
                }
                else
                {
                    lv_deb_groups.SelectedItems.SetCheckState(CheckState.Unchecked);
                    set_btn_status();
                }
                // The emptied list is passed to AddRange after the batch, the closing step every
                // handler here takes around SetCheckState.
                items_list.Clear();
                lv_deb_groups.SelectedItems.AddRange(items_list.ToArray());
                set_count_status();
                loading = false;
                // Runs after loading is cleared, so changing the debtor box fires its handler,
                // which checks or unchecks every debtor and then finds this box already matching,
                // ending the chain; ticking all groups therefore also ticks all debtors.
                if (cb_debitor_all.Checked != cb_deb_groups_all.Checked)
                    cb_debitor_all.Checked = cb_deb_groups_all.Checked;
            }
        }

        // denne procedur vælger alle linjerne i lv
        private void cb_debitor_all_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == false)
            {
                loading = true;
                // looping list view for status on chk box.
                List<UltraListViewItem> items_list = lv_debitor_list(false);
                lv_debitor.SelectedItems.AddRange(items_list.ToArray());

                if (cb_debitor_all.Checked)
                {
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Checked);
                    Btn_submit.Enabled = true;
                }
                else
                {
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Unchecked);
                    // Unlike the group box, unchecking disables submit outright, since every
                    // debtor has just been unchecked.
                    Btn_submit.Enabled = false;
                }
                items_list.Clear();
                lv_debitor.SelectedItems.AddRange(items_list.ToArray());

                set_count_status();

                loading = false;

                // Mirrors the group box the same way: ticking all debtors fires
                // cb_deb_groups_all_CheckedChanged, which ticks every group and then sees this box
                // already set.
                if (cb_deb_groups_all.Checked != cb_debitor_all.Checked)
                    cb_deb_groups_all.Checked = cb_debitor_all.Checked;
            }
        }

        // denne procedur holder styr på hvis cb fra debitorgrupper vælges fra/til og opdatere grundlaget for cb selected all
        private void lv_deb_groups_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (loading == false)
            {
                loading = true;
                // looping list view for status on chk box.
                List<UltraListViewItem> items_list = lv_deb_groups_list(true);
                // The checked groups are added to SelectedItems and followed by the empty list
                // below; the count of items_list is what decides the all-groups box.
                lv_deb_groups.SelectedItems.AddRange(items_list.ToArray());

                // The all-groups box is ticked only when every group is checked and there is at
                // least one; it and the debtor box are set while loading is true, so their
                // handlers do not run and only the boxes change.
                if (lv_deb_groups.Items.Count != items_list.Count || items_list.Count == 0) cb_deb_groups_all.Checked = false;
                else cb_deb_groups_all.Checked = true;
                // The all-debtors box follows the all-groups box here, not the actual debtor
                // checks.
                cb_debitor_all.Checked = cb_deb_groups_all.Checked;

                items_list.Clear();
                lv_deb_groups.SelectedItems.AddRange(items_list.ToArray());

                // vælge debitorer i debitor liste
                List<UltraListViewItem> items_list_debitor = new List<UltraListViewItem>(lv_debitor.Items.Count);

                // Collects the debtors whose group-name column equals the name column of the group
                // just toggled, so they can get the group's new state in one SetCheckState call.
                foreach (UltraListViewItem item in lv_debitor.Items)
                {
                    if (e.Item.SubItems[0].Value == item.SubItems[1].Value)
                        items_list_debitor.Add(item);
                }
                lv_debitor.SelectedItems.AddRange(items_list_debitor.ToArray());
                // The group's new state decides: Checked checks the matched debtors, any other
                // state unchecks them.
                if (e.Item.CheckState == CheckState.Checked)
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Checked);
                else lv_debitor.SelectedItems.SetCheckState(CheckState.Unchecked);
                items_list_debitor.Clear();
                lv_debitor.SelectedItems.AddRange(items_list_debitor.ToArray());
                // Enables submit when any debtor is checked after the group change, whatever the
                // group boxes show.
                set_btn_status();

                set_count_status();
                loading = false;
            }
        }
        // denne procedur holder styr på hvis cb fra debitorer vælges fra/til og opdatere grundlaget for cb selected all
        private void lv_debitor_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (loading == false)
            {
                // Guarded like the others; setting cb_debitor_all below therefore only changes the
                // box, and the group list and the all-groups box are left as they are.
                loading = true;
                // looping list view for status on chk box.
                List<UltraListViewItem> items_list = lv_debitor_list(true);
                lv_debitor.SelectedItems.AddRange(items_list.ToArray());

                // For example 5 items with 5 checked ticks the box, 4 of 5 clears it, and an empty
                // list always clears it.
                if (lv_debitor.Items.Count != items_list.Count || items_list.Count == 0) cb_debitor_all.Checked = false;
                else cb_debitor_all.Checked = true;

                if (items_list.Count != 0) Btn_submit.Enabled = true;
                else Btn_submit.Enabled = false;

                // Gives the same text set_count_status produces, written here from the list
                // already built.
                lbl_selected.Text = items_list.Count.ToString() + " stk.";
                items_list.Clear();
                lv_debitor.SelectedItems.AddRange(items_list.ToArray());
                loading = false;
            }
        }

        /// <summary>
        /// Enables submit exactly when at least one debtor is checked, whatever the group checks
        /// are; it passes the checked items through SelectedItems and then the empty list, as the
        /// handlers do.
        /// </summary>
        private void set_btn_status()
        {
            List<UltraListViewItem> items_list = lv_debitor_list(true);
            lv_debitor.SelectedItems.AddRange(items_list.ToArray());

           if (items_list.Count != 0) Btn_submit.Enabled = true;
            else Btn_submit.Enabled = false;
            items_list.Clear();
            lv_debitor.SelectedItems.AddRange(items_list.ToArray());
        }

        /// <summary>
        /// Counts checked debtors only, giving label text such as 3 stk.; the designer starts the
        /// label at 0 stk.
        /// </summary>
        private void set_count_status()
        {
            List<UltraListViewItem> items_list = lv_debitor_list(true);
            lbl_selected.Text = items_list.Count.ToString() + " stk.";
        }

        private void Btn_submit_Click(object sender, EventArgs e)
        {
            // TopMost is turned off and the dialog sent back so the wait form and the report
            // window opened below can show in front of it.
            this.TopMost = false;
            this.SendToBack();

            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 10);
            _runWaitForm.settext1("Salgsjournal..(START)............", 200);

            // Everything from here on is caught; the wait form is closed and disposed on both the
            // success and the error path, and the dialog closes afterwards in either case.
            try
            {
                // One of the designer keys Sales_Journal, Sales_Journal_02, Sales_Journal_03 or
                // CustomerGrossMargin; only CustomerGrossMargin takes the grid branch, the other
                // three go to the printed report.
                string report = cb_select_report.Value.ToString();

                // laver kontrolliste
                List<UltraListViewItem> items_list = lv_debitor_list(true);

                // laver datatable til show
                DataTable dt = new DataTable();
                // Adds DebitorNr, Name and Gruppe, one per pass; only DebitorNr is read later, as
                // the join key for the printed reports.
                foreach (int i in Enumerable.Range(0, 3))
                {
                    if (i == 0)
                        dt.Columns.Add("DebitorNr");
                    else if (i == 1)
                        dt.Columns.Add("Name");
                    else if (i == 2)
                        dt.Columns.Add("Gruppe");
                }

                // Rows follow the checked debtors in list view order; the debtor number comes from
                // the item text, which equals its key.
                foreach (UltraListViewItem item in items_list)
                    dt.Rows.Add(item.Text, item.SubItems[0], item.SubItems[1]);

                if (report == "CustomerGrossMargin")
                {
                    // The context is disposed with the block and is only queried here.
                    using (var CustomerGroup = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                    {
                        // Loaded once for the active company; a product number found in any of
                        // these rows' Product_no or Product_no_appendix marks a line as work
                        // hours.
                        var itemsdc = CustomerGroup.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                        List<string> CustomerNoList = new List<string>();

                        foreach (UltraListViewItem item in items_list)
                        {
                            CustomerNoList.Add(item.Text);
                        }

                        // Firs step: Join invoice Header and Lines       
                        var joinedCustomerInvoiceLines = (from lines in CustomerGroup.FAKLIN
                                                          join header in CustomerGroup.FAKHVD
                                                              on lines.FakHvd_id equals header.id
                                                          select new { Lines = lines, Header = header })
                                                         .Where(w => w.Header.Company == GlobalVar.ActiveId
                                                            && w.Header.BilagsDato >= startDate && w.Header.BilagsDato < endDate)
                                                            .OrderBy(ob => ob.Header.BilagsDato).ThenBy(tb => tb.Lines.LinieNr).ToList();

                        // The query above fetched every line of the active company's invoices
                        // dated from startDate up to but not including endDate, ordered by date
                        // and then line number; the customer filter is applied here in memory and
                        // keeps that order.
                        var JoinedCustomerInvoiceLinesFilteret = joinedCustomerInvoiceLines.Where(w => CustomerNoList.Contains(w.Header.FakKundeNr)).ToList();
                        // Collects one row per customer with invoice lines, and later one SUM row
                        // per group.
                        List<CustomerGrossMargin> _CustomerGroup = new List<CustomerGrossMargin>();

                        //Looping all items to calc
                        foreach (var CustomerNo in CustomerNoList)
                        {
                            // The wait form shows which checked debtor is being worked on.
                            _runWaitForm.settext1("Debitor " + CustomerNo);


                            // datalist -> customerPlanning
                            var invData_CustomerPlanning = Lists.CreateOnTheFlyList(
                                new
                                {
                                    LineType = (short)0,
                                    CustomerGroup = (short)0,
                                    CustomerNo = string.Empty,
                                    CustomerName = string.Empty,
                                    CostPriceCalc = 0.00M,
                                    ProductNo = string.Empty,
                                    ProductType = 0,
                                    IsWorkHours = false,
                                    CostPrice = 0.00M,
                                    SalesPrice = 0.00M,
                                    CostPriceTotal = 0.00M,
                                    SalesPriceTotal = 0.00M
                                });

                            // Lines for this customer only, still in date and line order.
                            var JoinedCustomerNoLines = JoinedCustomerInvoiceLinesFilteret.Where(w => w.Header.FakKundeNr == CustomerNo).ToList();

                            foreach (var CustomerInvoiceLine in JoinedCustomerNoLines)
                            {
                                // Nullable, so a line with no type passes the test below, since
                                // null differs from 0, and is stored with type 0 by the ?? 0
                                // further down, counting in the totals but in none of the type
                                // sections.
                                int? LineType = CustomerInvoiceLine.Lines.LinieType;

                                // skal ikke have overskriftsrækker eller subtotal
                                if (LineType != 0)
                                {
                                    // Both keep their defaults when the product is not in
                                    // GlobalVar.ProductList, type 0 and not work hours, which puts
                                    // a type 1 line in the product section.
                                    bool ProductTypeWork = false;
                                    var LineProduct = GlobalVar.ProductList.Where(w => w.VareNr == CustomerInvoiceLine.Lines.VareNr).FirstOrDefault();
                                    int ProductType = 0;
                                    if (LineProduct != null)
                                    {
                                        // A VareType that does not parse as an integer leaves
                                        // ProductType at 0.
                                        int.TryParse(Convert.ToString(LineProduct.VareType), out ProductType);
                                        var lesindefunkMed = itemsdc.Where(w => w.Product_no == LineProduct.VareNr || w.Product_no_appendix == LineProduct.VareNr).Count();

                                        if (lesindefunkMed > 0)
                                            ProductTypeWork = true;
                                    }

                                    // Lines calc
                                    decimal LineQty = CustomerInvoiceLine.Lines.Antal == null ? 0.00M : CustomerInvoiceLine.Lines.Antal.Value;
                                    // A missing quantity or price counts as zero.
                                    decimal LinePrice = CustomerInvoiceLine.Lines.VareKøbsPris == null ? 0.00M : CustomerInvoiceLine.Lines.VareKøbsPris.Value;
                                    decimal LineSalesPrice = CustomerInvoiceLine.Lines.PrisRV == null ? 0.00M : CustomerInvoiceLine.Lines.PrisRV.Value;
                                    // Cost is the unit purchase price times quantity, while sales
                                    // uses the stored line total IaltRV as it is; for example 3
                                    // units at 40 give cost 120, and an IaltRV of 200 gives a
                                    // margin of 80.
                                    decimal LineCostPrice = LinePrice * LineQty;
                                    decimal LineSalesTotalPrice = CustomerInvoiceLine.Lines.IaltRV == null ? 0.00M : CustomerInvoiceLine.Lines.IaltRV.Value;

                                    // Must list the same property names, in the same order and
                                    // with the same types, as the prototype passed to
                                    // CreateOnTheFlyList, or it is a different anonymous type and
                                    // Add will not compile; CostPriceCalc receives the quantity.
                                    invData_CustomerPlanning.Add(new { LineType = CustomerInvoiceLine.Lines.LinieType ?? 0, CustomerGroup = CustomerInvoiceLine.Header.FakKundeGruppe ?? 0, CustomerNo = CustomerInvoiceLine.Header.FakKundeNr, CustomerName = CustomerInvoiceLine.Header.FakKundeNavn, CostPriceCalc = LineQty, ProductNo = CustomerInvoiceLine.Lines.VareNr, ProductType = ProductType, IsWorkHours = ProductTypeWork, CostPrice = LinePrice, SalesPrice = LineSalesPrice, CostPriceTotal = LineCostPrice, SalesPriceTotal = LineSalesTotalPrice });
                                }

                            }

                            // remove empty rows
                            invData_CustomerPlanning = invData_CustomerPlanning.Where(w => w.CustomerNo != "").ToList();

                            // After entries with an empty CustomerNo are dropped just above, a
                            // customer with nothing left gets no row, so checked debtors without
                            // invoice lines in the period are absent from the grid.
                            if (invData_CustomerPlanning.Count > 0)
                            {
                                CustomerGrossMargin _ItemCustomerNo = new CustomerGrossMargin();

                                _ItemCustomerNo.LineTitle = "";
                                // Group, number and name come from the first kept line, the
                                // earliest in the period.
                                _ItemCustomerNo.CustomerGroup = invData_CustomerPlanning.FirstOrDefault().CustomerGroup;
                                _ItemCustomerNo.CustomerNo = invData_CustomerPlanning.FirstOrDefault().CustomerNo;
                                _ItemCustomerNo.CustomerName = invData_CustomerPlanning.FirstOrDefault().CustomerName;

                                //Datarow Total Calc
                                _ItemCustomerNo.CostPriceTotal = invData_CustomerPlanning.Sum(s => s.CostPriceTotal);
                                // Totals cover every kept line whatever its type; the margin is
                                // sales minus cost, and the percentage comes from
                                // sales_tools.calc_DG given margin and sales.
                                _ItemCustomerNo.SalesPriceTotal = invData_CustomerPlanning.Sum(s => s.SalesPriceTotal);
                                // return Gross Margin decimal
                                _ItemCustomerNo.GrossMarginTotal = _ItemCustomerNo.SalesPriceTotal - _ItemCustomerNo.CostPriceTotal;
                                _ItemCustomerNo.GrossMarginPctTotal = sales_tools.calc_DG(_ItemCustomerNo.GrossMarginTotal, _ItemCustomerNo.SalesPriceTotal);

                                //Datarow Product Calc
                                _ItemCustomerNo.CostPriceProduct = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType != 1).Sum(s => s.CostPriceTotal);
                                // Type 1 lines split three ways without overlap: products have a
                                // product type other than 1, services have product type 1 and no
                                // employee link, and work hours have product type 1 with one; type
                                // 2 lines form finance, and any other type shows only in the
                                // totals.
                                _ItemCustomerNo.SalesPriceProduct = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType != 1).Sum(s => s.SalesPriceTotal);
                                // return Gross Margin decimal
                                _ItemCustomerNo.GrossMarginProduct = _ItemCustomerNo.SalesPriceProduct - _ItemCustomerNo.CostPriceProduct;
                                _ItemCustomerNo.GrossMarginPctProduct = sales_tools.calc_DG(_ItemCustomerNo.GrossMarginProduct, _ItemCustomerNo.SalesPriceProduct);

                                //Datarow Service Calc
                                _ItemCustomerNo.CostPriceService = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType == 1 && w.IsWorkHours == false).Sum(s => s.CostPriceTotal);
                                _ItemCustomerNo.SalesPriceService = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType == 1 && w.IsWorkHours == false).Sum(s => s.SalesPriceTotal);
                                // return Gross Margin decimal
                                _ItemCustomerNo.GrossMarginService = _ItemCustomerNo.SalesPriceService - _ItemCustomerNo.CostPriceService;
                                _ItemCustomerNo.GrossMarginPctService = sales_tools.calc_DG(_ItemCustomerNo.GrossMarginService, _ItemCustomerNo.SalesPriceService);

                                //Datarow WorkHours
                                _ItemCustomerNo.CostPriceWorkHours = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType == 1 && w.IsWorkHours == true).Sum(s => s.CostPriceTotal);
                                _ItemCustomerNo.SalesPriceWorkHours = invData_CustomerPlanning.Where(w => w.LineType == 1 && w.ProductType == 1 && w.IsWorkHours == true).Sum(s => s.SalesPriceTotal);
                                // return Gross Margin decimal
                                _ItemCustomerNo.GrossMarginWorkHours = _ItemCustomerNo.SalesPriceWorkHours - _ItemCustomerNo.CostPriceWorkHours;
                                _ItemCustomerNo.GrossMarginPctWorkHours = sales_tools.calc_DG(_ItemCustomerNo.GrossMarginWorkHours, _ItemCustomerNo.SalesPriceWorkHours);

                                // Datarow Financing Calc
                                _ItemCustomerNo.CostPriceFinance = invData_CustomerPlanning.Where(w => w.LineType == 2).Sum(s => s.CostPriceTotal);
                                // For example, a product line costing 100 and selling 150, a
                                // work-hours line costing 50 and selling 120, and a type 2 line
                                // selling 10 give total cost 150, total sales 280 and total margin
                                // 130, with margins 50, 70 and 10 in the product, work-hours and
                                // finance sections.
                                _ItemCustomerNo.SalesPriceFinance = invData_CustomerPlanning.Where(w => w.LineType == 2).Sum(s => s.SalesPriceTotal);
                                // return Gross Margin decimal
                                _ItemCustomerNo.GrossMarginFinance = _ItemCustomerNo.SalesPriceFinance - _ItemCustomerNo.CostPriceFinance;
                                _ItemCustomerNo.GrossMarginPctFinance = sales_tools.calc_DG(_ItemCustomerNo.GrossMarginFinance, _ItemCustomerNo.SalesPriceFinance);

                                _CustomerGroup.Add(_ItemCustomerNo);
                            }

                        }

                        // add sum after each group
                        _runWaitForm.settext1("Færdigør listen");
                        // Distinct groups from the customer rows, taken before any SUM row is
                        // added, so the sums below cover customer rows only; GroupList is a
                        // separate list, so adding to _CustomerGroup inside the loop is allowed.
                        var GroupList = _CustomerGroup.OrderBy(ob => ob.CustomerGroup).Select(l => l.CustomerGroup).Distinct().ToList();

                        foreach (int Group in GroupList)
                        {
                            var _ItemCustomerGroup = _CustomerGroup.Where(w => w.CustomerGroup == Group).ToList();
                            CustomerGrossMargin _ItemTotal = new CustomerGrossMargin();

                            _ItemTotal.LineTitle = "SUM";
                            // Every row in _ItemCustomerGroup has this group, so the first row's
                            // value equals Group.
                            _ItemTotal.CustomerGroup = _ItemCustomerGroup.FirstOrDefault().CustomerGroup;
                            _ItemTotal.CustomerNo = "";
                            _ItemTotal.CustomerName = "";

                            //Datarow Total Calc
                            _ItemTotal.CostPriceTotal = _ItemCustomerGroup.Sum(s => s.CostPriceTotal);
                            // Group figures add up the customer figures section by section, and
                            // each margin and percentage is worked out again from those sums
                            // rather than by adding the customers' percentages.
                            _ItemTotal.SalesPriceTotal = _ItemCustomerGroup.Sum(s => s.SalesPriceTotal);
                            // return Gross Margin decimal
                            _ItemTotal.GrossMarginTotal = _ItemTotal.SalesPriceTotal - _ItemTotal.CostPriceTotal;
                            _ItemTotal.GrossMarginPctTotal = sales_tools.calc_DG(_ItemTotal.GrossMarginTotal, _ItemTotal.SalesPriceTotal);

                            //Datarow Product Calc
                            _ItemTotal.CostPriceProduct = _ItemCustomerGroup.Sum(s => s.CostPriceProduct);
                            _ItemTotal.SalesPriceProduct = _ItemCustomerGroup.Sum(s => s.SalesPriceProduct);
                            // return Gross Margin decimal
                            _ItemTotal.GrossMarginProduct = _ItemTotal.SalesPriceProduct - _ItemTotal.CostPriceProduct;
                            _ItemTotal.GrossMarginPctProduct = sales_tools.calc_DG(_ItemTotal.GrossMarginProduct, _ItemTotal.SalesPriceProduct);

                            //Datarow Service Calc
                            _ItemTotal.CostPriceService = _ItemCustomerGroup.Sum(s => s.CostPriceService);
                            _ItemTotal.SalesPriceService = _ItemCustomerGroup.Sum(s => s.SalesPriceService);
                            // return Gross Margin decimal
                            _ItemTotal.GrossMarginService = _ItemTotal.SalesPriceService - _ItemTotal.CostPriceService;
                            _ItemTotal.GrossMarginPctService = sales_tools.calc_DG(_ItemTotal.GrossMarginService, _ItemTotal.SalesPriceService);

                            //Datarow WorkHours
                            _ItemTotal.CostPriceWorkHours = _ItemCustomerGroup.Sum(s => s.CostPriceWorkHours);
                            _ItemTotal.SalesPriceWorkHours = _ItemCustomerGroup.Sum(s => s.SalesPriceWorkHours);
                            // return Gross Margin decimal
                            _ItemTotal.GrossMarginWorkHours = _ItemTotal.SalesPriceWorkHours - _ItemTotal.CostPriceWorkHours;
                            _ItemTotal.GrossMarginPctWorkHours = sales_tools.calc_DG(_ItemTotal.GrossMarginWorkHours, _ItemTotal.SalesPriceWorkHours);

                            // Datarow Financing Calc
                            _ItemTotal.CostPriceFinance = _ItemCustomerGroup.Sum(s => s.CostPriceFinance);
                            _ItemTotal.SalesPriceFinance = _ItemCustomerGroup.Sum(s => s.SalesPriceFinance);
                            // return Gross Margin decimal
                            _ItemTotal.GrossMarginFinance = _ItemTotal.SalesPriceFinance - _ItemTotal.CostPriceFinance;
                            _ItemTotal.GrossMarginPctFinance = sales_tools.calc_DG(_ItemTotal.GrossMarginFinance, _ItemTotal.SalesPriceFinance);

                            _CustomerGroup.Add(_ItemTotal);
                        }

                        // sorterer efter debitor gruppe og derefter title
                        _CustomerGroup = _CustomerGroup.OrderBy(ob => ob.CustomerGroup).ThenBy(tb => tb.LineTitle).ToList();

                        // sætter kolonne nr til linien.
                        int i = 0;
                        // After sorting by group then title, the empty title of customer rows
                        // sorts before SUM, so each group lists its customers and then its sum;
                        // OrderBy is stable, so customers within a group keep the order they were
                        // checked in. LinePosition then numbers the rows 0, 1, 2 and so on in that
                        // final order.
                        foreach (CustomerGrossMargin item in _CustomerGroup)
                        {
                            item.LinePosition = i++;
                        }

                        // Create Layout
                        _runWaitForm.settext1("Sætter layout");

                        // Each Key names a CustomerGrossMargin property filled above; the grid
                        // window receives these settings together with the list as its data
                        // source.
                        List<GridColumnSettings> GridHeaderLine = new List<GridColumnSettings>();

                        // LinePosition is hidden and kept out of the column chooser; of all the
                        // columns only CustomerNo is left available in the chooser.
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "LinePosition", HeaderCaption = "", Hidden = true, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 50, Position = 0 });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "LineTitle", HeaderCaption = "#", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(string), Width = 80, Position = 0 });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CustomerGroup", HeaderCaption = "Debitor Gruppe", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(int), Width = 120, Position = 1 });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CustomerNo", HeaderCaption = "Debitor nummer", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.False, DataType = typeof(string), Width = 150, Position = 2 });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CustomerName", HeaderCaption = "Debitor navn", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(string), Width = 250, Position = 3 });

                        // Total
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CostPriceTotal", HeaderCaption = "Total Kostpris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 4, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 01 White" });
                        // Each section of four columns, cost, sales, DB and DG %, shares one style
                        // name, so total, product, service, work hours and finance appear as
                        // colour bands, and all figures are right aligned.
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "SalesPriceTotal", HeaderCaption = "Total Salgspris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 5, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 01 White" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginTotal", HeaderCaption = "Total DB", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 6, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 01 White" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginPctTotal", HeaderCaption = "Total DG %", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 7, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 01 White" });

                        //Datarow Product Calc
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CostPriceProduct", HeaderCaption = "Vare Kostpris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 8, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 02 Light Red" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "SalesPriceProduct", HeaderCaption = "Vare Salgspris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 9, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 02 Light Red" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginProduct", HeaderCaption = "Vare DB", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 10, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 02 Light Red" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginPctProduct", HeaderCaption = "Vare DG %", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 11, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 02 Light Red" });

                        //Datarow Service Calc
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CostPriceService", HeaderCaption = "Ydelse Kostpris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 12, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 15 Light Yellow" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "SalesPriceService", HeaderCaption = "Ydelse Salgspris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 13, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 15 Light Yellow" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginService", HeaderCaption = "Ydelse DB", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 14, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 15 Light Yellow" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginPctService", HeaderCaption = "Ydelse DG %", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 15, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 15 Light Yellow" });

                        //Datarow WorkHours
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CostPriceWorkHours", HeaderCaption = "Timer Kostpris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 16, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 12 Light Green" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "SalesPriceWorkHours", HeaderCaption = "Timer Salgspris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 17, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 12 Light Green" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginWorkHours", HeaderCaption = "Timer DB", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 18, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 12 Light Green" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginPctWorkHours", HeaderCaption = "Timer DG %", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 19, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 12 Light Green" });

                        // Datarow Financing Calc
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "CostPriceFinance", HeaderCaption = "Finansposter Kostpris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 20, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 09 Light Light Blue" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "SalesPriceFinance", HeaderCaption = "Finansposter Salgspris", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 21, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 09 Light Light Blue" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginFinance", HeaderCaption = "Finansposter DB", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 22, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 09 Light Light Blue" });
                        GridHeaderLine.Add(new GridColumnSettings() { Key = "GrossMarginPctFinance", HeaderCaption = "Finansposter DG %", Hidden = false, ExcludeFromColumnChooser = ExcludeFromColumnChooser.True, DataType = typeof(decimal), Width = 150, Position = 23, HAlign = Infragistics.Win.HAlign.Right, StyleResourceName = "Rainbow 09 Light Light Blue" });

                        //row
                        List<GridRowSettings> GridHeaderRow = new List<GridRowSettings>();
                        // Pair a LineTitle value with a style name: customer rows with an empty
                        // title get none and SUM rows get the light gray style.
                        GridHeaderRow.Add(new GridRowSettings() { Key = "LineTitle", CellValue = "", StyleResourceName = "" });
                        GridHeaderRow.Add(new GridRowSettings() { Key = "LineTitle", CellValue = "SUM", StyleResourceName = "color gray light 1" });

                        // Opened with Show as a non-modal child of the main MDI form at its top
                        // left corner, while this dialog closes right after.
                        grid_to_excel f = new grid_to_excel();
                        // The window title is the display text of the chosen report, and the grid
                        // name is its key.
                        f.Text = cb_select_report.Text.ToString();
                        f.grid_display_name = report;
                        // The headline prints both period bounds in dd.MM.yyyy form as given to
                        // the constructor.
                        f.GridHeadline = "Periode: " + startDate.ToString("dd.MM.yyyy") + "-" + endDate.ToString("dd.MM.yyyy");
                        f.MdiParent = GlobalVar.MainForm;
                        f.Top = 0;
                        f.Left = 0;
                        f.ColumnSettings = GridHeaderLine;
                        f.RowSettings = GridHeaderRow;
                        f.bs_grid_to_excel.DataSource = _CustomerGroup;
                        f.Show();
                    }
                }
                else
                {
                    using (db_conn cDB = new db_conn())
                    {
                        // udskrives kunde vaelges kunde numre | kundens navn
                        string cus = "FakKundeNr";
                        // Only the third report option, shown as grouped on delivery address,
                        // passes LevKundeNavn; Sales_Journal and Sales_Journal_02 pass FakKundeNr.
                        if (cb_select_report.Value.ToString() == "Sales_Journal_03") cus = "LevKundeNavn";

                        DBSale tool = new Landaro.DAL.DBSale();
                        // The period and the column name go to get_sales_journal unchanged.
                        DataTable dt_a = tool.get_sales_journal(startDate, endDate, cus, null);
                        // Inner join of FakKundeNr against the checked debtors' numbers keeps only
                        // their rows, so rows of unchecked customers are dropped.
                        var list_dt_a = from r1 in dt_a.AsEnumerable()
                                        join r2 in dt.AsEnumerable()
                                        on r1.Field<string>("FakKundeNr") equals r2.Field<string>("DebitorNr")
                                        select r1;
                        DataTable distict = new DataTable();
                        // CopyToDataTable throws on an empty sequence, hence the count check; with
                        // no match distict stays an empty table with no columns and the message
                        // below is shown.
                        if(list_dt_a.Count() != 0) distict = list_dt_a.CopyToDataTable();

                        if (distict.Rows.Count != 0)
                        {
                            // The chosen report key is passed as the second constructor argument,
                            // together with dk.
                            ReportDetail repDetail = new ReportDetail(null, report, null, null, null, "dk");
                            ReportDetail.ReportExist(repDetail.ReportName, repDetail.ReportType, repDetail.FileInUse, "dk", repDetail.OtherLayoutToPDF, false);
                            ReportsSales RepSales = new ReportsSales(repDetail, false, false);
                            // The return value decides nothing; the wait form and the dialog are
                            // handled the same way after printing either way.
                            if (RepSales.Print_Sales_Journal(startDate, endDate, distict, repDetail, null))
                            {
                                //Print succes
                            }
                        }
                        else MessageBox.Show("Der findes ikke faktura på de valgte debitorer i perioden:" + System.Environment.NewLine + "(" + startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy") + ")", "Salgsjournal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Reached after either branch, including when the message box reported no
                // invoices.
                _runWaitForm.settext1("Salgsjournal..(FÆRDIG)", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            }
            catch (Exception err)
            {
                // The error path handles the wait form the same way as the success path, then logs
                // the exception with the same time-based argument as lv_debitor_content; nothing
                // is rethrown.
                _runWaitForm.settext1("Salgsjournal..(FEJL i kørslen)", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Sales_journal.cs Btn_submit_Click (#Sales_journal btn_click)", err, "");

            }

            // Closes the dialog after every submit, successful or not.
            this.Close();
        }
    }
}//end of namespace
