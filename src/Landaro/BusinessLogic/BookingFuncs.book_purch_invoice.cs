/*
 * Turns one temporary purchase invoice into booked accounting data, reading the header and lines
 * through the data-access helpers on the given SqlDataAdapter. Each line becomes in-memory rows:
 * purchase, consumption, stock and discount amounts, plus cost-price, inventory-transaction and
 * batch/serial rows. Finance-type lines and the grouped totals become rows in the shared system
 * journal table. Each row is inserted as it is added unless is_test is set. Nothing after booking
 * can run before it, because the booking returns the transaction number and id that the later
 * inventory, archive and batch/serial writes carry. The wait form in the _runWaitForm field is
 * opened early, so every exit path closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

using ToolLib;

using Landaro.Utilities;
using Landaro.DAL;

using SplashScreen;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
               /// <summary>
               /// Posts one purchase invoice. Each line is turned into collection tables, the
               /// collections are grouped into system journal lines, the journal is booked, and
               /// then cost prices, inventory and batch/serial rows are written and the invoice is
               /// archived. Returns false when any error message exists.
               /// </summary>
               public bool book_purch_invoice(int _hvd_id,
                                   int _bilagsType,
                                   int _bilagsnr,
                                   int _tmpbilagsnr,
                                   bool tmp_tbl,
                                   bool is_test,
                                   decimal _afrunding,
                                   ref DataTable _Syskladde,
                                   bool costPriceUpdate,
                                   ref int New_hvd_id,
                                   ref List<string> error_msg_sb,
                                   SqlDataAdapter da,
                                   SqlConnection cn)
        {
            // Starts true. Each failure path sets it to false, and the check on the error list at
            // the end can still turn it false after a success.
            bool retval = true;
            try
            {
                //Variables
                long _ta = -1;
                // _ta_id is filled only by the booking calls. _momskonto becomes true only when
                // the header carries VAT, and it is then passed to the booking call.
                Guid _ta_id; bool _momskonto = false;
                int _returnValue;
                // Because _LineNo starts at the journal's row count and grows by one for each
                // appended row, it always equals the index of the row just added. That index is
                // what DoInsert receives, so it must advance after every Rows.Add, even in test
                // mode.
                int _LineNo = 0;
                string _FejlKonto = "";
                string _Afrund = "";
                string _LinierabatKonto = "";
                // Keeps the configured discount account, so a per-line switch to a stock account
                // can be undone at the start of the next line.
                string _tag_med_abat_konto = "";
                // The header VAT code. It is written as MomsKode on journal rows and as vat_code
                // on inventory rows, and it selects the VAT account near the end.
                int _returnmomskode = 0;
                LineTypes LinieType;
                Lagerkoder Lagerkode; LagerVareTyper varetype;
                // Only read for items whose cost price is updated. It holds the cost model of the
                // current line's product.
                VareKostPrisModel varemodel = default(VareKostPrisModel);
                DataTable Salg_poster = new DataTable();
                // Purchase, consumption and stock rows share one schema: KontoNr, Saldo, Moms and
                // Dimension are the columns filled and summed below.
                Salg_poster = CreateTableToSamlingAfPoster();
                DataTable Forbrug_poster = new DataTable();
                Forbrug_poster = CreateTableToSamlingAfPoster();
                DataTable Lager_poster = new DataTable();
                Lager_poster = CreateTableToSamlingAfPoster();
                DataTable Varer_poster = new DataTable();
                Varer_poster = CreateTableToSamlingAfVarePoster();
                DataTable varekostpris_poster = new DataTable();
                // One row per item number with VareNr, KostPris (new) and KostPrisOld (previous
                // StdKost). These rows are only written after a successful booking.
                varekostpris_poster = CreateTableToSamlingAfVareKostPriser();
                DataTable Rabat_poster = new DataTable();
                // Discount rows use a different schema with BelobRV, BelobVAL, MomsRV, MomsVAL and
                // TextBogf. Each row later becomes its own journal line.
                Rabat_poster = CreateTableToSamlingAfPoster_1();
                DataTable _emptyInvenTransTable = new DataTable();
                // Empty table with the InvenTransactions schema. It collects new and updated
                // inventory rows until booking succeeds.
                _emptyInvenTransTable = db_get_empty_tables_func.get_empty_table(da, "InvenTransactions");
                DataTable _serialBatchSerieData = new DataTable();
                // The call with 0 serves only to obtain the batch/serial table's columns. The next
                // step drops any rows it returned.
                _serialBatchSerieData = db_batch_serie_func.get_inven_serie_no(0, da);
                // Only the schema is kept. The rows added later are all new batch/serial rows for
                // this invoice.
                _serialBatchSerieData.Clear();
                //***** FastKonti ******
                _FejlKonto = db_finance_accounts_func.get_error_account(da);
                // The line-discount account defaults to this configured account. Stock lines may
                // override it per line, depending on creditor settings.
                _LinierabatKonto = db_finance_accounts_func.get_line_discount_sale_account(da);
                _Afrund = db_finance_accounts_func.get_rounding_account(da);
                // Missing fixed accounts fall back to the error account, so postings always have
                // an account.
                if (_Afrund == "") { _Afrund = _FejlKonto; }
                if (_LinierabatKonto == "") { _LinierabatKonto = _FejlKonto; }
                _tag_med_abat_konto = _LinierabatKonto;

                #region Hent alle finanskonti
                DataTable _Finans_AlleKonti = new DataTable();
                // The full chart of accounts is used only to check that the final-discount account
                // exists before it is booked.
                _Finans_AlleKonti = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);
                #endregion

                #region Find open systemkladde
                // The caller's table is replaced by the current system journal. Rows added below
                // are visible to the caller through the ref parameter.
                _Syskladde = new DataTable();
                // The fetched journal may already hold rows. New rows are appended after them, and
                // line numbering continues from the existing count.
                _Syskladde = db_system_kladde_func.GetSysKladde(da);
                _LineNo = _Syskladde.Rows.Count;
                #endregion

                #region "**** HVD - Hent data for HVD Hoved og Linje"
                DataTable dt_PurchTable = new DataTable();
                DataTable dt_PurchLine = new DataTable();
                // Either value of tmp_tbl reads the header by _hvd_id and the lines by head id
                // through the same temporary-table functions. tmp_tbl matters later, where it
                // picks the booking call and what follows it.
                if (tmp_tbl)
                {
                    dt_PurchTable = db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, da);
                    dt_PurchLine = db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, da);
                }
                else
                {
                    dt_PurchTable = db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, da);
                    dt_PurchLine = db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, da);
                }
                #endregion

                // Reused for each item line. It holds the product record looked up by item number.
                DataTable dt_produkter = new DataTable();
                // Creditor number and name from the header. They appear in almost every posting
                // text as "(K:number N:name)".
                string _DCNr = "";
                string _DCNavn = "";
                #region "Opret systemkladde"

                // The wait form is shown before the preconditions are checked, so the failure
                // branch and the outer catch also close and dispose it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName,
                "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                // Posting needs at least one line, exactly one header row, and both an error
                // account and a rounding account. The rounding account has already fallen back to
                // the error account, so it is only empty here when the error account is empty too.
                if (dt_PurchLine.Rows.Count > 0 && dt_PurchTable.Rows.Count == 1 && _FejlKonto != "" && _Afrund != "")
                {
                    _LinierabatKonto = _tag_med_abat_konto;
                    // hvd Rows....
                    string _valuta = (string)dt_PurchTable.Rows[0]["Valuta"];
                    decimal _kurs = 0;
                    // A rate that cannot be parsed stays 0. The raw rate _kurs, not the divided
                    // value, is what the inventory rows store as exchange_rate.
                    decimal.TryParse((dt_PurchTable.Rows[0]["Kurs"]).ToString(), out _kurs);
                    decimal kurs = 0;
                    // Kurs is stored per 100 units. For example, 745.50 becomes 7.4550.
                    decimal.TryParse(((decimal)_kurs / 100).ToString(), out kurs);
                    decimal _faktura_total_belob = 0;
                    // The header total Ialt decides whether the document is an invoice or a credit
                    // note. Negated, it is also the creditor line's amount.
                    decimal.TryParse((dt_PurchTable.Rows[0]["Ialt"]).ToString(), out _faktura_total_belob);
                    decimal total_bottom_discount = new decimal(0.00);
                    // The parsed percent goes into every inventory row as bottom_discount. The
                    // final-discount step reads the same column again through a direct decimal
                    // cast.
                    decimal.TryParse((dt_PurchTable.Rows[0]["BundRabatPct"]).ToString(), out total_bottom_discount);

                    _DCNr = dt_PurchTable.Rows[0]["FakKundeNr"].ToString();
                    _DCNavn = dt_PurchTable.Rows[0]["FakKundeNavn"].ToString();

                    decimal _momspct = 0;
                    // The header VAT percent is only passed on to the booking call. Line VAT is
                    // computed from each line's own MomsPct.
                    decimal.TryParse((dt_PurchTable.Rows[0]["MomsPct"]).ToString(), out _momspct);
                    // The header dimension is used whenever a line has no positive dimension of
                    // its own, and always for final discount, VAT, rounding and creditor lines.
                    string _dim = dt_PurchTable.Rows[0]["Dim"].ToString();

                    _returnmomskode = 0;
                    // A missing or unparsable VAT code gives 0. The VAT section then skips the
                    // tax-code lookup and uses the error account.
                    int.TryParse(dt_PurchTable.Rows[0]["MomsKode"].ToString(), out _returnmomskode);

                    // Both branches below set _direction to 1, so multiplying by _direction keeps
                    // each amount's sign as it comes from the invoice data.
                    int _direction = 1;
                    string _document_type_text = "";
                    // doc_type is written on every journal row of this invoice. It is 4 for an
                    // invoice and 5 for a credit note.
                    int doc_type = 4;
                    // Sign of the invoice total picks the document: 0 or more is an invoice
                    // (doc_type 4), negative is a credit note (doc_type 5).
                    if (_faktura_total_belob >= 0)
                    {
                        //faktura
                        _direction = 1;
                        _document_type_text = "Faktura";
                        doc_type = 4;
                    }
                    else
                    {
                        //kreditnota
                        _direction = 1;
                        _document_type_text = "Kreditnota";
                        doc_type = 5;
                    }

                    #region "Opret poster til ALLE salg"
                    //Hvis der er tilknyttet en dimension til vareposter, skal denne bruges og IKKE dimension fra kontoplan

                    for (int i = 0; i < dt_PurchLine.Rows.Count; i++)
                    {
                        // Progress text such as "Behandler Linje 3/10", updated once per line.
                        _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje "
                            + (i + 1) + "/" + dt_PurchLine.Rows.Count + "]..", 100);

                        // The discount account is reset on every line. Without this, a stock
                        // account chosen for one line would carry over to the discount of the next
                        // line.
                        _LinierabatKonto = _tag_med_abat_konto;
                        //***** Kreditor_Forbrugs_Poster Rows....
                        int _line_id = 0;
                        int.TryParse(dt_PurchLine.Rows[i]["id"].ToString(), out _line_id);
                        decimal _fak_antal = new decimal(0.00);
                        // A quantity that cannot be parsed becomes 0. That avoids the per-unit
                        // cost division and makes the inventory line_type 0.
                        decimal.TryParse((dt_PurchLine.Rows[i]["Antal"]).ToString(), out _fak_antal);
                        decimal _fak_pris = new decimal(0.00);
                        decimal.TryParse((dt_PurchLine.Rows[i]["Pris"]).ToString(), out _fak_pris);
                        decimal _fak_pris_rv = new decimal(0.00);
                        // The _rv values read the same columns as their counterparts, so each pair
                        // of amount columns on the inventory rows gets identical values.
                        decimal.TryParse((dt_PurchLine.Rows[i]["Pris"]).ToString(), out _fak_pris_rv);

                        decimal _fak_belob = new decimal(0.00);
                        // The invoiced line total, after line discount. It feeds the cost-price
                        // division, the inventory amount_total and the discount amount (gross
                        // minus this total).
                        decimal.TryParse((dt_PurchLine.Rows[i]["Ialt"]).ToString(), out _fak_belob);
                        decimal _fak_belob_rv = new decimal(0.00);
                        decimal.TryParse((dt_PurchLine.Rows[i]["Ialt"]).ToString(), out _fak_belob_rv);

                        decimal _fak_moms = new decimal(0.00);
                        decimal.TryParse((dt_PurchLine.Rows[i]["Moms"]).ToString(), out _fak_moms);
                        decimal _fak_moms_rv = new decimal(0.00);
                        decimal.TryParse((dt_PurchLine.Rows[i]["Moms"]).ToString(), out _fak_moms_rv);
                        decimal momspct = new decimal(0.00);
                        // momspct and _momspct_ret below both read the line's MomsPct. The
                        // calculations use _momspct_ret.
                        decimal.TryParse((dt_PurchLine.Rows[i]["MomsPct"]).ToString(), out momspct);

                        decimal discount_pct = new decimal(0.00);
                        decimal.TryParse((dt_PurchLine.Rows[i]["RabatPct"]).ToString(), out discount_pct);

                        decimal costprice = new decimal(0.00);
                        // Read from the ItemPrics column and stored unchanged as cost_price on the
                        // inventory rows. It does not feed the standard cost update, which uses
                        // Ialt/Antal instead.
                        decimal.TryParse((dt_PurchLine.Rows[i]["ItemPrics"]).ToString(), out costprice);

                        // Item number written to inventory and batch/serial rows. For finance-type
                        // lines the same column holds the finance account number.
                        string Fak_Varenr = dt_PurchLine.Rows[i]["VareNr"].ToString();

                        int _lokationid = 0;
                        // Location is only written on newly created inventory rows. Reused rows
                        // keep their stored location.
                        int.TryParse(dt_PurchLine.Rows[i]["Lokation"].ToString(), out _lokationid);
                        // A missing or unparsable location falls back to the default location from
                        // inventory settings.
                        if (_lokationid == 0)
                        {
                            int.TryParse(Landaro.Parameters.inventory_settings.default_location.ToString(), out _lokationid);
                        }

                        int _var_dim = 0;
                        // A missing or non-numeric line dimension gives 0, which selects the
                        // header dimension in every "_var_dim > 0" choice below.
                        int.TryParse(dt_PurchLine.Rows[i]["Dim"].ToString(), out _var_dim);

                        decimal _momspct_ret = new decimal(0.00);
                        decimal.TryParse(dt_PurchLine.Rows[i]["MomsPct"].ToString(), out _momspct_ret);

                        decimal _udgift = new decimal(0.00);
                        // _udgift holds the line's RabatPct. Any non-zero percent triggers a
                        // discount row, and the amount comes from prices, not from this percent.
                        decimal.TryParse(dt_PurchLine.Rows[i]["RabatPct"].ToString(), out _udgift);
                        decimal _item_costprice_new = new decimal(0.00);
                        decimal _item_costprice_old = new decimal(0.00);

                        int _linietype = 0;
                        // Line type and item type are cast from stored integers without checks. A
                        // value matching no branch below gives the line no postings, only the
                        // booked mark at the end of the loop.
                        int.TryParse(dt_PurchLine.Rows[i]["LinieType"].ToString(), out _linietype);
                        int _varetype2 = 0;
                        int.TryParse(dt_PurchLine.Rows[i]["Varetype"].ToString(), out _varetype2);
                        LinieType = (LineTypes)0;
                        LinieType = (LineTypes)_linietype;
                        varetype = (LagerVareTyper)_varetype2;


                        #region "*** Vare oprettet"
                        // Item lines are collected into the grouped tables. Finance lines further
                        // down are inserted into the journal one by one.
                        if (LinieType == LineTypes.Vare)
                        {
                                dt_produkter.Clear();
                                // The lookup is by the line's item number. With several matches
                                // only the first row's stock code, cost model and StdKost are
                                // read.
                                dt_produkter = db_products_func.get_product_by_product_no(dt_PurchLine.Rows[i]["VareNr"].ToString(), true, da);

                            // An item number with no product record adds an error, and the line
                            // gets no postings. The error stops the aggregated journal and the
                            // booking later.
                            if (dt_produkter.Rows.Count >= 1)
                            {
                                //vare eksisterer
                                Lagerkode = (Lagerkoder)0;

                                int _lage = 0;
                                int.TryParse(dt_produkter.Rows[0]["Lagerkode"].ToString(), out _lage);
                                // The product's stock code, not the line's item type, decides
                                // whether consumption and stock-value postings are made.
                                Lagerkode = (Lagerkoder)_lage;

                                // Stock-type items go through stock, batch and cost handling.
                                // Services go through the branch below, and any other item type
                                // adds nothing.
                                if(varetype == LagerVareTyper.Vare ||
                                    varetype == LagerVareTyper.Serie ||
                                    varetype == LagerVareTyper.Batch ||
                                    varetype == LagerVareTyper.Batch_Serie)
                                {
                                    // Errors in this block are caught per line, so the loop goes
                                    // on to the next line and reports every failing item number at
                                    // once.
                                    try
                                    {
                                        #region "Lagerstyret vare add to: table -> varekostpris_poster"
                                        // Standard cost prices are only collected for items on the
                                        // fixed-price cost model. They are written only after the
                                        // journal books.
                                        if (costPriceUpdate)
                                        {
                                            //**** Kun hvis vare er stadardvare altså Faste priser 
                                            varemodel = (VareKostPrisModel)0;
                                            int _varemodel = 0;
                                            // A missing cost model parses as 0 and is compared
                                            // against Faste_Priser like any other value.
                                            int.TryParse(dt_produkter.Rows[0]["KostPrisModel"].ToString(), out _varemodel);
                                            varemodel = (VareKostPrisModel)_varemodel;
                                            if (varemodel == VareKostPrisModel.Faste_Priser)
                                            {
                                                bool _foundItemNo = false;
                                                int _rowindexecount = -1;
                                                // Cost-price entries are kept once per item number.
                                                // When an item appears on several lines, the later
                                                // line overwrites the earlier entry, so the last
                                                // line's price wins.
                                                foreach (DataRow drow in varekostpris_poster.Rows)
                                                {
                                                    _rowindexecount = _rowindexecount + 1;
                                                    // Item numbers are compared as strings, so two
                                                    // numbers count as the same item only when their
                                                    // text is identical.
                                                    if (drow["VareNr"].ToString() == dt_PurchLine.Rows[i]["VareNr"].ToString())
                                                    {
                                                        _foundItemNo = true;
                                                        break;
                                                    }
                                                }

                                                // The index counts every row visited until the
                                                // break, so on a match it points at the matching
                                                // row.
                                                if (_foundItemNo && _rowindexecount > -1)
                                                {

                                                    _item_costprice_new = 0;
                                                    if (_fak_antal != 0 && _fak_belob != 0)
                                                    {
                                                        // The new standard cost is the line total per unit.
                                                        // For example, Ialt 90.00 / Antal 4 = 22.50. When
                                                        // either value is zero, the unit price Pris is used
                                                        // instead, which also avoids division by zero.
                                                        decimal.TryParse((_fak_belob / _fak_antal).ToString(), out _item_costprice_new);
                                                    }
                                                    else
                                                    {
                                                        _item_costprice_new = new decimal(.00);
                                                        _item_costprice_new = _fak_pris;
                                                    }
                                                    decimal.TryParse(_item_costprice_new.ToString(), out _item_costprice_new);
                                                    _item_costprice_old = 0;
                                                    // StdKost is read from the product record fetched
                                                    // for this line. A value that cannot be parsed
                                                    // becomes 0 and is then stored as KostPrisOld.
                                                    decimal.TryParse((dt_produkter.Rows[0]["StdKost"]).ToString(), out _item_costprice_old);
                                                    varekostpris_poster.Rows[_rowindexecount]["KostPris"] = _item_costprice_new;
                                                    varekostpris_poster.Rows[_rowindexecount]["KostPrisOld"] = _item_costprice_old;
                                                    varekostpris_poster.AcceptChanges();
                                                }
                                                else
                                                {
                                                    _item_costprice_new = 0;
                                                    if (_fak_antal != 0 && _fak_belob != 0)
                                                    {
                                                        decimal.TryParse((_fak_belob / _fak_antal).ToString(), out _item_costprice_new);
                                                    }
                                                    else
                                                    {
                                                        _item_costprice_new = new decimal(.00);
                                                        _item_costprice_new = _fak_pris;
                                                    }
                                                    decimal.TryParse(_item_costprice_new.ToString(), out _item_costprice_new);
                                                    _item_costprice_old = 0;
                                                    decimal.TryParse((dt_produkter.Rows[0]["StdKost"]).ToString(), out _item_costprice_old);

                                                    // The first line of an item adds its cost-price row.
                                                    // Later lines of that item update this row through
                                                    // the branch above.
                                                    DataRow kos_pris_rows = varekostpris_poster.NewRow();
                                                    kos_pris_rows["VareNr"] = dt_PurchLine.Rows[i]["VareNr"].ToString();
                                                    kos_pris_rows["KostPris"] = _item_costprice_new;
                                                    kos_pris_rows["KostPrisOld"] = _item_costprice_old;
                                                    varekostpris_poster.Rows.Add(kos_pris_rows);
                                                    varekostpris_poster.AcceptChanges();
                                                }

                                            }
                                        }
                                        #endregion

                                    #region "Opretter BatchSerie Kladde"

                                    long _SalesLinie_pk = 0;
                                    // identification_id links the purchase line to an inventory
                                    // transaction that already exists. A value of 0 or one that
                                    // cannot be parsed means no link.
                                    long.TryParse(dt_PurchLine.Rows[i]["identification_id"].ToString(), out _SalesLinie_pk);
                                    int _salesline_id = 0;
                                    // The line's own id selects its batch and serial rows in the
                                    // temporary batch/serial tables.
                                    int.TryParse(dt_PurchLine.Rows[i]["id"].ToString(), out _salesline_id);
                                    DataTable purchLineBatch = new DataTable();
                                    string _batch_no = "";

                                    DataTable purchLineSerial = new DataTable();
                                    string _serial_no = "";
                                    // Without the batch/serial module, _batch_no and _serial_no
                                    // stay empty, and the inventory rows get empty batch_number
                                    // and serial_number.
                                    if (LicenseUtils.ModBatchSerie)
                                    {
                                        //********** Beregninger på batch
                                        purchLineBatch = db_batch_serie_func.get_PurchLine_batch_TMP(_salesline_id, da);
                                        // Only the first batch row of the line is used. The line
                                        // is then treated as having that single batch number.
                                        _batch_no = purchLineBatch.Rows.Count > 0 ? purchLineBatch.Rows[0]["batch_no"].ToString() : "";

                                        //BatchSerie
                                        batch_seriel_line_module_type linemodule = batch_seriel_line_module_type.purch;
                                        // The line type is chosen from the case below:
                                        // inventory_transactions, only_serie or no_serie.
                                        batch_seriel_line_type linetype = (batch_seriel_line_type)0;
                                        // When serials exist, each one produces its own row, with
                                        // or without a batch row before it.
                                        purchLineSerial = db_batch_serie_func.get_PurchLine_serie_TMP(_salesline_id, da);
                                        if (purchLineSerial.Rows.Count > 0)
                                        {
                                            //****** Serienumre

                                            //Der er blevet indstastet batch nr og produktlinjen er oprettet med batch nr
                                            //der skal lige tilføjes et nul batch nr til nul kontrol og beholdning på batch nr niveau
                                            if (_batch_no != "")
                                            {
                                                // With both a batch and serials, one batch row
                                                // carries the whole line quantity and each serial
                                                // row carries 1. All of them are typed
                                                // inventory_transactions. For example, batch B7 with
                                                // three serials and Antal 3 gives four rows:
                                                // quantity 3, then 1, 1 and 1.
                                                linetype = batch_seriel_line_type.inventory_transactions;
                                                //BatchSerie linje insert (batch)
                                                DataRow _bsbatchsalesserie_rows = _serialBatchSerieData.NewRow();
                                                _bsbatchsalesserie_rows["Company"] = GlobalVar.ActiveId;
                                                _bsbatchsalesserie_rows["line_module"] = (short)linemodule;
                                                _bsbatchsalesserie_rows["line_type"] = (short)linetype;
                                                _bsbatchsalesserie_rows["item_no"] = Fak_Varenr;
                                                _bsbatchsalesserie_rows["batch_no"] = _batch_no;
                                                _bsbatchsalesserie_rows["serie_number"] = "";
                                                // purch_no is the booked document number. purch_id
                                                // stays 0 until the archive id is known after
                                                // booking.
                                                _bsbatchsalesserie_rows["purch_no"] = _bilagsnr;
                                                _bsbatchsalesserie_rows["purch_id"] = (int)0;
                                                _bsbatchsalesserie_rows["purch_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                                _bsbatchsalesserie_rows["creditor_no"] = _DCNr;
                                                _bsbatchsalesserie_rows["purch_quantity"] = _fak_antal;
                                                // rest_quantity starts equal to the purchased
                                                // quantity, and sales_quantity starts at 0, because
                                                // nothing from this purchase has been sold yet.
                                                _bsbatchsalesserie_rows["rest_quantity"] = _fak_antal;
                                                // The sales-side fields stay DBNull, because the
                                                // batch/serial row is created on the purchase side
                                                // only.
                                                _bsbatchsalesserie_rows["invoice_no"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["invoice_id"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["invoice_date"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["debitor_no"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["sales_id"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["sales_quantity"] = new decimal(0.00);
                                                _serialBatchSerieData.Rows.Add(_bsbatchsalesserie_rows);
                                                _serialBatchSerieData.AcceptChanges();
                                            }
                                            else
                                            {
                                                // Serial numbers without a batch are marked
                                                // only_serie. Their batch_no stays empty.
                                                linetype = batch_seriel_line_type.only_serie;
                                            }
                                            //BatchSerie produktlinje serieloop
                                            foreach (DataRow drow in purchLineSerial.Rows)
                                            {
                                                // All serial numbers of the line are joined with "|"
                                                // into the transaction's serial_number. For example,
                                                // three serials give "A1|A2|A3".
                                                if (_serial_no == "") { _serial_no = drow["serie_no"].ToString(); }
                                                else { _serial_no = _serial_no + "|" + drow["serie_no"].ToString(); }
                                                

                                                //BatchSerie linje insert (serie)
                                                DataRow _bsserialsalesserie_rows = _serialBatchSerieData.NewRow();
                                                _bsserialsalesserie_rows["Company"] = GlobalVar.ActiveId;
                                                _bsserialsalesserie_rows["line_module"] = (short)linemodule;
                                                _bsserialsalesserie_rows["line_type"] = (short)linetype;
                                                _bsserialsalesserie_rows["item_no"] = Fak_Varenr;
                                                // Serial rows carry the line's batch number, or an
                                                // empty string when the line has no batch.
                                                _bsserialsalesserie_rows["batch_no"] = _batch_no;
                                                _bsserialsalesserie_rows["serie_number"] = drow["serie_no"].ToString();
                                                _bsserialsalesserie_rows["purch_no"] = _bilagsnr;
                                                _bsserialsalesserie_rows["purch_id"] = (int)0;
                                                _bsserialsalesserie_rows["purch_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                                _bsserialsalesserie_rows["creditor_no"] = _DCNr;
                                                // Each serial number stands for exactly one unit,
                                                // whatever the line's Antal.
                                                _bsserialsalesserie_rows["purch_quantity"] = 1;
                                                _bsserialsalesserie_rows["rest_quantity"] = 1;
                                                _bsserialsalesserie_rows["invoice_no"] = DBNull.Value;
                                                _bsserialsalesserie_rows["invoice_id"] = DBNull.Value;
                                                _bsserialsalesserie_rows["invoice_date"] = DBNull.Value;
                                                _bsserialsalesserie_rows["debitor_no"] = DBNull.Value;
                                                _bsserialsalesserie_rows["sales_id"] = DBNull.Value;
                                                _bsserialsalesserie_rows["sales_quantity"] = new decimal(0.00);
                                                _serialBatchSerieData.Rows.Add(_bsserialsalesserie_rows);
                                                _serialBatchSerieData.AcceptChanges();
                                            } //hvd serienr
                                        }
                                        else
                                        {
                                            // A batch without serial numbers gives one batch row
                                            // holding the whole line quantity.
                                            if (_batch_no != "")
                                            {
                                                //******* Kun batchnumre

                                                linetype = batch_seriel_line_type.no_serie;
                                                //BatchSerie linje insert (batch)
                                                DataRow _bsbatchsalesserie_rows = _serialBatchSerieData.NewRow();
                                                _bsbatchsalesserie_rows["Company"] = GlobalVar.ActiveId;
                                                _bsbatchsalesserie_rows["line_module"] = (short)linemodule;
                                                _bsbatchsalesserie_rows["line_type"] = (short)linetype;
                                                _bsbatchsalesserie_rows["item_no"] = Fak_Varenr;
                                                _bsbatchsalesserie_rows["batch_no"] = _batch_no;
                                                _bsbatchsalesserie_rows["serie_number"] = "";
                                                _bsbatchsalesserie_rows["purch_no"] = _bilagsnr;
                                                _bsbatchsalesserie_rows["purch_id"] = (int)0;
                                                _bsbatchsalesserie_rows["purch_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                                _bsbatchsalesserie_rows["creditor_no"] = _DCNr;
                                                _bsbatchsalesserie_rows["purch_quantity"] = _fak_antal;
                                                _bsbatchsalesserie_rows["rest_quantity"] = _fak_antal;
                                                _bsbatchsalesserie_rows["invoice_no"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["invoice_id"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["invoice_date"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["debitor_no"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["sales_id"] = DBNull.Value;
                                                _bsbatchsalesserie_rows["sales_quantity"] = new decimal(0.00);
                                                _serialBatchSerieData.Rows.Add(_bsbatchsalesserie_rows);
                                                _serialBatchSerieData.AcceptChanges();
                                            }
                                        }
                                    }
                                    #endregion

                                    #region "Lagertransaktioner"
                                    // The inventory row is built before the financial postings of
                                    // the line. An exception from the postings below still leaves
                                    // this row in the collection table, but the error list stops
                                    // all writes later.
                                    if (_SalesLinie_pk > 0)
                                    {
                                        DataTable ExistingEmptyInvenTransTable = new DataTable();
                                        // The stored transaction for this identification id, if
                                        // any. Its row is updated in memory here and written only
                                        // after booking.
                                        ExistingEmptyInvenTransTable = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _SalesLinie_pk);
                                        // An existing transaction is reused only when exactly one
                                        // row matches the identification id. No match, or several
                                        // matches, creates a new row instead.
                                        if (ExistingEmptyInvenTransTable.Rows.Count == 1)
                                        {
                                            // Only the fields below are overwritten. item_number,
                                            // location_id, identification_id and the creation
                                            // stamps keep their stored values.
                                            ExistingEmptyInvenTransTable.Rows[0]["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                            ExistingEmptyInvenTransTable.Rows[0]["line_status"] = 0;
                                            ExistingEmptyInvenTransTable.Rows[0]["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                            ExistingEmptyInvenTransTable.Rows[0]["annex_no"] = _bilagsnr;
                                            ExistingEmptyInvenTransTable.Rows[0]["currency"] = _valuta;
                                            ExistingEmptyInvenTransTable.Rows[0]["exchange_rate"] = _kurs;
                                            ExistingEmptyInvenTransTable.Rows[0]["quantity"] = _fak_antal;
                                            ExistingEmptyInvenTransTable.Rows[0]["dimension"] = "";
                                            ExistingEmptyInvenTransTable.Rows[0]["serial_number"] = _serial_no;
                                            ExistingEmptyInvenTransTable.Rows[0]["batch_number"] = _batch_no;
                                            // Every inventory row from this invoice is stored as
                                            // closed.
                                            ExistingEmptyInvenTransTable.Rows[0]["closed"] = true;
                                            ExistingEmptyInvenTransTable.Rows[0]["cost_price"] = costprice;
                                            ExistingEmptyInvenTransTable.Rows[0]["sales_price"] = _fak_pris;
                                            ExistingEmptyInvenTransTable.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                            ExistingEmptyInvenTransTable.Rows[0]["amount_total"] = _fak_belob;
                                            ExistingEmptyInvenTransTable.Rows[0]["amount_total_rv"] = _fak_belob_rv;
                                            ExistingEmptyInvenTransTable.Rows[0]["vat_code"] = _returnmomskode.ToString();
                                            ExistingEmptyInvenTransTable.Rows[0]["vat_amount"] = _fak_moms;
                                            ExistingEmptyInvenTransTable.Rows[0]["vat_amount_rv"] = _fak_moms_rv;
                                            ExistingEmptyInvenTransTable.Rows[0]["line_discount"] = discount_pct;
                                            ExistingEmptyInvenTransTable.Rows[0]["account"] = _DCNr;
                                            ExistingEmptyInvenTransTable.Rows[0]["account_name"] = _DCNavn;

                                            ExistingEmptyInvenTransTable.Rows[0]["bottom_discount"] = total_bottom_discount;
                                            ExistingEmptyInvenTransTable.Rows[0]["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                            // trans_akt stays 0 until booking returns the
                                            // transaction number.
                                            ExistingEmptyInvenTransTable.Rows[0]["trans_akt"] = 0;
                                            ExistingEmptyInvenTransTable.Rows[0]["m_date"] = (DateTime)DateTime.Now;
                                            ExistingEmptyInvenTransTable.Rows[0]["m_by"] = (int)GlobalVar._CurrentUserId;
                                            // AcceptChanges clears the row state. The later write
                                            // is chosen by identification_id, not by the DataRow
                                            // state, so this does not stop the update.
                                            ExistingEmptyInvenTransTable.AcceptChanges();

                                            // The updated existing row is merged into the
                                            // collection table, so it is written together with the
                                            // new rows after booking.
                                            DbFunctionsAll.DataTableMergeRows(ExistingEmptyInvenTransTable, _emptyInvenTransTable);
                                        }
                                        else
                                        {
                                            // New rows take their location from the line, or from
                                            // the default location when the line has none.
                                            DataRow newInvenRow = _emptyInvenTransTable.NewRow();
                                            newInvenRow["Company"] = GlobalVar.ActiveId;
                                            newInvenRow["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                            newInvenRow["item_number"] = Fak_Varenr;
                                            newInvenRow["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                            newInvenRow["location_id"] = _lokationid;
                                            // Only positive quantities are typed as inventory
                                            // movements. Zero or negative quantities get line type
                                            // 0.
                                            newInvenRow["line_type"] = _fak_antal > 0 ? (int)TransactionLineTypes.Inventory : 0;
                                            newInvenRow["line_status"] = 0;
                                            newInvenRow["annex_no"] = _bilagsnr;
                                            newInvenRow["currency"] = _valuta;
                                            newInvenRow["exchange_rate"] = _kurs;
                                            newInvenRow["quantity"] = _fak_antal;
                                            newInvenRow["dimension"] = "";
                                            newInvenRow["serial_number"] = _serial_no;
                                            newInvenRow["batch_number"] = _batch_no;
                                            newInvenRow["closed"] = true;
                                            newInvenRow["cost_price"] = costprice;
                                            newInvenRow["sales_price"] = _fak_pris;
                                            newInvenRow["sales_price_rv"] = _fak_pris_rv;
                                            newInvenRow["amount_total"] = _fak_belob;
                                            newInvenRow["amount_total_rv"] = _fak_belob_rv;
                                            newInvenRow["vat_code"] = _returnmomskode.ToString();
                                            newInvenRow["vat_amount"] = _fak_moms;
                                            newInvenRow["vat_amount_rv"] = _fak_moms_rv;
                                            newInvenRow["line_discount"] = discount_pct;
                                            newInvenRow["bottom_discount"] = total_bottom_discount;
                                            newInvenRow["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                            newInvenRow["account"] = _DCNr;
                                            newInvenRow["account_name"] = _DCNavn;
                                            newInvenRow["trans_akt"] = 0;
                                            // A zero identification_id marks the row for insert
                                            // rather than update when the rows are written after
                                            // booking.
                                            newInvenRow["identification_id"] = 0;
                                            newInvenRow["c_date"] = (DateTime)DateTime.Now;
                                            newInvenRow["c_by"] = (int)GlobalVar._CurrentUserId;
                                            newInvenRow["m_date"] = (DateTime)DateTime.Now;
                                            newInvenRow["m_by"] = (int)GlobalVar._CurrentUserId;
                                            _emptyInvenTransTable.Rows.Add(newInvenRow);
                                            // Accepting the row leaves no pending change on it. It
                                            // is still written after booking, because that loop
                                            // visits every row.
                                            newInvenRow.AcceptChanges();
                                        }
                                    }
                                    else
                                    {
                                        // Lines without a positive identification_id always get a
                                        // fresh inventory row, with the same field values as the
                                        // new-row branch above.
                                        DataRow newInvenRow = _emptyInvenTransTable.NewRow();
                                        newInvenRow["Company"] = GlobalVar.ActiveId;
                                        newInvenRow["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                        newInvenRow["item_number"] = Fak_Varenr;
                                        newInvenRow["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                        newInvenRow["location_id"] = _lokationid;
                                        newInvenRow["line_type"] = _fak_antal > 0 ? (int)TransactionLineTypes.Inventory : 0;
                                        newInvenRow["line_status"] = 0;
                                        newInvenRow["annex_no"] = _bilagsnr;
                                        newInvenRow["currency"] = _valuta;
                                        newInvenRow["exchange_rate"] = _kurs;
                                        newInvenRow["quantity"] = _fak_antal;
                                        newInvenRow["dimension"] = "";
                                        newInvenRow["serial_number"] = _serial_no;
                                        newInvenRow["batch_number"] = _batch_no;
                                        newInvenRow["closed"] = true;
                                        newInvenRow["cost_price"] = costprice;
                                        newInvenRow["sales_price"] = _fak_pris;
                                        newInvenRow["sales_price_rv"] = _fak_pris_rv;
                                        newInvenRow["amount_total"] = _fak_belob;
                                        newInvenRow["amount_total_rv"] = _fak_belob_rv;
                                        newInvenRow["vat_code"] = _returnmomskode.ToString();
                                        newInvenRow["vat_amount"] = _fak_moms;
                                        newInvenRow["vat_amount_rv"] = _fak_moms_rv;
                                        newInvenRow["line_discount"] = discount_pct;
                                        newInvenRow["bottom_discount"] = total_bottom_discount;
                                        newInvenRow["account"] = _DCNr;
                                        newInvenRow["account_name"] = _DCNavn;
                                        newInvenRow["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                        newInvenRow["trans_akt"] = 0;
                                        newInvenRow["identification_id"] = 0;
                                        newInvenRow["c_date"] = (DateTime)DateTime.Now;
                                        newInvenRow["c_by"] = (int)GlobalVar._CurrentUserId;
                                        newInvenRow["m_date"] = (DateTime)DateTime.Now;
                                        newInvenRow["m_by"] = (int)GlobalVar._CurrentUserId;
                                        _emptyInvenTransTable.Rows.Add(newInvenRow);
                                        newInvenRow.AcceptChanges();
                                    }
                                    #endregion

                                    #region "Salg Varer add to: table -> salg_poster"
                                    //***** Varer Rows....
                                    if (dt_PurchLine.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                    {
                                        // A line with an empty purchase account adds no purchase
                                        // posting. Its amount then reaches the journal only
                                        // through the header total on the creditor line.
                                        DataRow salg_rows = Salg_poster.NewRow();//
                                        salg_rows["KontoNr"] = dt_PurchLine.Rows[i]["VaresalgsFinansNr"];
                                        // The purchase amount is quantity × price rounded to two
                                        // decimals away from zero. For example, 3 × 12.345 =
                                        // 37.035 becomes 37.04. At 25 % the VAT is 37.035 × 25 /
                                        // 100 = 9.25875, which becomes 9.26. VAT is taken from the
                                        // unrounded product.
                                        salg_rows["Saldo"] = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                        // A zero line VAT percent gives zero VAT on this posting.
                                        // That also keeps MomsKode empty on the grouped journal
                                        // line when every row in the group has zero VAT.
                                        if (_momspct_ret != 0)
                                        {
                                            decimal momsberegning = _fak_antal * _fak_pris * _momspct_ret / 100;
                                            salg_rows["Moms"] = Math.Round(momsberegning, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else
                                        {
                                            salg_rows["Moms"] = new decimal(0.0);
                                        }
                                        // A positive dimension on the line takes precedence over
                                        // the header dimension.
                                        salg_rows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                        Salg_poster.Rows.Add(salg_rows);
                                        Salg_poster.AcceptChanges();
                                    }
                                    #endregion

                                    #region "Lagerstyret vare add to: table -> forbrug_poster and table -> lager_poster "
                                    // Only stock-managed products get the consumption and
                                    // stock-value pair. Other stock codes book just the purchase
                                    // posting and any discount.
                                    if (Lagerkode == Lagerkoder.Lagerstyret)
                                    {
                                        //lager 
                                        //***** Forbrug_Poster Rows....
                                        if (dt_PurchLine.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                        {
                                            // Consumption and stock amounts use the raw Pris and
                                            // Antal columns, not the parsed values, so a null in
                                            // either column throws here.
                                            DataRow forbrug_rows = Forbrug_poster.NewRow();//
                                            forbrug_rows["KontoNr"] = dt_PurchLine.Rows[i]["VareForbrugFinansNr"];
                                            // Consumption is booked negative and stock positive
                                            // for the same amount, so each stock-managed line nets
                                            // to zero between the two. For example, Antal 2 × Pris
                                            // 10.50 gives −21.00 here and +21.00 on the stock
                                            // account. The direct (decimal) casts need decimal
                                            // columns; any other type throws, which the catch
                                            // below records as a line error.
                                            forbrug_rows["Saldo"] = Math.Round((decimal)dt_PurchLine.Rows[i]["Pris"] * (decimal)dt_PurchLine.Rows[i]["Antal"] * -1 * _direction, 2, MidpointRounding.AwayFromZero);
                                            forbrug_rows["Moms"] = new decimal(0.0);
                                            forbrug_rows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                            Forbrug_poster.Rows.Add(forbrug_rows);
                                            Forbrug_poster.AcceptChanges();
                                        }
                                        //******* Lager_Poster Rows....
                                        if (dt_PurchLine.Rows[i]["LagerFinansNr"].ToString() != "")
                                        {
                                            DataRow lager_rows = Lager_poster.NewRow();//
                                            string _lager_konto = dt_PurchLine.Rows[i]["LagerFinansNr"].ToString();
                                            if (_lager_konto == "")
                                            { _lager_konto = _FejlKonto; }
                                            lager_rows["KontoNr"] = _lager_konto;
                                            // This is the stock-value counterpart of the
                                            // consumption amount above, rounded the same way, two
                                            // decimals away from zero.
                                            lager_rows["Saldo"] = Math.Round((decimal)dt_PurchLine.Rows[i]["Pris"] * (decimal)dt_PurchLine.Rows[i]["Antal"] * _direction, 2, MidpointRounding.AwayFromZero);
                                            lager_rows["Moms"] = new decimal(0.0);
                                            lager_rows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                            Lager_poster.Rows.Add(lager_rows);
                                            Lager_poster.AcceptChanges();

                                            // Settings are reloaded for every stock line. When
                                            // line discount is not booked separately, the discount
                                            // goes to the line's stock account, so it reduces
                                            // stock value instead of hitting the discount account.
                                            creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            // Settings are read for the active company and current
                                            // user. The result decides only which account the
                                            // discount of this line uses.
                                            if (creditor_settings.buy_book_line_discount_separately == false)
                                            {
                                                _LinierabatKonto = _lager_konto;
                                                if (_LinierabatKonto == "") { _LinierabatKonto = _FejlKonto; }
                                            }
                                            else
                                            {
                                                _LinierabatKonto = _tag_med_abat_konto;
                                            }
                                        }
                                    }

                                    #endregion

                                    // Discount postings are added for stock and non-stock items
                                    // alike, once the purchase, consumption and stock postings of
                                    // the line exist.
                                    if (_udgift != new decimal(0.00))
                                    {
                                        // Gross is quantity × price, rounded two decimals away
                                        // from zero. It is the same figure as the purchase
                                        // posting, so the discount plus the net total equals what
                                        // was booked.
                                        decimal beforeBruttotamount = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                        // The line discount is gross minus the invoiced line
                                        // total. For example, 4 × 25.00 = 100.00 against an Ialt
                                        // of 90.00 gives 10.00. It is booked as −10.00, and at 25
                                        // % VAT the discount VAT is −2.50.
                                        decimal discountamount = Math.Round((decimal)beforeBruttotamount - (decimal)_fak_belob, 2, MidpointRounding.AwayFromZero);

                                        DataRow _discountRows = Rabat_poster.NewRow();
                                        // This is the configured discount account, or the line's
                                        // stock account when the settings override it for a
                                        // stock-managed line.
                                        _discountRows["KontoNr"] = _LinierabatKonto;
                                        _discountRows["BelobRV"] = discountamount * -1;
                                        _discountRows["BelobVAL"] = discountamount * -1;
                                        if (_momspct_ret != 0)
                                        {
                                            // Discount VAT is taken from the rounded discount
                                            // amount and then rounded again to two decimals.
                                            decimal discountMomsberegning = (decimal)discountamount * (decimal)_momspct_ret / 100;
                                            discountMomsberegning = Math.Round(discountMomsberegning, 2, MidpointRounding.AwayFromZero);
                                            _discountRows["MomsRV"] = discountMomsberegning * -1;
                                            _discountRows["MomsVAL"] = discountMomsberegning * -1;
                                        }
                                        else
                                        {
                                            _discountRows["MomsRV"] = new decimal(0.0);
                                            _discountRows["MomsVAL"] = new decimal(0.0);
                                        }
                                        // The item number kept here becomes part of the discount
                                        // journal text, "Linjerabat <item> (K:... N:...)".
                                        _discountRows["TextBogf"] = dt_PurchLine.Rows[i]["VareNr"].ToString();
                                        _discountRows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                        Rabat_poster.Rows.Add(_discountRows);
                                        Rabat_poster.AcceptChanges();
                                    }
                                    }
                                    catch
                                    {
                                        // The message quotes the temporary document number passed
                                        // in, not the booked number.
                                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer ("
                                            + dt_PurchLine.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                        retval = false;
                                    }
                                }
                                else if (varetype == LagerVareTyper.Ydelse)
                                {
                                    // Services get an inventory transaction without batch or
                                    // serial number. They produce no consumption or stock-value
                                    // postings.
                                    try
                                    {
                                        #region "Lagertransaktion uden batch/serie"
                                        // Like the stock path, the row reuses an existing
                                        // transaction only when exactly one row matches the
                                        // identification id.
                                        long _PurchLinie_pk = 0;
                                        long.TryParse(dt_PurchLine.Rows[i]["identification_id"].ToString(), out _PurchLinie_pk);
                                        if (_PurchLinie_pk > 0)
                                        {
                                            DataTable ExistingInvenTransTable = new DataTable();
                                            ExistingInvenTransTable = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _PurchLinie_pk);
                                            if (ExistingInvenTransTable.Rows.Count == 1)
                                            {
                                                DataRow existRow = ExistingInvenTransTable.Rows[0];
                                                existRow["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                                existRow["line_status"] = 0;
                                                existRow["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                                existRow["annex_no"] = _bilagsnr;
                                                existRow["currency"] = _valuta;
                                                existRow["exchange_rate"] = _kurs;
                                                existRow["quantity"] = _fak_antal;
                                                existRow["dimension"] = "";
                                                // Service rows never carry batch or serial numbers,
                                                // even when the batch/serial module is licensed.
                                                existRow["serial_number"] = "";
                                                existRow["batch_number"] = "";
                                                existRow["closed"] = true;
                                                existRow["cost_price"] = costprice;
                                                existRow["sales_price"] = _fak_pris;
                                                existRow["sales_price_rv"] = _fak_pris_rv;
                                                existRow["amount_total"] = _fak_belob;
                                                existRow["amount_total_rv"] = _fak_belob_rv;
                                                existRow["vat_code"] = _returnmomskode.ToString();
                                                existRow["vat_amount"] = _fak_moms;
                                                existRow["vat_amount_rv"] = _fak_moms_rv;
                                                existRow["line_discount"] = discount_pct;
                                                existRow["account"] = _DCNr;
                                                existRow["account_name"] = _DCNavn;
                                                existRow["bottom_discount"] = total_bottom_discount;
                                                existRow["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                                existRow["trans_akt"] = 0;
                                                existRow["m_date"] = DateTime.Now;
                                                existRow["m_by"] = (int)GlobalVar._CurrentUserId;
                                                ExistingInvenTransTable.AcceptChanges();

                                                // Like the stock path, the updated row joins the
                                                // collection table and keeps its positive
                                                // identification_id, so it is updated by id after
                                                // booking.
                                                DbFunctionsAll.DataTableMergeRows(ExistingInvenTransTable, _emptyInvenTransTable);
                                            }
                                            else
                                            {
                                                // A new service row is built the same way as a new
                                                // stock row, but its batch and serial fields are
                                                // empty.
                                                DataRow serviceInvenRow = _emptyInvenTransTable.NewRow();
                                                serviceInvenRow["Company"] = GlobalVar.ActiveId;
                                                serviceInvenRow["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                                serviceInvenRow["item_number"] = Fak_Varenr;
                                                serviceInvenRow["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                                serviceInvenRow["location_id"] = _lokationid;
                                                serviceInvenRow["line_type"] = _fak_antal > 0 ? (int)TransactionLineTypes.Inventory : 0;
                                                serviceInvenRow["line_status"] = 0;
                                                serviceInvenRow["annex_no"] = _bilagsnr;
                                                serviceInvenRow["currency"] = _valuta;
                                                serviceInvenRow["exchange_rate"] = _kurs;
                                                serviceInvenRow["quantity"] = _fak_antal;
                                                serviceInvenRow["dimension"] = "";
                                                serviceInvenRow["serial_number"] = "";
                                                serviceInvenRow["batch_number"] = "";
                                                serviceInvenRow["closed"] = true;
                                                serviceInvenRow["cost_price"] = costprice;
                                                serviceInvenRow["sales_price"] = _fak_pris;
                                                serviceInvenRow["sales_price_rv"] = _fak_pris_rv;
                                                serviceInvenRow["amount_total"] = _fak_belob;
                                                serviceInvenRow["amount_total_rv"] = _fak_belob_rv;
                                                serviceInvenRow["vat_code"] = _returnmomskode.ToString();
                                                serviceInvenRow["vat_amount"] = _fak_moms;
                                                serviceInvenRow["vat_amount_rv"] = _fak_moms_rv;
                                                serviceInvenRow["line_discount"] = discount_pct;
                                                serviceInvenRow["bottom_discount"] = total_bottom_discount;
                                                serviceInvenRow["account"] = _DCNr;
                                                serviceInvenRow["account_name"] = _DCNavn;
                                                serviceInvenRow["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                                serviceInvenRow["trans_akt"] = 0;
                                                serviceInvenRow["identification_id"] = 0;
                                                serviceInvenRow["c_date"] = DateTime.Now;
                                                serviceInvenRow["c_by"] = (int)GlobalVar._CurrentUserId;
                                                serviceInvenRow["m_date"] = DateTime.Now;
                                                serviceInvenRow["m_by"] = (int)GlobalVar._CurrentUserId;
                                                _emptyInvenTransTable.Rows.Add(serviceInvenRow);
                                                serviceInvenRow.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            DataRow serviceInvenRow = _emptyInvenTransTable.NewRow();
                                            serviceInvenRow["Company"] = GlobalVar.ActiveId;
                                            serviceInvenRow["trans_date"] = dt_PurchTable.Rows[0]["BilagsDato"];
                                            serviceInvenRow["item_number"] = Fak_Varenr;
                                            serviceInvenRow["posting_text"] = _document_type_text + " (K:" + _DCNr + " N:" + _DCNavn + ")";
                                            serviceInvenRow["location_id"] = _lokationid;
                                            serviceInvenRow["line_type"] = _fak_antal > 0 ? (int)TransactionLineTypes.Inventory : 0;
                                            serviceInvenRow["line_status"] = 0;
                                            serviceInvenRow["annex_no"] = _bilagsnr;
                                            serviceInvenRow["currency"] = _valuta;
                                            serviceInvenRow["exchange_rate"] = _kurs;
                                            serviceInvenRow["quantity"] = _fak_antal;
                                            serviceInvenRow["dimension"] = "";
                                            serviceInvenRow["serial_number"] = "";
                                            serviceInvenRow["batch_number"] = "";
                                            serviceInvenRow["closed"] = true;
                                            serviceInvenRow["cost_price"] = costprice;
                                            serviceInvenRow["sales_price"] = _fak_pris;
                                            serviceInvenRow["sales_price_rv"] = _fak_pris_rv;
                                            serviceInvenRow["amount_total"] = _fak_belob;
                                            serviceInvenRow["amount_total_rv"] = _fak_belob_rv;
                                            serviceInvenRow["vat_code"] = _returnmomskode.ToString();
                                            serviceInvenRow["vat_amount"] = _fak_moms;
                                            serviceInvenRow["vat_amount_rv"] = _fak_moms_rv;
                                            serviceInvenRow["line_discount"] = discount_pct;
                                            serviceInvenRow["bottom_discount"] = total_bottom_discount;
                                            serviceInvenRow["account"] = _DCNr;
                                            serviceInvenRow["account_name"] = _DCNavn;
                                            serviceInvenRow["line_action"] = (int)BookingLineAction.Create_Batch_Admin;
                                            serviceInvenRow["trans_akt"] = 0;
                                            serviceInvenRow["identification_id"] = 0;
                                            serviceInvenRow["c_date"] = DateTime.Now;
                                            serviceInvenRow["c_by"] = (int)GlobalVar._CurrentUserId;
                                            serviceInvenRow["m_date"] = DateTime.Now;
                                            serviceInvenRow["m_by"] = (int)GlobalVar._CurrentUserId;
                                            _emptyInvenTransTable.Rows.Add(serviceInvenRow);
                                            serviceInvenRow.AcceptChanges();
                                        }
                                        #endregion

                                        #region "Salg Varer add to: table -> salg_poster"
                                        // Service lines book their purchase amount and VAT in the
                                        // same way as stock lines, including the dimension choice.
                                        if (dt_PurchLine.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            DataRow salg_rows = Salg_poster.NewRow();
                                            salg_rows["KontoNr"] = dt_PurchLine.Rows[i]["VaresalgsFinansNr"];
                                            salg_rows["Saldo"] = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            if (_momspct_ret != 0)
                                            {
                                                decimal momsberegning = _fak_antal * _fak_pris * _momspct_ret / 100;
                                                salg_rows["Moms"] = Math.Round(momsberegning, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                salg_rows["Moms"] = new decimal(0.0);
                                            }
                                            salg_rows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                            Salg_poster.Rows.Add(salg_rows);
                                            Salg_poster.AcceptChanges();
                                        }
                                        #endregion

                                        // For services the discount account is always the
                                        // configured one, because the stock-account override
                                        // happens only in the stock-managed branch.
                                        if (_udgift != new decimal(0.00))
                                        {
                                            decimal beforeBruttotamount = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            decimal discountamount = Math.Round(beforeBruttotamount - _fak_belob, 2, MidpointRounding.AwayFromZero);

                                            DataRow _discountRows = Rabat_poster.NewRow();
                                            _discountRows["KontoNr"] = _LinierabatKonto;
                                            _discountRows["BelobRV"] = discountamount * -1;
                                            _discountRows["BelobVAL"] = discountamount * -1;
                                            if (_momspct_ret != 0)
                                            {
                                                // VAT is rounded in one step on the discount amount.
                                                // The result matches the two-step rounding in the
                                                // other paths.
                                                decimal discountMomsberegning = Math.Round(discountamount * _momspct_ret / 100, 2, MidpointRounding.AwayFromZero);
                                                _discountRows["MomsRV"] = discountMomsberegning * -1;
                                                _discountRows["MomsVAL"] = discountMomsberegning * -1;
                                            }
                                            else
                                            {
                                                _discountRows["MomsRV"] = new decimal(0.0);
                                                _discountRows["MomsVAL"] = new decimal(0.0);
                                            }
                                            _discountRows["TextBogf"] = dt_PurchLine.Rows[i]["VareNr"].ToString();
                                            _discountRows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                            Rabat_poster.Rows.Add(_discountRows);
                                            Rabat_poster.AcceptChanges();
                                        }
                                    }
                                    catch
                                    {
                                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer ("
                                            + dt_PurchLine.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                        retval = false;
                                    }
                                }

                            }
                            else
                            {
                                //**** beskeden om vare ikke eksister 
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer (" + dt_PurchLine.Rows[i]["VareNr"].ToString() + ") findes ikke!", error_msg_sb);

                                // A missing product is reported per line. Processing continues, so
                                // every unknown item number on the invoice is listed.
                                retval = false;
                            }
                        }
                        #endregion
                        #region "*** Konto oprettet"
                        else if (LinieType == LineTypes.Finans)
                        {
                            // A finance line goes straight into the journal with its own account
                            // and amounts, without grouping.
                            try
                            {
                                decimal momsamount = new decimal(0.00);
                                // The line's stored VAT amount only decides whether VAT is booked.
                                // The booked VAT is recomputed from quantity, price and percent.
                                decimal.TryParse(dt_PurchLine.Rows[i]["Moms"].ToString(), out momsamount);

                                DataRow frows = _Syskladde.NewRow();
                                frows["UserId"] = (int)GlobalVar._CurrentUserId;
                                frows["Company"] = GlobalVar.ActiveId;
                                frows["LineNo"] = (int)_LineNo;
                                // The date, currency and rate casts need non-null values of those
                                // exact types. Otherwise the line's catch records an error for it.
                                frows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                                frows["BilagsNr"] = (int)_bilagsnr;
                                frows["doc_type"] = doc_type;
                                frows["DType"] = "Finans";
                                // On finance lines the VareNr column holds the finance account
                                // number, which is why the error text below calls it Kontonummer.
                                frows["DKontoNr"] = dt_PurchLine.Rows[i]["VareNr"];

                                string regnvarenr = dt_PurchLine.Rows[i]["Betegnelse"].ToString();
                                    // Tekst is the line's description (Betegnelse) followed by the
                                    // creditor number and name.
                                    frows["Tekst"] = regnvarenr + " (K:" + _DCNr + " N:" + _DCNavn + ")";

                                // Amount is quantity × price, rounded two decimals away from zero.
                                // For example, 2 × 49.995 = 99.99.
                                frows["Belob"] = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                // VAT on a finance line needs both a VAT percent and a non-zero
                                // VAT amount on the line. Otherwise the line is booked without VAT
                                // and without a VAT code.
                                if (_momspct_ret != 0 && momsamount != 0)
                                {
                                    decimal momsberegning = _fak_antal * _fak_pris * _momspct_ret / 100;
                                    frows["Moms"] = Math.Round(momsberegning, 2, MidpointRounding.AwayFromZero);
                                    frows["MomsKode"] = _returnmomskode.ToString();
                                }
                                else
                                {
                                    frows["Moms"] = new decimal(0.00);
                                    frows["MomsKode"] = "";
                                }
                                frows["MType"] = "";
                                frows["Mkonto"] = "";
                                frows["Dim"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                // Journal rows store the header rate Kurs as it is stored, not
                                // divided by 100.
                                frows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                                frows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(frows);
                                _Syskladde.AcceptChanges();
                                // In test mode rows are built in memory but not inserted. _LineNo
                                // still advances, so line numbers match a real run.
                                if (!is_test)
                                { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                                // The counter advances after the insert, so the next row's number
                                // and index follow on.
                                _LineNo = _LineNo + 1;

                                #region "Linierabat med separat linie"
                                // Discounts on finance lines use the same calculation and join the
                                // shared discount table. They become journal lines only after the
                                // loop, and only when there are no errors.
                                if (_udgift != new decimal(0.00))
                                {
                                    decimal beforeBruttotamount = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                    decimal discountamount = Math.Round((decimal)beforeBruttotamount - (decimal)_fak_belob, 2, MidpointRounding.AwayFromZero);

                                    DataRow rabatRows = Rabat_poster.NewRow();
                                    rabatRows["KontoNr"] = _LinierabatKonto;
                                    rabatRows["BelobRV"] = discountamount * -1;
                                    rabatRows["BelobVAL"] = discountamount * -1;
                                    if (_momspct_ret != 0)
                                    {
                                        decimal discountMomsberegning = (decimal)discountamount * (decimal)_momspct_ret / 100;
                                        discountMomsberegning = Math.Round(discountMomsberegning, 2, MidpointRounding.AwayFromZero);
                                        rabatRows["MomsRV"] = discountMomsberegning * -1;
                                        rabatRows["MomsVAL"] = discountMomsberegning * -1;
                                    }
                                    else
                                    {
                                        rabatRows["MomsRV"] = new decimal(0.0);
                                        rabatRows["MomsVAL"] = new decimal(0.0);
                                    }
                                    rabatRows["TextBogf"] = dt_PurchLine.Rows[i]["VareNr"].ToString();
                                    rabatRows["Dimension"] = _var_dim > 0 ? _var_dim.ToString() : _dim;
                                    Rabat_poster.Rows.Add(rabatRows);
                                    Rabat_poster.AcceptChanges();
                                }
                                #endregion
                            }
                            catch
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Kontonummer ("
                                    + dt_PurchLine.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                retval = false;
                            }
                        }
                        #endregion
                        // Every line is marked booked, including lines whose processing failed.
                        // These marks only reach storage through the archive step.
                        dt_PurchLine.Rows[i]["line_action"] = (int)BookingLineAction.Create_Booked_PI;
                    }
                    // The line_action marks are accepted in memory. The lines table is later
                    // handed to the archive step with these values.
                    dt_PurchLine.AcceptChanges();
                    #endregion
                    #region "Sammentræk og tilføj til systemkliden"
                    #region "kreditor/debitor_poster "
                    // The aggregated lines below are only written when no line failed. Journal
                    // lines for finance-type invoice lines have already been inserted during the
                    // line loop, even when a later line fails.
                    if (error_msg_sb.Count == 0)
                    {

                        #region "Sammentræk og tilføj til systemkliden Salg--->MomsKode,Konto,Dimension"
                        // Sorting by KontoNr and then Dimension brings equal pairs next to each
                        // other, which the grouping test below depends on.
                        Salg_poster = resort(Salg_poster, "KontoNr, Dimension", "ASC");
                        decimal _post_beloeb_s = new decimal(0.00);
                        decimal _post_moms_s = new decimal(0.00);
                        string _konto_nr = "";
                        // The starting dimension "0" is never compared alone, because the account
                        // test below already differs for the first row.
                        string _dim_nr = "0";

                        foreach (DataRow dr_overfoert in Salg_poster.Rows)
                        {
                            _post_beloeb_s = new decimal(0.00);
                            _post_moms_s = new decimal(0.00);
                            // The three alternatives together mean "account or dimension differs
                            // from the previous group". Because the table is sorted by KontoNr
                            // then Dimension, each account/dimension pair starts exactly one
                            // group. The inner loop then sums every matching row into a single
                            // journal line. For example, rows (3010,"0",100), (3010,"0",50) and
                            // (3010,"2",20) give two lines, 150 and 20. The first row always opens
                            // a group because _konto_nr starts empty and rows are only collected
                            // for non-empty accounts.
                            if ((dr_overfoert["KontoNr"].ToString() != _konto_nr && dr_overfoert["Dimension"].ToString() == _dim_nr)
                                || (dr_overfoert["KontoNr"].ToString() != _konto_nr && dr_overfoert["Dimension"].ToString() != _dim_nr)
                                || (dr_overfoert["KontoNr"].ToString() == _konto_nr && dr_overfoert["Dimension"].ToString() != _dim_nr))
                            {
                                _konto_nr = dr_overfoert["KontoNr"].ToString();
                                _dim_nr = dr_overfoert["Dimension"].ToString();
                                foreach (DataRow dr_s in Salg_poster.Rows)
                                {
                                    if (dr_s["KontoNr"].ToString() == _konto_nr && dr_s["Dimension"].ToString() == _dim_nr)
                                    {
                                        // Saldo and Moms were stored as decimals when the rows
                                        // were built, so the direct casts hold here.
                                        _post_beloeb_s = _post_beloeb_s + (decimal)dr_s["Saldo"];
                                        _post_moms_s = _post_moms_s + (decimal)dr_s["Moms"];
                                    }
                                }
                                DataRow frows = _Syskladde.NewRow();
                                frows["UserId"] = (int)GlobalVar._CurrentUserId;
                                frows["Company"] = GlobalVar.ActiveId;
                                frows["LineNo"] = (int)_LineNo;
                                frows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                                frows["BilagsNr"] = (int)_bilagsnr;
                                frows["doc_type"] = doc_type;
                                frows["DType"] = "Finans";
                                frows["DKontoNr"] = (string)_konto_nr;
                                // One "Varekøb" line per account and dimension. The text names
                                // only the creditor, because several invoice lines may be summed
                                // into it.
                                frows["Tekst"] = "Varekøb (K:" + _DCNr + " N:" + _DCNavn + ")";
                                // A group gets the header VAT code only when its summed VAT is
                                // non-zero. Lines whose VAT cancels out get an empty code.
                                if (_post_moms_s != new decimal(0.00))
                                {
                                    frows["MomsKode"] = _returnmomskode.ToString();
                                }
                                else
                                {
                                    frows["MomsKode"] = "";
                                }
                                frows["Belob"] = _post_beloeb_s;
                                frows["MType"] = "";
                                frows["Mkonto"] = "";
                                frows["Dim"] = (string)_dim_nr;
                                frows["Moms"] = _post_moms_s;
                                frows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                                frows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(frows);
                                _Syskladde.AcceptChanges();
                                if (!is_test)
                                { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                                _LineNo = _LineNo + 1;
                            }
                        }
                        #endregion

                        #region "Sammentræk og tilføj til systemkliden Linierabat--->MomsKode,Konto,Dimension"
                        decimal _post_beloeb_rabat = new decimal(0.00);
                        decimal _post_moms_rabat = new decimal(0.00);
                        string konto_nr = "";
                        string dimension = "0";
                        // mytekst carries the item or account number stored in TextBogf for each
                        // discount row.
                        string mytekst = "";

                        // Line discounts are not grouped. Every collected discount row becomes its
                        // own journal line, so the item number can stay in the text.
                        foreach (DataRow row_rabat in Rabat_poster.Rows)
                        {
                            konto_nr = row_rabat["KontoNr"].ToString();
                            mytekst = row_rabat["TextBogf"].ToString();
                            dimension = row_rabat["Dimension"].ToString();
                            // Amounts are read back through text parsing. An unparsable value
                            // keeps the previous row's amount, because the variables are not reset
                            // between rows.
                            decimal.TryParse(row_rabat["BelobRV"].ToString(), out _post_beloeb_rabat);
                            decimal.TryParse(row_rabat["MomsRV"].ToString(), out _post_moms_rabat);

                            DataRow frows = _Syskladde.NewRow();
                            frows["UserId"] = (int)GlobalVar._CurrentUserId;
                            frows["Company"] = GlobalVar.ActiveId;
                            frows["LineNo"] = (int)_LineNo;
                            frows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                            frows["BilagsNr"] = (int)_bilagsnr;
                            frows["doc_type"] = doc_type;
                            frows["DType"] = "Finans";
                            frows["DKontoNr"] = (string)konto_nr;
                            // For example, a discount on item 1001 gives "Linjerabat 1001
                            // (K:<creditor> N:<name>)".
                            frows["Tekst"] = "Linjerabat " + mytekst + " (K:" + (string)_DCNr + " N:" + _DCNavn + ")";
                            // Discount lines get the header VAT code only when their own VAT is
                            // non-zero, as for the grouped postings.
                            if (_post_moms_rabat != new decimal(0.00))
                            {
                                frows["MomsKode"] = _returnmomskode.ToString();
                            }
                            else
                            {
                                frows["MomsKode"] = "";
                            }
                            frows["Belob"] = _post_beloeb_rabat;
                            frows["MType"] = "";
                            frows["Mkonto"] = "";
                            frows["Dim"] = (string)dimension;
                            frows["Moms"] = _post_moms_rabat;
                            frows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                            frows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(frows);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                            { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                            _LineNo = _LineNo + 1;
                        }
                        #endregion

                        #region "Sammentræk og tilføj til systemkliden Forbrug--->MomsKode,Konto,Dimension"
                        // The consumption rows are sorted by the same keys, and konto_nr and
                        // dimension are reset, so no value carries over from the discount loop.
                        Forbrug_poster = resort(Forbrug_poster, "KontoNr, Dimension", "ASC");
                        decimal _post_beloeb_f = new decimal(0.00);
                        decimal _post_moms_f = new decimal(0.00);
                        konto_nr = "";
                        dimension = "0";
                        foreach (DataRow dr_overfoert in Forbrug_poster.Rows)
                        {
                            _post_beloeb_f = new decimal(0.00);
                            _post_moms_f = new decimal(0.00);
                            // Same grouping rule as the purchase postings. The sort must stay on
                            // KontoNr, Dimension, or a pair that reappears later would be emitted
                            // a second time with the full sum.
                            if ((dr_overfoert["KontoNr"].ToString() != konto_nr && dr_overfoert["Dimension"].ToString() == dimension)
                                || (dr_overfoert["KontoNr"].ToString() != konto_nr && dr_overfoert["Dimension"].ToString() != dimension)
                                || (dr_overfoert["KontoNr"].ToString() == konto_nr && dr_overfoert["Dimension"].ToString() != dimension))
                            {
                                konto_nr = dr_overfoert["KontoNr"].ToString();
                                dimension = dr_overfoert["Dimension"].ToString();
                                foreach (DataRow dr_f in Forbrug_poster.Rows)
                                {
                                    if (dr_f["KontoNr"].ToString() == konto_nr && dr_f["Dimension"].ToString() == dimension)
                                    {
                                        _post_beloeb_f = _post_beloeb_f + (decimal)dr_f["Saldo"];
                                        _post_moms_f = _post_moms_f + (decimal)dr_f["Moms"];
                                    }
                                }
                                DataRow frows = _Syskladde.NewRow();
                                frows["UserId"] = (int)GlobalVar._CurrentUserId;
                                frows["Company"] = GlobalVar.ActiveId;
                                frows["LineNo"] = (int)_LineNo;
                                frows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                                frows["BilagsNr"] = (int)_bilagsnr;
                                frows["doc_type"] = doc_type;
                                frows["DType"] = "Finans";
                                frows["DKontoNr"] = konto_nr;
                                // Consumption postings are negative, so each group here carries a
                                // negative "Varetilgang" amount.
                                frows["Tekst"] = "Varetilgang (K:" + _DCNr + " N:" + _DCNavn + ")";
                                if (_post_moms_f != new decimal(0.00))
                                {
                                    frows["MomsKode"] = _returnmomskode.ToString();
                                }
                                else
                                {
                                    frows["MomsKode"] = "";
                                }
                                frows["Belob"] = _post_beloeb_f;
                                frows["MType"] = "";
                                frows["Mkonto"] = "";
                                frows["Dim"] = dimension;
                                frows["Moms"] = _post_moms_f;
                                frows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                                frows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(frows);
                                _Syskladde.AcceptChanges();
                                if (!is_test)
                                { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                                _LineNo = _LineNo + 1;
                            }
                        }
                        #endregion

                        #region "Sammentræk og tilføj til systemkliden Lager--->MomsKode,Konto,Dimension"
                        // The stock-value rows are sorted and grouped the same way, and their
                        // totals balance the consumption totals per stock-managed line.
                        Lager_poster = resort(Lager_poster, "KontoNr, Dimension", "ASC");
                        decimal _post_beloeb_l = new decimal(0.00);
                        decimal _post_moms_l = new decimal(0.00);
                        konto_nr = "";
                        dimension = "0";
                        foreach (DataRow dr_overfoert in Lager_poster.Rows)
                        {
                            _post_beloeb_l = new decimal(0.00);
                            _post_moms_l = new decimal(0.00);
                            // Same grouping rule for stock value. Each account/dimension pair
                            // gives one journal line holding the summed Saldo.
                            if ((dr_overfoert["KontoNr"].ToString() != konto_nr && dr_overfoert["Dimension"].ToString() == dimension)
                                || (dr_overfoert["KontoNr"].ToString() != konto_nr && dr_overfoert["Dimension"].ToString() != dimension)
                                || (dr_overfoert["KontoNr"].ToString() == konto_nr && dr_overfoert["Dimension"].ToString() != dimension))
                            {
                                konto_nr = dr_overfoert["KontoNr"].ToString();
                                dimension = dr_overfoert["Dimension"].ToString();
                                foreach (DataRow dr_l in Lager_poster.Rows)
                                {
                                    if (dr_l["KontoNr"].ToString() == konto_nr && dr_l["Dimension"].ToString() == dimension)
                                    {
                                        _post_beloeb_l = _post_beloeb_l + (decimal)dr_l["Saldo"];
                                        _post_moms_l = _post_moms_l + (decimal)dr_l["Moms"];
                                    }
                                }

                                DataRow frows = _Syskladde.NewRow();
                                frows["UserId"] = (int)GlobalVar._CurrentUserId;
                                frows["Company"] = GlobalVar.ActiveId;
                                frows["LineNo"] = (int)_LineNo;
                                frows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                                frows["BilagsNr"] = (int)_bilagsnr;
                                frows["doc_type"] = doc_type;
                                frows["DType"] = "Finans";
                                frows["DKontoNr"] = (string)konto_nr;
                                // Stock-value groups are labeled "Lagerværdi". Their Moms is
                                // always 0, because stock rows are stored with zero VAT.
                                frows["Tekst"] = "Lagerværdi (K:" + _DCNr + " N:" + _DCNavn + ")";
                                if (_post_moms_l != new decimal(0.00))
                                {
                                    frows["MomsKode"] = _returnmomskode.ToString();
                                }
                                else
                                {
                                    frows["MomsKode"] = "";
                                }
                                frows["Belob"] = _post_beloeb_l;
                                frows["MType"] = "";
                                frows["Mkonto"] = "";
                                frows["Dim"] = dimension;
                                frows["Moms"] = _post_moms_l;
                                frows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                                frows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(frows);
                                _Syskladde.AcceptChanges();
                                if (!is_test)
                                { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                                _LineNo = _LineNo + 1;
                            }
                        }
                        #endregion

                        #region "Tilføj slutrabat til systemkliden"
                        // A zero final-discount percent means no final-discount line. The cast
                        // needs BundRabatPct to be a decimal column.
                        if ((decimal)dt_PurchTable.Rows[0]["BundRabatPct"] != new decimal(0.00))
                        {
                            // The final-discount account has its own fallback to the error
                            // account, and then it must also exist in the chart fetched at the
                            // start.
                            string _bund_konto = db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            if (_bund_konto == "") { _bund_konto = _FejlKonto; }
                            string _selected_discount_account = "";
                            DataRow[] _FindDiscountAccount_row;
                            // The filter string is built from the account number inside quotes. An
                            // account not present in the chart falls back to the error account.
                            _FindDiscountAccount_row = _Finans_AlleKonti.Select("KontoNr='" + _bund_konto + "'");
                            if (_FindDiscountAccount_row.Length > 0)
                            {
                                _selected_discount_account = _bund_konto;
                            }
                            else
                            {
                                _selected_discount_account = _FejlKonto;
                            }

                            DataRow rabat_rows = _Syskladde.NewRow();

                            rabat_rows["UserId"] = (int)GlobalVar._CurrentUserId;
                            rabat_rows["Company"] = GlobalVar.ActiveId;
                            rabat_rows["LineNo"] = (int)_LineNo;
                            rabat_rows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                            rabat_rows["BilagsNr"] = (int)_bilagsnr;
                            rabat_rows["doc_type"] = doc_type;
                            rabat_rows["DType"] = "Finans";
                            rabat_rows["DKontoNr"] = _selected_discount_account;
                            rabat_rows["Tekst"] = "Slutrabat (K:" + _DCNr + " N:" + _DCNavn + ")";
                            // The final-discount line always carries the header VAT code, even
                            // though its own Moms is 0.
                            rabat_rows["MomsKode"] = _returnmomskode.ToString();

                            // The final discount is the difference between subtotal and VAT-liable
                            // amount, negated. For example, Subtotal 1000.00 and Momspligtigt
                            // 950.00 give −50.00. It carries no VAT amount of its own.
                            decimal rabatbelo = ((((decimal)dt_PurchTable.Rows[0]["Subtotal"] - (decimal)dt_PurchTable.Rows[0]["Momspligtigt"]) * -1) * _direction);
                            rabat_rows["Belob"] = rabatbelo;
                            rabat_rows["MType"] = "";
                            rabat_rows["Mkonto"] = "";
                            // The final discount, VAT, rounding and creditor lines all use the
                            // header dimension, never a line dimension.
                            rabat_rows["Dim"] = _dim;
                            rabat_rows["Moms"] = new decimal(0.00);
                            rabat_rows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                            rabat_rows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(rabat_rows);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                            { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                            _LineNo = _LineNo + 1;

                        }
                        #endregion

                        #region "Tilføj moms til  systemkliden"
                        // konto_nr is reused here as the VAT account. It starts empty, so the
                        // error account applies unless a tax code supplies an account.
                        konto_nr = "";
                        // The VAT account comes from the header's VAT code. When the code is 0, or
                        // is not found, the error account is used instead, so the VAT line still
                        // keeps the journal in balance.
                        if ((decimal)dt_PurchTable.Rows[0]["Moms"] != new decimal(0.00))
                        {
                            //***** Bogføring af moms **************************
                            _momskonto = true;
                            _runWaitForm.settext1("Tilføjer moms i systemkladden..", 100);

                            DataTable taxcodeTable = new DataTable();
                            // Only a positive VAT code is looked up. When several tax-code rows
                            // come back, the first row's vat_account is used.
                            if(_returnmomskode > 0) {
                                taxcodeTable = db_tax_code_func.get_tax_code_by_id(_returnmomskode, da);
                                if (taxcodeTable.Rows.Count > 0) konto_nr = taxcodeTable.Rows[0]["vat_account"].ToString();
                            }
                            if (konto_nr == "") { konto_nr = _FejlKonto; }

                            DataRow rabat_rows = _Syskladde.NewRow();
                            rabat_rows["UserId"] = (int)GlobalVar._CurrentUserId;
                            rabat_rows["Company"] = GlobalVar.ActiveId;
                            rabat_rows["LineNo"] = (int)_LineNo;
                            rabat_rows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                            rabat_rows["BilagsNr"] = (int)_bilagsnr;
                            rabat_rows["doc_type"] = doc_type;
                            rabat_rows["DType"] = "Finans";
                            rabat_rows["DKontoNr"] = (string)konto_nr;
                            rabat_rows["Tekst"] = "Moms (K:" + _DCNr + " N:" + _DCNavn + ")";
                            // The VAT line's own Moms is 0, so its amount is not counted as VAT a
                            // second time on this line.
                            rabat_rows["MomsKode"] = ((int)_returnmomskode).ToString();
                            // The whole header VAT goes into one line. The creditor line below
                            // carries the same amount negated.
                            rabat_rows["Belob"] = (decimal)dt_PurchTable.Rows[0]["Moms"] * _direction;
                            rabat_rows["MType"] = "";
                            rabat_rows["Mkonto"] = "";
                            rabat_rows["Dim"] = _dim;
                            rabat_rows["Moms"] = new decimal(0.0);
                            rabat_rows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                            rabat_rows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(rabat_rows);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                            { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                            _LineNo = _LineNo + 1;
                        }
                        #endregion

                        #region "Afrunding til  systemkliden"
                        // A zero rounding amount gives no rounding line.
                        if (_afrunding != new decimal(0.00))
                        {
                            if (_Afrund == "")
                            {
                                _Afrund = _FejlKonto;
                            }
                            DataRow afrund_rows = _Syskladde.NewRow();
                            afrund_rows["UserId"] = (int)GlobalVar._CurrentUserId;
                            afrund_rows["Company"] = GlobalVar.ActiveId;
                            afrund_rows["LineNo"] = (int)_LineNo;
                            afrund_rows["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                            afrund_rows["BilagsNr"] = (int)_bilagsnr;
                            afrund_rows["doc_type"] = doc_type;
                            afrund_rows["DType"] = "Finans";
                            afrund_rows["DKontoNr"] = _Afrund;
                            afrund_rows["Tekst"] = "Afrunding (K:" + _DCNr + " N:" + _DCNavn + ")";
                            // Rounding is booked on the rounding account with the header VAT code
                            // and zero VAT.
                            afrund_rows["MomsKode"] = _returnmomskode.ToString();
                            // The rounding is booked with the opposite sign of _afrunding. For
                            // example, 0.25 becomes −0.25.
                            afrund_rows["Belob"] = (_afrunding * -1) * _direction;
                            afrund_rows["MType"] = "";
                            afrund_rows["Mkonto"] = "";
                            afrund_rows["Dim"] = _dim;
                            afrund_rows["Moms"] = new decimal(0.00);
                            afrund_rows["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                            afrund_rows["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(afrund_rows);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                            { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                            _LineNo = _LineNo + 1;

                        }
                        #endregion

                        #region "Kreditor til  systemkliden" 
                        // The creditor line is the only row with DType "Kreditor". Every other row
                        // of this invoice is "Finans".
                        if (dt_PurchTable.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            DataRow rabat_rows2 = _Syskladde.NewRow();
                            rabat_rows2["UserId"] = (int)GlobalVar._CurrentUserId;
                            rabat_rows2["Company"] = GlobalVar.ActiveId;
                            rabat_rows2["LineNo"] = (int)_LineNo;
                            rabat_rows2["Dato"] = (DateTime)dt_PurchTable.Rows[0]["BilagsDato"];
                            rabat_rows2["BilagsNr"] = (int)_bilagsnr;
                            rabat_rows2["doc_type"] = doc_type;
                            rabat_rows2["DType"] = "Kreditor";
                            rabat_rows2["DKontoNr"] = dt_PurchTable.Rows[0]["FakKundeNr"];
                            // For example, invoice number 1234 gives "Faktura 1234", and a credit
                            // note gives "Kreditnota 1234".
                            rabat_rows2["Tekst"] = _document_type_text + " " + _bilagsnr.ToString();
                            rabat_rows2["MomsKode"] = ((int)_returnmomskode).ToString();
                            // The creditor gets the invoice total negated, balancing purchases,
                            // VAT, discounts and rounding. If FakKundeNr is empty, no creditor
                            // line is written and the journal will not balance.
                            rabat_rows2["Belob"] = ((decimal)dt_PurchTable.Rows[0]["Ialt"] * -1) * _direction;
                            rabat_rows2["MType"] = "";
                            rabat_rows2["Mkonto"] = "";
                            rabat_rows2["Dim"] = _dim;
                            // The creditor line also carries the header VAT, negated, as its Moms.
                            rabat_rows2["Moms"] = ((decimal)dt_PurchTable.Rows[0]["Moms"] * -1) * _direction;
                            rabat_rows2["Valuta"] = (string)dt_PurchTable.Rows[0]["Valuta"];
                            rabat_rows2["Kurs"] = (decimal)dt_PurchTable.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(rabat_rows2);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                            { _returnValue = DbFunctionsAll.DoInsert(_Syskladde, _LineNo, 0, false); }
                            _LineNo = _LineNo + 1;
                        }
                        #endregion
                    }
                    #endregion
                    #endregion
                    #endregion
                    // The wait form is closed before booking, so no progress form stays open
                    // during booking.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // In test mode nothing is booked or written. The journal rows stay in memory
                    // only, and the result depends on the error list alone.
                    if (!is_test)
                    {
                        #region "Bogfør!"
                        // KreBilagsNr is passed to the booking call as the reference.
                        string toReference = "";
                        // A missing KreBilagsNr column or value leaves the reference empty instead
                        // of stopping the booking.
                        try
                        {
                            toReference = dt_PurchTable.Rows[0]["KreBilagsNr"].ToString();
                        }
                        catch
                        {
                            toReference = "";
                        }
                        if (tmp_tbl)
                        {
                            // In this branch the journal is booked and then cleared. No cost
                            // prices, inventory transactions or batch/serial rows are written, and
                            // the invoice is not archived.
                            if (BogførSystemKladde_0106("L", (DateTime)dt_PurchTable.Rows[0]["ForfaldsDato"], 0, out _ta, out _ta_id, _momskonto, toReference))
                            {
                                // In this branch the result follows the booking call, even when
                                // the error list already holds messages; the final check still
                                // forces false then.
                                retval = true;
                            }
                            else
                            {
                                retval = false;
                            }
                            // The journal is cleared whether or not this booking succeeded.
                            DBSysKladdeFunc.DeleteSysKladde();
                        }
                        else if (!tmp_tbl)
                        {
                            // When the master-login message check returns true, the journal
                            // balance text is added to the error list. That non-empty list skips
                            // the booking just below, and the check at the end of the method turns
                            // the result false despite the true set here.
                            if (MasterLiginInfo.MasterLoginInfoMessage("BogførKøbsFaktura_LANDARO"))
                            {
                                // ReturnSysKladdeInBlance supplies the balance text for the
                                // message.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Systemkladde balance: " + DBSysKladdeFunc.ReturnSysKladdeInBlance(), error_msg_sb);
                                retval = true;
                            }
                            // Booking only starts when the line loop and the aggregation added no
                            // errors.
                            if (error_msg_sb.Count == 0)
                            {
                                // The booking returns the transaction number _ta and its id.
                                // Everything written after this point is stamped with those
                                // values, which is why cost prices, inventory, archiving and
                                // serial rows all wait for a successful booking.
                                if (book_system_buy_draft("L", (DateTime)dt_PurchTable.Rows[0]["ForfaldsDato"], 0, out _ta, out _ta_id, _momskonto, toReference, _bilagsnr, _DCNavn, _momspct, da))
                                {

                                    #region "Update after costprice update"
                                    //**** Kører kun efter  cost_price update
                                    if (costPriceUpdate)
                                    {
                                        // Each collected item gets its new cost price together
                                        // with the previous StdKost, read before this invoice.
                                        if (varekostpris_poster.Rows.Count > 0)
                                        {
                                            // One update per collected item. The list is empty
                                            // unless costPriceUpdate was set and at least one line
                                            // had a fixed-price item.
                                            for (int i = 0; i < varekostpris_poster.Rows.Count; i++)
                                            {
                                                // KostPris and KostPrisOld were stored as decimals,
                                                // so the direct casts hold.
                                                UpdateKostPris(varekostpris_poster.Rows[i]["VareNr"].ToString(),
                                                (decimal)varekostpris_poster.Rows[i]["KostPris"],
                                                (decimal)varekostpris_poster.Rows[i]["KostPrisOld"]);
                                            }
                                        }
                                    }
                                    #endregion

                                    // The table holds both the reused rows (positive
                                    // identification_id) and the new rows (0).
                                    if (_emptyInvenTransTable.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < _emptyInvenTransTable.Rows.Count; i++)
                                        {
                                            long _indentification_id = 0;
                                            // This id, read before trans_akt is set, decides
                                            // between update and insert below.
                                            long.TryParse(_emptyInvenTransTable.Rows[i]["identification_id"].ToString(), out _indentification_id);
                                            string _item_no = _emptyInvenTransTable.Rows[i]["item_number"].ToString();

                                            // trans_akt links each inventory transaction to the
                                            // booked journal transaction. It can only be set here,
                                            // after booking, because _ta did not exist until then.
                                            _emptyInvenTransTable.Rows[i]["trans_akt"] = _ta;
                                            _emptyInvenTransTable.AcceptChanges();

                                            if (!is_test)
                                            {
                                                // Rows taken from an existing transaction keep their
                                                // positive identification_id and are updated by id.
                                                // Rows created in this method carry
                                                // identification_id 0 and are inserted instead.
                                                if (_indentification_id > 0)
                                                {
                                                    // Updates are keyed on the "id" column and run on
                                                    // the tracking connection and transaction from
                                                    // GlobalVar, not on the cn parameter.
                                                    _returnValue = DbFunctionsAll.DoUpdateTA(_emptyInvenTransTable, i, 1, true, "id"
                                                        , GlobalVar.sqlTransactiontrackingConnection
                                                        , GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    // New inventory rows are inserted on the same
                                                    // tracking connection and transaction as the
                                                    // updates.
                                                    _returnValue = DbFunctionsAll.DoInsertTA(_emptyInvenTransTable, i, 1, true
                                                        , GlobalVar.sqlTransactiontrackingConnection
                                                        , GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }

                                    //Clear SystemKladden
                                    DBSysKladdeFunc.DeleteSysKladde();


                                    //  ********* flyt fakturahovedlinje til bogført fakturaarkiv ***********************
                                    New_hvd_id = this.MoveToBooked_Purch_Enclosure(dt_PurchTable,dt_PurchLine, _bilagsnr, _ta, _ta_id);

                                    // Batch/serial rows are written only with the module licensed.
                                    // Without it the table has no rows anyway, because nothing is
                                    // added when unlicensed.
                                    if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                                    {
                                        if (_serialBatchSerieData.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < _serialBatchSerieData.Rows.Count; i++)
                                            {
                                                // Every batch/serial row collected during the line
                                                // loop receives the archived invoice id. Until this
                                                // point it held 0.
                                                _serialBatchSerieData.Rows[i]["purch_id"] = New_hvd_id;
                                                // Each row takes the new id before its own insert,
                                                // so every written row carries the archive id.
                                                _serialBatchSerieData.AcceptChanges();
                                                if (!is_test)
                                                {
                                                    // Batch/serial inserts go through the same tracking
                                                    // transaction as the inventory writes.
                                                    _returnValue = DbFunctionsAll.DoInsertTA(_serialBatchSerieData, i, 1, true
                                                                 , GlobalVar.sqlTransactiontrackingConnection
                                                                 , GlobalVar.Transaction);
                                                }

                                            }
                                        }
                                    }

                                    // The temporary invoice is deleted only after booking
                                    // succeeds. On failure it stays so it can be corrected and
                                    // posted again.
                                    Landaro.DAL.DBPurchFunc.DeletePurch_TMP(_hvd_id);
                                    // New_hvd_id changes only on this path. Every other path
                                    // leaves the caller's value as it was.
                                    retval = true;
                                }
                                else
                                {
                                    // A failed booking reports the journal's imbalance. The
                                    // temporary invoice and its data stay as they are.
                                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Kladde er i ubalance med " + DBSysKladdeFunc.ReturnSysKladdeInBlance() + " !!", error_msg_sb);
                                    retval = false;
                                }
                            }
                        }
                        #endregion
                    }
                }
                else
                {

                    // Each missing precondition adds its own message, so the caller sees every
                    // reason at once.
                    if (dt_PurchLine.Rows.Count == 0)
                    {
                        // The failing preconditions are checked one by one here.
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    }
                    if (dt_PurchTable.Rows.Count == 0)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/mangler i fakturahoved", error_msg_sb);
                    }
                    if (_FejlKonto == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejlkonto mangler i fastekonti opsætning!", error_msg_sb);
                    }
                    // Since the rounding account already fell back to the error account, this
                    // message only appears together with the missing error-account message.
                    if (_Afrund == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! AfrundingsKonto mangler i fastekonti opsætning!", error_msg_sb);
                    }
                    // The wait form was already shown, so it is closed on this failure path as
                    // well.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // Nothing was inserted or booked on this path, because the line loop never
                    // ran.
                    retval = false;
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception becomes an error message, and the method returns false.
                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres!" + ex.Message, error_msg_sb);
                // Journal rows inserted before the exception are not removed here.
                retval = false;
                // The wait form may be open when the exception occurs, so it is closed here too.
                try
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                catch
                {
                }
            }
            // Any message in the list forces a false result. This includes messages that were
            // already in the list passed in by the caller.
            if (error_msg_sb.Count > 0)
                retval = false;

            // The result is true only when every step succeeded and the error list is empty,
            // including any messages the caller passed in.
            return retval;
        }
    }
}
