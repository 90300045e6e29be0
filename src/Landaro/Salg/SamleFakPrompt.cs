/*
 * A dialog that merges several invoices of one debitor into a chosen main invoice. Picking a
 * debitor fills the main-invoice combo; picking a main invoice enables the status filter and lists
 * that debitor's other invoices, narrowed to the checked order statuses. The submit button is
 * enabled only while at least one unlocked invoice is checked. On submit, each checked invoice
 * gets an empty text line on the main invoice, its lines are moved in after it, and totals are
 * recalculated. The shared fields debitor_no, main_invoice_id and dt_head_invoice carry the
 * current selection between the event handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.UltraWinListView;

namespace Landaro.Salg
{
    public partial class SamleFakPrompt : System.Windows.Forms.Form
    {
        #region StringsAndBooleans
        SqlConnection cn;
        SqlDataAdapter da;
        string defaultSQL = "SELECT * FROM FAKHVD_TMP";
        string debitor_no = "";
        string debitor_name = "";
        string main_invoice_id = "";
        string main_invoice_name = "";

        /// <summary>
        /// Rows of the main-invoice combo, kept so fill_lbl_infodata can look up the name and
        /// number of the chosen main invoice without another query.
        /// </summary>
        DataTable dt_head_invoice = new DataTable();
        /// <summary>
        /// Stays true until SamleFakPrompt_Load has filled the status list and bound the debitors,
        /// so status check changes made during setup do not reload the invoice list.
        /// </summary>
        bool loading = true;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SamleFakPrompt()
        {
            InitializeComponent();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Create initial statement
        /// </summary>
        private void SamleFakPrompt_Load(object sender, EventArgs e)
        {
            //populate the ordrestatus list
            OrdreStatus ordreStatus = new OrdreStatus();
            DataTable dt_ordre_status = new DataTable();
            // Each enum value becomes a row with at least ID and Description columns, which feed
            // the item key, text and Tag below.
            dt_ordre_status = SystemEnums.EnumToDataTable(ordreStatus.GetType());

            foreach (DataRow dr in dt_ordre_status.Rows)
            {
                // ID 5 is left out of the list entirely, so it can never be part of the status
                // filter.
                if (dr["ID"].ToString() != "5") //can't use Die
                {
                    UltraListViewItem item = lv_ordrestatus.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
                    // Tag holds the ID as text; lv_invoices_content later puts it into the Int32
                    // ID column of its filter table.
                    item.Tag = dr["ID"].ToString();
                    if (dr["ID"].ToString() == "4") //Færdigmeldt is default checked
                        item.CheckState = CheckState.Checked;
                    else
                        item.CheckState = CheckState.Unchecked;
                }
            }
            // Binding the debitors here selects the first one, which leads on into loading its
            // main invoices.
            cb_debitor_content();

            loading = false;
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Content for the cb_debitor
        /// </summary>
        private void cb_debitor_content()
        {
            // The old source is cleared before the new table is bound, so the combo rebuilds its
            // items from the fresh data.
            cb_debitor.DataSource = null;
            DataTable dt_debitors = DBSamleFakFunc.get_fak_tmp_debitors(1, false);

            cb_debitor.DataSource = dt_debitors;
            cb_debitor.DisplayMember = "Navn";
            cb_debitor.ValueMember = "FakKundeNr";
            // Selecting the first item changes the combo value, which runs cb_debitor_ValueChanged
            // and so cb_main_invoice_content; with no debitors, nothing is selected and the later
            // controls stay disabled.
            if (cb_debitor.Items.Count > 0)
            {
                ValueListItem valueListItem = cb_debitor.Items[0];
                cb_debitor.SelectedItem = valueListItem;
            }
        }

        /// <summary>
        /// Content for the cb_debitor
        /// </summary>
        private void cb_debitor_ValueChanged(object sender, EventArgs e)
        {
            // Any change of debitor drops the listed invoices and the chosen main invoice, and
            // disables submit until the user checks invoices again.
            lv_invoices.Items.Clear();
            main_invoice_id = "";
            Btn_submit.Enabled = false;
            if (string.IsNullOrEmpty(cb_debitor.Text))
            {
                debitor_no = "";
                debitor_name = "";
                cb_main_invoice.Enabled = false;
            }
            else
            {
                // Value is the FakKundeNr of the selected row, given by ValueMember in
                // cb_debitor_content.
                debitor_no = cb_debitor.Value.ToString();
                debitor_name = cb_debitor.Text;
                cb_main_invoice_content();
            }
        }


        /// <summary>
        /// Htm options for the grid cb_main_invoice
        /// </summary>
        private void cb_main_invoice_content()
        {
            // Reads cb_debitor.Value, so it runs only when the debitor combo has items.
            if (cb_debitor.Items.Count > 0)
            {
                cb_main_invoice.Enabled = true;
                cb_main_invoice.DataSource = null;
                dt_head_invoice = DBSamleFakFunc.get_deb_invoice_list(cb_debitor.Value.ToString());

                // Row selectors are switched on here even though the designer turns them off, so
                // they show once data is bound.
                cb_main_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                cb_main_invoice.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

                // Binding the table raises cb_main_invoice_InitializeLayout, which hides every
                // column but BilagsNr, Alfa1 and OrdreStatus.
                cb_main_invoice.SetDataBinding(dt_head_invoice, null);
                cb_main_invoice.DisplayMember = "BilagsNr";
                cb_main_invoice.ValueMember = "id";
            }
        }


        /// <summary>
        /// eventhandler for cb_main_invoice.ValueChanged
        /// </summary>
        private void cb_main_invoice_ValueChanged(object sender, EventArgs e)
        {
            // Setting the "Alle" box back to checked raises cb_all_CheckedChanged only if it was
            // unchecked, and the list is rebuilt right after in any case.
            cb_invoices_all.Checked = true; //reset til checked
            if (string.IsNullOrEmpty(cb_debitor.Text) || string.IsNullOrEmpty(cb_main_invoice.Text))
            {
                main_invoice_id = "";
                main_invoice_name = "";
                ugb_ordrestatus.Enabled = false;
                ugb_invoices.Enabled = false;
                lv_invoices.Enabled = false;
            }
            else
            {
                ugb_ordrestatus.Enabled = true;
                ugb_invoices.Enabled = true;
                // Value is the id column of the chosen row, while Text is its BilagsNr.
                main_invoice_id = cb_main_invoice.Value.ToString();
                lv_invoices_content("cb_main_invoice_ValueChanged");
            }

            // fill_lbl_infodata filters dt_head_invoice by this id, so it runs only once an id is
            // set.
            if (!string.IsNullOrEmpty(main_invoice_id))
                fill_lbl_infodata();

        }

        /// <summary>
        /// Fill the lv_invoices
        /// </summary>
        private void lv_invoices_content(string came_from)
        {
            // Collects the input state as the method goes, so a failure report shows how far it
            // got.
            string eventLog = "";
            if (cb_debitor.Value != null)
                eventLog += "cb_debitor.Value: " + Convert.ToString(cb_debitor.Value) + Environment.NewLine;
            else
                eventLog += "cb_debitor.Value: NULL" + Environment.NewLine;

            if (cb_main_invoice.Value != null)
                eventLog += "cb_main_invoice.Value: " + Convert.ToString(cb_main_invoice.Value) + Environment.NewLine;
            else
                eventLog += "cb_main_invoice.Value: NULL" + Environment.NewLine;

            try
            {
                // The list loads when either combo has a value; a null value is passed on as an
                // empty string by Convert.ToString.
                if (cb_debitor.Value != null || cb_main_invoice.Value != null)
                {
                    lv_invoices.Enabled = true;
                    lv_invoices.Items.Clear();

                    //create ordrestatus datatable for filter
                    DataTable dt_ordre_status = new DataTable();

                    dt_ordre_status.Columns.Add("ID", typeof(Int32));
                    dt_ordre_status.Columns.Add("Name", typeof(String));
                    dt_ordre_status.Columns.Add("Description", typeof(String));
                    foreach (UltraListViewItem ON_item in lv_ordrestatus.Items)
                    {
                        if (ON_item.CheckState == CheckState.Checked)
                            dt_ordre_status.Rows.Add(ON_item.Tag, "", ON_item.Text);
                    }

                    eventLog += "dt_ordre_status.Rows.Count: " + dt_ordre_status.Rows.Count + Environment.NewLine;

                    //get invoices
                    DataTable dt_invoices = DBSamleFakFunc.get_deb_sub_invoice_list(Convert.ToString(cb_debitor.Value), Convert.ToString(cb_main_invoice.Value), dt_ordre_status);

                    eventLog += "dt_invoices.Rows.Count: " + dt_invoices.Rows.Count + Environment.NewLine;

                    if (dt_invoices.Rows.Count > 0)
                    {
                        cb_invoices_all.Visible = true;
                        foreach (DataRow dr in dt_invoices.Rows)
                        {
                            bool bLocked = false;
                            // Locked is read as text, so "True" or "False" parse; DBNull or any
                            // other text leaves bLocked false and the invoice is selectable.
                            bool.TryParse(Convert.ToString(dr["Locked"]), out bLocked);

                            UltraListViewItem item = lv_invoices.Items.Add(Convert.ToString(dr["id"]), Convert.ToString(dr["BilagsNr"]));
                            item.SubItems["Text"].Value = Convert.ToString(dr["Alfa1"]);
                            item.SubItems["Total"].Value = Convert.ToString(dr["ialt"]);
                            item.SubItems["OrdreStatus"].Value = Convert.ToString(dr["OrdreStatus"]);

                            if (bLocked)
                            {
                                // Index 3 is the fourth sub-item column, which has an empty key
                                // and shows only the lock marker.
                                item.SubItems[3].Value = "LÅST";
                                // A locked item carries "locked" in Tag instead of its id; the
                                // check handlers test this marker to keep the item unchecked.
                                item.Tag = "locked";
                                item.CheckState = CheckState.Unchecked;
                                item.Enabled = false;
                            }
                            else
                            {
                                item.SubItems[3].Value = "";
                                item.Tag = Convert.ToString(dr["id"]);
                                // Unlocked invoices start checked, so by default every invoice
                                // that can be merged is selected.
                                item.CheckState = CheckState.Checked;
                                item.Enabled = true;
                            }
                        }
                    }
                    else
                        cb_invoices_all.Visible = false;

                }

            }
            catch (Exception ex)
            {
                // The timestamp has slashes and spaces turned into underscores and colons removed
                // before it is passed to the error log together with the form state.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SamleFakPrompt.cs lv_invoices_content (#lv_invoices_content)",
                    ex, (eventLog +
                    Environment.NewLine + "ugb_ordrestatus.Enabled: " + ugb_ordrestatus.Enabled +
                    Environment.NewLine + "dt_head_invoice.Rows.Count: " + dt_head_invoice.Rows.Count +
                    Environment.NewLine + "Btn_submit.Enabled: " + Btn_submit.Enabled +
                    Environment.NewLine + "lv_invoices.Items.Count: " + lv_invoices.Items.Count +
                    Environment.NewLine + "debitor_no: " + debitor_no +
                    Environment.NewLine + "debitor_name: " + debitor_name +
                    Environment.NewLine + "main_invoice_id: " + main_invoice_id +
                    Environment.NewLine + "main_invoice_name: " + main_invoice_name +
                    Environment.NewLine + "loading: " + loading + Environment.NewLine));
            }
        }


        /// <summary>
        /// Runs on each check change in the invoice list and rescans all items, so the submit
        /// button always matches the whole list.
        /// </summary>
        private void lv_invoices_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            bool chk_checked = false;
            if (!string.IsNullOrEmpty(main_invoice_id))
            {
                foreach (UltraListViewItem item in lv_invoices.Items)
                {
                    // A locked item is forced back to unchecked before it is counted, so it can
                    // never enable submit.
                    if (item.Tag.ToString() == "locked")
                        item.CheckState = CheckState.Unchecked;
                    if (item.CheckState == CheckState.Checked)
                        chk_checked = true;
                }
                Btn_submit.Enabled = chk_checked;
                fill_lbl_infodata();
            }
        }


        /// <summary>
        /// Applies the "Alle" box to every invoice and then resets locked items, so "check all"
        /// never selects a locked invoice.
        /// </summary>
        private void cb_all_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraListViewItem item in lv_invoices.Items)
            {
                if (cb_invoices_all.Checked)
                    item.CheckState = CheckState.Checked;
                else
                    item.CheckState = CheckState.Unchecked;

                if (item.Tag.ToString() == "locked")
                    item.CheckState = CheckState.Unchecked;
            }
        }


        private void Btn_submit_Click(object sender, EventArgs e)
        {
            // Set once an invoice has been handled, but not read after the loop.
            bool missingInvoice = true;
            foreach (UltraListViewItem item in lv_invoices.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    Int32 main_annex_no = 0;
                    // The main invoice number is parsed from the combo text, which shows BilagsNr;
                    // text that is not a whole number gives 0.
                    Int32.TryParse(cb_main_invoice.Text.ToString(), out main_annex_no);

                    Int32 annex_FakHvd_id = 0;
                    // Only unlocked items can be checked, so Tag here holds the invoice id set in
                    // lv_invoices_content.
                    Int32.TryParse(item.Tag.ToString(), out annex_FakHvd_id);

                    Int32 main_FakHvd_id = 0;
                    Int32.TryParse(cb_main_invoice.Value.ToString(), out main_FakHvd_id);

                    // The next free line number of the main invoice is fetched again for each
                    // invoice, after the lines moved for the one before. For example, if it
                    // returns 7, the empty text line goes in at 7 and the moved lines start at 8.
                    Int32 line_no = DBSalgsbilagFunc.GetNextLinieNr(main_FakHvd_id);
                    if (!Insert_empty_text_row(main_annex_no, line_no, main_FakHvd_id))
                    {
                        // Invoices handled before the failure stay merged; the form reloads so it
                        // shows the current state.
                        MessageBox.Show("Samlefaktura kunne ikke udføres.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cb_debitor_content();
                        cb_main_invoice_content();
                        lv_invoices_content("Btn_submit_Click");
                        return;
                    }
                    line_no++; //increment with 1
                    missingInvoice = false;

                    DBSamleFakFunc.move_faklin(main_annex_no, annex_FakHvd_id, main_FakHvd_id, line_no);
                    // Totals are recalculated after each move, so the main invoice is consistent
                    // even if a later invoice fails.
                    SalesFunc.calc_upd_fak_tmp_totals(main_FakHvd_id);

                }
            }
            // After every checked invoice is handled, the debitor, main-invoice and invoice lists
            // are all reloaded from the database.
            MessageBox.Show("Samlefaktura er udført.", "Status", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            cb_debitor_content();
            cb_main_invoice_content();
            lv_invoices_content("Btn_submit_Click");
        }


        private bool Insert_empty_text_row(int main_annex_no, int line_no, Int32 main_FakHvd_id)
        {
            bool rtn = false;
            try
            {

                using (db_conn conn = new db_conn())
                {

                    // The existing lines are read only to get the table schema; the rows are
                    // cleared at once, so only the new row is inserted.
                    DataTable dt_FakLin_tmp_sel = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(main_FakHvd_id, conn.da);
                    dt_FakLin_tmp_sel.TableName = "FAKLIN_TMP";
                    dt_FakLin_tmp_sel.Rows.Clear();
                    DataRow drFakLin_tmp_sel = dt_FakLin_tmp_sel.NewRow();

                    drFakLin_tmp_sel["Company"] = GlobalVar.ActiveId;
                    // The row is a placeholder with quantity 1 and every amount, price and VAT
                    // field at zero, so it adds nothing to the invoice totals.
                    drFakLin_tmp_sel["BilagsType"] = 4;
                    drFakLin_tmp_sel["BilagsNr"] = main_annex_no;
                    drFakLin_tmp_sel["LinieNr"] = line_no;
                    drFakLin_tmp_sel["LinieType"] = 0;
                    drFakLin_tmp_sel["LeveringsDato"] = DateTime.Now;
                    drFakLin_tmp_sel["VareNr"] = "";
                    drFakLin_tmp_sel["Betegnelse"] = "";
                    drFakLin_tmp_sel["VareMomsKode"] = System.DBNull.Value;
                    drFakLin_tmp_sel["VareGruppe"] = System.DBNull.Value;
                    drFakLin_tmp_sel["LagerKode"] = System.DBNull.Value;
                    drFakLin_tmp_sel["Varetype"] = System.DBNull.Value;
                    drFakLin_tmp_sel["VareSalgsFinansNr"] = System.DBNull.Value;
                    drFakLin_tmp_sel["VareForbrugFinansNr"] = System.DBNull.Value;
                    drFakLin_tmp_sel["LagerFinansNr"] = System.DBNull.Value;
                    drFakLin_tmp_sel["Antal"] = 1;
                    drFakLin_tmp_sel["LevAntal"] = 1;
                    drFakLin_tmp_sel["Pris"] = 0;
                    drFakLin_tmp_sel["PrisRV"] = 0;
                    drFakLin_tmp_sel["list_price"] = 0;
                    drFakLin_tmp_sel["VareKøbsPris"] = 0;
                    drFakLin_tmp_sel["Avance"] = 0;
                    drFakLin_tmp_sel["RabatPct"] = 0;
                    drFakLin_tmp_sel["ialt"] = 0;
                    drFakLin_tmp_sel["ialtRV"] = 0;
                    drFakLin_tmp_sel["Moms"] = 0;
                    drFakLin_tmp_sel["MomsRV"] = 0;
                    drFakLin_tmp_sel["MomsPct"] = 0;
                    drFakLin_tmp_sel["Enhed"] = "";
                    drFakLin_tmp_sel["VægtPrEnhed"] = 0.00m;
                    drFakLin_tmp_sel["Lokation"] = "";
                    drFakLin_tmp_sel["TransaktionsArt"] = "F"; // Faktura
                    drFakLin_tmp_sel["TransportMåde"] = "";
                    drFakLin_tmp_sel["Lager"] = "";
                    drFakLin_tmp_sel["BatchNr"] = 0;
                    drFakLin_tmp_sel["SnBnKode"] = 0;
                    drFakLin_tmp_sel["IntrastatLøbeNr"] = 0;
                    drFakLin_tmp_sel["AfgiftPrEnhed"] = 0.00m;
                    drFakLin_tmp_sel["AfgiftPrEnhedRV"] = 0.00m;
                    drFakLin_tmp_sel["AfgiftPrLine"] = 0.00m;
                    drFakLin_tmp_sel["AfgiftPrLineRV"] = 0.00m;
                    drFakLin_tmp_sel["EkspNr"] = "";
                    drFakLin_tmp_sel["StrTab"] = 0;
                    drFakLin_tmp_sel["StrKod"] = 0;
                    drFakLin_tmp_sel["HovedVareNr"] = "";
                    // The line is tied to the main invoice both by FakHvd_id and by the number and
                    // line number set above.
                    drFakLin_tmp_sel["FakHvd_id"] = main_FakHvd_id;
                    drFakLin_tmp_sel["came_from"] = "SO";
                    drFakLin_tmp_sel["c_date"] = DateTime.Now;
                    drFakLin_tmp_sel["c_by"] = GlobalVar._CurrentUserId;
                    drFakLin_tmp_sel["m_date"] = DateTime.Now;
                    drFakLin_tmp_sel["m_by"] = GlobalVar._CurrentUserId;
                    drFakLin_tmp_sel["line_type_more"] = 0;

                    dt_FakLin_tmp_sel.Rows.Add(drFakLin_tmp_sel);

                    // DoInsert returns the new line's id, or 0 where the insert failed.
                    Int32 ret = ToolLib.DbFunctionsAll.DoInsert(dt_FakLin_tmp_sel, 0, 1, true);
                    rtn = ret != 0;
                }

            }
            catch (Exception ex)
            {
                // Any exception while building or inserting the row is logged and the method
                // returns false, so Btn_submit_Click stops at that invoice.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SamleFakPrompt.cs Insert_empty_text_row (#Insert_empty_text_row)",
                    ex, "main_FakHvd_id: " + main_FakHvd_id + Environment.NewLine + "line_no: " + line_no + Environment.NewLine);
                rtn = false;
            }
            return rtn;
        }

        private void fill_lbl_infodata()
        {
            // invoice_count counts the checked items, while checked_count holds the total number
            // of listed items.
            int invoice_count = 0;
            int checked_count = lv_invoices.Items.Count;
            foreach (UltraListViewItem item in lv_invoices.Items)
            {
                if (item.CheckState == CheckState.Checked)
                    invoice_count++;
            }
            DataTable dt = new DataTable();
            DataView dv = new DataView(dt_head_invoice);

            // The filter is built as text, so main_invoice_id must be a number here. Rows[0] is
            // read without a check, so the method needs the chosen id to be present in
            // dt_head_invoice for the active company.
            dv.RowFilter = "Company = " + GlobalVar.ActiveId + " AND id = " + main_invoice_id + " ";
            dt = dv.ToTable();
            main_invoice_name = dt.Rows[0]["Alfa1"].ToString();

            lbl_data_debitor.Text = debitor_name + " (" + debitor_no + ") ";
            // "Bilagsnr" finds the BilagsNr column, since DataTable falls back to a
            // case-insensitive name match.
            lbl_data_main_invoice.Text = main_invoice_name + " (" + dt.Rows[0]["Bilagsnr"].ToString() + ")";
            // With 3 of 5 listed invoices checked, this reads "Der er valgt 3 faktura ud af 5".
            lbl_data_invoices.Text = "Der er valgt " + invoice_count + " faktura ud af " + checked_count;
        }

        private void cb_ordrestatus_all_CheckedChanged(object sender, EventArgs e)
        {
            // Each item change raises lv_ordrestatus_ItemCheckStateChanged, so the invoice list
            // can be reloaded once per status.
            foreach (UltraListViewItem item in lv_ordrestatus.Items)
            {
                if (cb_ordrestatus_all.Checked)
                    item.CheckState = CheckState.Checked;
                else
                    item.CheckState = CheckState.Unchecked;
            }
        }

        private void lv_ordrestatus_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // After setup, each status check change reloads the invoice list with the new filter
            // and resets the invoice checks.
            if (!loading)
                lv_invoices_content("lv_ordrestatus_ItemCheckStateChanged");
        }

        /// <summary>
        /// initial layout
        /// </summary>
        private void cb_main_invoice_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Starts at 0 and is raised before each visible column, so the three shown columns get
            // positions 1, 2 and 3.
            Int32 columnPosition = 0;
            UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, so only the three set up below are shown in the
            // drop-down.
            for (int idx = 0; idx <= band.Columns.Count - 1; idx++)
            {
                band.Columns[idx].Hidden = true;
                // Each column is also passed to GridFilter.@default.
                GridFilter.@default = band.Columns[idx];
            }


            columnPosition += 1;
            // These column names must be in the table bound in cb_main_invoice_content, since the
            // column indexer is used without a check.
            band.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            band.Columns["BilagsNr"].Width = 100;
            band.Columns["BilagsNr"].Header.VisiblePosition = columnPosition;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].CellActivation = Activation.NoEdit;
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;

            columnPosition += 1;
            band.Columns["Alfa1"].Header.Caption = "Ordre tekst";
            band.Columns["Alfa1"].Width = 250;
            band.Columns["Alfa1"].Header.VisiblePosition = columnPosition;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Alfa1"].CellActivation = Activation.NoEdit;
            band.Columns["Alfa1"].SortIndicator = SortIndicator.Ascending;

            columnPosition += 1;
            band.Columns["OrdreStatus"].Header.Caption = "Status";
            band.Columns["OrdreStatus"].Width = 100;
            band.Columns["OrdreStatus"].Header.VisiblePosition = columnPosition;
            band.Columns["OrdreStatus"].Hidden = false;
            band.Columns["OrdreStatus"].CellAppearance.TextHAlign = HAlign.Left;

            // Clicking a cell selects its whole row, and several rows can be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }




        #endregion
    }




}
