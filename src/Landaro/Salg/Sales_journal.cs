/*
 * Loads every debitor group and every debitor into two checkable lists, and keeps the two lists,
 * the two "Vælg alle" boxes, the count label and the submit button in step as checks change. On
 * submit it prints the chosen sales journal variant for the stored period. Load fills the groups
 * first, because each debitor row looks up its group's name in dt_deb_groups. The check handlers
 * share the loading flag and each list's SelectedItems collection. Each handler hands
 * SelectedItems the items to change, calls SetCheckState on it, then calls AddRange again with an
 * emptied list. Submitting fetches the period's invoices, keeps those whose FakKundeNr is a
 * checked debitor, and either hands them to the report class or shows a message when none match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using ToolLib;
using Infragistics.Win.UltraWinListView;
using Landaro.Functions;
using MenuToolLib;

namespace Landaro.Salg
{
    /// <summary>
    /// Dialog for picking debitors, directly or through their debitor groups, and printing the
    /// sales journal for the period given to the constructor. The loading flag guards every check
    /// handler so that check changes made in code do not set off the other handlers again.
    /// </summary>
    public class Sales_journal : System.Windows.Forms.Form
    {
        #region declarations
        private string defaultSQL = "SELECT * FROM FAKHVD_TMP";
        private SqlConnection cn;
        private SqlDataAdapter da;
        private DataTable _dtBetaling = new DataTable();
        private DataTable dt_head_invoice = new DataTable();
        private DataTable _dtRepOutputType = new DataTable();
        private RepOutputType _RepOutputType = RepOutputType.RefreshType;
        private DataTable dt_deb_groups = new DataTable();
        private DataTable dt_debitors = new DataTable();
        private List<int> err_list = new List<int>();
        /// <summary>
        /// Starts true so the check handlers do nothing while the lists are filled in Load. Each
        /// handler also sets it while it changes checks in code.
        /// </summary>
        private bool loading = true;
        /// <summary>
        /// A new wait form is created on each submit, and that same click disposes it on both the
        /// success path and the error path.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Both dates start as DateTime.MinValue from the parameterless constructor and are
        /// overwritten in the constructor before the form is shown.
        /// </summary>
        private DateTime startDate = new DateTime();
        private DateTime endDate = new DateTime();
        #endregion

        #region controls
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel FakPrompt_2_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton Btn_submit;
        private Infragistics.Win.Misc.UltraGroupBox ugb_ordrestatus;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_deb_groups_all;
        private Infragistics.Win.Misc.UltraGroupBox ugb_debitor;
        private Infragistics.Win.Misc.UltraLabel lbl_selected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinListView.UltraListView lv_debitor;
        private Infragistics.Win.UltraWinListView.UltraListView lv_deb_groups;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_debitor_all;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_select_report;
        #endregion

        /// <summary>
        /// The period is fixed for the lifetime of the dialog. It is used both for the query and
        /// for the message when nothing is found.
        /// </summary>
        public Sales_journal(DateTime _startDate, DateTime _endDate)
        {
            // InitializeComponent must run first so the controls exist. The dates are only stored
            // here, and nothing is queried until Load.
            InitializeComponent();
            startDate = _startDate;
            endDate = _endDate;
        }

        #region events處理
        private void SamleFakPrompt_Load(object sender, EventArgs e)
        {
            // Groups must be loaded before debitors, because lv_debitor_content filters
            // dt_deb_groups by GruppeNr for every debitor. In the other order, that filter would
            // run against the empty table set up in the declarations.
            lv_deb_groups_content();
            lv_debitor_content();
            // From here on every check change, whether made by the user or by code outside a
            // handler, runs the handlers.
            loading = false;
            // This is set after loading is cleared. Index 0 is the plain "Sales_Journal" variant,
            // and the combo is not nullable, so Value is always set when the button is clicked.
            cb_select_report.SelectedIndex = 0;

            // Runs once per Load, after both lists are filled and the first report variant is
            // chosen.
            _temp_code.Set_RV_amount_on_FAK_TMP();

        }

        /// <summary>
        /// listview indhold for debitor grupper
        /// </summary>
        private void lv_deb_groups_content()
        {
            // The using block disposes the db_conn when it ends. Only its data adapter is used to
            // fetch the groups.
            using (var conn = new db_conn())
            {
                // The field is replaced rather than added to, and it stays filled for the
                // group-name lookup in lv_debitor_content.
                dt_deb_groups = db_debitor_func.get_all_debitor_groups(conn.da);

                foreach (DataRow row in dt_deb_groups.Rows)
                {
                    // The group number serves as both key and text of the item. Each (string) cast
                    // throws InvalidCastException if its column holds DBNull, which would stop the
                    // Load.
                    UltraListViewItem listItem = lv_deb_groups.Items.Add((string)row["GruppeNr"], (string)row["GruppeNr"]);
                    listItem.SubItems[0].Value = (string)row["Navn"];
                    listItem.Tag = (string)(row["GruppeNr"]);
                }
            }
        }

        /// <summary>
        /// listview indhold for debitor numre
        /// </summary>
        private void lv_debitor_content()
        {
            using (var conn = new db_conn())
            {
                dt_debitors = db_debitor_func.get_all_debitor(Landaro.Utilities.active_status.All, null, conn.da);

                foreach (DataRow row in dt_debitors.Rows)
                {
                    string deb_gr_name = "";
                    // A fresh view per debitor leaves dt_deb_groups itself unfiltered for the next
                    // row.
                    System.Data.DataView dv = new System.Data.DataView(dt_deb_groups);
                    // The group number is quoted inside the filter text. A debitor whose group is
                    // not in dt_deb_groups gets an empty group name.
                    dv.RowFilter = "(GruppeNr = '" + row["Gruppe"] + "') ";
                    
                    //Finder debitor gruppe navnet til debitoret:
                    if (dv.Count != 0) deb_gr_name = (string)dv[0]["Navn"];

                    UltraListViewItem listItem = lv_debitor.Items.Add((string)row["DebitorNr"], (string)row["DebitorNr"]);
                    listItem.SubItems[0].Value = (string)row["Navn"];
                    // This column holds the group name, not the number, and the group check
                    // handler matches on exactly this value.
                    listItem.SubItems[1].Value = (string)deb_gr_name;
                    listItem.Tag = (string)row["DebitorNr"];

                    // loading is still true here, so unchecking each new item does no handler
                    // work.
                    listItem.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Returns the group items. It returns all of them when checked_only is false, and only the
        /// checked ones otherwise.
        /// </summary>
        private List<UltraListViewItem> lv_deb_groups_list(bool checked_only)
        {
            // The capacity is set to the item count, which is the most the list can hold.
            List<UltraListViewItem> list = new List<UltraListViewItem>(lv_deb_groups.Items.Count);
            foreach (UltraListViewItem item in lv_deb_groups.Items)
            {
                // Example: with 5 groups of which 2 are checked, passing true returns those 2 and
                // passing false returns all 5.
                if ((item.CheckState == CheckState.Checked) || !checked_only) list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Same as lv_deb_groups_list, but for lv_debitor.
        /// </summary>
        private List<UltraListViewItem> lv_debitor_list(bool checked_only)
        {
            List<UltraListViewItem> list = new List<UltraListViewItem>(lv_debitor.Items.Count);
            foreach (UltraListViewItem item in lv_debitor.Items)
            {
                if ((item.CheckState == CheckState.Checked) || !checked_only) list.Add(item);
            }
            return list;
        }

        
        /// <summary>
        /// Checks or unchecks every group in one call. The debitor list changes only indirectly,
        /// through cb_debitor_all at the end.
        /// </summary>
        private void cb_deb_groups_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                loading = true;
                List<UltraListViewItem> all_chks = lv_deb_groups_list(false);
                // Filling SelectedItems lets SetCheckState change the check state of many items in
                // one call.
                lv_deb_groups.SelectedItems.AddRange(all_chks.ToArray());
                if (cb_deb_groups_all.Checked)
                {
                    lv_deb_groups.SelectedItems.SetCheckState(CheckState.Checked);
                    // The button is enabled directly when all groups are checked. When they are
                    // unchecked, set_btn_status decides from the debitor checks instead, since
                    // debitors may still be checked one by one.
                    Btn_submit.Enabled = true;
                }
                else
                {
                    lv_deb_groups.SelectedItems.SetCheckState(CheckState.Unchecked);
                    // loading is still true during this call, and set_btn_status does not touch
                    // the flag itself.
                    set_btn_status();
                }
                all_chks.Clear();
                lv_deb_groups.SelectedItems.AddRange(all_chks.ToArray());
                set_count_status();
                loading = false;
                // This runs after loading is cleared, so setting cb_debitor_all fires its own
                // handler and checks or unchecks every debitor. That handler copies its state back
                // here, and the inequality test stops the two from calling each other forever.
                if (cb_debitor_all.Checked != cb_deb_groups_all.Checked)
                    cb_debitor_all.Checked = cb_deb_groups_all.Checked;
            }
        }

        /// <summary>
        /// Mirrors the group handler for the debitor list and then copies its state to the group
        /// box.
        /// </summary>
        private void cb_debitor_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                loading = true;
                List<UltraListViewItem> all_chks = lv_debitor_list(false);
                lv_debitor.SelectedItems.AddRange(all_chks.ToArray());
                if (cb_debitor_all.Checked)
                {
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Checked);
                    Btn_submit.Enabled = true;
                }
                else
                {
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Unchecked);
                    // Unchecking all disables the button outright, since no debitor is left
                    // checked.
                    Btn_submit.Enabled = false;
                }
                all_chks.Clear();
                lv_debitor.SelectedItems.AddRange(all_chks.ToArray());
                set_count_status();
                loading = false;

                // Setting the group box runs its handler, which checks or unchecks every group.
                // That handler then finds both boxes equal and stops.
                if (cb_deb_groups_all.Checked != cb_debitor_all.Checked)
                    cb_deb_groups_all.Checked = cb_debitor_all.Checked;
            }
        }

        /// <summary>
        /// Runs when one group is ticked or unticked. It recomputes the group "all" box, ticks or
        /// unticks every debitor whose group name matches, and then refreshes the button and the
        /// count.
        /// </summary>
        private void lv_deb_groups_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                loading = true;
                // Only checked groups are collected, so comparing the count with Items.Count tells
                // whether all are checked. Example: 4 groups with 4 checked sets the box, and 4
                // with 3 checked clears it.
                List<UltraListViewItem> all_chks = lv_deb_groups_list(true);
                lv_deb_groups.SelectedItems.AddRange(all_chks.ToArray());
                // The "all" box is checked only when the list is non-empty and every item is
                // checked. An empty list leaves it unchecked.
                if (lv_deb_groups.Items.Count != all_chks.Count || all_chks.Count == 0)
                    cb_deb_groups_all.Checked = false;
                else
                    cb_deb_groups_all.Checked = true;
                // loading is still true here, so this only moves the checkbox. It does not run the
                // debitor handler.
                cb_debitor_all.Checked = cb_deb_groups_all.Checked;

                all_chks.Clear();
                lv_deb_groups.SelectedItems.AddRange(all_chks.ToArray());

                // Collects every debitor of the clicked group, whatever its current check.
                List<UltraListViewItem> fitered_chks = new List<UltraListViewItem>(lv_debitor.Items.Count);
                foreach (UltraListViewItem item in lv_debitor.Items)
                {
                    // Debitors are matched to the group by its name, because the Gruppe column of
                    // lv_debitor holds the group name and not the number. Two groups with the same
                    // name would therefore tick each other's debitors.
                    if (e.Item.SubItems[0].Value == item.SubItems[1].Value) fitered_chks.Add(item);
                }
                lv_debitor.SelectedItems.AddRange(fitered_chks.ToArray());

                // Matching debitors take the clicked group's new state. So unchecking a group
                // unticks its debitors even if they were ticked one by one.
                if (e.Item.CheckState == CheckState.Checked)
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Checked);
                else
                    lv_debitor.SelectedItems.SetCheckState(CheckState.Unchecked);

                fitered_chks.Clear();
                lv_debitor.SelectedItems.AddRange(fitered_chks.ToArray());
                // This runs after the group's debitors have been ticked or unticked, so the button
                // reflects the new debitor checks.
                set_btn_status();
                set_count_status();
                loading = false;
            }
        }

        /// <summary>
        /// Updates only the debitor "all" box, the button and the count. Group checks are left as
        /// they are, so a group can stay checked while some of its debitors are not.
        /// </summary>
        private void lv_debitor_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                loading = true;
                List<UltraListViewItem> all_chks = lv_debitor_list(true);
                lv_debitor.SelectedItems.AddRange(all_chks.ToArray());
                // Example: 10 debitors with all 10 checked sets the box, and unticking one clears
                // it. The group "all" box is not touched in either case, and loading keeps this
                // assignment from running cb_debitor_all's handler.
                if (lv_debitor.Items.Count != all_chks.Count || all_chks.Count == 0)
                    cb_debitor_all.Checked = false;
                else
                    cb_debitor_all.Checked = true;

                // The button is enabled only while at least one debitor is checked. Checking
                // groups alone does not count unless they tick debitors.
                if (all_chks.Count != 0) Btn_submit.Enabled = true; else Btn_submit.Enabled = false;

                lbl_selected.Text = all_chks.Count.ToString() + " stk.";

                all_chks.Clear();
                lv_debitor.SelectedItems.AddRange(all_chks.ToArray());

                loading = false;
            }
        }

        /// <summary>
        /// Enables the submit button exactly when one or more debitors are checked.
        /// </summary>
        private void set_btn_status()
        {
            List<UltraListViewItem> all_chks = lv_debitor_list(true);
            lv_debitor.SelectedItems.AddRange(all_chks.ToArray());
            if (all_chks.Count != 0) Btn_submit.Enabled = true; else Btn_submit.Enabled = false;

            all_chks.Clear();
            lv_debitor.SelectedItems.AddRange(all_chks.ToArray());
        }

        /// <summary>
        /// The label counts checked debitors only, shown for example as "3 stk.".
        /// </summary>
        private void set_count_status()
        {
            // Reads the check states fresh on each call, so the label is correct after any bulk
            // SetCheckState.
            List<UltraListViewItem> all_chks = lv_debitor_list(true);
            lbl_selected.Text = all_chks.Count.ToString() + " stk.";
        }

        private void Btn_submit_Click(object sender, EventArgs e)
        {
            // The form is TopMost from the designer, so TopMost is turned off here. Otherwise it
            // would cover the wait form and the report window.
            TopMost = false;
            // Together with dropping TopMost, this puts the dialog behind other windows while the
            // report runs.
            this.SendToBack();

            // The wait form is shown before any database work.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);

            _runWaitForm.settext1("Salgsjournal..(START)............", 200);

            try
            {
                using (var conn = new db_conn())
                {
                    //Finde faktura hvor debitor numrer er én af de udvalgte (GUI):
                    string GroupBy_field = "FakKundeNr"; //Aktuel debitor nr.
                    // Sales_Journal_03 groups by delivery address name. Every other variant groups
                    // by the invoice debitor number.
                    if (cb_select_report.Value.ToString() == "Sales_Journal_03")
                        //Sorter faktura aktuel debitor nr. + leveringsadresse navn
                        GroupBy_field = "LevKundeNavn";

                    // The checked debitors are not passed to this query. Its result is narrowed to
                    // them in memory below.
                    DBSale salesInvoice = new DBSale();
                    DataTable dt_sales_journal = salesInvoice.get_sales_journal(startDate, endDate, GroupBy_field);

                    //Henter alle debitorer i GUI listen:
                    var deb_lists = lv_debitor_list(true);

                    //Sorterer debitor listen fra GUI:
                    int columns = 3; //Kolonner i datatabel
                    // deb_table holds one row per checked debitor. Only its DebitorNr column takes
                    // part in the join.
                    DataTable deb_table = new DataTable();
                    // Columns are added in the order 0, 1, 2, giving DebitorNr, Name and Gruppe.
                    // Columns added without a type are string columns, which Field<string> in the
                    // join reads.
                    for (int i = 0; i < columns; i++)
                    {
                        if (i == 0) deb_table.Columns.Add("DebitorNr");
                        else if (i == 1) deb_table.Columns.Add("Name");
                        else if (i == 2) deb_table.Columns.Add("Gruppe");
                    }
                    foreach (UltraListViewItem item in deb_lists)
                    {
                        // item.Text is the debitor number set in lv_debitor_content, and the join
                        // compares it with each invoice's FakKundeNr. An invoice appears in the
                        // result once for each row carrying its debitor number.
                        deb_table.Rows.Add(item.Text, item.SubItems[0], item.SubItems[1]);
                    }

                    //Slår de to datatables sammen til et nyt datatable (Brugt til splitte debitor og Deres Leveringsadresse reg. til GUI)
                    var result = from r1 in dt_sales_journal.AsEnumerable()
                                 join r2 in deb_table.AsEnumerable()
                                 on r1.Field<string>("FakKundeNr") equals r2.Field<string>("DebitorNr")
                                 select r1;

                    //Lav datatable hvis liste ikke er tom:
                    DataTable groupped_invoice = new DataTable();
                    // CopyToDataTable throws on an empty sequence, so the empty table is kept when
                    // nothing matched. That empty table then leads to the "no invoices" message.
                    if (result.Count() != 0) groupped_invoice = result.CopyToDataTable();

                    //Udskriv, hvis der er noget at udskrive:
                    if (groupped_invoice.Rows.Count != 0)
                    {
                        //Udskriv real invoice:
                        string report_type = "dk"; // default invoice type
                        // The report name is the DataValue of the chosen combo item, such as
                        // "Sales_Journal_02", and it is always paired with the "dk" type.
                        EditReport.ReportDetail rep_detail = new EditReport.ReportDetail(null, cb_select_report.Value.ToString(), null, null, null, report_type);
                        EditReport.ReportDetail.ReportExist(rep_detail.ReportName, rep_detail.ReportType, rep_detail.FileInUse, report_type, rep_detail.OtherLayoutToPDF);

                        Landaro.Reports.report_classes RptCls = new Landaro.Reports.report_classes(rep_detail, false);

                        /*Udskriv faktura efter filter debitornr.
                         * Funktionen: Print_Sales_Journal bruger en template derfor bliver der hver gang oprettet en rapport (som den brugte template er reg. til)*/
                        if (RptCls.Print_Sales_Journal(startDate, endDate, groupped_invoice, rep_detail)) { }
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Der findes ikke faktura på de valgte debitorer i perioden:" + Environment.NewLine + "(" + startDate.ToString("dd-MM-yyyy") + " - " + endDate.ToString("dd-MM-yyyy") + ")", "Salgsjournal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The wait form is closed and disposed on both the success path and the error
                // path, so a failure does not leave it on screen.
                _runWaitForm.settext1("Salgsjournal..(FÆRDIG)", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            catch (Exception f)
            {
                // Any exception from the query, the join or the report ends up here. The dialog
                // stays open on this path as well as on success, and TopMost is not turned back
                // on.
                _runWaitForm.settext1("Salgsjournal..(FEJL i kørslen)", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // The timestamp has "/", spaces and ":" replaced or removed, so it can serve as a
                // name part.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Sales_journal.cs Btn_submit_Click (#Sales_journal btn_click)", f, "");
            }
        }
        #endregion

        /// <summary>
        /// components owns ultraFormManager1, since that manager was created with this.components.
        /// The child controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer code that builds the three report choices whose DataValue strings
        /// Btn_submit_Click reads, wires all five event handlers, starts Btn_submit disabled and
        /// makes the form TopMost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Gruppe");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sales_journal));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cb_select_report = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_selected = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_debitor = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_debitor = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_debitor_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_deb_groups = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_deb_groups_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_select_report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).BeginInit();
            this.ugb_debitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_deb_groups)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_deb_groups_all)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cb_select_report);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_selected);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(859, 553);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // cb_select_report
            // 
            this.cb_select_report.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "Sales_Journal";
            valueListItem1.DisplayText = "Salgsjounal";
            valueListItem2.DataValue = "Sales_Journal_02";
            valueListItem2.DisplayText = "Salgsjounal (Ydelse Salg/Materiale)";
            valueListItem3.DataValue = "Sales_Journal_03";
            valueListItem3.DisplayText = "Salgsjounal (Grupperet på leveringsadressen)";
            this.cb_select_report.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cb_select_report.LimitToList = true;
            this.cb_select_report.Location = new System.Drawing.Point(115, 505);
            this.cb_select_report.Name = "cb_select_report";
            this.cb_select_report.Nullable = false;
            this.cb_select_report.Size = new System.Drawing.Size(293, 21);
            this.cb_select_report.SyncWithCurrencyManager = true;
            this.cb_select_report.TabIndex = 50;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(25, 509);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(82, 23);
            this.ultraLabel2.TabIndex = 665;
            this.ultraLabel2.Text = "Vælg udskrift :";
            // 
            // lbl_selected
            // 
            this.lbl_selected.Location = new System.Drawing.Point(663, 510);
            this.lbl_selected.Name = "lbl_selected";
            this.lbl_selected.Size = new System.Drawing.Size(56, 23);
            this.lbl_selected.TabIndex = 649;
            this.lbl_selected.Text = "0 stk.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(558, 510);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel1.TabIndex = 648;
            this.ultraLabel1.Text = "Antal valgte debitor:";
            // 
            // ugb_debitor
            // 
            this.ugb_debitor.ContentPadding.Bottom = 3;
            this.ugb_debitor.ContentPadding.Left = 3;
            this.ugb_debitor.ContentPadding.Right = 3;
            this.ugb_debitor.ContentPadding.Top = 3;
            this.ugb_debitor.Controls.Add(this.lv_debitor);
            this.ugb_debitor.Controls.Add(this.ultraPanel1);
            this.ugb_debitor.Location = new System.Drawing.Point(272, 18);
            this.ugb_debitor.Name = "ugb_debitor";
            this.ugb_debitor.Size = new System.Drawing.Size(568, 469);
            this.ugb_debitor.TabIndex = 647;
            this.ugb_debitor.Text = "Debitor der skal med på listen";
            // 
            // lv_debitor
            // 
            this.lv_debitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_debitor.Location = new System.Drawing.Point(6, 39);
            appearance1.Image = Landaro.Salg.Properties.Resources._blank;
            this.lv_debitor.MainColumn.ItemAppearance = appearance1;
            this.lv_debitor.MainColumn.Text = "Debitor nr.";
            this.lv_debitor.MainColumn.Width = 100;
            this.lv_debitor.Name = "lv_debitor";
            this.lv_debitor.Size = new System.Drawing.Size(556, 424);
            ultraListViewSubItemColumn1.Key = "Navn";
            ultraListViewSubItemColumn1.Width = 110;
            ultraListViewSubItemColumn2.Key = "Gruppe";
            this.lv_debitor.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lv_debitor.TabIndex = 40;
            this.lv_debitor.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_debitor.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_debitor.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_debitor_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_debitor_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(556, 20);
            this.ultraPanel1.TabIndex = 666;
            // 
            // cb_debitor_all
            // 
            this.cb_debitor_all.Location = new System.Drawing.Point(2, 2);
            this.cb_debitor_all.Name = "cb_debitor_all";
            this.cb_debitor_all.Size = new System.Drawing.Size(150, 15);
            this.cb_debitor_all.TabIndex = 30;
            this.cb_debitor_all.Text = "Vælg alle";
            this.cb_debitor_all.CheckedChanged += new System.EventHandler(this.cb_debitor_all_CheckedChanged);
            // 
            // ugb_ordrestatus
            // 
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_deb_groups);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel3);
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 18);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(247, 469);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Vælg ud fra debitorgrupper";
            // 
            // lv_deb_groups
            // 
            this.lv_deb_groups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_deb_groups.Location = new System.Drawing.Point(6, 39);
            appearance2.Image = Landaro.Salg.Properties.Resources._blank;
            this.lv_deb_groups.MainColumn.ItemAppearance = appearance2;
            this.lv_deb_groups.MainColumn.Text = "Nr";
            this.lv_deb_groups.MainColumn.Width = 63;
            this.lv_deb_groups.Name = "lv_deb_groups";
            this.lv_deb_groups.Size = new System.Drawing.Size(235, 424);
            ultraListViewSubItemColumn3.Key = "Navn";
            ultraListViewSubItemColumn3.Width = 170;
            this.lv_deb_groups.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn3});
            this.lv_deb_groups.TabIndex = 20;
            this.lv_deb_groups.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_deb_groups.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_deb_groups.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_deb_groups.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_deb_groups_ItemCheckStateChanged);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.cb_deb_groups_all);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel3.TabIndex = 665;
            // 
            // cb_deb_groups_all
            // 
            this.cb_deb_groups_all.Location = new System.Drawing.Point(2, 2);
            this.cb_deb_groups_all.Name = "cb_deb_groups_all";
            this.cb_deb_groups_all.Size = new System.Drawing.Size(150, 15);
            this.cb_deb_groups_all.TabIndex = 10;
            this.cb_deb_groups_all.Text = "Vælg alle";
            this.cb_deb_groups_all.CheckedChanged += new System.EventHandler(this.cb_deb_groups_all_CheckedChanged);
            // 
            // Btn_submit
            // 
            appearance3.Image = Landaro.Salg.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance3;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Enabled = false;
            this.Btn_submit.Location = new System.Drawing.Point(725, 499);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(109, 34);
            this.Btn_submit.TabIndex = 60;
            this.Btn_submit.Text = "Udfør";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(867, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(875, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 585);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(875, 8);
            // 
            // Sales_journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 593);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Sales_journal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Salgsjournal";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SamleFakPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_select_report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).EndInit();
            this.ugb_debitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_deb_groups)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_deb_groups_all)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
