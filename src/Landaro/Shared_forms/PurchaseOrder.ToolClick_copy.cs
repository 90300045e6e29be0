/*
 * Copies an archived purchase voucher, picked in the GridOrders grid, into a new voucher with a
 * fresh number from the purchase number series. After the user confirms the CopyInvoice dialog,
 * the header row is read, adjusted and inserted through DoInsert. DoInsert's return value then
 * links every copied line through Hvd_id, so the header must be written before the lines. Each
 * line is rewritten in memory: stocked products get inventory transactions, finance-account lines
 * get VAT recomputed, and the whole set is written to PurchLine_TMP in one SqlBulkCopy. Copy type
 * "0" makes a straight copy dated now, while "1" reverses the sign of totals and quantities and
 * renumbers the lines. Progress runs through the shared _runWaitForm field, and copied stocked
 * products are appended to the global GlobalVar.ProductToUpdInventory list.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.NavigationStructure;
using Landaro.Functions;
using Infragistics.Win.UltraWinTree;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using System.Collections.Generic;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using tax_code = Landaro.Utilities.EF.tax_code;
namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// conn supplies the data adapter for the creditor lookup and the adapter and connection
        /// for the inventory transactions. The header insert does not take it, and the bulk copy of
        /// lines opens its own connection from GlobalVar.ConnectionString.
        /// </summary>
        private void ToolClick_copy(db_conn conn)
        {
            // Without an active data row nothing happens and no message is shown.
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
            {
                // Copying runs only in the archive view; the else branch at the end gives the user
                // a notice instead.
                if (IsArchive)
                {
                    int BilagsType = 0;
                    int BilagsNr = 0;
                    int id = 0;

                    if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                    {
                        // All three cells must parse as integers. If any fails, for example an
                        // empty cell whose DBNull value turns into an empty string, the method
                        // ends without a message. id is the key of the source header and is used
                        // to fetch both the header and its lines.
                        if (int.TryParse(GridOrders.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType) &&
                            int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr) &&
                            int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out id)
                            )
                        {
                            // The dialog is prepared before it is shown: the title and the note
                            // carry the source number, and the text-line option starts unchecked.
                            // The supplier-number option is shown and checked, so KreBilagsNr is
                            // kept unless the user unticks it.
                            Landaro.Functions.CopyInvoice copyInvoice = new Landaro.Functions.CopyInvoice();
                            copyInvoice.Text = "Kopier bilag " + BilagsNr.ToString();
                            copyInvoice.CbTextLineInfo.Checked = false;
                            copyInvoice.tbNotat.Text = "Bilag nummer " + BilagsNr.ToString();
                            copyInvoice.CbSupplierNo.Visible = true;
                            copyInvoice.CbSupplierNo.Checked = true;
                            // The status the user then picks in CbInvoiceStatus is written to the
                            // copy's OrdreStatus (its text) and OrdreStatus_id (its value).
                            copyInvoice.SetInvoiceStatus = FromModul.from_purch_invoice;

                            // Any result other than OK leaves everything untouched: no number is
                            // drawn and no wait form is shown.
                            if (copyInvoice.ShowDialog() == DialogResult.OK)
                            {

                                DataColumn dataColumn = new DataColumn("Locked");
                                dataColumn.DataType = typeof(bool);
                                dataColumn.DefaultValue = false;

                                DataColumn dataColumn2 = new DataColumn("LockedBy");
                                dataColumn2.DataType = typeof(string);
                                dataColumn2.DefaultValue = "";

                                DataTable dt_pur;
                                DataTable dt_pur_lines;
                                int Hvid = 0;
                                // The new voucher number is drawn here, before the copy type is
                                // examined, so it is fetched for every confirmed dialog. The same
                                // number goes on the header, every line and the success popup.
                                int copyBilagsNr = BookingFuncs.NummerSerie_Next_No("Købsordre", "Køb");
                                int copyBilagsType = 4; //faktura

                                // The wait form lives in the _runWaitForm field because
                                // set_counter receives it by ref. It is closed and disposed once
                                // the switch finishes.
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Kopier.. [ Købsordre ]..");
                                // counter feeds the progress text. Only one case runs, so it
                                // counts the lines of that case, including an added text line.
                                int counter = 0;
                                // copied turns true only after WriteToServer returns, so the
                                // success popup appears only when the lines reached the database.
                                bool copied = false;

                                // Only the values "0" and "1" do any work; any other value writes
                                // nothing, and the success popup below is then not shown.
                                switch (copyInvoice.CbCopyType.Value.ToString())
                                {
                                    // Copy type "0": a straight copy with the original signs and
                                    // fresh dates.
                                    case "0":
                                        {
                                            dt_pur = new DataTable();

                                            if (IsArchive)
                                            {
                                                // Only the first row of the returned header table is
                                                // used; if the query returns no row, Rows[0] throws
                                                // and nothing is inserted.
                                                dt_pur = DBPurchFunc.GetPurchTable_ById(id);
                                            }

                                            if (!IsArchive)
                                                dt_pur = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(id);

                                            // Removing these columns keeps them out of the table
                                            // handed to DoInsert. Remove throws an
                                            // ArgumentException for an absent column, so the query
                                            // must return all four.
                                            dt_pur.Columns.Remove("TransAkt");
                                            dt_pur.Columns.Remove("c_by");
                                            dt_pur.Columns.Remove("c_date");
                                            dt_pur.Columns.Remove("unique_guid");
                                            // The copy always becomes type 4 with the freshly
                                            // drawn number, whatever type the source had.
                                            dt_pur.Rows[0]["Bilagstype"] = copyBilagsType;
                                            dt_pur.Rows[0]["BilagsNr"] = copyBilagsNr;
                                            // In the straight copy all three dates are set to the
                                            // current date and time; the reversed copy keeps the
                                            // source dates.
                                            dt_pur.Rows[0]["BilagsDato"] = DateTime.Now;
                                            dt_pur.Rows[0]["ForfaldsDato"] = DateTime.Now;
                                            dt_pur.Rows[0]["LeveringsDato"] = DateTime.Now;
                                            dt_pur.Rows[0]["OrdreStatus"] = DBNull.Value;
                                            // Alfa1 records the source number, so source 1052
                                            // gives "Kopi af 1052".
                                            dt_pur.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr.ToString();

                                            // KreBilagsNr is blanked only when the user unticked
                                            // the supplier-number option; otherwise the source
                                            // value stays.
                                            if (!copyInvoice.CbSupplierNo.Checked)
                                                dt_pur.Rows[0]["KreBilagsNr"] = "";

                                            // The status chosen in the dialog replaces the null
                                            // set above, storing both the display text and the
                                            // underlying value.
                                            dt_pur.Rows[0]["OrdreStatus"] = copyInvoice.CbInvoiceStatus.Text;
                                            dt_pur.Rows[0]["OrdreStatus_id"] = copyInvoice.CbInvoiceStatus.Value;
                                            dt_pur.Rows[0]["added_from"] = 0;
                                            dt_pur.Rows[0]["IsPrinted"] = false;

                                            // A missing VAT code is filled from the creditor whose
                                            // number matches FakKundeNr. Exactly one match
                                            // supplies its MomsKode; no match or several matches
                                            // fall back to code 1.
                                            if (dt_pur.Rows[0]["MomsKode"] == DBNull.Value)
                                            {
                                                DataTable creditor = db_creditor_func.get_creditor_by_no(dt_pur.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                                if (creditor.Rows.Count == 1)
                                                {
                                                    dt_pur.Rows[0]["MomsKode"] = creditor.Rows[0]["MomsKode"];
                                                }
                                                else
                                                {
                                                    dt_pur.Rows[0]["MomsKode"] = 1;
                                                }
                                            }

                                            // The returned header table must contain Locked and
                                            // LockedBy; the copy starts unlocked with no owner.
                                            dt_pur.Rows[0]["Locked"] = false;
                                            dt_pur.Rows[0]["LockedBy"] = "";
                                            // The header is directed to PurchTable_TMP by table
                                            // name. DoInsert's return value becomes Hvid, the key
                                            // every copied line stores in Hvd_id.
                                            dt_pur.TableName = "PurchTable_TMP";
                                            Hvid = ToolLib.DbFunctionsAll.DoInsert(dt_pur, 0, 1, true);

                                            dt_pur_lines = new DataTable();

                                            if (IsArchive)
                                            {

                                                // Lines are fetched by the source header id, not by
                                                // voucher number.
                                                dt_pur_lines = DBPurchFunc.GetPurchLine_ByPurchTableId(id);
                                            }
                                            else
                                            {
                                                if (!IsArchive)
                                                {
                                                    dt_pur_lines = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(id);
                                                }
                                            }

                                            // This name is also the SqlBulkCopy destination. The
                                            // bulk-copy column mappings are built from the columns
                                            // left after these removals, so each removed column is
                                            // simply not sent.
                                            dt_pur_lines.TableName = "PurchLine_TMP";
                                            dt_pur_lines.Columns.Remove("TransAkt");
                                            dt_pur_lines.Columns.Remove("c_by");
                                            dt_pur_lines.Columns.Remove("c_date");
                                            dt_pur_lines.Columns.Remove("unique_guid");
                                            dt_pur_lines.Columns.Remove("line_action");


                                            DataRow newRow;
                                            // The optional text line is appended after the source
                                            // lines with LinieNr -1 and LinieType 0, and it passes
                                            // through the loop below like any other row. With an
                                            // empty note it reads "Kopi af" followed by the source
                                            // number, and both Avance and list_price start at 0.
                                            if (copyInvoice.CbTextLineInfo.Checked)
                                            {
                                                newRow = dt_pur_lines.NewRow();
                                                newRow["Company"] = GlobalVar.ActiveId;
                                                newRow["BilagsType"] = copyBilagsType;
                                                newRow["BilagsNr"] = copyBilagsNr;
                                                newRow["LinieNr"] = -1;
                                                newRow["LinieType"] = 0;
                                                newRow["Betegnelse"] = copyInvoice.tbNotat.Text != "" ? copyInvoice.tbNotat.Text : "Kopi af " + BilagsNr.ToString();
                                                newRow["antal"] = 1;
                                                newRow["LeveringsDato"] = DateTime.Now;
                                                newRow["TransaktionsArt"] = "F";
                                                newRow["Hvd_id"] = Hvid;
                                                newRow["Avance"] = 0.00M;
                                                newRow["list_price"] = 0.00M;
                                                dt_pur_lines.Rows.Add(newRow);
                                            }

                                            // Collects each stocked product number once per copy;
                                            // the list is appended to
                                            // GlobalVar.ProductToUpdInventory after the loop.
                                            List<string> ProductsToUpdate = new List<string>();
                                            foreach (DataRow dr in dt_pur_lines.Rows)
                                            {
                                                // Progress shows the running position against the
                                                // total row count, for example 3 of 7.
                                                wait_form.set_counter(++counter, dt_pur_lines.Rows.Count, ref _runWaitForm, "Opretter linjer:", "");

                                                // A null quantity is taken as 0; the cast expects
                                                // the antal column to hold decimal values.
                                                decimal antal = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] : 0;

                                                dr["Bilagstype"] = copyBilagsType;
                                                dr["BilagsNr"] = copyBilagsNr;
                                                // Ordered, delivered, remaining and temporary
                                                // delivered quantities all start at the full line
                                                // quantity, while invoiced and packing-slip
                                                // quantities start at 0. For example, antal 5 gives
                                                // 5 for each of the first four and 0 for the other
                                                // two.
                                                dr["OrdreAntal"] = antal;
                                                dr["LevAntal"] = antal;
                                                dr["RestAntal"] = antal;
                                                dr["FakAntal"] = 0;
                                                dr["FlgseddelAntal"] = 0;
                                                dr["LevAntal_tmp"] = antal;
                                                // Hvd_id points every line, the text line included,
                                                // at the header just inserted.
                                                dr["Hvd_id"] = Hvid;

                                                if (copyInvoice.CbSerieNo.CheckState != CheckState.Checked)
                                                    dr["serial_number"] = "";

                                                if (copyInvoice.CbBatchNo.CheckState != CheckState.Checked)
                                                    dr["batch_number"] = "";

                                                dr["serial_number"] = "";
                                                dr["batch_number"] = "";

                                                decimal Avance = 0.0M;
                                                // Avance and list_price are normalised. A null value
                                                // turns into an empty string, fails to parse and is
                                                // stored as 0, while a value such as 12.50
                                                // round-trips unchanged.
                                                decimal.TryParse(dr["Avance"].ToString(), out Avance);
                                                dr["Avance"] = Avance;

                                                decimal list_price = 0.0M;
                                                decimal.TryParse(dr["list_price"].ToString(), out list_price);
                                                dr["list_price"] = list_price;

                                                decimal Ialt;
                                                // Ialt, LinieType and tax_code are read leniently;
                                                // anything that does not parse becomes 0, so a line
                                                // without a tax_code is handled as code 0.
                                                decimal.TryParse(Convert.ToString(dr["Ialt"]), out Ialt);
                                                int LinieType;
                                                int.TryParse(Convert.ToString(dr["LinieType"]), out LinieType);
                                                int tax_code;
                                                int.TryParse(Convert.ToString(dr["tax_code"]), out tax_code);

                                                string KodeNr = Convert.ToString(dr["VareNr"]);
                                                // Product lines with a product number may create an
                                                // inventory transaction. Any exception is reported
                                                // for that product, and the loop goes on with the
                                                // next line.
                                                if (LinieType == (int)TransactionTypes.Produkt)
                                                {
                                                    try
                                                    {
                                                        if (!String.IsNullOrEmpty(KodeNr))
                                                        {
                                                            string sVareNr = KodeNr;
                                                            // An unknown product leaves the stock code at 0, and
                                                            // that value then decides whether the line counts as
                                                            // stocked.
                                                            var prod = ProductTools.GetStaticProduct(sVareNr);

                                                            int iLagerkode = 0;
                                                            if (prod != null)
                                                                int.TryParse(Convert.ToString(prod.Lagerkode), out iLagerkode);

                                                            // The stock code is cast straight to Lagerkoder. The
                                                            // inner switch has only the Produkt case, matching
                                                            // the outer test, so its body runs for every line
                                                            // that gets here.
                                                            Lagerkoder lg = (Lagerkoder)iLagerkode;
                                                            bool isDebitor = true;
                                                            long inven_line_id = 0;

                                                            switch (LinieType)
                                                            {
                                                                case (int)TransactionTypes.Produkt:
                                                                    {
                                                                        // Only products whose stock code is Lagerfort or
                                                                        // StockedItem get a transaction; for the others
                                                                        // inven_line_id stays 0.
                                                                        if (lg == Lagerkoder.Lagerfort || lg == Lagerkoder.StockedItem)
                                                                        {

                                                                            order_processing tmp_order_process = 0;
                                                                            inven_line_id = 0;
                                                                            decimal BundGrpRabat;
                                                                            // The header's BundRabatPct (0 if null or
                                                                            // unparsable) is passed along with its FakKundeNr,
                                                                            // its FakKundeNavn and the line row itself.
                                                                            decimal.TryParse(Convert.ToString(dt_pur.Rows[0]["BundRabatPct"]), out BundGrpRabat);

                                                                            string kundeNr = Convert.ToString(dt_pur.Rows[0]["FakKundeNr"]);
                                                                            string kundeNavn = Convert.ToString(dt_pur.Rows[0]["FakKundeNavn"]);

                                                                            // inven_line_id comes back through ref and is
                                                                            // written to the line's identification_id below.
                                                                            InventoryFunctions.inven_transactions_from_order_lines(GlobalVar.ActiveId, dr, isDebitor, tmp_order_process, Inven_trans_line_status.counted, 0, BundGrpRabat, ref inven_line_id, kundeNr, kundeNavn, 1, 0, conn.da, conn.cn, true, false);

                                                                            // Contains keeps each product number once, even when
                                                                            // several lines use the same product.
                                                                            if (!ProductsToUpdate.Contains(sVareNr))
                                                                                ProductsToUpdate.Add(sVareNr);
                                                                        }
                                                                        break;
                                                                    }

                                                            }
                                                            // Written for every product line with a product
                                                            // number; it is 0 unless a transaction was created.
                                                            dr["identification_id"] = inven_line_id;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Shown as a warning for that line. The line stays
                                                        // in the copy, and if the exception came before the
                                                        // assignment above, identification_id keeps the
                                                        // source value.
                                                        LandaroMessageBox.Show("Lagertransaktion kunne ikke oprettes for vare " + KodeNr + "\n\n" + ex.Message, "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    }
                                                }

                                                // Finance-account lines get their VAT recalculated
                                                // from a tax code. If the account lookup returns no
                                                // row, the line keeps its copied VAT values.
                                                if (LinieType == (int)TransactionTypes.Finanskonto)
                                                {
                                                    try
                                                    {
                                                        if (!String.IsNullOrEmpty(KodeNr))
                                                        {
                                                            DataTable dt_find_det = new DataTable();
                                                            dt_find_det = DBFinansKontiFunc.GetFinanskonto(KodeNr);
                                                            if (dt_find_det.Rows.Count > 0)
                                                            {

                                                                // A tax code already on the line takes precedence;
                                                                // only 0 (missing or unparsable) falls back to the
                                                                // account's tax_code.
                                                                if (tax_code == 0)
                                                                    int.TryParse(Convert.ToString(dt_find_det.Rows[0]["tax_code"]), out tax_code);
                                                                // The local int tax_code is the lookup key, and the
                                                                // type at the start of this line is the EF tax_code
                                                                // aliased among the usings.
                                                                tax_code same_tax_code = GlobalFunctionsFunc.GetTaxCodeData(tax_code, true);

                                                                // When the code is found, it is stored on the line;
                                                                // when it is not, MomsPct and Moms are set to 0.
                                                                if (same_tax_code != null)
                                                                {
                                                                    dr["tax_code"] = tax_code;

                                                                    // NoAction clears both VAT fields.
                                                                    if ((TaxType)same_tax_code.vat_type == TaxType.NoAction)
                                                                    {
                                                                        dr["MomsPct"] = 0.00M;
                                                                        dr["Moms"] = 0.00M;
                                                                    }
                                                                    else if ((TaxType)same_tax_code.vat_type == TaxType.Excluding)
                                                                    {
                                                                        dr["MomsPct"] = same_tax_code.vat_rate;

                                                                        // Excluding treats Ialt as a gross amount and takes
                                                                        // the VAT out of it. For example, Ialt 125 at rate
                                                                        // 25 gives 125 - 125 / 1.25 = 125 - 100 = 25.
                                                                        dr["Moms"] = Ialt - ((Ialt / (1M + (same_tax_code.vat_rate / 100M))));
                                                                    }

                                                                    else if ((TaxType)same_tax_code.vat_type == TaxType.Including)
                                                                    {
                                                                        dr["MomsPct"] = same_tax_code.vat_rate;

                                                                        // Including treats Ialt as a net amount and applies
                                                                        // the rate to it. For example, Ialt 100 at rate 25
                                                                        // gives 100 * 25 / 100 = 25. A vat_type outside
                                                                        // these three leaves MomsPct and Moms as copied.
                                                                        dr["Moms"] = (Ialt * (same_tax_code.vat_rate)) / (100);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //TAX CODE WAS NOT FOUND!!!
                                                                    dr["MomsPct"] = 0.00M;
                                                                    dr["Moms"] = 0.00M;
                                                                }

                                                            }

                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LandaroMessageBox.Show("Moms kunne ikke beregnes for konto " + KodeNr + "\n\n" + ex.Message, "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    }
                                                }
                                            }

                                            // Appended before the bulk copy runs, so the products
                                            // are listed even if writing the lines fails.
                                            GlobalVar.ProductToUpdInventory.AddRange(ProductsToUpdate);
                                            try
                                            {
                                                // Bulk copy the lines into the destination table.
                                                using (SqlConnection destination = new SqlConnection(GlobalVar.ConnectionString))
                                                {
                                                    destination.Open();
                                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destination))
                                                    {
                                                        bulkCopy.DestinationTableName = dt_pur_lines.TableName;
                                                        // Each remaining DataTable column maps to a
                                                        // destination column of the same name, so
                                                        // PurchLine_TMP must have a column for each of them.
                                                        foreach (var column in dt_pur_lines.Columns)
                                                            bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());
                                                        // All lines are written in one call; the header was
                                                        // already inserted by DoInsert.
                                                        bulkCopy.WriteToServer(dt_pur_lines);
                                                        copied = true;
                                                    }
                                                }
                                            }
                                            catch (Exception f)
                                            {
                                                // On failure the error is only reported: the header
                                                // inserted earlier and any inventory transactions
                                                // made in the loop are left as they are, and copied
                                                // stays false.
                                                LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + f.Message.ToString() + " " + f.Data + " " + f.InnerException, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }

                                            break;
                                        }

                                    // Copy type "1": the reversed copy. It follows the same steps
                                    // as the straight copy, but header totals and line amounts
                                    // change sign, the source dates are kept and the lines are
                                    // renumbered.
                                    case "1":
                                        {
                                            dt_pur = new DataTable();
                                            if (IsArchive)
                                            {
                                                dt_pur = DBPurchFunc.GetPurchTable_ById(id);
                                            }

                                            if (!IsArchive)
                                                dt_pur = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(id);

                                            // The same four columns are dropped as in the straight
                                            // copy, for the same DoInsert call.
                                            dt_pur.Columns.Remove("TransAkt");
                                            dt_pur.Columns.Remove("c_by");
                                            dt_pur.Columns.Remove("c_date");
                                            dt_pur.Columns.Remove("unique_guid");
                                            dt_pur.Rows[0]["Bilagstype"] = copyBilagsType;
                                            dt_pur.Rows[0]["BilagsNr"] = copyBilagsNr;

                                            // Each total is negated, with null becoming 0, so Ialt
                                            // 1250 becomes -1250; the casts expect decimal
                                            // columns.
                                            dt_pur.Rows[0]["Subtotal"] = dt_pur.Rows[0]["Subtotal"] != DBNull.Value ? (decimal)dt_pur.Rows[0]["Subtotal"] * -1 : 0;
                                            dt_pur.Rows[0]["Momspligtigt"] = dt_pur.Rows[0]["Momspligtigt"] != DBNull.Value ? (decimal)dt_pur.Rows[0]["Momspligtigt"] * -1 : 0;
                                            dt_pur.Rows[0]["Moms"] = dt_pur.Rows[0]["Moms"] != DBNull.Value ? (decimal)dt_pur.Rows[0]["Moms"] * -1 : 0;
                                            dt_pur.Rows[0]["Ialt"] = dt_pur.Rows[0]["Ialt"] != DBNull.Value ? (decimal)dt_pur.Rows[0]["Ialt"] * -1 : 0;

                                            dt_pur.Rows[0]["OrdreStatus"] = DBNull.Value;
                                            dt_pur.Rows[0]["Alfa1"] = "Kopi af " + BilagsNr.ToString();

                                            // total_check_value is negated the same way as the
                                            // totals above.
                                            dt_pur.Rows[0]["total_check_value"] = dt_pur.Rows[0]["total_check_value"] != DBNull.Value ? (decimal)dt_pur.Rows[0]["total_check_value"] * -1 : 0;

                                            if (!copyInvoice.CbSupplierNo.Checked)
                                                dt_pur.Rows[0]["KreBilagsNr"] = "";

                                            dt_pur.Rows[0]["OrdreStatus"] = copyInvoice.CbInvoiceStatus.Text;
                                            dt_pur.Rows[0]["OrdreStatus_id"] = copyInvoice.CbInvoiceStatus.Value;
                                            dt_pur.Rows[0]["added_from"] = 0;
                                            dt_pur.Rows[0]["IsPrinted"] = false;

                                            if (dt_pur.Rows[0]["MomsKode"] == DBNull.Value)
                                            {
                                                DataTable creditor = db_creditor_func.get_creditor_by_no(dt_pur.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                                if (creditor.Rows.Count == 1)
                                                {
                                                    dt_pur.Rows[0]["MomsKode"] = creditor.Rows[0]["MomsKode"];
                                                }
                                                else
                                                {
                                                    dt_pur.Rows[0]["MomsKode"] = 1;
                                                }
                                            }

                                            dt_pur.Rows[0]["Locked"] = false;
                                            dt_pur.Rows[0]["LockedBy"] = "";
                                            dt_pur.TableName = "PurchTable_TMP";
                                            // As in the straight copy, the returned key becomes
                                            // Hvid for the lines.
                                            Hvid = ToolLib.DbFunctionsAll.DoInsert(dt_pur, 0, 1, true);

                                            dt_pur_lines = new DataTable();

                                            if (IsArchive)
                                            {
                                                dt_pur_lines = DBPurchFunc.GetPurchLine_ByPurchTableId(id);
                                            }
                                            else if (!IsArchive)
                                            {
                                                dt_pur_lines = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(id);
                                            }

                                            dt_pur_lines.TableName = "PurchLine_TMP";
                                            dt_pur_lines.Columns.Remove("TransAkt");
                                            dt_pur_lines.Columns.Remove("c_by");
                                            dt_pur_lines.Columns.Remove("c_date");
                                            dt_pur_lines.Columns.Remove("unique_guid");
                                            dt_pur_lines.Columns.Remove("line_action");
                                            // Here the text line sets no Avance or list_price, so
                                            // the normalisation in the loop turns both into 0. Its
                                            // default wording starts with a dash.
                                            if (copyInvoice.CbTextLineInfo.Checked)
                                            {
                                                var newRow = dt_pur_lines.NewRow();
                                                newRow["Company"] = GlobalVar.ActiveId;
                                                newRow["BilagsType"] = copyBilagsType;
                                                newRow["BilagsNr"] = copyBilagsNr;
                                                newRow["LinieNr"] = -1;
                                                newRow["LinieType"] = 0;
                                                newRow["Betegnelse"] = copyInvoice.tbNotat.Text != "" ? copyInvoice.tbNotat.Text : "-Kopi af " + BilagsNr.ToString();
                                                newRow["antal"] = 1;
                                                newRow["LeveringsDato"] = DateTime.Now;
                                                newRow["TransaktionsArt"] = "F";
                                                newRow["Hvd_id"] = Hvid;
                                                dt_pur_lines.Rows.Add(newRow);
                                            }
                                            // Sorting by LinieNr and rebuilding the table with
                                            // ToTable puts the rows in line order before they are
                                            // renumbered.
                                            DataView dv = new DataView(dt_pur_lines);
                                            dv.Sort = "LinieNr";
                                            dt_pur_lines = dv.ToTable();

                                            int LNr = 0;
                                            List<string> ProductsToUpdate = new List<string>();
                                            foreach (DataRow dr in dt_pur_lines.Rows)
                                            {
                                                wait_form.set_counter(++counter, dt_pur_lines.Rows.Count, ref _runWaitForm, "Opretter linjer: ", "");
                                                // The quantity is negated, so 4 becomes -4 and the
                                                // text line's 1 becomes -1, and the negated value
                                                // feeds all the quantity fields below.
                                                decimal antal = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] * -1 : 0;
                                                dr["BilagsType"] = copyBilagsType;
                                                dr["BilagsNr"] = copyBilagsNr;
                                                dr["LinieNr"] = LNr;
                                                dr["antal"] = antal;
                                                // ialt, Moms and AfgiftPrEnhed change sign too, with
                                                // null becoming 0. DataTable column names match
                                                // case-insensitively, so ialt here is the same Ialt
                                                // column read below.
                                                dr["ialt"] = dr["ialt"] != DBNull.Value ? (decimal)dr["ialt"] * -1 : 0;
                                                dr["Moms"] = dr["Moms"] != DBNull.Value ? (decimal)dr["Moms"] * -1 : 0;
                                                dr["AfgiftPrEnhed"] = dr["AfgiftPrEnhed"] != DBNull.Value ? (decimal)dr["AfgiftPrEnhed"] * -1 : 0;
                                                dr["OrdreAntal"] = antal;
                                                dr["LevAntal"] = antal;
                                                dr["RestAntal"] = antal;
                                                dr["FakAntal"] = 0;
                                                dr["FlgseddelAntal"] = 0;
                                                dr["LevAntal_tmp"] = antal;
                                                dr["Hvd_id"] = Hvid;

                                                if (copyInvoice.CbSerieNo.CheckState != CheckState.Checked)
                                                    dr["serial_number"] = "";

                                                if (copyInvoice.CbBatchNo.CheckState != CheckState.Checked)
                                                    dr["batch_number"] = "";

                                                dr["serial_number"] = "";
                                                dr["batch_number"] = "";

                                                decimal Avance = 0.0M;
                                                // Avance and list_price are normalised as in the
                                                // straight copy: a null or unparsable value becomes
                                                // 0.
                                                decimal.TryParse(dr["Avance"].ToString(), out Avance);
                                                dr["Avance"] = Avance;

                                                decimal list_price = 0.0M;
                                                decimal.TryParse(dr["list_price"].ToString(), out list_price);
                                                dr["list_price"] = list_price;

                                                decimal Ialt;
                                                // Ialt is read after the sign change, so VAT for
                                                // finance lines is computed on the negated amount.
                                                // For example, Ialt -200 with an Excluding rate of
                                                // 25 gives -200 - (-160) = -40.
                                                decimal.TryParse(Convert.ToString(dr["Ialt"]), out Ialt);
                                                int LinieType;
                                                int.TryParse(Convert.ToString(dr["LinieType"]), out LinieType);
                                                int tax_code;
                                                int.TryParse(Convert.ToString(dr["tax_code"]), out tax_code);

                                                string KodeNr = Convert.ToString(dr["VareNr"]);
                                                if (LinieType == (int)TransactionTypes.Produkt)
                                                {
                                                    try
                                                    {
                                                        if (!String.IsNullOrEmpty(KodeNr))
                                                        {
                                                            string sVareNr = KodeNr;
                                                            var prod = ProductTools.GetStaticProduct(sVareNr);

                                                            int iLagerkode = 0;
                                                            if (prod != null)
                                                                if (int.TryParse(Convert.ToString(prod.Lagerkode), out iLagerkode))
                                                                { }

                                                            Lagerkoder lg = (Lagerkoder)iLagerkode;
                                                            bool isDebitor = true;
                                                            long inven_line_id = 0;

                                                            switch (LinieType)
                                                            {
                                                                case (int)TransactionTypes.Produkt:
                                                                    {
                                                                        if (lg == Lagerkoder.Lagerfort || lg == Lagerkoder.StockedItem)
                                                                        {

                                                                            order_processing tmp_order_process = 0;
                                                                            inven_line_id = 0;
                                                                            decimal BundGrpRabat;
                                                                            decimal.TryParse(Convert.ToString(dt_pur.Rows[0]["BundRabatPct"]), out BundGrpRabat);

                                                                            string kundeNr = Convert.ToString(dt_pur.Rows[0]["FakKundeNr"]);
                                                                            string kundeNavn = Convert.ToString(dt_pur.Rows[0]["FakKundeNavn"]);

                                                                            // Same call as in the straight copy except for the
                                                                            // last argument, which is true here.
                                                                            InventoryFunctions.inven_transactions_from_order_lines(GlobalVar.ActiveId, dr, isDebitor, tmp_order_process, Inven_trans_line_status.counted, 0, BundGrpRabat, ref inven_line_id, kundeNr, kundeNavn, 1, 0, conn.da, conn.cn, true, true);

                                                                            if (!ProductsToUpdate.Contains(sVareNr))
                                                                                ProductsToUpdate.Add(sVareNr);
                                                                        }
                                                                        break;
                                                                    }

                                                            }
                                                            // As in the straight copy, this is 0 unless a
                                                            // stocked product got a transaction.
                                                            dr["identification_id"] = inven_line_id;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Reported per product, as in the straight copy; the
                                                        // loop continues.
                                                        LandaroMessageBox.Show("Lagertransaktion kunne ikke oprettes for vare " + KodeNr + "\n\n" + ex.Message, "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    }
                                                }

                                                if (LinieType == (int)TransactionTypes.Finanskonto)
                                                {
                                                    try
                                                    {
                                                        if (!String.IsNullOrEmpty(KodeNr))
                                                        {
                                                            DataTable dt_find_det = new DataTable();
                                                            dt_find_det = DBFinansKontiFunc.GetFinanskonto(KodeNr);
                                                            if (dt_find_det.Rows.Count > 0)
                                                            {

                                                                if (tax_code == 0)
                                                                    int.TryParse(Convert.ToString(dt_find_det.Rows[0]["tax_code"]), out tax_code);
                                                                // The tax code lookup and the three VAT rules match
                                                                // the straight copy, applied here to the negated
                                                                // Ialt.
                                                                tax_code same_tax_code = GlobalFunctionsFunc.GetTaxCodeData(tax_code, true);

                                                                if (same_tax_code != null)
                                                                {
                                                                    dr["tax_code"] = tax_code;

                                                                    if ((TaxType)same_tax_code.vat_type == TaxType.NoAction)
                                                                    {
                                                                        dr["MomsPct"] = 0.00M;
                                                                        dr["Moms"] = 0.00M;
                                                                    }
                                                                    else if ((TaxType)same_tax_code.vat_type == TaxType.Excluding)
                                                                    {
                                                                        dr["MomsPct"] = same_tax_code.vat_rate;
                                                                        dr["Moms"] = Ialt - ((Ialt / (1M + (same_tax_code.vat_rate / 100M))));
                                                                    }

                                                                    else if ((TaxType)same_tax_code.vat_type == TaxType.Including)
                                                                    {
                                                                        dr["MomsPct"] = same_tax_code.vat_rate;
                                                                        dr["Moms"] = (Ialt * (same_tax_code.vat_rate)) / (100);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    //TAX CODE WAS NOT FOUND!!!
                                                                    dr["MomsPct"] = 0.00M;
                                                                    dr["Moms"] = 0.00M;
                                                                }

                                                            }

                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {

                                                    }
                                                }
                                                // LNr advances for every row, the text line
                                                // included, so the new numbers run from 0 without
                                                // gaps.
                                                LNr = LNr + 1;
                                            }
                                            // As in the straight copy, products are listed before
                                            // the lines are written.
                                            GlobalVar.ProductToUpdInventory.AddRange(ProductsToUpdate);
                                            try
                                            {
                                                // Bulk copy the lines into the destination table.
                                                using (SqlConnection destination = new SqlConnection(GlobalVar.ConnectionString))
                                                {
                                                    destination.Open();
                                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destination))
                                                    {
                                                        bulkCopy.DestinationTableName = dt_pur_lines.TableName;
                                                        foreach (var column in dt_pur_lines.Columns)
                                                            bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());
                                                        // copied is set only once WriteToServer has
                                                        // returned.
                                                        bulkCopy.WriteToServer(dt_pur_lines);
                                                        copied = true;
                                                    }
                                                }
                                            }
                                            catch (Exception f)
                                            {
                                                LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + f.Message.ToString() + " " + f.Data + " " + f.InnerException, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }


                                            break;
                                        }


                                }

                                // The wait form is closed and disposed once the switch is done,
                                // whether or not anything was copied.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                                // The popup names the source number and the new number drawn from
                                // the series; it is skipped when no lines were written.
                                if (copied)
                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Kopier faktura", "Der er lavet en kopi af: " + BilagsNr.ToString() + "\nKøbsfaktura kopi har fået nummer " + copyBilagsNr.ToString(), "KopierFaktura", "BogførteKøb", new System.Drawing.Size(300, 200));

                                if (!IsArchive)
                                {
                                    int rowid = 0;

                                    if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                                    {
                                        int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out rowid);
                                    }

                                    MainListData(true, rowid, SelectRowOn.rowid);
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Shown outside the archive view; nothing is copied and no number is drawn.
                    LandaroMessageBox.Show("Bilag må ikke være indlæst, ved kopiering!", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
