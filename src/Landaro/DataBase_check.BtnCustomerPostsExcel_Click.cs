/*
 * Button handlers on a database check form. Three of them export a grid (customer, supplier or
 * offset posts) to Excel. One swaps VAT types on tax codes, one fills three grids with inventory
 * transactions that have no matching temp line, and one numbers work order headers and ties them
 * to an invoice. The export handlers share the _runWaitForm field, and the query handler shares cn
 * and da, which DB_ToolBox.Open_DBConnection receives by reference. The Entity Framework handlers
 * each create their own context per click, with a connection string from EF_Tools.ChangeConnStr,
 * and dispose it when the using block ends.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Utilities.Loader;
using System.Collections.Generic;
using System.Diagnostics;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        #region btn events

        /// <summary>
        /// Shows a wait form and exports GridCustomerPosts through Grid_export.excel, which returns
        /// whether it succeeded and writes the chosen file path into output_filepath. On success
        /// the user is asked in Danish whether to open the file, and a Yes passes the path to
        /// Process.Start. On failure the loader text shows an error instead.
        /// </summary>
        private void BtnCustomerPostsExcel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            // output_filepath starts empty and is filled only through the ref argument; it is read
            // only when excel returns true.
            string output_filepath = "";
            if (Grid_export.excel(GridCustomerPosts, ref output_filepath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    Process.Start(output_filepath);
            }
            else
                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);

            // The wait form is closed and disposed after both branches; the next export click
            // replaces the shared _runWaitForm field with a new instance.
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Same flow as the customer export, applied to GridSupplierPosts.
        /// </summary>
        private void BtnSupplierPostsExcel_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string output_filepath = "";
            if (Grid_export.excel(GridSupplierPosts, ref output_filepath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    Process.Start(output_filepath);
            }
            else
                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);

            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Same flow as the customer export, applied to GridOffsetList.
        /// </summary>
        private void BtnOffsetList_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

            string output_filepath = "";
            if (Grid_export.excel(GridOffsetList, ref output_filepath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    Process.Start(output_filepath);
            }
            else
                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);

            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Passes the work to UpdInvoiceVatOnLines on _temp_code; nothing on this form is read or
        /// changed first.
        /// </summary>
        private void ultraButton43_Click(object sender, EventArgs e)
        {
            _temp_code.UpdInvoiceVatOnLines();
        }

        /// <summary>
        /// Swaps vat_type 1 and 2 on tax codes. This applies across every company when
        /// Cbx_VatUpdAllCompanies is checked, and otherwise only for the company chosen in
        /// CB_VatCodeCompany. The in-memory VAT code list is reloaded afterwards.
        /// </summary>
        private void ultraButton44_Click(object sender, EventArgs e)
        {
            if (Cbx_VatUpdAllCompanies.Checked)
            {
                using (LandaroFinanceEntities ContextA = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // Rows with vat_type 0 are excluded by the query. Rows with any other value
                    // besides 1 or 2 are loaded but left unchanged by the loop; for example types
                    // 1, 2 and 3 become 2, 1 and 3.
                    List<tax_code> TaxcodeList = ContextA.tax_code.Where(w => w.vat_type != 0).ToList();

                    foreach (tax_code WoItem in TaxcodeList)
                    {
                        // The else-if matters: two separate ifs would turn a 1 into 2 and then
                        // straight back into 1.
                        if (WoItem.vat_type == 1)
                            WoItem.vat_type = 2;
                        else if (WoItem.vat_type == 2)
                            WoItem.vat_type = 1;

                        // SaveChanges runs inside the loop, so each row is written as soon as it
                        // is flipped, and rows already saved stay flipped if a later save throws.
                        ContextA.SaveChanges();
                    }
                }
            }
            else
            {
                // Company stays 0 when the combo has no value or its value does not parse as an
                // integer, and then no tax code is touched.
                int Company = 0;
                if (CB_VatCodeCompany.Value != null)
                    int.TryParse(Convert.ToString(CB_VatCodeCompany.Value), out Company);

                if (Company > 0)
                {
                    using (LandaroFinanceEntities ContextA = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                    {
                        List<tax_code> TaxcodeList = ContextA.tax_code.Where(w => w.Company == Company && w.vat_type != 0).ToList();

                        foreach (tax_code WoItem in TaxcodeList)
                        {
                            if (WoItem.vat_type == 1)
                                WoItem.vat_type = 2;
                            else if (WoItem.vat_type == 2)
                                WoItem.vat_type = 1;

                            ContextA.SaveChanges();
                        }
                    }
                }
            }

            // Runs on every path, including when no company was chosen, so the cached VAT code
            // list is reloaded after any swap.
            Landaro.Functions.UpdInMemoryLists.upd_VatCodeList(true);
        }

        /// <summary>
        /// Fills three grids with InvenTransactions rows of the active company that have no
        /// matching temp line row. Each query left-joins a temp table on company, annex_no against
        /// BilagsNr, item number and identification id, and keeps only rows where the joined VareNr
        /// is null. The three blocks run one after another on the shared cn and da.
        /// </summary>
        private void ultraButton45_Click(object sender, EventArgs e)
        {
            // Checks line_action 0 with line_status 7, 11 and 22 to 26 against OPGLIN_TMP, ordered
            // by annex_no and then id. AND binds tighter than OR, so each OR branch repeats the
            // company test to keep every branch limited to GlobalVar.ActiveId.
            string sSQL = "SELECT OPGLIN_TMP.VareNr, OPGLIN_TMP.identification_id AS OPGLIN_TMP_identification_id, InvenTransactions.identification_id AS Inven_identification_id, InvenTransactions.line_action," +
            " InvenTransactions.line_status, InvenTransactions.id, InvenTransactions.Company, InvenTransactions.trans_date, InvenTransactions.item_number, InvenTransactions.posting_text, InvenTransactions.location_id, InvenTransactions.line_type, InvenTransactions.annex_no," +
            " InvenTransactions.currency, InvenTransactions.exchange_rate, InvenTransactions.quantity, InvenTransactions.dimension, InvenTransactions.serial_number, InvenTransactions.batch_number, InvenTransactions.closed, InvenTransactions.cost_price," +
            " InvenTransactions.sales_price, InvenTransactions.sales_price_rv, InvenTransactions.amount_total, InvenTransactions.amount_total_rv, InvenTransactions.vat_code, InvenTransactions.vat_amount, InvenTransactions.vat_amount_rv, InvenTransactions.line_discount," +
            " InvenTransactions.bottom_discount, InvenTransactions.account, InvenTransactions.account_name, InvenTransactions.trans_akt, InvenTransactions.c_date, InvenTransactions.c_by, InvenTransactions.m_date, InvenTransactions.m_by, InvenTransactions.tax_code," +
            " InvenTransactions.order_status" +
            " FROM InvenTransactions LEFT OUTER JOIN" +
                    " OPGLIN_TMP ON InvenTransactions.Company = OPGLIN_TMP.Company AND InvenTransactions.annex_no = OPGLIN_TMP.BilagsNr AND InvenTransactions.item_number = OPGLIN_TMP.VareNr AND InvenTransactions.identification_id = OPGLIN_TMP.identification_id" +
            " WHERE ((InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 7) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 11) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 22) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 23) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 24) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 25) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 26) AND (OPGLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + "))" +
			" ORDER BY annex_no, InvenTransactions.id";

            // cn and da are passed by reference and reused. Clearing the parameters and replacing
            // the command text keeps anything left on the shared adapter out of this query.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_debitor_Click01");
            // The table name must equal the DataMember set on the grid below, or the grid binds to
            // nothing.
            DataTable allTables = new DataTable("OPGLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sSQL;
            da.Fill(allTables);
            DataSet ds = new DataSet();
            ds.Tables.Add(allTables);
            // AcceptChanges marks the freshly filled rows as unchanged, so the bound grid starts
            // with no pending edits.
            ds.AcceptChanges();
            GridLagerPost01.DataSource = ds;
            GridLagerPost01.DataMember = "OPGLIN_TMP";
            Dispose();

            // FAKLIN_TMP

            string sSQL2 = "SELECT FAKLIN_TMP.VareNr, FAKLIN_TMP.identification_id AS FAKLIN_TMP_identification_id, InvenTransactions.identification_id AS Inven_identification_id, InvenTransactions.line_action, InvenTransactions.line_status, InvenTransactions.id, InvenTransactions.Company, InvenTransactions.trans_date, InvenTransactions.item_number, InvenTransactions.posting_text, InvenTransactions.location_id, InvenTransactions.line_type, InvenTransactions.annex_no, InvenTransactions.currency, InvenTransactions.exchange_rate, InvenTransactions.quantity, InvenTransactions.dimension, InvenTransactions.serial_number, InvenTransactions.batch_number, InvenTransactions.closed," +
            " InvenTransactions.cost_price, InvenTransactions.sales_price, InvenTransactions.sales_price_rv, InvenTransactions.amount_total, InvenTransactions.amount_total_rv, InvenTransactions.vat_code, InvenTransactions.vat_amount, InvenTransactions.vat_amount_rv, InvenTransactions.line_discount, InvenTransactions.bottom_discount, InvenTransactions.account, InvenTransactions.account_name, InvenTransactions.trans_akt, InvenTransactions.c_date, InvenTransactions.c_by, InvenTransactions.m_date, InvenTransactions.m_by, InvenTransactions.tax_code, InvenTransactions.order_status" +
            " FROM InvenTransactions LEFT OUTER JOIN" +
                    " FAKLIN_TMP ON InvenTransactions.Company = FAKLIN_TMP.Company AND InvenTransactions.annex_no = FAKLIN_TMP.BilagsNr AND InvenTransactions.item_number = FAKLIN_TMP.VareNr AND InvenTransactions.identification_id = FAKLIN_TMP.identification_id" +
			" WHERE ((InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 12) AND (FAKLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 13) AND (FAKLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 14) AND (FAKLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 15) AND (FAKLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                   " OR (InvenTransactions.line_action = 0) AND (InvenTransactions.line_status = 16) AND (FAKLIN_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + "))" +
			" ORDER BY InvenTransactions.id";

            // Runs the second query: line_action 0 with line_status 12 to 16, checked against
            // FAKLIN_TMP and ordered by id. It is bound to GridLagerPost02 through the FAKLIN_TMP
            // table name.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_debitor_Click02");
            DataTable allTables2 = new DataTable("FAKLIN_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sSQL2;
            da.Fill(allTables2);
            DataSet ds2 = new DataSet();
            ds2.Tables.Add(allTables2);
            ds2.AcceptChanges();
            GridLagerPost02.DataSource = ds2;
            GridLagerPost02.DataMember = "FAKLIN_TMP";
            Dispose();

            // PurchLine_TMP

            string sSQL3 = "SELECT PurchLine_TMP.VareNr, PurchLine_TMP.identification_id AS PurchLine_TMP_identification_id, InvenTransactions.identification_id AS Inven_identification_id, InvenTransactions.line_action, InvenTransactions.line_status, InvenTransactions.id, InvenTransactions.Company, InvenTransactions.trans_date, InvenTransactions.item_number, InvenTransactions.posting_text, InvenTransactions.location_id, InvenTransactions.line_type, InvenTransactions.annex_no, InvenTransactions.currency, InvenTransactions.exchange_rate, InvenTransactions.quantity, InvenTransactions.dimension, InvenTransactions.serial_number, InvenTransactions.batch_number, InvenTransactions.closed," +
            " InvenTransactions.cost_price, InvenTransactions.sales_price, InvenTransactions.sales_price_rv, InvenTransactions.amount_total, InvenTransactions.amount_total_rv, InvenTransactions.vat_code, InvenTransactions.vat_amount, InvenTransactions.vat_amount_rv, InvenTransactions.line_discount, InvenTransactions.bottom_discount, InvenTransactions.account, InvenTransactions.account_name, InvenTransactions.trans_akt, InvenTransactions.c_date, InvenTransactions.c_by, InvenTransactions.m_date, InvenTransactions.m_by, InvenTransactions.tax_code, InvenTransactions.order_status" +
			" FROM InvenTransactions LEFT OUTER JOIN" +
                    " PurchLine_TMP ON InvenTransactions.Company = PurchLine_TMP.Company AND InvenTransactions.annex_no = PurchLine_TMP.BilagsNr AND InvenTransactions.item_number = PurchLine_TMP.VareNr AND InvenTransactions.identification_id = PurchLine_TMP.identification_id" +
			" WHERE (InvenTransactions.line_action = 1) AND (InvenTransactions.line_status = 17) AND (PurchLine_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                    " OR (InvenTransactions.line_action = 1) AND (InvenTransactions.line_status = 18) AND (PurchLine_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                    " OR (InvenTransactions.line_action = 1) AND (InvenTransactions.line_status = 19) AND (PurchLine_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                    " OR (InvenTransactions.line_action = 1) AND (InvenTransactions.line_status = 20) AND (PurchLine_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
                    " OR (InvenTransactions.line_action = 1) AND (InvenTransactions.line_status = 21) AND (PurchLine_TMP.VareNr IS NULL) AND (InvenTransactions.Company = " + GlobalVar.ActiveId + ")" +
			" ORDER BY InvenTransactions.id";

            // Runs the purchase query: line_action 1 with line_status 17 to 21, checked against
            // PurchLine_TMP. Its WHERE lacks the outer parentheses of the other two, but each OR
            // branch carries all of its own conditions, so the rows selected are the same form of
            // filter.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DataBase_check.cs btn_debitor_Click03");
            DataTable allTables3 = new DataTable("PurchLine_TMP");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sSQL3;
            da.Fill(allTables3);
            DataSet ds3 = new DataSet();
            ds3.Tables.Add(allTables3);
            ds3.AcceptChanges();
            GridLagerPost03.DataSource = ds3;
            GridLagerPost03.DataMember = "PurchLine_TMP";
            Dispose();
        }

        /// <summary>
        /// Gives a document number to work order headers of the active company that still have
        /// BilagsNr 0, then looks for an invoice mentioning that number. The archived invoice
        /// tables are searched first and the temp invoice tables second. When an invoice head is
        /// found, the header is updated from it, its total is recalculated and the context is
        /// saved.
        /// </summary>
        private void ultraButton46_Click(object sender, EventArgs e)
        {
            using (LandaroStdDirectoriesEntities ContextStd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Only headers with BilagsNr exactly 0 are picked up; headers with a negative
                // number are not.
                List<OPGHVD> WoHeaderList = ContextStd.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == 0).ToList();

                if (WoHeaderList.Any())
                {
                    foreach (OPGHVD WoItem in WoHeaderList)
                    {
                        bool found = false;

                        // Headers with no lines are skipped entirely and keep BilagsNr 0.
                        List<OPGLIN> WoLineList = ContextStd.OPGLIN.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == WoItem.Id).ToList();

                        if (WoLineList.Any())
                        {
                            // The first line's number stands for the whole order. When that number
                            // is already positive, the header's own BilagsNr is not set here; the
                            // number is only passed on to the update helper.
                            int WoBilagsnr = WoLineList[0].BilagsNr;

                            if (WoBilagsnr <= 0)
                            {
                                // Draws the next number from the series named Arbejdsordre. The
                                // header and every line get that same number and are saved before
                                // the invoice search starts.
                                WoBilagsnr = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No("Arbejdsordre", "Arbejdsordre");

                                WoItem.BilagsNr = WoBilagsnr;

                                foreach (OPGLIN WoLineItem in WoLineList)
                                {
                                    WoLineItem.BilagsNr = WoBilagsnr;
                                }

                                ContextStd.SaveChanges();
                            }

                            // Guards against a series call that yields zero or less, which skips
                            // the invoice search for this header.
                            if (WoBilagsnr > 0)
                            {
                                string InvoicePostingText = "(Bilag 0)";
                                // The header search looks for Alfa1 containing this text as a
                                // substring; for example, number 57 gives "Arbejdsordre 57".
                                string InvoiceContainText = "Arbejdsordre " + WoBilagsnr.ToString();
                                // The line search looks for Betegnelse containing this text; for
                                // example, number 57 gives "ARBEJDSORDRENR: 57".
                                string InvoiceLineContainText = "ARBEJDSORDRENR: " + WoBilagsnr.ToString();

                                // Both dates default to the current time and are replaced only
                                // when a following invoice line with a delivery date is found.
                                DateTime invd = DateTime.Now;
                                DateTime leve = DateTime.Now;


                                // Først prøver vi med Komprimeret hvis fundet i faktura komprimeret ellers aktuel faktura
                                if (!found)
                                {
                                    // found is reset for each header, so this archived-table block
                                    // always runs. The temp-table block below runs only when no
                                    // archived head was found.
                                    FAKLIN InvoiceLine = ContextStd.FAKLIN.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.LinieType == 0 && w.Betegnelse.Contains(InvoiceLineContainText));
                                    FAKHVD InvoiceHead = null;
                                    if (InvoiceLine != null)
                                    {
                                        // The row whose id is one higher than the matching line
                                        // supplies the delivery date for both invd and leve; for
                                        // example, a match on id 400 reads the date from id 401,
                                        // and a null date keeps the current time.
                                        FAKLIN InvoiceLineDateGet = ContextStd.FAKLIN.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == InvoiceLine.id + 1);
                                        if (InvoiceLineDateGet != null)
                                        {
                                            invd = InvoiceLineDateGet.LeveringsDato ?? DateTime.Now;
                                            leve = InvoiceLineDateGet.LeveringsDato ?? DateTime.Now;
                                        }

                                        // A null FakHvd_id becomes 0 and leaves InvoiceHead null.
                                        // When a line matches, the Alfa1 header search is not
                                        // tried as a fallback.
                                        int InvoiceId = InvoiceLine.FakHvd_id ?? 0;
                                        if (InvoiceId > 0)
                                        {
                                            InvoiceHead = ContextStd.FAKHVD.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == InvoiceId);
                                        }
                                    }
                                    else
                                    {
                                        // The header is searched by its Alfa1 text only when no
                                        // invoice line matched.
                                        InvoiceHead = ContextStd.FAKHVD.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Alfa1.Contains(InvoiceContainText));
                                    }
                                    if (InvoiceHead != null)
                                    {
                                        // The header update, total calculation and save run only
                                        // once an invoice head is found; the save writes the
                                        // changes made to WoItem through this context.
                                        UpdWoArchiveHeaderFromInvoiceHeader(WoBilagsnr, InvoiceHead, WoItem, InvoicePostingText, invd, leve);
                                        CalcAndUpdateFakTotal(WoItem);
                                        ContextStd.SaveChanges();

                                        found = true;
                                    }
                                }

                                // Så prøver vi med aktuel faktura hvis vi ikke har fundet noget i komprimeret
                                if (!found)
                                {
                                    // Repeats the same search against FAKLIN_TMP and FAKHVD_TMP,
                                    // with the same id-plus-one date lookup and the same Alfa1
                                    // fallback.
                                    FAKLIN_TMP InvoiceLineTMP = ContextStd.FAKLIN_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.LinieType == 0 && w.Betegnelse.Contains(InvoiceLineContainText));
                                    FAKHVD_TMP InvoiceHeadTMP = null;
                                    if (InvoiceLineTMP != null)
                                    {
                                        FAKLIN_TMP InvoiceLineDateGetTMP = ContextStd.FAKLIN_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == InvoiceLineTMP.id + 1);
                                        if (InvoiceLineDateGetTMP != null)
                                        {
                                            invd = InvoiceLineDateGetTMP.LeveringsDato ?? DateTime.Now;
                                            leve = InvoiceLineDateGetTMP.LeveringsDato ?? DateTime.Now;
                                        }
                                        int InvoiceId = InvoiceLineTMP.FakHvd_id ?? 0;
                                        if (InvoiceId > 0)
                                        {
                                            InvoiceHeadTMP = ContextStd.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == InvoiceId);
                                        }
                                    }
                                    else
                                    {
                                        InvoiceHeadTMP = ContextStd.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.Alfa1.Contains(InvoiceContainText));
                                    }
                                    if (InvoiceHeadTMP != null)
                                    {
                                        // Uses the TMP variant of the header update, then the same
                                        // total calculation and save, and marks the header as
                                        // found.
                                        UpdWoArchiveHeaderFromInvoiceHeaderTMP(WoBilagsnr, InvoiceHeadTMP, WoItem, InvoicePostingText, invd, leve);
                                        CalcAndUpdateFakTotal(WoItem);
                                        ContextStd.SaveChanges();

                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
