/*
 * Turns two sets of source rows into saved draft invoice lines for one header, pricing each line,
 * working out VAT and home-currency amounts, picking posting accounts and, for item lines, booking
 * a stock movement. Header values such as currency rate, VAT percentage, price code, bottom
 * discount and customer are read once into locals. Both loops then share those locals, one running
 * line number and the single table dt_new_faklin. Each new row is filled, added and accepted, then
 * inserted as the last row through either a plain or a transaction connection; item rows and
 * copied rows also get identification_id written back and are accepted again first. Entered rows
 * go through a switch on line type with product or account lookups, while copied rows take most
 * columns from the source as they are, and an exception inside a loop abandons the rest of that
 * loop without this method undoing rows already inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Forms;


using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using ToolLib;
using Landaro.Utilities.Enities;
using Microsoft.Exchange.WebServices.Data;
using System.Net.Mail;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Builds invoice lines for the draft invoice header _Hvd_id from two sources: entered
        /// lines in _dtTempLines, then lines copied from another document in _dtLinesFromModule.
        /// Each line is added to the table read from the database and saved on its own. The
        /// returned table holds every line for the header, including any that existed before the
        /// call. _okCreate is false when the header could not be read or when either loop threw. A
        /// line saved before that point stays saved.
        /// </summary>
        public DataTable CreateInvoiceLines_FAKLIN_TMP_From(DataTable _dtFakHvd_tmp,
                                                             DataTable _dtLinesFromModule,
                                                             DataTable _dtTempLines,
                                                             FakturaCreatedFrom _createdFrom,
                                                             int _bilagstype,
                                                             int _bilagsNr,
                                                             int _Hvd_id,
                                                             SqlConnectTranactionsType _sqlType,
                                                             out bool _okCreate,
                                                             DateTime delivery_date)
        {
            // The connection is disposed when the method returns. Stock movements and product
            // lookups use db.da and db.cn. Inserts done inside a transaction use the global
            // transaction connection instead.
            using (DAL.db_conn db = new DAL.db_conn())
            {


                // Starts out false, so if reading the header throws, no lines are built and the
                // existing lines are returned unchanged.
                _okCreate = false;

                // KontoNr is never assigned in this method. Every fallback posting account below
                // is therefore the empty string.
                String KontoNr = "";
                // Tekst and VareNr are overwritten for every entered row and are not read by the
                // copied-lines loop, which takes the text and item number straight from its source
                // row instead.
                String Tekst = "";
                String VareNr = "";

                // Antal, Pris and Rabat are reused for every row of both loops. Pris can be
                // changed during pricing, by the credit division or the price lookup, and that
                // changed value is what the totals further down multiply by.
                Decimal Antal = 0.00m;
                Decimal Pris = 0.00m;
                // _Pris and _Prisref carry the price and home-currency price from the pricing step
                // to the totals step of the same row. They are reset to 0 at the start of each
                // item or copied row, so a value from the previous row does not leak into the
                // next.
                Decimal _Pris = 0.00m;
                Decimal _Prisref = 0.00m;
                Decimal Rabat = 0.00m;
                Decimal Moms = 0.00m;
                // MomsPct holds the VAT percentage of a copied line. It is reset to 0 and parsed
                // again for each copied row, and in a foreign-currency invoice it decides the
                // home-currency VAT of that row.
                decimal MomsPct = 0.00m;

                // If reading the header throws before the currency is set, this starting value
                // stays, but nothing uses it because no lines are built when the header read
                // fails.
                string CurValuta = GlobalVar.ActiveStdValuta;
                // Kurs 100 and KursRet 1 mean the amounts in the home currency equal the amounts
                // in the invoice currency. They are overwritten once the currency of the header is
                // looked up.
                decimal Kurs = 100.00m;
                decimal KursRet = 1.00m;

                // dtValuta is passed into the currency lookup and replaced by the table it hands
                // back through the out parameter.
                DataTable dtValuta = new DataTable();

                // PrisKode comes from the header's DebPrisKode and is only used when an entered
                // item line of a non-credit invoice has a price of exactly 0.
                string PrisKode = "";
                // IaltRV is only used by the copied-lines loop, where it builds the home-currency
                // total of a foreign-currency line before rounding.
                decimal IaltRV = 0.00m;
                // KostPris is parsed from each entered row. Zero asks for the product's standard
                // cost on item lines and gives 0 on account lines, and a positive value is stored
                // as the cost price.
                decimal KostPris = 0.00m;

                int taxcode = 0;

                // Every stock movement booked below uses manual handling.
                order_processing handlingstype = order_processing.Manual;
                decimal rabat_pct = 0.00m;

                // The invoice customer number and name are read from the header once and handed to
                // every stock movement booked below.
                string FakKundeNr = "";
                string FakKundeNavn = "";

                // LineType is the parse target for the LinieType of a copied row. It is reset to 0
                // before each parse.
                int LineType = 0;

                // _faklintype is set per row in both loops. In the entered loop it picks the
                // switch case, and in the copied loop it decides whether a stock movement is
                // booked.
                FakturaLineTypes _faklintype = FakturaLineTypes.Comment;

                // If reading the existing lines throws, this new table, which has no columns, is
                // what the method returns, since dt_new_faklin is never replaced.
                DataTable dt_new_faklin = new DataTable();

                // The same counter numbers entered lines and then copied lines, so copied lines
                // continue after the last entered line.
                int _LinieNr = 0;

                // i records the index of the row just added, so later writes to m_date,
                // identification_id and line_action reach that exact row.
                int i = 0;

                // Loads the inventory settings before any line is built, because item lines fall
                // back to inventory_settings.default_location.
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // The sales posting setup is read once per call and turned into a list. Every item
                // line and copied line then searches this list instead of querying again.
                DataTable dt_account_sale = db_accounting_func.get_sales_accounting(da);

                // The inventory settings and this list are built outside any try, so an exception
                // from them is not caught here and leaves the method, with the connection disposed
                // by the using block.
                List<kont_sale.kont_sale_line> dt_account_sale_list = null;
                dt_account_sale_list = kont_sale.gen_kont_sale_list(dt_account_sale);

                // This try covers reading the existing lines and every header field. Any failure
                // in it leaves _okCreate false, so both loops are skipped.
                try
                {

                    // Lines that already exist for this header decide where numbering continues.
                    dt_new_faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, db.da);

                    // The counter is reset before it is derived from the existing rows.
                    _LinieNr = 0;

                    // New lines are numbered from one past the LinieNr of the last row returned.
                    // This works only if the rows come back ordered by LinieNr. If that value
                    // can't be parsed, numbering starts at 1, which may repeat existing numbers.
                    // With no rows, numbering starts at 0.
                    if (dt_new_faklin.Rows.Count > 0)
                    {
                        // TryParse leaves linie_nr at 0 when the last LinieNr can't be parsed,
                        // which is why numbering then starts at 1.
                        int linie_nr = 0;
                        int.TryParse(dt_new_faklin.Rows[dt_new_faklin.Rows.Count - 1]["LinieNr"].ToString(), out linie_nr);
                        // For example, if the last existing row has LinieNr 4, the first new line
                        // gets 5 and the next 6.
                        _LinieNr = linie_nr + 1;
                    }
                    else
                    {
                        // With no existing lines, the first new line gets LinieNr 0 rather than 1.
                        _LinieNr = 0;
                    }


                    // An empty currency on the header means the company's standard currency.
                    CurValuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                    // These neutral values are set again inside the try before the lookup receives
                    // them as out parameters.
                    Kurs = 100.00m;
                    KursRet = 1.00m;

                    // Fills Kurs and KursRet for the invoice currency. Prices are multiplied by
                    // KursRet to get the home-currency (RV) amounts. For example, a price of 50 at
                    // KursRet 7.45 gives a PrisRV of 372.50.
                    GlobalFunctionsFunc.ExistValutaGetKurs(CurValuta, dtValuta, out dtValuta, out Kurs, out KursRet);

                    // A header with an empty DebPrisKode passes an empty price code to the price
                    // lookup.
                    PrisKode = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();


                    // decimal.TryParse writes 0 when the header's MomsPct is empty or not a
                    // number, so the lines then get 0 VAT from this percentage.
                    Moms = 0.00m;
                    // Moms is the VAT percentage of the header. Entered lines use it for item and
                    // account VAT. Copied lines also store it in MomsPct, unless the invoice is in
                    // a foreign currency.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out Moms);

                    // An empty or unparseable BundRabatPct gives 0, and that 0 is what the stock
                    // movements receive.
                    rabat_pct = 0.00m;
                    // The bottom discount of the header is passed to every stock movement. It is
                    // not subtracted from line totals here.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out rabat_pct);


                    // ToString turns a DBNull customer number or name into an empty string instead
                    // of throwing.
                    FakKundeNr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    FakKundeNavn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();

                    taxcode = 0;
                    // A null tax_code leaves taxcode at 0. The value is read but not used further
                    // in this method.
                    if (_dtFakHvd_tmp.Rows[0]["tax_code"] != DBNull.Value)
                        int.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out taxcode);


                    // Only reached when every header field read above succeeded. Indexing Rows[0]
                    // throws if _dtFakHvd_tmp is empty, and that lands in the catch.
                    _okCreate = true;
                }
                catch
                {
                    // This catch does not log anything, unlike the catch of the copied-lines loop,
                    // so a failed header read shows only as _okCreate being false.
                    _okCreate = false;
                }

                // Entered lines are handled first. A failure here sets _okCreate to false, which
                // also skips the copied lines below.
                if (_okCreate && _dtTempLines.Rows.Count > 0)
                {
                    // One try wraps the whole foreach, so an exception in any row skips every
                    // remaining entered row, and the copied lines after it too, since _okCreate
                    // becomes false.
                    try
                    {
                        // Rows are handled in the order of _dtTempLines, and that order decides
                        // their LinieNr values.
                        foreach (DataRow dr in _dtTempLines.Rows)
                        {
                            // Parse and Convert throw on an empty or non-numeric LineType, Antal,
                            // Pris, RabatPct or KostPris. That ends the whole loop, and lines
                            // already saved stay saved.
                            _faklintype = (FakturaLineTypes)Int32.Parse(dr["LineType"].ToString());
                            // ToString turns DBNull into an empty string here, so a missing VareNr
                            // or Tekst does not throw.
                            VareNr = dr["VareNr"].ToString();
                            Tekst = dr["Tekst"].ToString();
                            // Convert.ToDecimal on a string uses the current culture, so the
                            // decimal separator expected in Antal, Pris, RabatPct and KostPris
                            // depends on the user's settings.
                            Antal = Convert.ToDecimal(dr["Antal"].ToString());
                            Pris = Convert.ToDecimal(dr["Pris"].ToString());
                            Rabat = Convert.ToDecimal(dr["RabatPct"].ToString());

                            KostPris = Convert.ToDecimal(dr["KostPris"].ToString());

                            // A LineType that is not Comment, Vare or Account falls through the
                            // switch. That row is skipped and no line number is used up.
                            switch (_faklintype)
                            {
                                // A comment line ignores the entered Antal, Pris, Rabat and
                                // KostPris even though they were parsed above, so bad numbers in
                                // those columns still end the loop for a comment row.
                                case FakturaLineTypes.Comment:

                                    #region Comment

                                    // A comment line carries only text. It has quantity 1, price 0
                                    // and no VAT, accounts or stock movement.
                                    DataRow dr1 = dt_new_faklin.NewRow();

                                    dr1["Company"] = GlobalVar.ActiveId;
                                    dr1["BilagsType"] = _bilagstype;
                                    dr1["BilagsNr"] = _bilagsNr;
                                    dr1["LinieNr"] = _LinieNr;
                                    // LinieType is written as 0 for comment lines, 1 for item
                                    // lines and 2 for account lines in this loop.
                                    dr1["LinieType"] = 0;
                                    dr1["VareNr"] = "";
                                    dr1["Betegnelse"] = Tekst;
                                    // Antal and LevAntal are both 1 for a comment line, while
                                    // OrdreAntal and RestAntal stay 0.
                                    dr1["Antal"] = 1.00m;
                                    dr1["Pris"] = 0.00m;
                                    dr1["Enhed"] = "";
                                    dr1["RabatPct"] = 0.00m;
                                    dr1["Ialt"] = 0.00m;
                                    dr1["VareMomsKode"] = DBNull.Value;
                                    dr1["VareGruppe"] = DBNull.Value;
                                    dr1["VareKøbsPris"] = 0.00m;
                                    dr1["VareSalgsFinansNr"] = DBNull.Value;
                                    dr1["VareForbrugFinansNr"] = DBNull.Value;
                                    dr1["LagerFinansNr"] = DBNull.Value;
                                    // DateTime.MinValue means no delivery date was passed, so
                                    // comment lines use today's date.
                                    if (delivery_date == DateTime.MinValue)
                                        dr1["LeveringsDato"] = DateTime.Now.Date;
                                    else
                                        dr1["LeveringsDato"] = delivery_date;
                                    dr1["VægtPrEnhed"] = 0.00m;
                                    dr1["LagerKode"] = DBNull.Value;
                                    dr1["Lokation"] = DBNull.Value;
                                    dr1["IntrastatLøbeNr"] = 0.00m;
                                    // TransaktionsArt is set to "F" on every entered line,
                                    // whatever its type.
                                    dr1["TransaktionsArt"] = "F";
                                    dr1["TransportMåde"] = DBNull.Value;
                                    dr1["Lager"] = "";
                                    dr1["BatchNr"] = 0;
                                    dr1["SnBnKode"] = 0;
                                    dr1["MomsPct"] = DBNull.Value;
                                    dr1["Moms"] = DBNull.Value;
                                    dr1["AfgiftPrEnhed"] = 0.00m;
                                    dr1["EkspNr"] = "";
                                    dr1["StrTab"] = 0;
                                    dr1["StrKod"] = 0;
                                    dr1["Varetype"] = 0;
                                    dr1["HovedVareNr"] = "";
                                    dr1["OrdreAntal"] = 0.00m;
                                    dr1["LevAntal"] = 1.00m;
                                    dr1["RestAntal"] = 0.00m;
                                    dr1["InColli"] = DBNull.Value;
                                    dr1["FakAntal"] = 0.00m;
                                    dr1["FlgseddelAntal"] = 0.00m;
                                    dr1["LevAntal_tmp"] = 0.00m;
                                    dr1["FakHvd_id"] = _Hvd_id;

                                    decimal _avance = 0;
                                    // Avance, list_price and time_entry_id use TryParse, so a
                                    // missing or bad value becomes 0 instead of ending the loop as
                                    // the numeric columns above would.
                                    decimal.TryParse(dr["Avance"].ToString(), out _avance);

                                    dr1["Avance"] = _avance;

                                    decimal _list_price = 0;
                                    decimal.TryParse(dr["list_price"].ToString(), out _list_price);

                                    dr1["list_price"] = _list_price;


                                    dr1["PrisRV"] = 0.00m;
                                    dr1["IaltRV"] = 0.00m;
                                    dr1["MomsRV"] = 0.00m;

                                    // note goes through ToString, so DBNull becomes an empty
                                    // string. came_from is copied as the raw value, so here a
                                    // DBNull stays DBNull, while item and account lines store its
                                    // string form.
                                    dr1["note"] = dr["note"].ToString();
                                    dr1["came_from"] = dr["came_from"];

                                    // c_date and m_date come from two separate DateTime.Now calls,
                                    // so they can differ by a tiny amount.
                                    dr1["c_date"] = DateTime.Now;
                                    dr1["c_by"] = GlobalVar._CurrentUserId;
                                    dr1["m_date"] = DateTime.Now;
                                    dr1["m_by"] = GlobalVar._CurrentUserId;

                                    dr1["AfgiftPrEnhedRV"] = 0.00m;
                                    dr1["AfgiftPrLine"] = 0.00m;
                                    dr1["AfgiftPrLineRV"] = 0.00m;

                                    dr1["line_type_more"] = 0;

                                    int _time_entry_id = 0;

                                    // A comment line can carry the time_entry_id of its source
                                    // row, just as item and account lines do.
                                    int.TryParse(dr["time_entry_id"].ToString(), out _time_entry_id);
                                    dr1["time_entry_id"] = _time_entry_id;

                                    // The row is added and accepted before the insert. DoInsert is
                                    // then given the index of the last row, so only this new row
                                    // is written.
                                    dt_new_faklin.Rows.Add(dr1);
                                    dt_new_faklin.AcceptChanges();

                                    // The number is taken before the insert. If the insert fails,
                                    // the next line still gets a new number.
                                    _LinieNr = _LinieNr + 1;

                                    // With any other connection type the row is only added to the
                                    // returned table and never saved.
                                    if (_sqlType == SqlConnectTranactionsType.SqlConnect)
                                    {
                                        // The index Rows.Count - 1 points at the row just added.
                                        // The returned count is stored in a local that is not
                                        // read, so the loop goes on whatever the insert reports.
                                        int succes = DbFunctionsAll.DoInsert(dt_new_faklin,
                                                                             dt_new_faklin.Rows.Count - 1,
                                                                             1,
                                                                             true);

                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.sqlTransactionConnection)
                                    {
                                        // Inserts here run on the global transaction connection
                                        // and transaction. This method neither commits nor rolls
                                        // back, so that stays with the caller.
                                        int succes = DbFunctionsAll.DoInsertTA(dt_new_faklin,
                                                                               dt_new_faklin.Rows.Count - 1,
                                                                               1,
                                                                               true,
                                                                               GlobalVar.sqlTransactiontrackingConnection,
                                                                               GlobalVar.Transaction);
                                    }

                                    #endregion

                                    // Leaves the switch so the next entered row is handled.
                                    break;
                                case FakturaLineTypes.Vare:

                                    #region Vare

                                    DataTable dt_product = new DataTable();
                                    // The product lookup runs on this method's own connection,
                                    // db.da and db.cn, not on the global transaction connection
                                    // used by the transactional insert.
                                    dt_product = db_products_func.get_product_by_no(VareNr, true, db.da, db.cn);

                                    // An unknown item number gives no line at all. The input row
                                    // is dropped silently, and no line number is used.
                                    if (dt_product.Rows.Count > 0)
                                    {
                                            // Each item line starts from a new row of the same
                                            // table, so it has every column of the existing lines.
                                            DataRow dr2 = dt_new_faklin.NewRow();

                                            dr2["Company"] = GlobalVar.ActiveId;
                                            dr2["BilagsType"] = _bilagstype;
                                            dr2["BilagsNr"] = _bilagsNr;
                                            dr2["LinieNr"] = _LinieNr;
                                            // Item lines are stored with LinieType 1.
                                            dr2["LinieType"] = 1;
                                            dr2["VareNr"] = VareNr;
                                            // Entered text overrides the product name. The cast
                                            // throws if Navn is DBNull, which ends the loop.
                                            dr2["Betegnelse"] = Tekst != "" ? Tekst : (string)dt_product.Rows[0]["Navn"];
                                            dr2["Antal"] = Antal;
                                            // Both branches give the same text, and a DBNull
                                            // Enhedsalg becomes an empty string through ToString.
                                            dr2["Enhed"] = dt_product.Rows[0]["Enhedsalg"].ToString() != "" ? dt_product.Rows[0]["Enhedsalg"].ToString() : "";
                                            dr2["RabatPct"] = Rabat;
                                            dr2["Ialt"] = 0.00m;
                                            // The (int) unboxing throws if Salgsmomskode or Gruppe
                                            // holds a type other than Int32, which ends the
                                            // entered-lines loop. DBNull gives 0.
                                            dr2["VareMomsKode"] = dt_product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt_product.Rows[0]["Salgsmomskode"] : 0;
                                            dr2["VareGruppe"] = dt_product.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_product.Rows[0]["Gruppe"] : 0;

                                            // A cost price of 0 means the product's standard cost
                                            // is used. A negative cost price sets neither branch,
                                            // so VareKøbsPris stays at its column default.
                                            if (KostPris == 0.00m)
                                            {
                                                try
                                                {
                                                    // The (decimal) unboxing sits inside a try, so a
                                                    // StdKost column of another type gives a cost price
                                                    // of 0 instead of ending the loop.
                                                    dr2["VareKøbsPris"] = dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : 0.00m;
                                                }
                                                catch
                                                {
                                                    dr2["VareKøbsPris"] = 0.00m;
                                                }
                                            }
                                            else if (KostPris > 0.00m)
                                            {
                                                try
                                                {
                                                    // A positive entered cost price wins over the
                                                    // product's StdKost.
                                                    dr2["VareKøbsPris"] = KostPris;
                                                }
                                                catch
                                                {
                                                    dr2["VareKøbsPris"] = 0.00m;
                                                }
                                            }

                                            /*
                                             * Find debitor group
                                             * Find den rigtige konto for Vare Salg finansnr og Vare Forbrug finansnr og Lager finansnr
                                             */

                                            try
                                            {
                                                // Posting accounts come from the first setup entry
                                                // whose goods-group range and customer-group range
                                                // both contain this line's groups. Entry order
                                                // decides ties. For example, group 12 with customer
                                                // group 3 matches an entry for 10..20 and 1..5.
                                                int _vare_gruppe = 0;
                                                // A DBNull Gruppe becomes an empty string, which
                                                // fails to parse, and then the three posting account
                                                // columns are left unset on this row.
                                                bool b_vare_gruppe = Int32.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out _vare_gruppe);
                                                int _debitor_group = 0;
                                                // The customer group is read from the header for
                                                // every item line, not once per call.
                                                bool b_debitor_group = Int32.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);
                                                // If either group can't be parsed, no posting
                                                // account is set at all, not even the empty
                                                // fallback.
                                                if (b_vare_gruppe & b_debitor_group)
                                                {
                                                    // account_setup stays null when no setup entry
                                                    // matches, which sends the line to the fallback
                                                    // branch.
                                                    kont_sale.kont_sale_line account_setup = null;

                                                    // Both bounds are inclusive, so an entry from group
                                                    // 10 to group 20 matches groups 10 and 20
                                                    // themselves.
                                                    account_setup = dt_account_sale_list.Find(kont => kont.FraVareGruppe <= _vare_gruppe
                                                                                                         && kont.TilVareGruppe >= _vare_gruppe
                                                                                                         && kont.FraDebitorGruppe <= _debitor_group
                                                                                                         && kont.TilDebitorGruppe >= _debitor_group);
                                                    // No matching setup entry, or an empty account in
                                                    // the entry, falls back to KontoNr.
                                                    if (account_setup != null)
                                                    {
                                                        // Each of the three accounts falls back on its own,
                                                        // so one entry can give a sales account from setup
                                                        // and an empty fallback for the other two.
                                                        if (account_setup.VareSalgFinansNr != "")
                                                            dr2["VareSalgsFinansNr"] = account_setup.VareSalgFinansNr;
                                                        else
                                                            dr2["VareSalgsFinansNr"] = KontoNr;

                                                        if (account_setup.VareForbrugFinansNr != "")
                                                            dr2["VareForbrugFinansNr"] = account_setup.VareForbrugFinansNr;
                                                        else
                                                            dr2["VareForbrugFinansNr"] = KontoNr;

                                                        if (account_setup.LagerFinansNr != "")
                                                            dr2["LagerFinansNr"] = account_setup.LagerFinansNr;
                                                        else
                                                            dr2["LagerFinansNr"] = KontoNr;
                                                    }
                                                    else
                                                    {
                                                        // With no matching entry, all three accounts get
                                                        // KontoNr.
                                                        dr2["VareSalgsFinansNr"] = KontoNr;
                                                        dr2["VareForbrugFinansNr"] = KontoNr;
                                                        dr2["LagerFinansNr"] = KontoNr;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // Any exception in the lookup, including one from
                                                // Find, sets all three accounts to KontoNr instead
                                                // of leaving them unset.
                                                dr2["VareSalgsFinansNr"] = KontoNr;
                                                dr2["VareForbrugFinansNr"] = KontoNr;
                                                dr2["LagerFinansNr"] = KontoNr;
                                            }

                                            // find date
                                            try
                                            {
                                                // With no delivery date passed, item lines take the
                                                // date from the header. A header date that can't be
                                                // parsed falls back to today.
                                                if (delivery_date == DateTime.MinValue)
                                                    dr2["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                                else
                                                    dr2["LeveringsDato"] = delivery_date;
                                            }
                                            catch
                                            {
                                                dr2["LeveringsDato"] = DateTime.Now.Date;
                                            }



                                            // Entered item lines get a weight per unit of 0. It is
                                            // not taken from the product.
                                            dr2["VægtPrEnhed"] = 0.00m;
                                            // The direct casts throw on DBNull in Lagerkode or
                                            // Transportmaade. That ends the entered-lines loop.
                                            dr2["LagerKode"] = (int)dt_product.Rows[0]["Lagerkode"];

                                            //Locations

                                            int _location = -1;

                                            // A missing or non-positive location on the product
                                            // means the default location from the inventory
                                            // settings.
                                            int.TryParse(dt_product.Rows[0]["Lokation"].ToString(), out _location);

                                            // TryParse writes 0 on failure, so an empty or
                                            // unparseable Lokation becomes 0 and takes the default
                                            // location. The starting -1 does not survive the
                                            // parse.
                                            if (_location <= 0)
                                                _location = inventory_settings.default_location;

                                            // The location is stored as text.
                                            dr2["Lokation"] = _location.ToString();


                                            dr2["TransaktionsArt"] = "F";
                                            dr2["TransportMåde"] = (string)dt_product.Rows[0]["Transportmaade"];
                                            dr2["Lager"] = "";
                                            dr2["BatchNr"] = 0;
                                            dr2["SnBnKode"] = 0;
                                            // Entered item lines get an IntrastatLøbeNr of 0, just
                                            // as comment and account lines do.
                                            dr2["IntrastatLøbeNr"] = 0;

                                            // taxcode 0 = Ud
                                            // taxcode 1 = Ind
                                            // taxcode 2 = Ingen

                                            _Pris = 0.00m;
                                            // _Prisref feeds the home-currency total below, so it
                                            // is cleared before each item line is priced.
                                            _Prisref = 0.00m;

                                            // The price rule depends on the source. Credit
                                            // invoices take the entered price as including VAT and
                                            // strip VAT from it for VAT codes 0 and 1. Other
                                            // sources look up a price only when the entered price
                                            // is 0.
                                            try
                                            {
                                                // Here Moms is the percentage of the header. For
                                                // example, with Moms 25 a price of 125 becomes 125 /
                                                // 1.25 = 100.
                                                if (_createdFrom == FakturaCreatedFrom.KreditFakturaFrom)
                                                {
                                                    // (momspct + 100) / 100
                                                    if ((int)dt_product.Rows[0]["Salgsmomskode"] == 0)
                                                    {
                                                        // The divisor is taken from the header's percentage.
                                                        // With Moms 0 it is 1 and the price stays unchanged.
                                                        // Pris is overwritten, so the net price is also what
                                                        // the totals below multiply.
                                                        decimal _x = (Moms + 100) / 100;
                                                        Pris = Pris / _x;
                                                        dr2["Pris"] = Pris;
                                                        dr2["PrisRV"] = Pris * KursRet;
                                                        _Prisref = Pris * KursRet;
                                                    }
                                                    else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 1)
                                                    {
                                                        // For credit invoices, VAT code 1 makes the price
                                                        // net in exactly the same way as code 0.
                                                        decimal _x = (Moms + 100) / 100;
                                                        Pris = Pris / _x;
                                                        dr2["Pris"] = Pris;
                                                        dr2["PrisRV"] = Pris * KursRet;
                                                        _Prisref = Pris * KursRet;
                                                    }
                                                    else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 2)
                                                    {
                                                        // VAT code 2 keeps the entered price as it is. A
                                                        // code other than 0, 1 or 2 sets neither Pris nor
                                                        // PrisRV and leaves _Prisref at 0.
                                                        dr2["Pris"] = Pris;
                                                        dr2["PrisRV"] = Pris * KursRet;
                                                        _Prisref = Pris * KursRet;
                                                    }

                                                }
                                                else
                                                {
                                                    // Only a price of exactly 0 triggers the lookup. A
                                                    // negative entered price counts as entered and is
                                                    // kept.
                                                    if (Pris == 0.00m)
                                                    {
                                                        // MomsPct is still 0 at this point for entered
                                                        // lines, since it is only filled in the copied-lines
                                                        // loop. If GetPriceItem throws, the catch zeroes the
                                                        // price.
                                                        decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(VareNr,
                                                                                                          PrisKode,
                                                                                                          Kurs,
                                                                                                          CurValuta,
                                                                                                          MomsPct,
                                                                                                          out _Prisref,
                                                                                                          dt_product,
                                                                                                          db.da).ToString(), out _Pris);

                                                        // Pris is the parsed return value of GetPriceItem
                                                        // and PrisRV its out value, so the two columns come
                                                        // from separate outputs of the lookup.
                                                        dr2["Pris"] = _Pris;
                                                        dr2["PrisRV"] = _Prisref;

                                                        // Overwriting Pris makes the totals below use the
                                                        // looked-up price instead of 0.
                                                        Pris = _Pris;

                                                    }
                                                    else
                                                    {
                                                        // An entered price is converted by KursRet to get
                                                        // PrisRV, as for credit and account lines.
                                                        dr2["Pris"] = Pris;
                                                        dr2["PrisRV"] = Pris * KursRet;
                                                        _Prisref = Pris * KursRet;
                                                    }

                                                }
                                            }
                                            catch
                                            {
                                                // Because the VAT step further down repeats the same
                                                // Salgsmomskode cast outside any inner try, a cast
                                                // that fails here also ends the loop there.
                                                dr2["Pris"] = 0.00m;
                                                dr2["PrisRV"] = 0.00m;

                                                Pris = 0.00m;
                                                _Prisref = 0.00m;
                                                _Pris = 0.00m;
                                            }


                                            try
                                            {
                                                // This header percentage is the starting MomsPct.
                                                // The VAT-code branches below overwrite it with the
                                                // same value or with 0.
                                                dr2["MomsPct"] = Moms;
                                            }
                                            catch
                                            {
                                                dr2["MomsPct"] = 0.00m;
                                            }


                                            // The discount is copied into its own local, so the
                                            // total calculation works on _RabatPct while Rabat
                                            // decides whether a discount applies at all.
                                            decimal _RabatPct = Rabat;

                                            decimal _antal = 0.00m;
                                            decimal _pris = 0.00m;

                                            decimal _ialt = 0.00m;
                                            decimal _prisref = 0.00m;
                                            decimal _ialtref = 0.00m;

                                            try
                                            {
                                                // These string checks are always true for decimals,
                                                // so the totals are always computed.
                                                if (Antal.ToString() != "" && Pris.ToString() != "")
                                                {
                                                    try
                                                    {
                                                        if (_RabatPct.ToString() != "")
                                                        {
                                                            _RabatPct = Convert.ToDecimal(_RabatPct);
                                                        }
                                                    }
                                                    catch (Exception _ex)
                                                    {
                                                        Log_files.Error_log_email("TryCatch",
                                                                                  System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                  "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)",
                                                                                  _ex,
                                                                                  "");
                                                    }

                                                    // The totals use the price as it stands after
                                                    // pricing, which for credit invoices is already the
                                                    // net price.
                                                    _antal = Antal;
                                                    _pris = Pris;

                                                    _prisref = _Prisref;

                                                    // The total is quantity times price less the
                                                    // discount percentage, rounded half away from zero
                                                    // to 2 places. For example, 3 × 19.99 = 59.97, less
                                                    // 10 % = 53.973, which rounds to 53.97.
                                                    if (Rabat > 0.00m)
                                                    {
                                                        // Only a Rabat above 0 is applied. A negative
                                                        // discount percentage is ignored and the full amount
                                                        // stays.
                                                        _ialt = ((_antal * _pris) - (((_antal * _pris) / 100) * _RabatPct));
                                                        _ialtref = ((_antal * _prisref) - (((_antal * _prisref) / 100) * _RabatPct));
                                                    }
                                                    else
                                                    {
                                                        _ialt = (_antal * _pris);
                                                        _ialtref = (_antal * _prisref);
                                                    }

                                                    // Both totals are rounded the same way. The
                                                    // home-currency total is built from the unrounded
                                                    // home-currency price, not from the rounded invoice
                                                    // total.
                                                    _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                    _ialtref = Math.Round(_ialtref, 2, MidpointRounding.AwayFromZero);

                                                    // If computing or rounding the totals throws, the
                                                    // catch below writes 0 to both.
                                                    dr2["Ialt"] = _ialt;
                                                    dr2["IaltRV"] = _ialtref;


                                                }
                                            }
                                            catch
                                            {
                                                dr2["Ialt"] = 0.00m;
                                                dr2["IaltRV"] = 0.00m;
                                            }

                                            // VAT codes as the comment above gives them: 0 adds
                                            // VAT on top, 1 means the price includes VAT, 2 means
                                            // no VAT.
                                            if ((int)dt_product.Rows[0]["Salgsmomskode"] == 0)
                                            {
                                                // The VAT amount is built from the already rounded
                                                // total and then rounded again to 2 places.
                                                dr2["MomsPct"] = Moms;
                                                // Adding VAT on top: with Moms 25, a total of 100.00
                                                // gives 25.00.
                                                decimal _moms = _ialt * (Moms / 100);
                                                // The home-currency VAT uses the rounded
                                                // home-currency total from above.
                                                decimal _momsref = _ialtref * (Moms / 100);
                                                dr2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                dr2["MomsRV"] = Math.Round(_momsref, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 1)
                                            {
                                                // Credit prices were already made net above, so VAT
                                                // is added on top of the net total again here.
                                                if (_createdFrom == FakturaCreatedFrom.KreditFakturaFrom)
                                                {
                                                    // For example, with Moms 25 an entered 125 became a
                                                    // net 100 above, so a quantity of 1 gives a total of
                                                    // 100.00 and VAT of 25.00.
                                                    dr2["MomsPct"] = Moms;
                                                    decimal _moms = _ialt * (Moms / 100);
                                                    decimal _momsref = _ialtref * (Moms / 100);
                                                    dr2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                    dr2["MomsRV"] = Math.Round(_momsref, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    dr2["MomsPct"] = Moms;
                                                    // Taking VAT out of a gross total: with Moms 25, a
                                                    // total of 125.00 gives 125 - 125 / 1.25 = 25.00.
                                                    decimal _moms = _ialt - (_ialt / (1 + (Moms / 100)));
                                                    decimal _momsref = _ialtref - (_ialtref / (1 + (Moms / 100)));
                                                    dr2["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                    dr2["MomsRV"] = Math.Round(_momsref, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            else if ((int)dt_product.Rows[0]["Salgsmomskode"] == 2)
                                            {
                                                // VAT code 2 writes 0 for the percentage and both
                                                // VAT amounts.
                                                dr2["MomsPct"] = 0.00m;
                                                dr2["Moms"] = 0.00m;
                                                dr2["MomsRV"] = 0.00m;
                                            }

                                            // A VAT code other than 0, 1 or 2 gets here with
                                            // MomsPct at the header percentage set earlier and
                                            // Moms and MomsRV left unset.
                                            dr2["EkspNr"] = "";
                                            dr2["StrTab"] = 0;
                                            dr2["StrKod"] = 0;
                                            int _vare_type = 0;
                                            // A missing or bad VareType becomes 0.
                                            int.TryParse(dt_product.Rows[0]["VareType"].ToString(), out _vare_type);
                                            dr2["Varetype"] = _vare_type;
                                            dr2["HovedVareNr"] = "";
                                            dr2["OrdreAntal"] = 0.00m;
                                            // LevAntal mirrors Antal, while OrdreAntal and
                                            // RestAntal stay 0.
                                            dr2["LevAntal"] = Antal;
                                            dr2["RestAntal"] = 0.00m;
                                            // Item and account lines store InColli as false, while
                                            // comment lines leave it DBNull.
                                            dr2["InColli"] = false;
                                            dr2["FakAntal"] = 0.00m;
                                            dr2["FlgseddelAntal"] = 0.00m;
                                            dr2["LevAntal_tmp"] = 0.00m;
                                            dr2["FakHvd_id"] = _Hvd_id;

                                            decimal _avance1 = 0;
                                            // Avance and list_price come from the entered row, not
                                            // from the product.
                                            decimal.TryParse(dr["Avance"].ToString(), out _avance1);

                                            dr2["Avance"] = _avance1;

                                            decimal _list_price1 = 0;
                                            decimal.TryParse(dr["list_price"].ToString(), out _list_price1);

                                            dr2["list_price"] = _list_price1;


                                            dr2["note"] = dr["note"].ToString();
                                            // Here came_from is stored as text, so a DBNull
                                            // becomes an empty string.
                                            dr2["came_from"] = dr["came_from"].ToString();


                                            // The audit columns use the current user. m_date and
                                            // m_by are written again after the stock movement.
                                            dr2["c_date"] = DateTime.Now;
                                            dr2["c_by"] = GlobalVar._CurrentUserId;
                                            dr2["m_date"] = DateTime.Now;
                                            dr2["m_by"] = GlobalVar._CurrentUserId;

                                            // Excise is always zero for entered item lines.
                                            decimal _excise_Rate = 0.00m;
                                            decimal _excise_RateRV = 0.00m;
                                            decimal _excise_Amount = 0.00m;
                                            decimal _excise_AmountRV = 0.00m;

                                            dr2["AfgiftPrEnhed"] = _excise_Rate;
                                            dr2["AfgiftPrEnhedRV"] = _excise_RateRV;
                                            dr2["AfgiftPrLine"] = _excise_Amount;
                                            dr2["AfgiftPrLineRV"] = _excise_AmountRV;

                                            // line_type_more is 0 for every line this method
                                            // creates.
                                            dr2["line_type_more"] = 0;

                                            int _time_entry_id2 = 0;

                                            // A missing time_entry_id becomes 0.
                                            int.TryParse(dr["time_entry_id"].ToString(), out _time_entry_id2);
                                            dr2["time_entry_id"] = _time_entry_id2;


                                            // The row has to be in the table before the stock
                                            // movement is booked, because its identification_id is
                                            // written back through dt_new_faklin.Rows[i].
                                            dt_new_faklin.Rows.Add(dr2);
                                            dt_new_faklin.AcceptChanges();

                                            // Remembers where the new row sits, so the stock
                                            // movement's identification_id can be written back to
                                            // it.
                                            i = dt_new_faklin.Rows.Count - 1;

                                            // The stock flag is true for every movement booked
                                            // here.
                                            bool _is_stock = true;
                                            long _identification_id_new = 0;

                                            // Always true inside this case.
                                            if (_faklintype == FakturaLineTypes.Vare)
                                            {
                                                // Cleared before each call, so a call that doesn't
                                                // set the ref value leaves 0 instead of the previous
                                                // line's id.
                                                _identification_id_new = 0;

                                                // Books the stock movement for the item line before
                                                // the row is saved. The returned identification_id
                                                // links the line to that movement. The result is
                                                // ignored, so a failed movement still saves the line
                                                // with id 0.
                                                if (inven_transactions_from_order_lines(dr2,
                                                                                             _is_stock,
                                                                                             handlingstype,
                                                                                             rabat_pct,
                                                                                             ref _identification_id_new,
                                                                                             FakKundeNr,
                                                                                             FakKundeNavn,
                                                                                             0,
                                                                                             0,
                                                                                             db.da,
                                                                                             db.cn))
                                                {
                                                }
                                            }

                                            // The modified stamp is refreshed after the stock
                                            // movement, so it is later than c_date.
                                            dt_new_faklin.Rows[i]["m_date"] = DateTime.Now;
                                            dt_new_faklin.Rows[i]["m_by"] = GlobalVar._CurrentUserId;

                                            // Set only after the movement is booked. That is why
                                            // the row is accepted a second time, before the
                                            // insert.
                                            dt_new_faklin.Rows[i]["identification_id"] = _identification_id_new;
                                            // line_action is 0 for every item and copied line
                                            // saved here.
                                            dt_new_faklin.Rows[i]["line_action"] = 0;

                                            dt_new_faklin.AcceptChanges();

                                            // The line number is increased before the insert, so a
                                            // failed insert still uses up its number.
                                            _LinieNr = _LinieNr + 1;

                                            if (_sqlType == SqlConnectTranactionsType.SqlConnect)
                                            {
                                                // The row index again points at the row just added,
                                                // which at this point has its identification_id
                                                // filled in.
                                                int succes = DbFunctionsAll.DoInsert(dt_new_faklin,
                                                                                     dt_new_faklin.Rows.Count - 1,
                                                                                     1,
                                                                                     true);

                                            }
                                            else if (_sqlType == SqlConnectTranactionsType.sqlTransactionConnection)
                                            {
                                                // As for comment lines, the transactional insert
                                                // uses the global connection and transaction, and
                                                // committing them stays with the caller.
                                                int succes = DbFunctionsAll.DoInsertTA(dt_new_faklin,
                                                                                       dt_new_faklin.Rows.Count - 1,
                                                                                       1,
                                                                                       true,
                                                                                       GlobalVar.sqlTransactiontrackingConnection,
                                                                                       GlobalVar.Transaction);
                                            }

                                    }

                                    #endregion

                                    // Ends the item case. An unknown item number also arrives here
                                    // without adding a row.
                                    break;
                                case FakturaLineTypes.Account:

                                    #region Account

                                    // Account lines treat VareNr as a ledger account number.
                                    // Reading Momskode from Rows[0] throws if the account doesn't
                                    // exist, which ends the loop.
                                    DataTable dt_fin = new DataTable();
                                    // The account lookup takes VareNr as the account number and
                                    // gets no data adapter or connection from this method.
                                    dt_fin = DAL.DBFinansKontiFunc.GetFinanskonto(VareNr);

                                    // Unlike item lines, an account row is built even before
                                    // checking that the account lookup returned a row, and the
                                    // Rows[0] read further down ends the loop if it did not.
                                    DataRow dr3 = dt_new_faklin.NewRow();

                                    dr3["Company"] = GlobalVar.ActiveId;
                                    dr3["BilagsType"] = _bilagstype;
                                    dr3["BilagsNr"] = _bilagsNr;
                                    dr3["LinieNr"] = _LinieNr;
                                    // Account lines are stored with LinieType 2.
                                    dr3["LinieType"] = 2;
                                    dr3["VareNr"] = VareNr;
                                    // An empty Tekst stays empty here. Account lines have no
                                    // fallback name.
                                    dr3["Betegnelse"] = Tekst != "" ? Tekst : "";
                                    dr3["Antal"] = Antal;
                                    dr3["Enhed"] = "";
                                    dr3["RabatPct"] = 0.00m;
                                    dr3["Ialt"] = 0.00m;
                                    // Account lines get VAT code 0 and goods group 0, because VAT
                                    // comes from the account's own Momskode further down.
                                    dr3["VareMomsKode"] = 0;
                                    dr3["VareGruppe"] = 0;

                                    // A negative cost price leaves VareKøbsPris at its column
                                    // default.
                                    if (KostPris == 0.00m)
                                    {
                                        // A cost price of 0 stays 0 on account lines, since there
                                        // is no product standard cost to fall back on.
                                        dr3["VareKøbsPris"] = 0.00m;
                                    }
                                    else if (KostPris > 0.00m)
                                    {
                                        try
                                        {
                                            dr3["VareKøbsPris"] = KostPris;
                                        }
                                        catch
                                        {
                                            dr3["VareKøbsPris"] = 0.00m;
                                        }
                                    }

                                    // Account lines post directly to their own account, so the
                                    // goods posting accounts are left empty.
                                    dr3["VareSalgsFinansNr"] = "";
                                    dr3["VareForbrugFinansNr"] = "";
                                    dr3["LagerFinansNr"] = "";
                                    try
                                    {
                                        // The delivery date follows the same rule as item lines:
                                        // the passed date, otherwise the header date, otherwise
                                        // today.
                                        if (delivery_date == DateTime.MinValue)
                                            dr3["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        else
                                            dr3["LeveringsDato"] = delivery_date;
                                    }
                                    catch
                                    {
                                        dr3["LeveringsDato"] = DateTime.Now.Date;
                                    }

                                    dr3["VægtPrEnhed"] = 0.00m;
                                    // Account lines get no stock location. LagerKode is 0 and
                                    // Lokation is empty, with no fallback to the default location.
                                    dr3["LagerKode"] = 0;
                                    dr3["Lokation"] = "";
                                    dr3["TransaktionsArt"] = "F";
                                    dr3["TransportMåde"] = "";
                                    dr3["Lager"] = "";
                                    dr3["BatchNr"] = 0;
                                    dr3["SnBnKode"] = 0;
                                    dr3["IntrastatLøbeNr"] = 0;

                                    try
                                    {
                                        // Account lines convert the entered price by
                                        // KursRet, as item lines do.
                                        dr3["Pris"] = Pris;
                                        dr3["PrisRV"] = Pris * KursRet;
                                        _Prisref = Pris * KursRet;
                                    }
                                    catch
                                    {
                                        dr3["Pris"] = 0.00m;
                                        dr3["PrisRV"] = 0.00m;

                                        // The catch zeroes Pris and _Prisref too, so the totals
                                        // below come out as 0.
                                        Pris = 0.00m;
                                        _Prisref = 0.00m;
                                    }

                                    try
                                    {
                                        // This percentage is only provisional. The Momskode check
                                        // below resets it to 0 and may set it back to the header
                                        // percentage.
                                        dr3["MomsPct"] = Moms;
                                    }
                                    catch
                                    {
                                        dr3["MomsPct"] = 0.00m;
                                    }

                                    decimal _RabatPct2 = Rabat;

                                    decimal _antal2 = 0.00m;
                                    decimal _pris2 = 0.00m;

                                    decimal _ialt2 = 0.00m;
                                    decimal _prisref2 = 0.00m;
                                    decimal _ialtref2 = 0.00m;


                                    // The totals follow the same formula and rounding as item
                                    // lines. For example, Antal 2 at Pris 50.00 with no discount
                                    // gives 100.00.
                                    try
                                    {
                                        if (Antal.ToString() != "" && Pris.ToString() != "")
                                        {
                                            try
                                            {
                                                if (_RabatPct2.ToString() != "")
                                                {
                                                    _RabatPct2 = Convert.ToDecimal(_RabatPct2);
                                                }
                                            }
                                            catch (Exception _ex)
                                            {
                                                Log_files.Error_log_email("TryCatch",
                                                                          System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                          "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)",
                                                                          _ex,
                                                                          "");
                                            }

                                            _antal2 = Antal;
                                            _pris2 = Pris;

                                            _prisref2 = _Prisref;

                                            if (Rabat > 0.00m)
                                            {
                                                _ialt2 = ((_antal2 * _pris2) - (((_antal2 * _pris2) / 100) * _RabatPct2));
                                                _ialtref2 = ((_antal2 * _prisref2) - (((_antal2 * _prisref2) / 100) * _RabatPct2));
                                            }
                                            else
                                            {
                                                _ialt2 = (_antal2 * _pris2);
                                                _ialtref2 = (_antal2 * _prisref2);
                                            }

                                            _ialt2 = Math.Round(_ialt2, 2, MidpointRounding.AwayFromZero);
                                            _ialtref2 = Math.Round(_ialtref2, 2, MidpointRounding.AwayFromZero);

                                            dr3["Ialt"] = _ialt2;
                                            dr3["IaltRV"] = _ialtref2;

                                        }
                                    }
                                    catch
                                    {
                                        // A failure in the totals stores 0 for both, and the VAT
                                        // below is then worked out from totals of 0.
                                        dr3["Ialt"] = 0.00m;
                                        dr3["IaltRV"] = 0.00m;
                                    }

                                    // VAT is reset first, so an account whose VAT code starts with
                                    // neither "Ud" nor "Ind" ends up with no VAT.
                                    dr3["MomsPct"] = 0.00m;
                                    dr3["Moms"] = 0.00m;
                                    dr3["MomsRV"] = 0.00m;

                                    // An account VAT code starting with "Ud" adds VAT on top of
                                    // the total. One starting with "Ind" takes the VAT out of a
                                    // total that includes it. Both use the percentage of the
                                    // header.
                                    if (dt_fin.Rows[0]["Momskode"].ToString().StartsWith("Ud"))
                                    {
                                        // For example, with Moms 25 a total of 200.00 gives VAT of
                                        // 50.00.
                                        dr3["MomsPct"] = Moms;
                                        decimal _moms2 = _ialt2 * (Moms / 100);
                                        decimal _momsref2 = _ialtref2 * (Moms / 100);
                                        dr3["Moms"] = Math.Round(_moms2, 2, MidpointRounding.AwayFromZero);
                                        dr3["MomsRV"] = Math.Round(_momsref2, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (dt_fin.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                    {
                                        // For example, with Moms 25 a total of 250.00 gives 250 -
                                        // 250 / 1.25 = 50.00.
                                        dr3["MomsPct"] = Moms;
                                        decimal _moms2 = _ialt2 - (_ialt2 / (1 + (Moms / 100)));
                                        decimal _momsref2 = _ialtref2 - (_ialtref2 / (1 + (Moms / 100)));
                                        dr3["Moms"] = Math.Round(_moms2, 2, MidpointRounding.AwayFromZero);
                                        dr3["MomsRV"] = Math.Round(_momsref2, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        dr3["MomsPct"] = 0.00m;
                                        dr3["Moms"] = 0.00m;
                                        dr3["MomsRV"] = 0.00m;
                                    }

                                    // Account lines carry no excise, so all four excise columns
                                    // are 0.
                                    dr3["AfgiftPrEnhed"] = 0.00m;
                                    dr3["EkspNr"] = "";
                                    dr3["StrTab"] = 0;
                                    dr3["StrKod"] = 0;
                                    dr3["Varetype"] = 0;
                                    dr3["HovedVareNr"] = "";
                                    dr3["OrdreAntal"] = 0.00m;
                                    // LevAntal mirrors Antal, as on item lines.
                                    dr3["LevAntal"] = Antal;
                                    dr3["RestAntal"] = 0.00m;
                                    dr3["InColli"] = false;
                                    dr3["FakAntal"] = 0.00m;
                                    dr3["FlgseddelAntal"] = 0.00m;
                                    dr3["LevAntal_tmp"] = 0.00m;

                                    // Every new line points at the header _Hvd_id, whatever the
                                    // header table holds.
                                    dr3["FakHvd_id"] = _Hvd_id;

                                    decimal _avance2 = 0;
                                    // Avance and list_price come from the entered row with
                                    // TryParse, so bad values give 0.
                                    decimal.TryParse(dr["Avance"].ToString(), out _avance2);

                                    dr3["Avance"] = _avance2;

                                    decimal _list_price2 = 0;
                                    decimal.TryParse(dr["list_price"].ToString(), out _list_price2);

                                    dr3["list_price"] = _list_price2;

                                    // note and came_from are stored as text, so DBNull values
                                    // become empty strings.
                                    dr3["note"] = dr["note"].ToString();
                                    dr3["came_from"] = dr["came_from"].ToString();

                                    dr3["c_date"] = DateTime.Now;
                                    dr3["c_by"] = GlobalVar._CurrentUserId;
                                    dr3["m_date"] = DateTime.Now;
                                    dr3["m_by"] = GlobalVar._CurrentUserId;

                                    dr3["AfgiftPrEnhedRV"] = 0.00m;
                                    dr3["AfgiftPrLine"] = 0.00m;
                                    dr3["AfgiftPrLineRV"] = 0.00m;

                                    // line_type_more is 0 here too.
                                    dr3["line_type_more"] = 0;

                                    int _time_entry_id3 = 0;

                                    // A missing time_entry_id becomes 0.
                                    int.TryParse(dr["time_entry_id"].ToString(), out _time_entry_id3);
                                    dr3["time_entry_id"] = _time_entry_id3;

                                    // Unlike item lines, comment and account rows get no
                                    // identification_id or line_action in this method, so those
                                    // columns keep their defaults.
                                    dt_new_faklin.Rows.Add(dr3);
                                    dt_new_faklin.AcceptChanges();

                                    // The number is used up before the insert, as for the other
                                    // line types.
                                    _LinieNr = _LinieNr + 1;

                                    if (_sqlType == SqlConnectTranactionsType.SqlConnect)
                                    {
                                        // The plain insert writes the account row just added.
                                        int succes = DbFunctionsAll.DoInsert(dt_new_faklin,
                                                                             dt_new_faklin.Rows.Count - 1,
                                                                             1,
                                                                             true);

                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.sqlTransactionConnection)
                                    {
                                        // The transactional insert writes the account row on the
                                        // global transaction.
                                        int succes = DbFunctionsAll.DoInsertTA(dt_new_faklin,
                                                                               dt_new_faklin.Rows.Count - 1,
                                                                               1,
                                                                               true,
                                                                               GlobalVar.sqlTransactiontrackingConnection,
                                                                               GlobalVar.Transaction);
                                    }

                                    #endregion

                                    // Ends the account case. A LineType outside the three cases
                                    // reaches the end of the switch with no row.
                                    break;
                            }

                        }

                       
                    }
                    catch
                    {
                        // This catch does not log. It only stops the copied lines from being added
                        // by leaving _okCreate false.
                        _okCreate = false;
                    }
                }

                // Copied lines are only added when the header and the entered lines both
                // succeeded. Totals and VAT are taken from the source unless the invoice is in a
                // foreign currency.
                if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
                {
                    // One try wraps every copied row, so an exception in one row skips the rest,
                    // while rows already inserted stay saved.
                    try
                    {


                        // Copied rows are handled by index in source order and get consecutive
                        // line numbers after the entered ones.
                        for (int x = 0; x < _dtLinesFromModule.Rows.Count; x++)
                        {
                            // LineType is cleared before each parse, although TryParse also writes
                            // 0 on failure.
                            LineType = 0;
                            // A LinieType that can't be parsed becomes 0. That is treated as a
                            // line with no stock movement, but LinieType is still copied unchanged
                            // from the source.
                            int.TryParse(_dtLinesFromModule.Rows[x]["LinieType"].ToString(), out LineType);
                            // A cast from int to the enum accepts any number, so only the value
                            // matching FakturaLineTypes.Vare books a stock movement below.
                            _faklintype = (FakturaLineTypes)LineType;

                            Antal = 0.00m;
                            // Unlike the entered loop, these numbers use TryParse, so a bad Antal,
                            // Pris or RabatPct becomes 0 instead of ending the loop.
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["Antal"].ToString(), out Antal);

                            Pris = 0.00m;
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["Pris"].ToString(), out Pris);

                            Rabat = 0.00m;
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["RabatPct"].ToString(), out Rabat);

                            int _moms_code = 0;

                            // An empty or bad VareMomsKode becomes 0, which the foreign-currency
                            // branch below treats as VAT added on top.
                            int.TryParse(_dtLinesFromModule.Rows[x]["VareMomsKode"].ToString(), out _moms_code);


                            MomsPct = 0.00m;
                            // The line's own percentage is kept in MomsPct and used only in the
                            // foreign-currency branch below.
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["MomsPct"].ToString(), out MomsPct);

                            // The copied row is created from the same table as the existing and
                            // entered lines, so it has their columns.
                            DataRow drNew = dt_new_faklin.NewRow();

                            drNew["Company"] = GlobalVar.ActiveId;
                            drNew["BilagsType"] = _bilagstype;
                            drNew["BilagsNr"] = _bilagsNr;
                            drNew["LinieNr"] = _LinieNr;
                            // LinieType, VareNr and Betegnelse are copied as raw values, so a
                            // DBNull in the source stays DBNull in the new line.
                            drNew["LinieType"] = _dtLinesFromModule.Rows[x]["LinieType"];
                            drNew["VareNr"] = _dtLinesFromModule.Rows[x]["VareNr"];
                            drNew["Betegnelse"] = _dtLinesFromModule.Rows[x]["Betegnelse"];

                            drNew["Enhed"] = _dtLinesFromModule.Rows[x]["Enhed"];
                            // The parsed VAT code is stored, so an empty source value is saved as
                            // 0.
                            drNew["VareMomsKode"] = _moms_code;

                            // The raw goods group is stored and is also parsed again below for the
                            // account search.
                            drNew["VareGruppe"] = _dtLinesFromModule.Rows[x]["VareGruppe"];

                            // The cost price is copied as it stands. There is no fallback to the
                            // product's StdKost here.
                            drNew["VareKøbsPris"] = _dtLinesFromModule.Rows[x]["VareKøbsPris"];

                            /*
                                 * Find debitor group
                                 * Find den rigtige konto for Vare Salg finansnr og Vare Forbrug finansnr og Lager finansnr
                                 */

                            try
                            {
                                int _vare_gruppe = 0;
                                // A DBNull VareGruppe becomes an empty string that fails to parse,
                                // and then no posting accounts are set on this copied row.
                                bool b_vare_gruppe = Int32.TryParse(_dtLinesFromModule.Rows[x]["VareGruppe"].ToString(), out _vare_gruppe);
                                int _debitor_group = 0;
                                // The customer group comes from the header, so lines copied from
                                // another customer's document still get this invoice's customer
                                // group.
                                bool b_debitor_group = Int32.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);
                                // Same account search as for entered item lines, but the goods
                                // group comes from the copied line. If either group fails to
                                // parse, no posting accounts are set.
                                if (b_vare_gruppe & b_debitor_group)
                                {
                                    // null here means no setup entry covered both groups.
                                    kont_sale.kont_sale_line account_setup = null;

                                    // The first matching entry in list order wins, exactly as for
                                    // entered item lines.
                                    account_setup = dt_account_sale_list.Find(kont => kont.FraVareGruppe <= _vare_gruppe
                                                                                         && kont.TilVareGruppe >= _vare_gruppe
                                                                                         && kont.FraDebitorGruppe <= _debitor_group
                                                                                         && kont.TilDebitorGruppe >= _debitor_group);
                                    // Each of the three accounts falls back to KontoNr on its own
                                    // when its setup value is empty.
                                    if (account_setup != null)
                                    {
                                        if (account_setup.VareSalgFinansNr != "")
                                            drNew["VareSalgsFinansNr"] = account_setup.VareSalgFinansNr;
                                        else
                                            drNew["VareSalgsFinansNr"] = KontoNr;

                                        if (account_setup.VareForbrugFinansNr != "")
                                            drNew["VareForbrugFinansNr"] = account_setup.VareForbrugFinansNr;
                                        else
                                            drNew["VareForbrugFinansNr"] = KontoNr;

                                        if (account_setup.LagerFinansNr != "")
                                            drNew["LagerFinansNr"] = account_setup.LagerFinansNr;
                                        else
                                            drNew["LagerFinansNr"] = KontoNr;
                                    }
                                    else
                                    {
                                        // With no matching setup entry, all three accounts get
                                        // KontoNr.
                                        drNew["VareSalgsFinansNr"] = KontoNr;
                                        drNew["VareForbrugFinansNr"] = KontoNr;
                                        drNew["LagerFinansNr"] = KontoNr;
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception in the lookup sets all three accounts to KontoNr.
                                drNew["VareSalgsFinansNr"] = KontoNr;
                                drNew["VareForbrugFinansNr"] = KontoNr;
                                drNew["LagerFinansNr"] = KontoNr;
                            }




                            // LevAntal mirrors the parsed Antal, so a bad source quantity gives 0
                            // for both.
                            drNew["Antal"] = Antal;
                            drNew["LevAntal"] = Antal;

                            // The source Ialt is taken as is. This loop does not work it out again
                            // from Antal, Pris and Rabat.
                            drNew["Ialt"] = _dtLinesFromModule.Rows[x]["Ialt"];
                            // The parsed discount and price are stored, so unparseable source
                            // values are saved as 0.
                            drNew["RabatPct"] = Rabat;
                            drNew["Pris"] = Pris;
                            // The VAT percentage of the header replaces the line's own percentage,
                            // while Moms stays the source amount. A foreign-currency invoice
                            // overwrites MomsPct again below.
                            drNew["MomsPct"] = Moms;
                            // The source VAT amount is copied as is, in invoice currency.
                            drNew["Moms"] = _dtLinesFromModule.Rows[x]["Moms"];


                            // These are cleared for each copied row, because only the
                            // foreign-currency branch fills them.
                            _Pris = 0.00m;
                            _Prisref = 0.00m;
                            IaltRV = 0.00m;

                            // In the standard currency, the copied totals and VAT serve as
                            // home-currency amounts unchanged.
                            if (CurValuta == GlobalVar.ActiveStdValuta)
                            {
                                // For the standard currency, PrisRV equals the parsed Pris and
                                // IaltRV the source Ialt, and KursRet is not applied.
                                drNew["IaltRV"] = _dtLinesFromModule.Rows[x]["Ialt"];
                                drNew["PrisRV"] = Pris;

                                drNew["MomsRV"] = _dtLinesFromModule.Rows[x]["Moms"];


                            }
                            else if (CurValuta != GlobalVar.ActiveStdValuta)
                            {


                                // In a foreign currency, the home-currency price is rounded first
                                // and the total is built from it. For example, Pris 10.00 at
                                // KursRet 7.4567 gives 74.57, and 3 units less 10 % give 201.339,
                                // stored as 201.34.
                                _Prisref = Math.Round(Pris * KursRet, 2, MidpointRounding.AwayFromZero);

                                // The rounded home-currency price is stored, and the total below
                                // is built from it.
                                drNew["PrisRV"] = _Prisref;

                                // For example, Antal 3 at a rounded price of 74.57 gives 223.71
                                // before any discount.
                                IaltRV = (Antal * _Prisref);

                                // Reset first, so a VAT code other than 0, 1 or 2 ends with no
                                // home-currency VAT.
                                drNew["MomsPct"] = 0.00m;
                                drNew["MomsRV"] = 0.00m;

                                // Only a positive discount is applied, as in the entered loop.
                                if (Rabat > 0.00m)
                                {
                                    // For example, 223.71 less 10 % gives 201.339.
                                    IaltRV = IaltRV - ((IaltRV / (decimal)100) * Rabat);
                                }

                                // Only the stored value is rounded. IaltRV itself keeps its full
                                // precision for the VAT step below.
                                drNew["IaltRV"] = Math.Round(IaltRV, 2, MidpointRounding.AwayFromZero);

                                // For example, with the unrounded 201.339 and a line MomsPct of
                                // 25, VAT on top is 50.33475, stored as 50.33.
                                if (_moms_code == 0)
                                {
                                    drNew["MomsPct"] = MomsPct;

                                    // This uses the unrounded IaltRV and the line's own VAT
                                    // percentage, not the one from the header.
                                    decimal _moms = IaltRV * (MomsPct / 100);
                                    // The home-currency VAT is rounded to 2 places, half away from
                                    // zero.
                                    drNew["MomsRV"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);

                                }
                                else if (_moms_code == 1)
                                {
                                    // Here VAT is taken out of a total that includes it. For
                                    // example, 125 with MomsPct 25 gives 125 - 125 / 1.25 = 25.00.
                                    drNew["MomsPct"] = MomsPct;

                                    decimal _moms = IaltRV - (IaltRV / (1 + (MomsPct / 100)));
                                    drNew["MomsRV"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);

                                }
                                else if (_moms_code == 2)
                                {
                                    // VAT code 2 gives no home-currency VAT and a percentage of 0.
                                    drNew["MomsPct"] = 0.00m;
                                    drNew["MomsRV"] = 0.00m;

                                }
                            }


                            // A passed delivery date overrides the source date for every copied
                            // row.
                            if (delivery_date == DateTime.MinValue)
                            {
                                // Convert.ToString turns DBNull into an empty string, so a missing
                                // source date fails to parse and ends up as today.
                                object _tmpDate = _dtLinesFromModule.Rows[x]["LeveringsDato"];

                                DateTime testDate;
                                DateTime.TryParse(Convert.ToString(_tmpDate), out testDate);

                                // Dates earlier than 1753-01-01 are replaced by today. This covers
                                // dates that failed to parse and left DateTime.MinValue. 1753 is
                                // the lower bound of SQL Server's datetime type.
                                drNew["LeveringsDato"] = testDate >= new DateTime(1753, 1, 1) ? testDate : DateTime.Now.Date;
                            }
                            else
                                drNew["LeveringsDato"] = delivery_date;



                            // Every column named in these copies must exist in the source table. A
                            // missing column throws and ends the copied-lines loop.
                            drNew["VægtPrEnhed"] = _dtLinesFromModule.Rows[x]["VægtPrEnhed"];
                            drNew["LagerKode"] = _dtLinesFromModule.Rows[x]["LagerKode"];
                            // Location and warehouse values are copied from the source without the
                            // default-location fallback used for entered item lines.
                            drNew["Lokation"] = _dtLinesFromModule.Rows[x]["Lokation"];
                            drNew["TransaktionsArt"] = _dtLinesFromModule.Rows[x]["TransaktionsArt"];
                            // The source column is read as "TransPortMåde". DataRow column lookup
                            // ignores case, so it finds the same column as the target.
                            drNew["TransportMåde"] = _dtLinesFromModule.Rows[x]["TransPortMåde"];
                            drNew["Lager"] = _dtLinesFromModule.Rows[x]["Lager"];
                            drNew["BatchNr"] = _dtLinesFromModule.Rows[x]["BatchNr"];
                            drNew["SnBnKode"] = _dtLinesFromModule.Rows[x]["SnBnKode"];
                            drNew["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[x]["IntrastatLøbeNr"];
                            drNew["EkspNr"] = _dtLinesFromModule.Rows[x]["EkspNr"];
                            drNew["StrTab"] = _dtLinesFromModule.Rows[x]["StrTab"];
                            drNew["StrKod"] = _dtLinesFromModule.Rows[x]["StrKod"];
                            drNew["Varetype"] = _dtLinesFromModule.Rows[x]["Varetype"];
                            drNew["HovedVareNr"] = _dtLinesFromModule.Rows[x]["HovedVareNr"];
                            // The order and delivery counters are reset for the invoice line, so
                            // OrdreAntal, RestAntal, FakAntal, FlgseddelAntal and LevAntal_tmp
                            // start at 0.
                            drNew["OrdreAntal"] = 0.00m;
                            drNew["RestAntal"] = 0.00m;
                            drNew["InColli"] = DBNull.Value;
                            drNew["FakAntal"] = 0.00m;
                            drNew["FlgseddelAntal"] = 0.00m;
                            drNew["LevAntal_tmp"] = 0.00m;

                            // Every copied line is attached to this invoice header, whatever
                            // header the source row belonged to.
                            drNew["FakHvd_id"] = _Hvd_id;

                            decimal _avance = 0;
                            // The source column is read in lowercase, which finds Avance because
                            // column lookup ignores case.
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["avance"].ToString(), out _avance);

                            drNew["Avance"] = _avance;

                            decimal _list_price = 0;
                            // A missing or bad list_price becomes 0.
                            decimal.TryParse(_dtLinesFromModule.Rows[x]["list_price"].ToString(), out _list_price);

                            drNew["list_price"] = _list_price;

                            // Only sales orders carry a dimension, excise and time entries over.
                            // Copies from other sources get empty or zero values.
                            if (_createdFrom == FakturaCreatedFrom.SalgsOrdreFra)
                                drNew["Dim"] = _dtLinesFromModule.Rows[x]["Dim"].ToString();
                            else
                                drNew["Dim"] = "";

                            // note is copied as the raw value, so a DBNull stays DBNull.
                            drNew["note"] = _dtLinesFromModule.Rows[x]["note"];

                            // Tags the line with a short code for its source document. A source
                            // with no code listed here gets an empty tag.
                            string came_from = "";
                            // SalgsOrdreFra and SalgsordreFra are separate enum members that
                            // differ only in case, and they get different tags. For example, a row
                            // whose came_from is AO, copied with SalgsordreFra, ends as AO|SO.
                            if (_createdFrom == FakturaCreatedFrom.SalgsOrdreFra)
                                came_from = "AO";
                            else if (_createdFrom == FakturaCreatedFrom.AftaleOrdreFra)
                                came_from = "MK";
                            else if (_createdFrom == FakturaCreatedFrom.TilbudFra)
                                came_from = "ABO";
                            else if (_createdFrom == FakturaCreatedFrom.SalgsordreFra)
                                came_from = "SO";

                            // An existing came_from value is kept and the new code is appended
                            // after "|". This builds the chain of documents the line went through.
                            if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[x]["came_from"])))
                                drNew["came_from"] = came_from;
                            else
                                drNew["came_from"] = _dtLinesFromModule.Rows[x]["came_from"] + "|" +  came_from;

                            // The audit columns use the current user. m_date and m_by are
                            // refreshed after the stock movement.
                            drNew["c_date"] = DateTime.Now;
                            drNew["c_by"] = GlobalVar._CurrentUserId;
                            drNew["m_date"] = DateTime.Now;
                            drNew["m_by"] = GlobalVar._CurrentUserId;


                            // The four excise values start at 0 and stay 0 unless the source is a
                            // sales order.
                            decimal AfgiftPrEnhed = 0.00m;
                            decimal AfgiftPrEnhedRV = 0.00m;
                            decimal AfgiftPrLine = 0.00m;
                            decimal AfgiftPrLineRV = 0.00m;

                            if (_createdFrom == FakturaCreatedFrom.SalgsOrdreFra)
                            {
                                // TryParse makes missing or bad excise values 0 instead of ending
                                // the loop.
                                decimal.TryParse(_dtLinesFromModule.Rows[x]["AfgiftPrEnhed"].ToString(), out AfgiftPrEnhed);
                                decimal.TryParse(_dtLinesFromModule.Rows[x]["AfgiftPrEnhedRV"].ToString(), out AfgiftPrEnhedRV);
                                decimal.TryParse(_dtLinesFromModule.Rows[x]["AfgiftPrLine"].ToString(), out AfgiftPrLine);
                                decimal.TryParse(_dtLinesFromModule.Rows[x]["AfgiftPrLineRV"].ToString(), out AfgiftPrLineRV);

                                drNew["AfgiftPrEnhed"] = AfgiftPrEnhed;
                                drNew["AfgiftPrEnhedRV"] = AfgiftPrEnhedRV;
                                drNew["AfgiftPrLine"] = AfgiftPrLine;
                                drNew["AfgiftPrLineRV"] = AfgiftPrLineRV;

                                // line_type_more is 0 in both branches.
                                drNew["line_type_more"] = 0;

                                int _time_entry_id = 0;

                                // A missing time_entry_id becomes 0.
                                int.TryParse(_dtLinesFromModule.Rows[x]["time_entry_id"].ToString(), out _time_entry_id);
                                drNew["time_entry_id"] = _time_entry_id;
                            }
                            else
                            {
                                // Non-sales-order copies store the zero excise values and
                                // time_entry_id 0.
                                drNew["AfgiftPrEnhed"] = AfgiftPrEnhed;
                                drNew["AfgiftPrEnhedRV"] = AfgiftPrEnhedRV;
                                drNew["AfgiftPrLine"] = AfgiftPrLine;
                                drNew["AfgiftPrLineRV"] = AfgiftPrLineRV;

                                drNew["line_type_more"] = 0;

                                drNew["time_entry_id"] = 0;

                            }


                            // The row has to be in the table before the stock movement, because
                            // identification_id is written back through Rows[i].
                            dt_new_faklin.Rows.Add(drNew);
                            dt_new_faklin.AcceptChanges();

                            // i now points at the copied row just added.
                            i = dt_new_faklin.Rows.Count - 1;

                            // The stock flag is true for every movement booked for copied lines.
                            bool _is_stock = true;
                            long _identification_id_new = 0;


                            // Only copied lines of type Vare book a stock movement. Other copied
                            // lines keep identification_id 0.
                            if (_faklintype == FakturaLineTypes.Vare)
                            {
                                // Cleared before each call, so a call that doesn't set the ref
                                // value leaves 0.
                                _identification_id_new = 0;

                                // The movement is booked from the copied row itself, so it uses
                                // the LagerKode, Lokation and quantities copied from the source,
                                // together with the header's bottom discount and customer.
                                if (inven_transactions_from_order_lines(drNew,
                                                                             _is_stock,
                                                                             handlingstype,
                                                                             rabat_pct,
                                                                             ref _identification_id_new,
                                                                             FakKundeNr,
                                                                             FakKundeNavn,
                                                                             0,
                                                                             0,
                                                                             db.da,
                                                                             db.cn))
                                {
                                }

                            }



                            // These writes run for every copied row, so non-item copied lines also
                            // get identification_id 0 and line_action 0.
                            dt_new_faklin.Rows[i]["m_date"] = DateTime.Now;
                            dt_new_faklin.Rows[i]["m_by"] = GlobalVar._CurrentUserId;
                            dt_new_faklin.Rows[i]["identification_id"] = _identification_id_new;
                            dt_new_faklin.Rows[i]["line_action"] = 0;

                            // Accepting again makes the written-back values part of the row before
                            // the insert.
                            dt_new_faklin.AcceptChanges();


                            // The number is used up before the insert, so a failed insert still
                            // takes a LinieNr.
                            _LinieNr = _LinieNr + 1;

                            if (_sqlType == SqlConnectTranactionsType.SqlConnect)
                            {
                                // The plain insert writes the copied row just added.
                                int succes = DbFunctionsAll.DoInsert(dt_new_faklin,
                                                                     dt_new_faklin.Rows.Count - 1,
                                                                     1,
                                                                     true);

                            }
                            else if (_sqlType == SqlConnectTranactionsType.sqlTransactionConnection)
                            {
                                // The transactional insert writes the copied row on the global
                                // transaction, and committing it stays with the caller.
                                int succes = DbFunctionsAll.DoInsertTA(dt_new_faklin,
                                                                       dt_new_faklin.Rows.Count - 1,
                                                                       1,
                                                                       true,
                                                                       GlobalVar.sqlTransactiontrackingConnection,
                                                                       GlobalVar.Transaction);
                            }
                        }

                        // Reset here as well, so a failure in this loop reports false even though
                        // the lines before it were already saved.
                        _okCreate = true;


                    }
                    catch (Exception _ex)
                    {
                        // A failure here reports false even though entered lines and earlier
                        // copied lines may already be saved.
                        _okCreate = false;

                        // The log entry is tagged with the current time as text, with slashes and
                        // spaces replaced by underscores and colons removed.
                        Log_files.Error_log_email("TryCatch",
                                                       System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                       "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Loop _dtLinesFromModule)",
                                                       _ex,
                                                       "");
                    }
                }


                // Every row in the returned table has been accepted, so a data adapter Update on
                // it would see no added rows to write.
                return dt_new_faklin;


            }
        }
    }
}
