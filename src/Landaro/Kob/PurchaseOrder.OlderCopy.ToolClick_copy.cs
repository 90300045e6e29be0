/*
 * Copies a purchase voucher selected in GridOrders into a new draft in the PurchTable_TMP and
 * PurchLine_TMP tables, either as a plain copy or as a counter copy with every amount and quantity
 * sign-reversed. ToolClick_copy reads the voucher type, number and id from the active grid row and
 * lets the user pick options in a CopyVoucher dialog. It then inserts the adjusted header through
 * DoInsert and stores the returned id as Hvd_id on each copied line. Each line is moved to the new
 * voucher and has its quantities reset. Stocked items may post inventory transactions, finance
 * lines have their VAT recomputed, and the lines are then written in one SqlBulkCopy. The header
 * insert must come first, because the lines need its id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinSchedule;
using System.Data.SqlClient;
using Landaro.Functions;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Windows.Threading;
using System.Net.Mail;
using System.Net.Mime;
using static Landaro.Reports.PurchaseOrderPrintModule;
using System.Runtime.Remoting;
using System.Xml.Linq;
using static Landaro.Functions.ReceiptModule;
using Landaro.DAL;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace Landaro.Kob
{
    public partial class PurchaseOrder: System.Windows.Forms.Form
    {
        /// <summary>
        /// conn supplies the data adapter and connection for the creditor lookup and the inventory
        /// call. The bulk write of the lines does not use it and opens its own connection from
        /// GlobalVar.ConnectionString instead.
        /// </summary>
        private void ToolClick_copy(Landaro.DAL.db_conn conn)
        {
            // xh and xi are the constants 1 and 100 in the VAT formulas below, where they turn a
            // percentage rate into a factor or a share of the line total.
            int xh = 1;
            int xi = 100;
            // Nothing happens unless there is an active grid row and its Index is not -1.
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
            {
                // Copying runs only in archive mode. Otherwise the else branch at the end shows a
                // warning and nothing is copied.
                if (IsArchive == true)
                {
                    // The TryParse calls below fill k, o and p from the BilagsType, BilagsNr and
                    // id cells. All three must parse as integers, or the dialog is never shown. o
                    // appears in titles, texts and the final popup, and p selects the source
                    // header and its lines.
                    int k = 0;
                    int o = 0;
                    int p = 0;
                    if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1
                        && int.TryParse(GridOrders.ActiveRow.Cells["BilagsType"].Value.ToString(), out k)
                        && int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out o)
                        && int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out p))
                    {
                        // The dialog is primed before it is shown. The extra text line option
                        // starts unchecked, the note defaults to a text with the source number,
                        // and the creditor-number option is visible and checked, so KreBilagsNr is
                        // kept unless the user clears it.
                        CopyVoucher fk = new CopyVoucher();
                        fk.Text = "Kopier bilag " + o;
                        fk.cb_TextLineInfo.Checked = false;
                        fk.tbNotat.Text = "Bilag nummer " + o;
                        fk.cbKreditorNr.Visible = true;
                        fk.cbKreditorNr.Checked = true;
                        // Only OK goes on to copy. Any other dialog result leaves all data
                        // untouched and skips the popup.
                        System.Windows.Forms.DialogResult result = fk.ShowDialog();
                        if (result == System.Windows.Forms.DialogResult.OK)
                        {
                            DataTable dt;
                            System.Data.DataColumn c = new System.Data.DataColumn("Locked");
                            c.DataType = System.Type.GetType("System.Boolean");
                            c.DefaultValue = false;
                            DataColumn c1 = new DataColumn("LockedBy");
                            c1.DataType = System.Type.GetType("System.String");
                            c1.DefaultValue = "";
                            DataTable dt_p;
                            int new_hvd_id = 0;
                            // Every copy starts with the Kladde status. Its description text is
                            // written to OrdreStatus in both branches.
                            Landaro.Utilities.PurchStatus PurchaseOrderStatus = Landaro.Utilities.PurchStatus.Kladde;
                            // The new voucher number is requested from the "Temp"/"Køb" number
                            // series before the copy type is known. The popup after the switch
                            // reports it even when the copy type matched neither case.
                            int new_bilagsnr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                            // Both branches give the new voucher type 4, whatever type the source
                            // had.
                            int new_bilagstype = 4;
                            // The dialog value selects the branch: "0" makes a plain copy, and "1"
                            // makes a copy with header totals, line quantities and line amounts
                            // negated. Any other value skips both branches and goes straight to
                            // the popup.
                            switch (fk.cb_copy_type.Value.ToString())
                            {
                                case "0": //Kopier til ny ordre     
                                    dt = new DataTable();
                                    if (IsArchive == true)
                                    {
                                        // The header is read from the posted table in archive mode
                                        // and from the temporary table otherwise. The code below
                                        // reads and writes Rows[0] without a count check, so the
                                        // lookup must return at least one row.
                                        dt = Landaro.DAL.DBPurchFunc.GetPurchTable_ById(p);
                                    }
                                    else 
                                    {
                                        dt = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(p);
                                    }
                                    // These columns are dropped so they are not part of the table
                                    // handed to DoInsert. DataColumnCollection.Remove throws when
                                    // a name is missing, so the loaded header must contain all
                                    // five.
                                    dt.Columns.Remove("IsPrinted");
                                    dt.Columns.Remove("TransAkt");
                                    dt.Columns.Remove("c_by");
                                    dt.Columns.Remove("c_date");
                                    dt.Columns.Remove("unique_guid");
                                    // The header is moved to the new type and number, and all
                                    // three dates restart at the current time.
                                    dt.Rows[0]["Bilagstype"] = new_bilagstype;
                                    dt.Rows[0]["BilagsNr"] = new_bilagsnr;                                    
                                    dt.Rows[0]["BilagsDato"] = System.DateTime.Now;
                                    dt.Rows[0]["ForfaldsDato"] = System.DateTime.Now;
                                    dt.Rows[0]["LeveringsDato"] = System.DateTime.Now;
                                    dt.Rows[0]["OrdreStatus"] = DBNull.Value;
                                    // Alfa1 records which source voucher number this copy came
                                    // from.
                                    dt.Rows[0]["Alfa1"] = "Kopi af " + o.ToString();
                                    // When the user unticks the creditor-number option,
                                    // KreBilagsNr is emptied instead of carried over.
                                    if (fk.cbKreditorNr.Checked == false)
                                    {
                                        dt.Rows[0]["KreBilagsNr"] = "";
                                    }
                                    // OrdreStatus stores the description text of the draft status
                                    // rather than its number, while OrdreStatus_id and added_from
                                    // are reset to 0.
                                    dt.Rows[0]["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(PurchaseOrderStatus);
                                    dt.Rows[0]["OrdreStatus_id"] = 0;
                                    dt.Rows[0]["added_from"] = 0;
                                    // A missing MomsKode is filled from the creditor found by
                                    // FakKundeNr. Only an exact single match supplies the code;
                                    // zero or several matches fall back to code 1.
                                    if (dt.Rows[0]["MomsKode"] == DBNull.Value)
                                    {
                                        DataTable cr = Landaro.DAL.db_creditor_func.get_creditor_by_no(dt.Rows[0]["FakKundeNr"].ToString(), conn.da);
                                        if (cr.Rows.Count == 1)
                                        {
                                            dt.Rows[0]["MomsKode"] = cr.Rows[0]["MomsKode"];                                        
                                        }
                                        else
                                        {
                                            dt.Rows[0]["MomsKode"] = 1;                                        
                                        }
                                    }
                                    // The copy starts unlocked. Both columns must exist in the
                                    // loaded table, because setting an unknown column name through
                                    // the row indexer throws.
                                    dt.Rows[0]["Locked"] = false;
                                    dt.Rows[0]["lockedBy"] = "";

                                    // The table name is set to PurchTable_TMP before DoInsert. The
                                    // returned value is kept as the new header id, which every
                                    // line below stores in Hvd_id.
                                    dt.TableName = "PurchTable_TMP";
                                    new_hvd_id = ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                    dt_p = new DataTable();
                                    // Lines are loaded from the same source as the header, by the
                                    // source row id p.
                                    if (IsArchive == true)
                                        dt_p = Landaro.DAL.DBPurchFunc.GetPurchLine_ByPurchTableId(p);
                                    else if (IsArchive == false) 
                                        dt_p = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(p);
                                    
                                    // The table name is also the bulk copy destination, so the
                                    // lines go to PurchLine_TMP even when they were read from the
                                    // posted table.
                                    dt_p.TableName = "PurchLine_TMP";
                                    // These columns are removed so the bulk copy neither maps nor
                                    // writes them. Each one must exist in the loaded lines, or
                                    // Remove throws.
                                    dt_p.Columns.Remove("TransAkt");
                                    dt_p.Columns.Remove("c_by");
                                    dt_p.Columns.Remove("c_date");
                                    dt_p.Columns.Remove("unique_guid");
                                    dt_p.Columns.Remove("identification_id");
                                    dt_p.Columns.Remove("line_action");
                                    //tilføjer kopirinstruks
                                    if (fk.cb_TextLineInfo.Checked)
                                    {
                                        // The optional text line is numbered -1 and added to dt_p
                                        // before the loop, so the loop also resets its quantities
                                        // to 1 and stamps it with the new voucher.
                                        DataRow fir = dt_p.NewRow();
                                        fir["Company"] = GlobalVar.ActiveId;
                                        fir["BilagsType"] = new_bilagstype;
                                        fir["BilagsNr"] = new_bilagsnr;
                                        fir["LinieNr"] = -1;
                                        fir["LinieType"] = 0;
                                        // An empty note falls back to a text naming the source
                                        // number o.
                                        fir["Betegnelse"] = fk.tbNotat.Text != "" ? fk.tbNotat.Text : ("Kopi af " + o.ToString());
                                        fir["antal"] = 1;
                                        fir["LeveringsDato"] = System.DateTime.Now;
                                        fir["TransaktionsArt"] = "F";
                                        fir["Hvd_id"] = new_hvd_id;
                                        // Avance and list_price are set as numbers here. The loop
                                        // parses them again, which would also turn a null into 0.
                                        fir["Avance"] = 0.00;
                                        fir["list_price"] = 0.00;

                                        dt_p.Rows.Add(fir);
                                    }
                                    //hent linjer og konvertere til korrekte værdier
                                    decimal qty, totalprice;
                                    // These locals sit in the switch block's scope and are reused
                                    // by the second branch without being declared again, so moving
                                    // them into this case would break that branch.
                                    int linetype, vat_code;
                                    string itemNo;
                                    // Each row, including the optional text line, is rewritten in
                                    // place to belong to the new voucher.
                                    foreach (DataRow dr in dt_p.Rows)
                                    {
                                        //Status og Rest konvertering
                                        qty = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] : 0;
                                        dr["Bilagstype"] = new_bilagstype;
                                        dr["BilagsNr"] = new_bilagsnr;
                                        // OrdreAntal, LevAntal, RestAntal and LevAntal_tmp all
                                        // take the line's antal, while FakAntal and FlgseddelAntal
                                        // restart at 0. The unboxing cast above requires antal to
                                        // be stored as decimal, and a null counts as 0.
                                        dr["OrdreAntal"] = qty;
                                        dr["LevAntal"] = qty;
                                        dr["RestAntal"] = qty;
                                        dr["FakAntal"] = 0;
                                        dr["FlgseddelAntal"] = 0;
                                        dr["LevAntal_tmp"] = qty;
                                        dr["Hvd_id"] = new_hvd_id;
                                        if (fk.cbSerieNr.CheckState != CheckState.Checked)
                                            dr["serial_number"] = "";
                                        if (fk.cbBatchNr.CheckState != CheckState.Checked)
                                            dr["batch_number"] = "";

                                        dr["serial_number"] = "";
                                        dr["batch_number"] = "";
                                        // Avance and list_price are round-tripped through
                                        // TryParse, so a null or unparsable value is stored as 0.
                                        // A null becomes an empty string, which fails to parse.
                                        decimal avance_pct = 0;
                                        decimal.TryParse(dr["Avance"].ToString(), out avance_pct);
                                        dr["Avance"] = avance_pct;
                                        decimal list_pct = 0;
                                        decimal.TryParse(dr["list_price"].ToString(), out list_pct);
                                        dr["list_price"] = list_pct;
                                        // The line total, line type and tax code are parsed, with
                                        // 0 as the result for null or unparsable values. A
                                        // vat_code of 0 lets a finance line take its account's
                                        // default tax code further down.
                                        decimal.TryParse(Convert.ToString(dr["Ialt"]), out totalprice);
                                        int.TryParse(Convert.ToString(dr["LinieType"]), out linetype);
                                        int.TryParse(Convert.ToString(dr["tax_code"]), out vat_code);
                                        itemNo = Convert.ToString(dr["VareNr"]);
                                        // Item lines may post inventory transactions and finance
                                        // lines get their VAT recomputed. Lines of any other type
                                        // keep their values apart from the resets above.
                                        if (linetype == (int)FakturaLineTypes.Vare)
                                        {
                                            // Any exception in the item lookup or the inventory
                                            // call is caught and the loop moves to the next line.
                                            // An item number absent from the cached Vare table
                                            // makes foundRows[0] throw, so that line posts no
                                            // inventory.
                                            try
                                            {
                                                if (!String.IsNullOrEmpty(itemNo))
                                                {
                                                    DataRow[] foundRows;
                                                    // Single quotes are doubled because the item number
                                                    // is embedded in a DataTable.Select filter string.
                                                    // The lookup runs against the in-memory
                                                    // GlobalVar._dsStaticVare table, not the database.
                                                    foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + itemNo.Replace("'", "''") + "'", "");
                                                    // The matching row's position is looked up only to
                                                    // read its LagerKode.
                                                    int ind = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                                    int lk = 0;
                                                    // An unparsable stock code becomes 0 before the cast
                                                    // to Lagerkoder.
                                                    int.TryParse(Convert.ToString(GlobalVar._dsStaticVare.Tables["Vare"].Rows[ind]["LagerKode"]), out lk);
                                                    Lagerkoder lager_k = (Lagerkoder)lk;
                                                    FakturaLineTypes linie_k = (FakturaLineTypes)linetype;
                                                    bool process_stock = true;
                                                    long invtr_id = 0;
                                                    // Only items whose stock code is Lagervare or
                                                    // Produktion post inventory. Other stock codes skip
                                                    // the call.
                                                    if (linie_k == FakturaLineTypes.Vare && (lager_k == Lagerkoder.Lagervare || lager_k == Lagerkoder.Produktion))
                                                    {
                                                        order_processing order_p = order_processing.None;
                                                        invtr_id = 0;
                                                        // The discount percent and the creditor number and
                                                        // name passed on are taken from the header row dt as
                                                        // copied.
                                                        decimal.TryParse(System.Convert.ToString(dt.Rows[0]["BundRabatPct"]), out decimal discount_pct);
                                                        string KundeNr = System.Convert.ToString(dt.Rows[0]["FakKundeNr"]);
                                                        string KundeNavn = System.Convert.ToString(dt.Rows[0]["FakKundeNavn"]);
                                                        string Valuta = System.Convert.ToString(dt.Rows[0]["Valuta"]);
                                                        decimal.TryParse(System.Convert.ToString(dt.Rows[0]["Kurs"]), out decimal Kurs);

                                                        // The call receives the line row dr, which already
                                                        // carries the new voucher number, Hvd_id and
                                                        // quantities. It passes the purchase-order line
                                                        // status, the Indkøbsordre document type and conn's
                                                        // adapter and connection. invtr_id is passed by ref
                                                        // and starts at 0.
                                                        bool ret = InventoryFunctions.inven_transactions_from_order_lines(GlobalVar.ActiveId, dr, process_stock, order_p,
                                                            Inven_trans_line_status.Purch_order, 0, discount_pct,
                                                            ref invtr_id, KundeNr, KundeNavn, 
                                                            (int)Inven_document_types.Indkøbsordre, 0, conn.da, conn.cn);
                                                    }
                                                }
                                            }
                                            catch (Exception )
                                            {
                                            }
                                        }
                                        else if (linetype == (int)FakturaLineTypes.Finans)
                                        {
                                            //afgør hvilket type moms og beregn
                                            try
                                            {
                                                // A finance line needs an account number. An empty
                                                // number, or one with no account row, leaves the
                                                // line's VAT fields unchanged.
                                                if (!String.IsNullOrEmpty(itemNo))
                                                {
                                                    DataTable dt_fin = new DataTable();
                                                    dt_fin = DBFinansKontiFunc.GetFinanskonto(itemNo);
                                                    if (dt_fin.Rows.Count != 0)
                                                    {
                                                        decimal moms_pct = 0.00m;
                                                        decimal.TryParse(tbMomsPct.Text, out moms_pct);
                                                        int vat_type = (int)vat_types.Udgående;
                                                        // A line without its own tax code takes the tax_code
                                                        // of its finance account.
                                                        if (vat_code == 0) int.TryParse(System.Convert.ToString(dt_fin.Rows[0]["tax_code"]), out vat_code);
                                                        // When a tax code record is found, its code is
                                                        // written back to the line and Moms is recomputed
                                                        // from the line total according to the record's
                                                        // type. When none is found, both MomsPct and Moms
                                                        // become 0.
                                                        Landaro.Utilities.Enities.tax_code_class.tax_code_data data = GlobalFunctionsFunc.GetTaxCodeData(vat_code, true, false);
                                                        if (data != null)
                                                        {
                                                            dr["tax_code"] = vat_code;
                                                            int.TryParse(System.Convert.ToString(data.vat_type), out vat_type);

                                                            if (data.vat_type == (int)vat_types.Fritaget)
                                                                vat_type = (int)vat_types.Push;
                                                            else if (data.vat_type == (int)vat_types.Købsmoms)
                                                                vat_type = (int)vat_types.Udgående;
                                                            else
                                                                vat_type = (int)vat_types.Købsmoms;

                                                            // With this type the line carries no VAT, so its
                                                            // rate and amount are zeroed.
                                                            if (data.vat_type == (int)SalesTaxTypes.SalesTax) //ingen
                                                            {
                                                                dr["MomsPct"] = 0.00;
                                                                dr["Moms"] = 0.00;
                                                            }
                                                            else if (data.vat_type == (int)SalesTaxTypes.vat_inclusive)
                                                            {
                                                                dr["MomsPct"] = data.vat_rate;
                                                                // For a total that includes VAT, the tax is the
                                                                // total minus the net amount. With a total of 125
                                                                // and a decimal rate of 25: 125 - 125 / (1 + 25 /
                                                                // 100) = 125 - 100 = 25.
                                                                dr["Moms"] = totalprice - (totalprice / (xh + (data.vat_rate / xi)));
                                                            }
                                                            else if (data.vat_type == (int)SalesTaxTypes.VAT) //Moms tilläggs metode
                                                            {
                                                                dr["MomsPct"] = data.vat_rate;
                                                                // For VAT added on top, the tax is a share of the
                                                                // total. With a total of 100 and a rate of 25: 100 *
                                                                // 25 / 100 = 25. A record of any other type leaves
                                                                // MomsPct and Moms as they were.
                                                                dr["Moms"] = totalprice * data.vat_rate / xi;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dr["MomsPct"] = 0.00;
                                                            dr["Moms"] = 0.00;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception )
                                            {
                                            }
                                        }
                                    }
                                    // The lines are written in one SqlBulkCopy on a new connection
                                    // from GlobalVar.ConnectionString, separate from conn. A
                                    // failure is only shown in a message box, and the method still
                                    // goes on to the popup.
                                    try
                                    {
                                        using (SqlConnection cn = new SqlConnection(GlobalVar.ConnectionString))
                                        {
                                            cn.Open();

                                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cn))
                                            {
                                                bulkCopy.DestinationTableName = dt_p.TableName;

                                                // Each column is mapped by name to the destination
                                                // column of the same name. Column order therefore
                                                // does not have to match PurchLine_TMP, but every
                                                // remaining column must exist there.
                                                foreach (var column in dt_p.Columns)
                                                    bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());

                                                bulkCopy.WriteToServer(dt_p);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException, "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    break;
                                // Builds a counter copy: header totals, line quantities and line
                                // amounts are negated, so the new voucher carries the opposite
                                // signs of the source.
                                case "1": //Kopier med ny bilagstype og til modposteret ordre                       
                                    dt = new DataTable();
                                    // The header source follows the same archive rule as the first
                                    // branch, and the same five columns are dropped afterwards.
                                    if (IsArchive == true)
                                        dt = Landaro.DAL.DBPurchFunc.GetPurchTable_ById(p);
                                    else if (IsArchive == false) 
                                        dt = Landaro.DAL.DBPurchFunc.GetPurchTable_TMP_ById(p);

                                    dt.Columns.Remove("IsPrinted");
                                    dt.Columns.Remove("TransAkt");
                                    dt.Columns.Remove("c_by");
                                    dt.Columns.Remove("c_date");
                                    dt.Columns.Remove("unique_guid");
                                    // Unlike the first branch, this one does not reset the dates,
                                    // so BilagsDato, ForfaldsDato and LeveringsDato keep the
                                    // source values.
                                    dt.Rows[0]["Bilagstype"] = new_bilagstype;
                                    dt.Rows[0]["BilagsNr"] = new_bilagsnr;
                                    // Each header total is sign-reversed, with a null stored as 0,
                                    // so a Subtotal of 800 becomes -800. The unboxing casts
                                    // require these four columns to hold decimals.
                                    decimal curr_subtotal = (dt.Rows[0]["Subtotal"] != DBNull.Value ? (decimal)dt.Rows[0]["Subtotal"] * -1 : 0);
                                    decimal curr_tax = (dt.Rows[0]["Momspligtigt"] != DBNull.Value ? (decimal)dt.Rows[0]["Momspligtigt"] * -1 : 0);
                                    decimal curr_moms = (dt.Rows[0]["Moms"] != DBNull.Value ? (decimal)dt.Rows[0]["Moms"] * -1 : 0);
                                    decimal curr_ialt = (dt.Rows[0]["Ialt"] != DBNull.Value ? (decimal)dt.Rows[0]["Ialt"] * -1 : 0);
                                    dt.Rows[0]["Subtotal"] = curr_subtotal;
                                    dt.Rows[0]["Momspligtigt"] = curr_tax;
                                    dt.Rows[0]["Moms"] = curr_moms;
                                    dt.Rows[0]["Ialt"] = curr_ialt;
                                    dt.Rows[0]["OrdreStatus"] = DBNull.Value;
                                    dt.Rows[0]["Alfa1"] = "Kopi af " + o.ToString();
                                    if (fk.cbKreditorNr.Checked == false)
                                    {
                                        dt.Rows[0]["KreBilagsNr"] = "";
                                    }

                                    dt.Rows[0]["OrdreStatus"] = Landaro.Utilities.SystemEnums.GetDescription(PurchaseOrderStatus);
                                    dt.Rows[0]["OrdreStatus_id"] = 0;
                                    dt.Rows[0]["added_from"] = 0;
                                    // The MomsKode fallback works as in the first branch: the code
                                    // comes from a single matching creditor, otherwise it is 1.
                                    if (dt.Rows[0]["MomsKode"] == DBNull.Value)
                                    {
                                        DataTable cr = Landaro.DAL.db_creditor_func.get_creditor_by_no(dt.Rows[0]["FakKundeNr"].ToString(),conn.da);
                                        if (cr.Rows.Count == 1)
                                        {
                                            dt.Rows[0]["MomsKode"] = cr.Rows[0]["MomsKode"];                                        
                                        }
                                        else
                                        {
                                            dt.Rows[0]["MomsKode"] = 1;                                        
                                        }
                                    }
                                    dt.Rows[0]["Locked"] = false;
                                    dt.Rows[0]["lockedBy"] = "";

                                    // The negated header is inserted before the lines are touched,
                                    // so its returned id can be stamped on each line as Hvd_id.
                                    dt.TableName = "PurchTable_TMP";
                                    new_hvd_id = ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                    dt_p = new DataTable();
                                    if (IsArchive == true)
                                        dt_p = Landaro.DAL.DBPurchFunc.GetPurchLine_ByPurchTableId(p);
                                    else if (IsArchive == false) 
                                        dt_p = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(p);

                                    dt_p.TableName = "PurchLine_TMP";
                                    dt_p.Columns.Remove("TransAkt");
                                    dt_p.Columns.Remove("c_by");
                                    dt_p.Columns.Remove("c_date");
                                    dt_p.Columns.Remove("unique_guid");
                                    dt_p.Columns.Remove("identification_id");
                                    dt_p.Columns.Remove("line_action");
                                    // Here the optional text line defaults to a text with a
                                    // leading dash and gets no Avance or list_price. The loop then
                                    // parses those nulls and stores them as 0.
                                    if (fk.cb_TextLineInfo.Checked)
                                    {
                                        DataRow fir = dt_p.NewRow();
                                        fir["Company"] = GlobalVar.ActiveId;
                                        fir["BilagsType"] = new_bilagstype;
                                        fir["BilagsNr"] = new_bilagsnr;
                                        fir["LinieNr"] = -1;
                                        fir["LinieType"] = 0;
                                        fir["Betegnelse"] = fk.tbNotat.Text != "" ? fk.tbNotat.Text : ("-Kopi af " + o.ToString());
                                        fir["antal"] = 1;
                                        fir["LeveringsDato"] = System.DateTime.Now;
                                        fir["TransaktionsArt"] = "F";
                                        fir["Hvd_id"] = new_hvd_id;
                                        dt_p.Rows.Add(fir);
                                    }
                                    //hent linjer og konvertere til korrekte værdier
                                    System.Data.DataView view = new System.Data.DataView(dt_p);
                                    // Sorting by LinieNr puts the text line, numbered -1, first.
                                    // The sorted copy from ToTable then replaces dt_p, so all
                                    // later edits and the bulk copy work on that copy.
                                    view.Sort = "LinieNr";
                                    dt_p = view.ToTable();
                                    int i = 0;
                                    foreach (DataRow dr in dt_p.Rows)
                                    {
                                        //Status og Rest konvertering
                                        qty = dr["antal"] != DBNull.Value ? (decimal)dr["antal"] * -1 : 0;
                                        // qty is antal with its sign reversed, so 5 becomes -5 and
                                        // is written back to antal and to each quantity column
                                        // below.
                                        dr["BilagsType"] = new_bilagstype;
                                        dr["BilagsNr"] = new_bilagsnr;
                                        dr["LinieNr"] = i;
                                        dr["antal"] = qty;

                                        // The line total, VAT and per-unit duty are negated the
                                        // same way, with a null becoming 0. For a finance line
                                        // with a known tax code, Moms is recomputed further down
                                        // from the already negated total.
                                        dr["ialt"] = dr["ialt"] != DBNull.Value ? (decimal)dr["ialt"] * -1 : 0;
                                        dr["Moms"] = dr["Moms"] != DBNull.Value ? (decimal)dr["Moms"] * -1 : 0;
                                        dr["AfgiftPrEnhed"] = dr["AfgiftPrEnhed"] != DBNull.Value ? (decimal)dr["AfgiftPrEnhed"] * -1 : 0;

                                        // The open quantities take the negated amount, so a source
                                        // line of 5 leaves -5 in OrdreAntal, LevAntal, RestAntal
                                        // and LevAntal_tmp.
                                        dr["OrdreAntal"] = qty;
                                        dr["LevAntal"] = qty;
                                        dr["RestAntal"] = qty;
                                        dr["FakAntal"] = 0;
                                        dr["FlgseddelAntal"] = 0;
                                        dr["LevAntal_tmp"] = qty;
                                        dr["Hvd_id"] = new_hvd_id;
                                        if (fk.cbSerieNr.CheckState != CheckState.Checked)
                                            dr["serial_number"] = "";
                                        if (fk.cbBatchNr.CheckState != CheckState.Checked)
                                            dr["batch_number"] = "";

                                        dr["serial_number"] = "";

                                        dr["batch_number"] = "";

                                        decimal avance_pct = 0;
                                        decimal.TryParse(dr["Avance"].ToString(), out avance_pct);
                                        dr["Avance"] = avance_pct;
                                        decimal list_pct = 0;
                                        decimal.TryParse(dr["list_price"].ToString(), out list_pct);
                                        dr["list_price"] = list_pct;
                                        // totalprice now holds the negated total, so the
                                        // recomputed VAT is negative as well. An inclusive total
                                        // of -125 at a decimal rate of 25 gives -125 - (-100) =
                                        // -25.
                                        decimal.TryParse(Convert.ToString(dr["Ialt"]), out totalprice);
                                        int.TryParse(Convert.ToString(dr["LinieType"]), out linetype);
                                        int.TryParse(Convert.ToString(dr["tax_code"]), out vat_code);
                                        itemNo = Convert.ToString(dr["VareNr"]);
                                        if (linetype == (int)FakturaLineTypes.Vare)
                                        {
                                            try
                                            {
                                                if (!String.IsNullOrEmpty(itemNo))
                                                {
                                                    DataRow[] foundRows;
                                                    foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + itemNo.Replace("'", "''") + "'", "");
                                                    int ind = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                                    int lk = 0;
                                                    int.TryParse(Convert.ToString(GlobalVar._dsStaticVare.Tables["Vare"].Rows[ind]["LagerKode"]), out lk);
                                                    Lagerkoder lager_k = (Lagerkoder)lk;
                                                    FakturaLineTypes linie_k = (FakturaLineTypes)linetype;
                                                    bool process_stock = true;
                                                    long invtr_id = 0;
                                                    if (linie_k == FakturaLineTypes.Vare && (lager_k == Lagerkoder.Lagervare || lager_k == Lagerkoder.Produktion))
                                                    {
                                                        order_processing order_p = order_processing.None;
                                                        invtr_id = 0;
                                                        decimal.TryParse(System.Convert.ToString(dt.Rows[0]["BundRabatPct"]), out decimal discount_pct);
                                                        string KundeNr = System.Convert.ToString(dt.Rows[0]["FakKundeNr"]);
                                                        string KundeNavn = System.Convert.ToString(dt.Rows[0]["FakKundeNavn"]);
                                                        string Valuta = System.Convert.ToString(dt.Rows[0]["Valuta"]);
                                                        decimal.TryParse(System.Convert.ToString(dt.Rows[0]["Kurs"]), out decimal Kurs);

                                                        // The inventory call receives dr with its negated
                                                        // quantities and amounts, and otherwise uses the
                                                        // same arguments as in the first branch.
                                                        bool ret = InventoryFunctions.inven_transactions_from_order_lines(GlobalVar.ActiveId, dr, process_stock, order_p,
                                                            Inven_trans_line_status.Purch_order, 0, discount_pct,
                                                            ref invtr_id, KundeNr, KundeNavn, 
                                                            (int)Inven_document_types.Indkøbsordre, 0, conn.da ,conn.cn);
                                                    }
                                                }
                                            }
                                            catch (Exception )
                                            {
                                            }
                                        }
                                        else if (linetype == (int)FakturaLineTypes.Finans)
                                        {
                                            //afgør hvilket type moms og beregn
                                            try
                                            {
                                                if (!String.IsNullOrEmpty(itemNo))
                                                {
                                                    DataTable dt_fin = new DataTable();
                                                    dt_fin = DBFinansKontiFunc.GetFinanskonto(itemNo);
                                                    if (dt_fin.Rows.Count != 0)
                                                    {
                                                        decimal moms_pct = 0.00m;
                                                        decimal.TryParse(tbMomsPct.Text, out moms_pct);
                                                        int vat_type = (int)vat_types.Udgående;
                                                        if (vat_code == 0) int.TryParse(System.Convert.ToString(dt_fin.Rows[0]["tax_code"]), out vat_code);
                                                        Landaro.Utilities.Enities.tax_code_class.tax_code_data data = GlobalFunctionsFunc.GetTaxCodeData(vat_code, true, false);
                                                        if (data != null)
                                                        {
                                                            dr["tax_code"] = vat_code;
                                                            int.TryParse(System.Convert.ToString(data.vat_type), out vat_type);

                                                            if (data.vat_type == (int)vat_types.Fritaget)
                                                                vat_type = (int)vat_types.Push;
                                                            else if (data.vat_type == (int)vat_types.Købsmoms)
                                                                vat_type = (int)vat_types.Udgående;
                                                            else
                                                                vat_type = (int)vat_types.Købsmoms;

                                                            if (data.vat_type == (int)SalesTaxTypes.SalesTax) //ingen
                                                            {
                                                                dr["MomsPct"] = 0.00;
                                                                dr["Moms"] = 0.00;
                                                            }
                                                            else if (data.vat_type == (int)SalesTaxTypes.vat_inclusive)
                                                            {
                                                                dr["MomsPct"] = data.vat_rate;
                                                                dr["Moms"] = totalprice - (totalprice / (xh + (data.vat_rate / xi)));
                                                            }
                                                            else if (data.vat_type == (int)SalesTaxTypes.VAT) //Moms tilläggs metode
                                                            {
                                                                dr["MomsPct"] = data.vat_rate;
                                                                dr["Moms"] = totalprice * data.vat_rate / xi;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dr["MomsPct"] = 0.00;
                                                            dr["Moms"] = 0.00;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception )
                                            {
                                            }
                                        }
                                        // i advances for every row, including rows whose item or
                                        // finance processing threw, so the new line numbers have
                                        // no gaps.
                                        i++;
                                    }
                                    // The sorted lines are written in the same way as in the first
                                    // branch, and a failure is again only reported in a message
                                    // box.
                                    try
                                    {
                                        using (SqlConnection cn = new SqlConnection(GlobalVar.ConnectionString))
                                        {
                                            cn.Open();

                                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cn))
                                            {
                                                bulkCopy.DestinationTableName = dt_p.TableName;

                                                foreach (var column in dt_p.Columns)
                                                    bulkCopy.ColumnMappings.Add(column.ToString(), column.ToString());

                                                bulkCopy.WriteToServer(dt_p);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message + " " + ex.Data + " " + ex.InnerException, "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    break;
                            }

                        // The popup runs after either branch, after a failed bulk write and after
                        // an unmatched copy type. It reports the source number o and the new
                        // number new_bilagsnr.
                        Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header,"Kopier faktura", "Der er lavet en kopi af: " + o.ToString() + "\n" + "Købsfaktura kopi har fået nummer " + new_bilagsnr.ToString(), "KopierFaktura", "BogførteKøb",new System.Drawing.Size(300, 200));
                            // Outside archive mode the main list is reloaded. It passes the id of
                            // the active row when exactly one row is selected, and 0 otherwise.
                            if (IsArchive == false)
                            {
                                int rowIndex_cr = 0;
                                if (GridOrders.ActiveRow != null
                                    && GridOrders.Selected.Rows.Count == 1)
                                    int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out rowIndex_cr);
                                this.MainListData(rowIndex_cr);
                            }
                        }
                    }
                }
                else
                {
                    // Outside archive mode nothing is copied, and the user only gets this warning.
                    MessageBoxLandaroUtil.Show("Advarsel", "Bilag må ikke være indlæst, ved kopiering!", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
