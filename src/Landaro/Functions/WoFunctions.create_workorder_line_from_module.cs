/*
 * Turns one header row and two tables of incoming lines into work order lines in a single
 * OPGLIN_TMP line table. It reads the discount, customer, id, currency, VAT code, MomsPct and
 * delivery date from row 0 of _dtFakHvd_tmp and loads the sales account rules. It then builds rows
 * from the typed lines (text, item or finance, each filled by its own branch) and after that from
 * the module lines, copying most of their columns. All rows share one running line number and, for
 * two _sqlType values, are inserted one by one as they are built. Item lines also get an inventory
 * transaction whose returned id is kept on the row.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ToolLib;
using line_actions = Landaro.BusinessLogic.line_actions;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        #region Create Order

        /// <summary>
        /// Denne funktion bruges.
        /// I vores funktion med WorkOrdre
        /// i Serviceafdelingen
        /// </summary>
        public static DataTable create_workorder_line_from_module(
            DataTable _dtFakHvd_tmp,
            DataTable _dtLinesFromModule,
            DataTable _dtTempLines,
            WorkOrdreCreatedFrom _createdFrom,
            int _bilagstype,
            int _bilagsNr,
            int _Hvd_id, // skal bruges til nyt felt for angi hvilken id der hører til hovedet linjerne er blevet genereret fra.
            SqlConnectTranactionsType _sqlType,
            out bool _okCreate,
            bool _with_loader)
        {
            // Builds work order lines from two sources and saves each one as soon as it is built.
            // The typed lines in _dtTempLines go first, then the lines sent from another module in
            // _dtLinesFromModule. The header is read from row 0 of _dtFakHvd_tmp, so that table
            // must have at least one row, or this throws before any try block. The returned table
            // holds every row built so far, even when _okCreate comes back false.
            using (db_conn dbc = new db_conn())
            {
                // The wait form is only shown and updated when _with_loader is set. Otherwise it
                // is disposed at once and never touched again.
                CWaitFormSmall wfr = new CWaitFormSmall();
                if (_with_loader)
                {
                    // The wait form is shown before any database work, so it stays visible for the
                    // whole call and is closed only at the end of the method.
                    wfr.Show();
                    wfr.Apptext(
                        Application.ProductName,
                        "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    // This first status text stays on screen until the module-line loop starts
                    // replacing it with per-line progress.
                    wfr.settext1("Opretter arbejdsordre.");
                }
                else
                {
                    // Disposing here means every later use of the wait form must stay behind a
                    // _with_loader check, as the progress text and the closing code below do.
                    wfr.Dispose();
                }

                // An out parameter must be assigned before the method returns. Setting it false
                // here means it stays false unless the line table loads below.
                _okCreate = false;

                // Every account fallback in the item-line branch writes this value. Nothing in
                // this method assigns it after this line, so those fallbacks store an empty
                // string.
                string _debitorGruppeAccountSales = "";
                // These five working values are overwritten for each typed line. Each branch reads
                // them only after the loop has set them for the current row.
                string _item_number = "";
                string _text = "";
                decimal _qty = 0.00m;
                decimal _price = 0.00m;
                decimal _pct = 0.00m;

                // The same variable is reused by the module-line loop below, where it is set from
                // each incoming LinieType before the inventory check.
                FakturaLineTypes _lineType = 0; // 0. Tekst, 1. Vare, 2. Finans = Noter
                // This placeholder is replaced by the table that get_empty_table returns. If that
                // call throws, the empty placeholder is what the caller gets back.
                DataTable _dtOpgLin = new DataTable();
                int _linieNr = 0;

                #region Currency

                // These currency defaults are overwritten from the header and the currency lookup
                // below before any line is built.
                string _valuta = GlobalVar.ActiveStdValuta;
                decimal _kurs = 100m;
                decimal _enhed = 100m;
                DataTable _dtValuta = new DataTable();

                #endregion Currency

                #region Moms

                // This value comes from the header tax_code and is passed unchanged to every
                // inventory transaction call.
                int _moms = 0;

                #endregion Moms

                // This value is never changed, so every inventory call in both loops receives
                // order_processing.Ingen.
                order_processing _proc_type = order_processing.Ingen;

                // These three header values are read once and then passed to every inventory
                // transaction call, together with the currency, rate and VAT code.
                decimal _bundRabatPct = 0.0m;
                string _fakKundeNr = "";
                string _fakKundeNavn = "";

                _bundRabatPct = 0.0m;
                // A BundRabatPct that cannot be parsed leaves the bottom discount at 0.
                decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct);
                // The customer number and name are copied as text, so a DBNull cell becomes an
                // empty string rather than throwing.
                _fakKundeNr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                _fakKundeNavn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                // This parsed id is written to wo_head_id on every module line. The typed lines
                // store _Hvd_id in FakHvd_id instead.
                int _wo_head_id = 0;
                string _wo_head_WOOrderHead = _dtFakHvd_tmp.Rows[0]["id"].ToString();

                // TryParse leaves _wo_head_id at 0 when id is empty or not an integer.
                if (_dtFakHvd_tmp.Rows[0]["id"] != null)
                    int.TryParse(_dtFakHvd_tmp.Rows[0]["id"].ToString(), out _wo_head_id);

                // Valuta Kurs og Enhed
                _valuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != ""
                ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString()
                : GlobalVar.ActiveStdValuta;

                // Rate and unit both start at 100 before the currency lookup.
                _kurs = 100.00m;
                _enhed = 100.00m;
                // Its out values replace the 100 defaults for rate and unit. The currency and the
                // rate are then handed to each inventory transaction.
                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, _dtValuta, out _dtValuta, out _kurs, out _enhed);

                // Moms
                _moms = 0;
                // A DBNull tax_code leaves _moms at 0, and so does a value that does not parse.
                if (!(_dtFakHvd_tmp.Rows[0]["tax_code"] is DBNull))
                    int.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out _moms);

                // Konto
                DataTable dt_kont_all = db_accounting_func.get_sales_accounting(dbc.da);
                List<kont_sale.kont_sale_line> lst_kont_sales = null;
                // The sales account rules are loaded once, before any line, and are shared by
                // every item line in this call.
                lst_kont_sales = kont_sale.gen_kont_sale_list(dt_kont_all);

                try
                {
                    // The columns of this table decide which fields a new row can hold. Any rows
                    // it already contains stay in it and are returned to the caller with the new
                    // lines.
                    _dtOpgLin = db_get_empty_tables_func.get_empty_table(dbc.da, "OPGLIN_TMP");
                    _linieNr = 0;

                    // Numbering continues after the last row the table came back with, or starts
                    // at 0 when it is empty. Each line that is added moves it up by one, in the
                    // order processed, across both sources.
                    if (_dtOpgLin.Rows.Count > 0)
                    {
                        int i = 0;
                        int.TryParse(_dtOpgLin.Rows[_dtOpgLin.Rows.Count - 1]["LinieNr"].ToString(), out i);

                        // The number comes only from the last row, not the largest one, so the
                        // table's row order decides where numbering continues.
                        _linieNr = i + 1;
                    }
                    else
                    {
                        // With an empty table the first new line gets LinieNr 0.
                        _linieNr = 0;
                    }

                    // _okCreate only becomes true once the line table has been loaded. If that
                    // load fails, nothing below runs and the returned table is empty.
                    _okCreate = true;
                }
                catch
                {
                    // The exception is swallowed without logging, so the caller only sees
                    // _okCreate as false and an empty table.
                    _okCreate = false;
                }

                // Any exception in this loop stops the remaining typed lines and clears _okCreate.
                // Rows already passed to an insert are not undone here. Because the module lines
                // below only run while _okCreate is true, a failure here also skips all of them.
                if (_okCreate && _dtTempLines.Rows.Count > 0)
                {
                    #region _dtTempLines

                    try
                    {
                        // Rows are handled in the order of _dtTempLines, and each one is
                        // completely built and saved before the next is read.
                        foreach (DataRow dr in _dtTempLines.Rows)
                        {
                            // int.Parse and Convert.ToDecimal throw on empty or non-numeric cells,
                            // including DBNull, which turns into "". A malformed typed line
                            // therefore aborts the whole loop rather than being skipped.
                            _lineType = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                            // VareNr and Tekst go through ToString, so DBNull cells become empty
                            // strings here instead of throwing.
                            _item_number = dr["VareNr"].ToString();
                            _text = dr["Tekst"].ToString();
                            // Convert.ToDecimal on a string uses the current culture, so the
                            // decimal separator in these cells must match the running culture.
                            _qty = Convert.ToDecimal(dr["Antal"].ToString());
                            _price = Convert.ToDecimal(dr["Pris"].ToString());
                            _pct = Convert.ToDecimal(dr["RabatPct"].ToString());

                            // NewRow gives a detached row with the table's schema. It is not part
                            // of _dtOpgLin until Rows.Add, so a throw before that leaves no trace
                            // in the returned table.
                            DataRow SqW = _dtOpgLin.NewRow();
                            // Every numeric column starts at zero so that columns a branch never
                            // sets are not saved as null. Avance, list_price, the RV columns and
                            // the weights, for example, are set by none of the typed-line
                            // branches.
                            SqW["Antal"] = 0;
                            SqW["RabatPct"] = 0;
                            SqW["Pris"] = 0;
                            SqW["Ialt"] = 0;
                            SqW["VareKøbsPris"] = 0;
                            SqW["MomsPct"] = 0;
                            SqW["Moms"] = 0;
                            SqW["AfgiftPrEnhed"] = 0;
                            SqW["OrdreAntal"] = 0;
                            SqW["LevAntal"] = 0;
                            SqW["RestAntal"] = 0;
                            SqW["Avance"] = 0;
                            SqW["list_price"] = 0;
                            SqW["AfgiftPrEnhedRV"] = 0;
                            SqW["AfgiftPrLine"] = 0;
                            SqW["AfgiftPrLineRV"] = 0;
                            SqW["PrisRV"] = 0;
                            SqW["IaltRV"] = 0;
                            SqW["MomsRV"] = 0;
                            SqW["NetWeight"] = 0;
                            SqW["GrossWeight"] = 0;

                            // A LineType outside the three cases matches no branch, so its row is
                            // built but never added or saved. Its line number is not used up
                            // either.
                            switch (_lineType)
                            {
                                #region LineType 0

                                // Tekst
                                case FakturaLineTypes.Tekst:
                                    // Company, BilagsType and BilagsNr are the same on every line
                                    // of one call, in all three typed branches and in the
                                    // module-line loop.
                                    SqW["Company"] = GlobalVar.ActiveId;
                                    SqW["BilagsType"] = _bilagstype;
                                    SqW["BilagsNr"] = _bilagsNr;

                                    // The current counter value is written before it is advanced.
                                    // The increment below comes after Rows.Add, so only added rows
                                    // take up a number.
                                    SqW["LinieNr"] = _linieNr;
                                    SqW["LinieType"] = (int)FakturaLineTypes.Tekst;
                                    // A text line never carries an item number, whatever the typed
                                    // line holds in VareNr.
                                    SqW["VareNr"] = "";
                                    // Betegnelse holds the typed text as it is, even when it is
                                    // empty.
                                    SqW["Betegnelse"] = _text;
                                    // A text line is saved with quantity and delivered quantity of
                                    // 1.00, scale 2, and a zero price and total. Its VAT fields
                                    // are left as DBNull.
                                    SqW["Antal"] = new decimal(100, 0, 0, false, 2);
                                    SqW["Pris"] = new decimal(0, 0, 0, false, 2);
                                    SqW["Enhed"] = "";
                                    SqW["RabatPct"] = new decimal(0, 0, 0, false, 2);
                                    SqW["Ialt"] = new decimal(0, 0, 0, false, 2);
                                    SqW["VareMomsKode"] = DBNull.Value;
                                    SqW["VareGruppe"] = DBNull.Value;
                                    SqW["VareKøbsPris"] = new decimal(0, 0, 0, false, 2);
                                    SqW["VareSalgsFinansNr"] = DBNull.Value;
                                    SqW["VareForbrugFinansNr"] = DBNull.Value;
                                    SqW["LagerFinansNr"] = DBNull.Value;
                                    // Unlike item and finance lines, a text line always gets
                                    // today's date and does not read the header LeveringsDato.
                                    SqW["LeveringsDato"] = DateTime.Now.Date;
                                    SqW["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LagerKode"] = DBNull.Value;
                                    SqW["Lokation"] = DBNull.Value;
                                    SqW["IntrastatLøbeNr"] = new decimal(0, 0, 0, false, 2);
                                    // All three typed branches write the same fixed
                                    // TransaktionsArt.
                                    SqW["TransaktionsArt"] = "F";
                                    SqW["TransportMåde"] = DBNull.Value;
                                    SqW["Lager"] = "";
                                    // BatchNr, SnBnKode, StrTab, StrKod and Varetype are set to 0
                                    // and the stock text fields to empty strings, the same way the
                                    // item and finance branches set them.
                                    SqW["BatchNr"] = 0;
                                    SqW["SnBnKode"] = 0;
                                    SqW["MomsPct"] = DBNull.Value;
                                    SqW["Moms"] = DBNull.Value;
                                    SqW["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    SqW["EkspNr"] = "";
                                    SqW["StrTab"] = 0;
                                    SqW["StrKod"] = 0;
                                    SqW["Varetype"] = 0;
                                    SqW["HovedVareNr"] = "";
                                    SqW["OrdreAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LevAntal"] = new decimal(100, 0, 0, false, 2);
                                    SqW["RestAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["InColli"] = DBNull.Value;
                                    SqW["FakAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["FlgseddelAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LevAntal_tmp"] = new decimal(0, 0, 0, false, 2);
                                    // Til tilslutning til Hvd_id i tabellen FakHvd_tmp
                                    SqW["FakHvd_id"] = _Hvd_id;

                                    // Rows.Add can throw if a value does not fit its column. That
                                    // exception reaches the loop's catch and stops all remaining
                                    // typed lines.
                                    _dtOpgLin.Rows.Add(SqW);
                                    // AcceptChanges is run right after adding, so the row has no
                                    // pending changes when it is passed to the insert.
                                    _dtOpgLin.AcceptChanges();

                                    // The counter is advanced before the insert, so a failing
                                    // insert still uses up this line number.
                                    ++_linieNr;

                                    #region SQL Action

                                    // A text line gets no inventory transaction. m_date, m_by,
                                    // identification_id and line_action are left unset on it,
                                    // unlike item lines and module lines.
                                    if (_sqlType == SqlConnectTranactionsType.SingleConnect)
                                    {
                                        // The new row is always the last one, so Rows.Count - 1
                                        // points at it and count 1 limits the insert to that row
                                        // alone. With any _sqlType other than these two, the row
                                        // stays only in the returned table.
                                        int _ret_value = DbFunctionsAll.DoInsert(_dtOpgLin, _dtOpgLin.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.MultiConnectTA)
                                    {
                                        // The transactional insert uses the global connection and
                                        // transaction. This method neither commits nor rolls back,
                                        // and the insert's return value is ignored in every
                                        // branch.
                                        int _ret_value = DbFunctionsAll.DoInsertTA(
                                            _dtOpgLin,
                                            _dtOpgLin.Rows.Count - 1,
                                            1,
                                            true,
                                            GlobalVar.sqlTransactiontrackingConnection,
                                            GlobalVar.Transaction);
                                    }

                                    #endregion SQL Action

                                    // Each branch ends after its own insert, so only one of the
                                    // three layouts is applied to a typed line.
                                    break;

                                #endregion LineType 0

                                #region LineType 1

                                // Vare
                                case FakturaLineTypes.Vare:
                                    // The item number comes from the typed line. If the lookup
                                    // returns no rows, the first Rows[0] read below throws and
                                    // stops all remaining typed lines.
                                    DataTable dt = new DataTable();
                                    dt = db_products_func.get_product_by_no(_item_number, true, dbc.da, dbc.cn);

                                    SqW["Company"] = GlobalVar.ActiveId;
                                    SqW["BilagsType"] = _bilagstype;
                                    SqW["BilagsNr"] = _bilagsNr;

                                    // Item lines use the same running number as the other
                                    // branches, so mixed line types keep one unbroken sequence.
                                    SqW["LinieNr"] = _linieNr;
                                    SqW["LinieType"] = (int)FakturaLineTypes.Vare;
                                    SqW["VareNr"] = _item_number;
                                    // get_product_by_no must return at least one row. The item
                                    // name is used only when the typed text is empty.
                                    SqW["Betegnelse"] = _text != "" ? _text : (string)dt.Rows[0]["Navn"];
                                    // Antal takes the typed quantity as it is. The same value goes
                                    // into LevAntal further down.
                                    SqW["Antal"] = _qty;
                                    // The unit is the product's Enhedsalg as text, so a DBNull
                                    // unit is stored as an empty string.
                                    SqW["Enhed"] = dt.Rows[0]["Enhedsalg"].ToString() != "" ? dt.Rows[0]["Enhedsalg"].ToString() : "";
                                    SqW["RabatPct"] = _pct;
                                    // This zero is only a placeholder. It is replaced by the
                                    // computed total below, unless that calculation fails.
                                    SqW["Ialt"] = new decimal(0, 0, 0, false, 2);
                                    // A DBNull VAT code or group is stored as 0.
                                    SqW["VareMomsKode"] = dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                    SqW["VareGruppe"] = dt.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt.Rows[0]["Gruppe"] : 0;

                                    try
                                    {
                                        // Only this cost read has its own catch. A StdKost cell of
                                        // another boxed type falls back to 0 instead of stopping
                                        // the loop.
                                        SqW["VareKøbsPris"] = dt.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt.Rows[0]["StdKost"] : new decimal(0, 0, 0, false, 2);
                                    }
                                    catch
                                    {
                                        SqW["VareKøbsPris"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    try
                                    {
                                        int _vare_gruppe = 0;
                                        // The item group is parsed again from text here, so an
                                        // unparsable group only skips the account lookup and does
                                        // not fail the line.
                                        bool _ok_gruppe = int.TryParse(dt.Rows[0]["Gruppe"].ToString(), out _vare_gruppe);

                                        int _debitor_group = 0;
                                        // The debtor group is read from the header for every item
                                        // line, so all item lines of one call use the same debtor
                                        // group.
                                        bool _ok_debitor_gruppe = int.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);

                                        if (_ok_gruppe && _ok_debitor_gruppe)
                                        {
                                            // A null result means no rule covers both groups,
                                            // which leads to the fallback branch below.
                                            kont_sale.kont_sale_line _k_sale = null;

                                            // Takes the first account rule whose item group range
                                            // and debtor group range both contain this line's
                                            // groups, so list order decides between overlapping
                                            // rules. Example: item group 5 with debtor group 2
                                            // matches a rule covering items 1-10 and debtors 1-3.
                                            // If either group fails to parse, the three account
                                            // fields are not assigned here.
                                            _k_sale = lst_kont_sales.Find(
                                                kont => (kont.FraVareGruppe <= _vare_gruppe &&
                                                         kont.TilVareGruppe >= _vare_gruppe) &&
                                                        (kont.FraDebitorGruppe <= _debitor_group &&
                                                         kont.TilDebitorGruppe >= _debitor_group));

                                            // When a rule matches, each of its three account
                                            // numbers is used only if it is not empty.
                                            if (_k_sale != null)
                                            {
                                                // Each account falls back on its own, so a rule can
                                                // fill some accounts and leave others empty.
                                                if (_k_sale.VareSalgFinansNr != "")
                                                    SqW["VareSalgsFinansNr"] = _k_sale.VareSalgFinansNr;
                                                else
                                                    SqW["VareSalgsFinansNr"] = _debitorGruppeAccountSales;

                                                if (_k_sale.VareForbrugFinansNr != "")
                                                    SqW["VareForbrugFinansNr"] = _k_sale.VareForbrugFinansNr;
                                                else
                                                    SqW["VareForbrugFinansNr"] = _debitorGruppeAccountSales;

                                                if (_k_sale.LagerFinansNr != "")
                                                    SqW["LagerFinansNr"] = _k_sale.LagerFinansNr;
                                                else
                                                    SqW["LagerFinansNr"] = _debitorGruppeAccountSales;
                                            }
                                            else
                                            {
                                                // With no matching rule, all three accounts get the
                                                // fallback value.
                                                SqW["VareSalgsFinansNr"] = _debitorGruppeAccountSales;
                                                SqW["VareForbrugFinansNr"] = _debitorGruppeAccountSales;
                                                SqW["LagerFinansNr"] = _debitorGruppeAccountSales;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Any exception in the lookup also writes the fallback
                                        // value to all three accounts, so the line is still built
                                        // and saved.
                                        SqW["VareSalgsFinansNr"] = _debitorGruppeAccountSales;
                                        SqW["VareForbrugFinansNr"] = _debitorGruppeAccountSales;
                                        SqW["LagerFinansNr"] = _debitorGruppeAccountSales;
                                    }

                                    try
                                    {
                                        // The header delivery date is used when it parses;
                                        // otherwise the line gets today's date.
                                        SqW["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        // An empty or unparsable header date ends up here, because
                                        // DateTime.Parse throws on it.
                                        SqW["LeveringsDato"] = DateTime.Now.Date;
                                    }

                                    SqW["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    // Both casts unbox directly, so a DBNull or other type in
                                    // Lagerkode or Lokation throws, and the loop's catch then
                                    // stops all remaining typed lines.
                                    SqW["LagerKode"] = (int)dt.Rows[0]["Lagerkode"];
                                    SqW["Lokation"] = (string)dt.Rows[0]["Lokation"];
                                    SqW["TransaktionsArt"] = "F";
                                    // TransportMåde goes through ToString, so a DBNull cell
                                    // becomes an empty string.
                                    SqW["TransportMåde"] = dt.Rows[0]["Transportmaade"].ToString();
                                    SqW["Lager"] = "";
                                    SqW["BatchNr"] = 0;
                                    SqW["SnBnKode"] = 0;
                                    // IntrastatLøbeNr, BatchNr and SnBnKode are stored as 0 for
                                    // every item line.
                                    SqW["IntrastatLøbeNr"] = 0;

                                    try
                                    {
                                        // If assigning the price fails, both the row and _price
                                        // fall back to 0, so the total below is worked out from 0.
                                        SqW["Pris"] = _price;
                                    }
                                    catch
                                    {
                                        SqW["Pris"] = new decimal(0, 0, 0, false, 2);
                                        _price = new decimal(0, 0, 0, false, 2);
                                    }

                                    try
                                    {
                                        // The header MomsPct is copied first, so the VAT code
                                        // branches below start from it. If it fails to convert,
                                        // the line gets 0.
                                        SqW["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                    }
                                    catch
                                    {
                                        SqW["MomsPct"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    // The discount is copied into a local, so the conversion below
                                    // never changes the shared _pct read from the typed line.
                                    decimal pct = _pct;
                                    decimal _qtt = 0m;
                                    decimal _amt = 0m;
                                    decimal _ialt = 0m;

                                    try
                                    {
                                        // When this guard passes, the total replaces the
                                        // placeholder. When it does not, Ialt keeps the
                                        // placeholder 0.
                                        if (_qty.ToString() != "" && _price.ToString() != "")
                                        {
                                            // A failure here is only logged. The total is then
                                            // worked out with pct as it was.
                                            try
                                            {
                                                if (pct.ToString() != "")
                                                {
                                                    pct = Convert.ToDecimal(pct);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The log entry gets the current time as text with
                                                // '/', spaces and ':' replaced, plus a fixed label
                                                // that names the item branch.
                                                Log_files.Error_log_email(
                                                    "TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Vare)",
                                                    ex,
                                                    "");
                                            }

                                            // The round trip through text uses the current culture
                                            // both ways, so the values come back unchanged.
                                            _qtt = Convert.ToDecimal(_qty.ToString());
                                            _amt = Convert.ToDecimal(_price.ToString());

                                            // The test uses _pct and the formula uses pct, which
                                            // start equal. Example: 3 x 100.00 at 10 gives 300 -
                                            // 300 / 100 * 10 = 270.00. A zero or negative percent
                                            // gives the plain product.
                                            if (_pct > 0)
                                            {
                                                //angivet rabat
                                                _ialt = _qtt * _amt - _qtt * _amt / 100 * pct;
                                            }
                                            else
                                            {
                                                // With no discount the total is just quantity times
                                                // price, before the rounding below.
                                                _ialt = _qtt * _amt;
                                            }

                                            // Rounding goes to two decimals with midpoints away
                                            // from zero, so 2.345 becomes 2.35 and -2.345 becomes
                                            // -2.35.
                                            _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);

                                            // The rounded total is stored and is also the base for
                                            // the VAT amount below.
                                            SqW["Ialt"] = _ialt;
                                        }
                                    }
                                    catch
                                    {
                                        // If anything in the calculation throws, the line is kept
                                        // with a zero total, and the VAT below is then worked out
                                        // from the last _ialt value.
                                        SqW["Ialt"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    // Salgsmomskode 0 adds VAT on top of the line total. Example:
                                    // total 270.00 at MomsPct 25 gives 270 * 25 / 100 = 67.50. Any
                                    // code other than 0, 1 or 2 keeps the header MomsPct and
                                    // leaves Moms at its zero default.
                                    int _salgsMomsKode = dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                    if (_salgsMomsKode == 0)
                                    {
                                        // Unlike the guarded copy above, this conversion has no
                                        // catch of its own. A header MomsPct that does not parse
                                        // stops all remaining typed lines here.
                                        SqW["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());

                                        decimal _moms_amt =
                                        (Convert.ToDecimal(_ialt.ToString()) *
                                         Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString())) / 100;
                                        SqW["Moms"] = Math.Round(_moms_amt, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (_salgsMomsKode == 1)
                                    {
                                        // Salgsmomskode 1 takes the VAT out of a total that
                                        // already includes it. Example: 125.00 at MomsPct 25 gives
                                        // 125 - 125 / 1.25 = 25.00, rounded the same way as code
                                        // 0.
                                        SqW["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());

                                        decimal _moms_amt =
                                        Convert.ToDecimal(_ialt.ToString()) -
                                        Convert.ToDecimal(_ialt.ToString()) /
                                        (1 + Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100);
                                        SqW["Moms"] = Math.Round(_moms_amt, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (_salgsMomsKode == 2)
                                    {
                                        // Salgsmomskode 2 clears both the rate copied from the
                                        // header and the amount, so the line carries no VAT.
                                        SqW["MomsPct"] = new decimal(0, 0, 0, false, 2);
                                        SqW["Moms"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    SqW["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    SqW["EkspNr"] = "";
                                    SqW["StrTab"] = 0;
                                    SqW["StrKod"] = 0;
                                    SqW["Varetype"] = 0;
                                    SqW["HovedVareNr"] = "";
                                    SqW["OrdreAntal"] = new decimal(0, 0, 0, false, 2);
                                    // The delivered quantity equals the ordered quantity, and the
                                    // other quantity fields stay 0.
                                    SqW["LevAntal"] = _qty;
                                    SqW["RestAntal"] = new decimal(0, 0, 0, false, 2);
                                    // Item and finance lines store false here, while text lines
                                    // and module lines store DBNull.
                                    SqW["InColli"] = false;
                                    SqW["FakAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["FlgseddelAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LevAntal_tmp"] = new decimal(0, 0, 0, false, 2);
                                    SqW["FakHvd_id"] = _Hvd_id;
                                    // From here on the row is in the returned table. If the
                                    // inventory call below throws, the row stays in the table but
                                    // is never inserted.
                                    _dtOpgLin.Rows.Add(SqW);
                                    _dtOpgLin.AcceptChanges();

                                    // The index is taken right after Rows.Add, so it points at
                                    // this line when the extra fields are written after the
                                    // inventory call.
                                    int e_ = _dtOpgLin.Rows.Count - 1;

                                    // Every inventory call in this method is made with cash sales
                                    // set to true.
                                    bool _is_cash_sales = true;
                                    long ret_id = new long();

                                    // Inside this branch the line type is always Vare, so the
                                    // check always passes. The call's bool result is ignored, and
                                    // only ret_id is used afterwards.
                                    if (_lineType == FakturaLineTypes.Vare)
                                    {
                                        ret_id = 0;
                                        // The finished row, the header values, the currency, the
                                        // rate and the VAT code are passed in. ret_id is passed by
                                        // ref, and only the value it holds afterwards is used.
                                        if (module_functions.create_inven_transactions_from_order_lines(
                                            SqW,
                                            _is_cash_sales,
                                            _proc_type,
                                            _bundRabatPct,
                                            ref ret_id,
                                            _fakKundeNr,
                                            _fakKundeNavn,
                                            2,
                                            _valuta,
                                            _kurs,
                                            _moms,
                                            dbc.da,
                                            dbc.cn,
                                            false))
                                        { }
                                    }

                                    // These fields are written after the inventory call so that
                                    // identification_id holds the id returned through ret_id. The
                                    // insert further down comes after this, so the saved row
                                    // includes it.
                                    _dtOpgLin.Rows[e_]["m_date"] = DateTime.Now;
                                    // The modifier fields use the current time and the current
                                    // user, not values from the typed line.
                                    _dtOpgLin.Rows[e_]["m_by"] = GlobalVar._CurrentUserId;
                                    _dtOpgLin.Rows[e_]["identification_id"] = ret_id;
                                    _dtOpgLin.Rows[e_]["line_action"] = (int)line_actions.line_is_new;
                                    // AcceptChanges again clears the pending edits before the
                                    // single-row insert.
                                    _dtOpgLin.AcceptChanges();

                                    // As in the text branch, the number is used up before the
                                    // insert runs.
                                    ++_linieNr;

                                    #region SQL Action

                                    // The index Rows.Count - 1 still points at this line, because
                                    // nothing has been added since Rows.Add.
                                    if (_sqlType == SqlConnectTranactionsType.SingleConnect)
                                    {
                                        int _ret_value = DbFunctionsAll.DoInsert(_dtOpgLin, _dtOpgLin.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.MultiConnectTA)
                                    {
                                        int _ret_value = DbFunctionsAll.DoInsertTA(
                                            _dtOpgLin,
                                            _dtOpgLin.Rows.Count - 1,
                                            1,
                                            true,
                                            GlobalVar.sqlTransactiontrackingConnection,
                                            GlobalVar.Transaction);
                                    }

                                    #endregion SQL Action

                                    break;

                                #endregion LineType 1

                                #region LineType 2

                                // Finans
                                case FakturaLineTypes.Finans:
                                    // A finance line does no product lookup. Its account and stock
                                    // fields are filled with fixed zeros and empty strings.
                                    SqW["Company"] = GlobalVar.ActiveId;
                                    SqW["BilagsType"] = _bilagstype;
                                    SqW["BilagsNr"] = _bilagsNr;

                                    SqW["LinieNr"] = _linieNr;
                                    SqW["LinieType"] = (int)FakturaLineTypes.Finans;
                                    // VareNr keeps whatever the typed line held, unlike text
                                    // lines, which always store an empty item number.
                                    SqW["VareNr"] = _item_number;
                                    // Both outcomes of this test store the typed text as it is.
                                    SqW["Betegnelse"] = _text != "" ? _text : "";
                                    // Quantity and price come from the typed line, and the same
                                    // quantity is also stored in LevAntal below.
                                    SqW["Antal"] = _qty;
                                    SqW["Enhed"] = "";
                                    // RabatPct is stored as 0, yet the total below still applies
                                    // the typed discount. The saved total can therefore reflect a
                                    // discount the row does not show.
                                    SqW["RabatPct"] = new decimal(0, 0, 0, false, 2);
                                    SqW["Ialt"] = new decimal(0, 0, 0, false, 2);
                                    // A finance line never carries a VAT code or item group,
                                    // whatever the typed line contains.
                                    SqW["VareMomsKode"] = 0;
                                    SqW["VareGruppe"] = 0;
                                    SqW["VareKøbsPris"] = new decimal(0, 0, 0, false, 2);
                                    SqW["VareSalgsFinansNr"] = "";
                                    SqW["VareForbrugFinansNr"] = "";
                                    SqW["LagerFinansNr"] = "";
                                    try
                                    {
                                        // The header delivery date is used when it parses, the
                                        // same way as for item lines.
                                        SqW["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        SqW["LeveringsDato"] = DateTime.Now.Date;
                                    }

                                    SqW["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LagerKode"] = 0;
                                    SqW["Lokation"] = "";
                                    SqW["TransaktionsArt"] = "F";
                                    SqW["TransportMåde"] = "";
                                    SqW["Lager"] = "";
                                    SqW["BatchNr"] = 0;
                                    SqW["SnBnKode"] = 0;
                                    SqW["IntrastatLøbeNr"] = 0;

                                    try
                                    {
                                        // If assigning the price fails, the shared _price falls
                                        // back to 0, and the total is then worked out from 0.
                                        SqW["Pris"] = _price;
                                    }
                                    catch
                                    {
                                        SqW["Pris"] = new decimal(0, 0, 0, false, 2);
                                        _price = new decimal(0, 0, 0, false, 2);
                                    }

                                    try
                                    {
                                        // This header rate is always overwritten with 0 further
                                        // down, so a finance line never keeps it.
                                        SqW["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                    }
                                    catch
                                    {
                                        SqW["MomsPct"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    // The discount is copied into its own local so the conversion
                                    // below cannot change the shared _pct.
                                    decimal _pct_ = _pct;
                                    decimal _qtt_ = 0m;
                                    decimal _amt_ = 0m;
                                    decimal _ialt_ = 0m;

                                    try
                                    {
                                        if (_qty.ToString() != "" && _price.ToString() != "")
                                        {
                                            try
                                            {
                                                if (_pct_.ToString() != "")
                                                {
                                                    _pct_ = Convert.ToDecimal(_pct_);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The log label names the finance branch, so
                                                // failures can be told apart from item-line ones.
                                                Log_files.Error_log_email(
                                                    "TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Finans)",
                                                    ex,
                                                    "");
                                            }

                                            // Both values round-trip through text in the current
                                            // culture, as in the item branch.
                                            _qtt_ = Convert.ToDecimal(_qty.ToString());
                                            _amt_ = Convert.ToDecimal(_price.ToString());

                                            // Same discount rule as item lines. Example: 2 x 50.00
                                            // at 20 % gives 100 - 100 / 100 * 20 = 80.00.
                                            if (_pct > 0)
                                            {
                                                //angivet rabat
                                                _ialt_ = _qtt_ * _amt_ - _qtt_ * _amt_ / 100 * _pct_;
                                            }
                                            else
                                            {
                                                // With no discount the total is the plain product,
                                                // before the rounding below.
                                                _ialt_ = _qtt_ * _amt_;
                                            }

                                            // Rounding goes to two decimals, with midpoints away
                                            // from zero, as for item lines.
                                            _ialt_ = Math.Round(_ialt_, 2, MidpointRounding.AwayFromZero);

                                            SqW["Ialt"] = _ialt_;
                                        }
                                    }
                                    catch
                                    {
                                        // A failed calculation keeps the finance line with a zero
                                        // total rather than dropping it.
                                        SqW["Ialt"] = new decimal(0, 0, 0, false, 2);
                                    }

                                    // Finans lines always end with zero VAT, replacing the header
                                    // MomsPct set just above. The total is still worked out with
                                    // the same discount rule as item lines.
                                    SqW["MomsPct"] = new decimal(0, 0, 0, false, 2);
                                    SqW["Moms"] = new decimal(0, 0, 0, false, 2);
                                    SqW["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                                    SqW["EkspNr"] = "";
                                    SqW["StrTab"] = 0;
                                    SqW["StrKod"] = 0;
                                    SqW["Varetype"] = 0;
                                    SqW["HovedVareNr"] = "";
                                    SqW["OrdreAntal"] = new decimal(0, 0, 0, false, 2);
                                    // The delivered quantity equals the typed quantity, the same
                                    // as for item lines.
                                    SqW["LevAntal"] = _qty;
                                    SqW["RestAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["InColli"] = false;
                                    SqW["FakAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["FlgseddelAntal"] = new decimal(0, 0, 0, false, 2);
                                    SqW["LevAntal_tmp"] = new decimal(0, 0, 0, false, 2);
                                    SqW["FakHvd_id"] = _Hvd_id;
                                    // Finance lines get no inventory transaction. Their modifier
                                    // fields, identification_id and line_action are left unset.
                                    _dtOpgLin.Rows.Add(SqW);
                                    _dtOpgLin.AcceptChanges();

                                    // The counter moves on before the insert, as in the other two
                                    // branches.
                                    ++_linieNr;

                                    #region SQL Action

                                    // The same single-row insert as in the other branches, picked
                                    // by _sqlType.
                                    if (_sqlType == SqlConnectTranactionsType.SingleConnect)
                                    {
                                        int _ret_value = DbFunctionsAll.DoInsert(_dtOpgLin, _dtOpgLin.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.MultiConnectTA)
                                    {
                                        int _ret_value = DbFunctionsAll.DoInsertTA(
                                            _dtOpgLin,
                                            _dtOpgLin.Rows.Count - 1,
                                            1,
                                            true,
                                            GlobalVar.sqlTransactiontrackingConnection,
                                            GlobalVar.Transaction);
                                    }

                                    #endregion SQL Action

                                    break;

                                    #endregion LineType 2
                            }
                        }
                    }
                    catch
                    {
                        // Rows added before the failure stay in the returned table, and those
                        // already inserted stay in the database.
                        _okCreate = false;
                    }

                    #endregion _dtTempLines
                }

                // This test also sees the result of the typed-line loop, so a failure there means
                // no module lines are built.
                if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
                {
                    #region _dtLinesFromModule

                    // This counter only feeds the progress text and is not used to track failures.
                    int _cntDefect = 0;
                    int _cntALL = _dtLinesFromModule.Rows.Count;

                    try
                    {
                        // Module lines are numbered after the typed lines. Example: if the typed
                        // lines used 5 to 7, the first module line gets 8.
                        for (int a = 0; a < _dtLinesFromModule.Rows.Count; a++)
                        {
                            _cntDefect = _cntDefect + 1;

                            // The counter runs from 1 to the row count, so the text reads, for
                            // example, 3/10 for the third of ten lines.
                            if (_with_loader)
                                wfr.settext1("Opretter linje - [ Behandler Linje " + _cntDefect + "/" + _cntALL + "].."
                                );

                            #region Create orderlines

                            // The new row has the schema of _dtOpgLin, so each column named below
                            // must exist in both the line table and the incoming table, or the
                            // assignment throws.
                            DataRow SqW = _dtOpgLin.NewRow();
                            // The creation stamps are copied from the incoming line, while the
                            // modifier stamps are set to now and the current user.
                            SqW["c_date"] = _dtLinesFromModule.Rows[a]["c_date"];
                            SqW["c_by"] = _dtLinesFromModule.Rows[a]["c_by"];
                            SqW["m_date"] = DateTime.Now;
                            SqW["m_by"] = GlobalVar._CurrentUserId;

                            string _came_from = "";
                            WorkOrdreCreatedFrom_Short _created_from_short = 0;
                            // The cast keeps the numeric value of _createdFrom and reinterprets it
                            // as WorkOrdreCreatedFrom_Short, so the two enums must use matching
                            // values.
                            _created_from_short = (WorkOrdreCreatedFrom_Short)_createdFrom;

                            // When the incoming line already has a source, the current source is
                            // appended after a '|', for example "X|Y". Otherwise only the current
                            // source's description is stored.
                            if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[a]["came_from"])))
                                _came_from = SystemEnums.GetDescription(_created_from_short);
                            else
                                _came_from = _dtLinesFromModule.Rows[a]["came_from"] + "|" + SystemEnums.GetDescription(_created_from_short);

                            SqW["came_from"] = _came_from;
                            // Every module line starts with is_sendt_to_invoice set to 0.
                            SqW["is_sendt_to_invoice"] = 0;
                            SqW["Company"] = GlobalVar.ActiveId;
                            SqW["BilagsType"] = _bilagstype;
                            SqW["BilagsNr"] = _bilagsNr;

                            SqW["LinieNr"] = _linieNr;
                            // LinieType is copied as it is, even if it does not parse. The parse
                            // below is only used to decide on an inventory transaction.
                            SqW["LinieType"] = _dtLinesFromModule.Rows[a]["LinieType"];
                            SqW["VareNr"] = _dtLinesFromModule.Rows[a]["VareNr"];
                            SqW["Betegnelse"] = _dtLinesFromModule.Rows[a]["Betegnelse"];
                            // RabatPct, Ialt, VareKøbsPris, Pris, MomsPct, Moms, AfgiftPrEnhed and
                            // the RV amounts all use the same rule: DBNull becomes 0, anything
                            // else is copied as it is.
                            SqW["RabatPct"] = _dtLinesFromModule.Rows[a]["RabatPct"] is DBNull
                                                  ? 0
                                                  : _dtLinesFromModule.Rows[a]["RabatPct"];
                            SqW["Enhed"] = _dtLinesFromModule.Rows[a]["Enhed"];
                            // A missing quantity becomes 1, not 0, for both Antal and LevAntal.
                            // Other nullable amounts default to 0, while text, code and account
                            // columns are copied as they are, DBNull included.
                            SqW["Antal"] = _dtLinesFromModule.Rows[a]["Antal"] is DBNull
                                               ? 1
                                               : _dtLinesFromModule.Rows[a]["Antal"];
                            SqW["LevAntal"] = _dtLinesFromModule.Rows[a]["Antal"] is DBNull
                                                  ? 1
                                                  : _dtLinesFromModule.Rows[a]["Antal"];
                            SqW["Ialt"] = _dtLinesFromModule.Rows[a]["Ialt"] is DBNull
                                              ? 0
                                              : _dtLinesFromModule.Rows[a]["Ialt"];
                            // The VAT code, item group and three account numbers come straight
                            // from the incoming line. Unlike typed item lines, no account rule or
                            // product lookup is applied.
                            SqW["VareMomsKode"] = _dtLinesFromModule.Rows[a]["VareMomsKode"];
                            SqW["VareGruppe"] = _dtLinesFromModule.Rows[a]["VareGruppe"];
                            SqW["VareKøbsPris"] = _dtLinesFromModule.Rows[a]["VareKøbsPris"] is DBNull
                                                      ? 0
                                                      : _dtLinesFromModule.Rows[a]["VareKøbsPris"];
                            SqW["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[a]["VareSalgsFinansNr"];
                            SqW["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[a]["VareForbrugFinansNr"];
                            SqW["LagerFinansNr"] = _dtLinesFromModule.Rows[a]["LagerFinansNr"];
                            // The incoming delivery date is copied as it is, with no fallback to
                            // the header date or today.
                            SqW["LeveringsDato"] = _dtLinesFromModule.Rows[a]["LeveringsDato"];
                            SqW["VægtPrEnhed"] = _dtLinesFromModule.Rows[a]["VægtPrEnhed"];
                            SqW["LagerKode"] = _dtLinesFromModule.Rows[a]["LagerKode"];
                            SqW["Lokation"] = _dtLinesFromModule.Rows[a]["Lokation"];
                            SqW["TransaktionsArt"] = _dtLinesFromModule.Rows[a]["TransaktionsArt"];
                            // The source column is named with a different case from the target
                            // column TransportMåde.
                            SqW["TransportMåde"] = _dtLinesFromModule.Rows[a]["TransPortMåde"];
                            SqW["Lager"] = _dtLinesFromModule.Rows[a]["Lager"];
                            SqW["BatchNr"] = _dtLinesFromModule.Rows[a]["BatchNr"];
                            SqW["SnBnKode"] = _dtLinesFromModule.Rows[a]["SnBnKode"];
                            SqW["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[a]["IntrastatLøbeNr"];
                            SqW["Pris"] = _dtLinesFromModule.Rows[a]["Pris"] is DBNull ? 0 : _dtLinesFromModule.Rows[a]["Pris"];
                            SqW["MomsPct"] = _dtLinesFromModule.Rows[a]["MomsPct"] is DBNull
                                                 ? 0
                                                 : _dtLinesFromModule.Rows[a]["MomsPct"];
                            SqW["Moms"] = _dtLinesFromModule.Rows[a]["Moms"] is DBNull ? 0 : _dtLinesFromModule.Rows[a]["Moms"];
                            SqW["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[a]["AfgiftPrEnhed"] is DBNull
                                                       ? 0
                                                       : _dtLinesFromModule.Rows[a]["AfgiftPrEnhed"];
                            SqW["EkspNr"] = _dtLinesFromModule.Rows[a]["EkspNr"];
                            SqW["StrTab"] = _dtLinesFromModule.Rows[a]["StrTab"];
                            SqW["StrKod"] = _dtLinesFromModule.Rows[a]["StrKod"];
                            SqW["Varetype"] = _dtLinesFromModule.Rows[a]["Varetype"];
                            SqW["HovedVareNr"] = _dtLinesFromModule.Rows[a]["HovedVareNr"];
                            // Ordered and remaining quantity are always reset to 0, whatever the
                            // incoming line holds.
                            SqW["OrdreAntal"] = new decimal(0, 0, 0, false, 2);
                            SqW["RestAntal"] = new decimal(0, 0, 0, false, 2);
                            SqW["InColli"] = DBNull.Value;
                            // Avance and list_price are copied as they are, DBNull included. Typed
                            // lines leave them at the 0 set when their rows start.
                            SqW["Avance"] = _dtLinesFromModule.Rows[a]["Avance"];
                            SqW["list_price"] = _dtLinesFromModule.Rows[a]["list_price"];
                            // The three AfgiftPr fields are always set to zero here and never
                            // taken from the incoming line.
                            SqW["AfgiftPrEnhedRV"] = new decimal(0, 0, 0, false, 2);
                            SqW["AfgiftPrLine"] = new decimal(0, 0, 0, false, 2);
                            SqW["AfgiftPrLineRV"] = new decimal(0, 0, 0, false, 2);
                            // The module lines store the header id in wo_head_id. If the header id
                            // does not parse, it is stored as 0.
                            SqW["wo_head_id"] = _wo_head_id;
                            // Serial number, batch number and remark exist only on module lines
                            // and are copied as they are.
                            SqW["serial_number"] = _dtLinesFromModule.Rows[a]["serial_number"];
                            SqW["batch_number"] = _dtLinesFromModule.Rows[a]["batch_number"];
                            SqW["remark"] = _dtLinesFromModule.Rows[a]["remark"];
                            SqW["PrisRV"] = _dtLinesFromModule.Rows[a]["PrisRV"] is DBNull ? 0 : _dtLinesFromModule.Rows[a]["PrisRV"];
                            SqW["IaltRV"] = _dtLinesFromModule.Rows[a]["IaltRV"] is DBNull
                                                ? 0
                                                : _dtLinesFromModule.Rows[a]["IaltRV"];
                            SqW["MomsRV"] = _dtLinesFromModule.Rows[a]["MomsRV"] is DBNull
                                                ? 0
                                                : _dtLinesFromModule.Rows[a]["MomsRV"];
                            SqW["NetWeight"] = _dtLinesFromModule.Rows[a]["NetWeight"] is DBNull
                                                   ? 0
                                                   : _dtLinesFromModule.Rows[a]["NetWeight"];
                            SqW["GrossWeight"] = _dtLinesFromModule.Rows[a]["GrossWeight"] is DBNull
                                                     ? 0
                                                     : _dtLinesFromModule.Rows[a]["GrossWeight"];
                            // As with typed lines, the row is in the returned table from here on,
                            // even if the inventory call or the insert below throws.
                            _dtOpgLin.Rows.Add(SqW);
                            _dtOpgLin.AcceptChanges();

                            // The index of the new row is kept for writing the inventory result
                            // back onto it.
                            int e = _dtOpgLin.Rows.Count - 1;

                            bool _is_cash_sales = true;
                            // ret_id stays 0 for non-item lines, so their identification_id is
                            // saved as 0.
                            long ret_id = new long();

                            // An unparsable LinieType leaves 0 here, so no inventory transaction
                            // is made for it. Only item lines get one.
                            int _line_type = 0;
                            // The parsed value is cast straight to FakturaLineTypes, so only a
                            // value that maps to Vare leads to an inventory transaction.
                            int.TryParse(_dtLinesFromModule.Rows[a]["LinieType"].ToString(), out _line_type);
                            _lineType = (FakturaLineTypes)(_line_type);

                            if (_lineType == FakturaLineTypes.Vare)
                            {
                                ret_id = 0;
                                // This is the same call as for typed item lines, fed with the
                                // copied row and the same header and currency values. Its bool
                                // result is ignored here as well.
                                if (module_functions.create_inven_transactions_from_order_lines(
                                    SqW,
                                    _is_cash_sales,
                                    _proc_type,
                                    _bundRabatPct,
                                    ref ret_id,
                                    _fakKundeNr,
                                    _fakKundeNavn,
                                    2,
                                    _valuta,
                                    _kurs,
                                    _moms,
                                    dbc.da,
                                    dbc.cn,
                                    false))
                                { }
                            }

                            // These fields are written after the inventory call on every module
                            // line, so identification_id holds the returned id for item lines.
                            _dtOpgLin.Rows[e]["m_date"] = DateTime.Now;
                            _dtOpgLin.Rows[e]["m_by"] = GlobalVar._CurrentUserId;
                            _dtOpgLin.Rows[e]["identification_id"] = ret_id;
                            _dtOpgLin.Rows[e]["line_action"] = (int)line_actions.line_is_new;
                            // AcceptChanges clears the pending edits again before the single-row
                            // insert below.
                            _dtOpgLin.AcceptChanges();

                            // The counter moves on before the insert, so a failing insert still
                            // uses up this number.
                            ++_linieNr;

                            #endregion Create orderlines

                            #region SQL Action

                            // Each module line is inserted on its own, right after it is built,
                            // with the same two _sqlType choices as the typed lines.
                            if (_sqlType == SqlConnectTranactionsType.SingleConnect)
                            {
                                int _ret_value = DbFunctionsAll.DoInsert(_dtOpgLin, _dtOpgLin.Rows.Count - 1, 1, true);
                            }
                            else if (_sqlType == SqlConnectTranactionsType.MultiConnectTA)
                            {
                                int _ret_value = DbFunctionsAll.DoInsertTA(
                                    _dtOpgLin,
                                    _dtOpgLin.Rows.Count - 1,
                                    1,
                                    true,
                                    GlobalVar.sqlTransactiontrackingConnection,
                                    GlobalVar.Transaction);
                            }

                            #endregion SQL Action
                        }

                        // _okCreate is set true only after every module line has been built and
                        // passed to an insert. Any exception leaves the remaining lines
                        // unprocessed.
                        _okCreate = true;
                    }
                    catch
                    {
                        // Rows inserted before the failure stay saved, and the rest of the
                        // incoming lines are not processed.
                        _okCreate = false;
                    }

                    #endregion _dtLinesFromModule
                }

                // The wait form is closed only when it was shown. In the other case it was already
                // disposed at the start.
                if (_with_loader)
                {
                    // Closing and disposing happen only on the normal path. An exception that
                    // escapes the catch blocks would skip this.
                    wfr.CloseWaitForm(10);
                    wfr.Dispose();
                }

                // The table is returned whether or not _okCreate is true, so callers should check
                // the flag before relying on the rows.
                return _dtOpgLin;
            }
        }

        #endregion Create Order
    }
}
