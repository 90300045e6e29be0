/*
 * Builds work-order lines for one order header and writes each one to the database as soon as it
 * is built, returning the table that holds them. It first reads row 0 of the header table for
 * discount, customer, currency, tax code and delivery data, and loads the sales accounting ranges
 * once. It then loads a table with the OPGLIN_TMP schema and works out the next line number. Two
 * loops follow: temporary lines are built field by field per line type, and module lines are
 * copied column by column. Item lines in both loops also get a stock transaction whose identifier
 * is stored on the row. The out flag _okCreate gates each stage, and an optional wait form reports
 * progress while the lines are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.Pop3Mail;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

using Landaro.Utilities;
using SplashScreen;
using ToolLib;
using Ionic.Zip;
using Infragistics.Win.UltraWinEditors;

using Landaro.DAL;
using Landaro.Utilities.Enities;
using Infragistics.Shared;
using Infragistics.Win.UltraWinStatusBar;

namespace Landaro.Functions
{
    public partial class module_functions
    {


        #region "CreateWorkOrdreLinesFromModule"
        /// <summary>
        /// Turns the order header plus two line sources into rows of an OPGLIN_TMP table, inserting
        /// each row as soon as it is built, and returns that table. Only row 0 of _dtFakHvd_tmp is
        /// read, so the header table must hold at least one row. _okCreate comes back false if the
        /// empty table cannot be loaded or any line fails, and rows saved before the failure stay
        /// saved.
        /// </summary>
        public static System.Data.DataTable create_workorder_line_from_module( System.Data.DataTable _dtFakHvd_tmp, System.Data.DataTable _dtLinesFromModule
            , System.Data.DataTable _dtTempLines, WorkOrdreCreatedFrom _createdFrom
            , int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, bool _with_loader )
        {
            // The connection object supplies conn.da and conn.cn to every lookup, to the
            // empty-table load and to each stock-transaction call in this method. The using block
            // disposes it after the return value has been produced.
            using (db_conn conn = new db_conn())
            {

                #region "Initialize Var"

                // The wait form is always constructed. When no loader is wanted it is disposed
                // straight away, and every later use of it is guarded by _with_loader.
                SplashScreen.CWaitFormSmall _CWaitFormSmall = new SplashScreen.CWaitFormSmall();
                if (_with_loader)
                {
                    _CWaitFormSmall.Show();
                    _CWaitFormSmall.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    _CWaitFormSmall.settext1("Opretter arbejdsordre.");
                }
                else
                    _CWaitFormSmall.Dispose();


                // The out parameter is set to false before any work. If loading the table throws,
                // it stays false and both fill loops are skipped.
                _okCreate = false;
                // vVareNr and _text are overwritten for each temporary line. vFinansNr is the
                // account value stored whenever a matching accounting range gives no account.
                string vFinansNr = "", vVareNr = "";
                string _text = "";
                // These hold the quantity, price and discount read from the current temporary
                // line. The Vare and Finans branches both use them for the line total.
                Decimal vAntal = 0, vPris = 0, vRabatPct = 0;

                int _tax_code;
                Int32 _vare_gruppe;

                // vTmpJnr is the running line number shared by both loops. Each added row takes
                // the current value, and the counter then goes up by one.
                int vTmpJnr = 0;
                // This table is replaced by the loaded OPGLIN_TMP table. If that load throws, this
                // blank table is what the method returns.
                DataTable _dtCustomer_entry_tmp = new System.Data.DataTable();

                string _customer_kur;
                Decimal _customer_kurs;
                Decimal _valuta_faktor;
                DataTable _dtValutaKurs = new System.Data.DataTable();
                // This default value is passed unchanged to every
                // create_inven_transactions_from_order_lines call in both loops.
                order_processing _order_processing = default(order_processing);

                // One variable serves both loops. In the first loop it comes from the LineType
                // column, and in the second from LinieType.
                FakturaLineTypes _vLineType;

                #endregion

                #region "Initialize #Fak_Temp Table"
                Decimal _DiscountPct;
                string _customer_no;
                string _customer_name;

                _DiscountPct = new decimal(0);
                // A BundRabatPct that is not numeric leaves the discount at 0, because TryParse
                // writes 0 to its out argument when it fails. The discount is only passed on to
                // the stock-transaction calls.
                Decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _DiscountPct);
                // The customer number and name are read once here and handed to every stock
                // transaction created below.
                _customer_no = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                _customer_name = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();

                int _tmp_jnr = 0;
                string _tmp_id;
                _tmp_id = _dtFakHvd_tmp.Rows[0]["id"].ToString();
                // _tmp_jnr is used only for the wo_head_id of module lines. A DBNull id turns into
                // an empty string, which fails to parse, so the value stays 0.
                if (_dtFakHvd_tmp.Rows[0]["id"] != null)
                    Int32.TryParse(_dtFakHvd_tmp.Rows[0]["id"].ToString(), out _tmp_jnr);


                // An empty currency falls back to the active standard currency. The rate 10000/100
                // = 100 and the factor 100/100 = 1 are only starting values, because
                // ExistValutaGetKurs replaces both through its out parameters.
                _customer_kur = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                _customer_kurs = new Decimal(10000) / new Decimal(100);
                _valuta_faktor = new Decimal(100) / new Decimal(100);

                // Besides the rate and factor, the currency code and rate in _customer_kur and
                // _customer_kurs are passed on to each stock transaction.
                GlobalFunctionsFunc.ExistValutaGetKurs(_customer_kur, _dtValutaKurs, out _dtValutaKurs, out _customer_kurs, out _valuta_faktor);
                _tax_code = 0;
                // A DBNull tax code skips the parse and keeps 0. A value that is present but not
                // numeric also ends as 0, because TryParse fails.
                if (_dtFakHvd_tmp.Rows[0]["tax_code"] != System.DBNull.Value)
                    Int32.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out _tax_code);

                // The sales accounting table is read once and turned into a list of ranges. Every
                // Vare temporary line then searches that same list in memory.
                DataTable _dtAccounting = db_accounting_func.get_sales_accounting(conn.da);
                List<kont_sale.kont_sale_line> _kontList = new List<kont_sale.kont_sale_line>();
                _kontList = kont_sale.gen_kont_sale_list(_dtAccounting);

                #region "Get Empty Customer Entry Table - OPGLIN_TMP"
                try
                {
                    // The table is loaded through the same data adapter that the product lookups
                    // use. Its rows and schema decide where line numbering starts and which
                    // columns each new row can hold.
                    _dtCustomer_entry_tmp = db_get_empty_tables_func.get_empty_table(conn.da, "OPGLIN_TMP");
                    vTmpJnr = 0;
                    // The next line number is one above the LinieNr of the last row already in the
                    // table. For example, if the last row has LinieNr 4, the first new line gets
                    // 5. When the table is empty, numbering starts at 0.
                    if (_dtCustomer_entry_tmp.Rows.Count > 0)
                    {
                        int _tJnr = 0;
                        Int32.TryParse(_dtCustomer_entry_tmp.Rows[_dtCustomer_entry_tmp.Rows.Count - 1]["LinieNr"].ToString(), out _tJnr);
                        vTmpJnr = _tJnr + 1;
                    }
                    else
                    {
                        vTmpJnr = 0;
                    }
                    // This flag is the gate for both fill loops. If there are no temporary lines
                    // it stays true, so the module lines are still processed.
                    _okCreate = true;
                }
                catch
                {
                    _okCreate = false;
                }
                #endregion
                #region "#Temp fill datatable from #Temp Table"
                // When this check fails, the load failed. No temporary or module lines are built,
                // and the blank table is returned.
                if (_okCreate == true)
                {
                    // If there are no temporary rows, this block does nothing and the flag set
                    // above stays true.
                    if (_dtTempLines.Rows.Count > 0)
                    {
                        try
                        {
                            // A single try surrounds the whole loop, so the first failing row ends
                            // the loop. That covers a non-numeric LineType, an unknown item number
                            // or a DBNull in a cast column. Lines built before the failure are
                            // already inserted.
                            foreach (DataRow r in _dtTempLines.Rows)
                            {
                                // Casting an integer to the enum never fails, so a numeric value
                                // that is not a known line type reaches the switch and falls
                                // through it.
                                _vLineType = (FakturaLineTypes)Int32.Parse(r["LineType"].ToString());
                                vVareNr = r["VareNr"].ToString();
                                _text = r["Tekst"].ToString();
                                // Convert.ToDecimal on a string throws for an empty value. A
                                // DBNull Antal, Pris or RabatPct turns into "" and so ends the
                                // whole temp-line loop, as does any text that is not numeric.
                                vAntal = Convert.ToDecimal(r["Antal"].ToString());
                                vPris = Convert.ToDecimal(r["Pris"].ToString());
                                vRabatPct = Convert.ToDecimal(r["RabatPct"].ToString());


                                // Each numeric column is zeroed first, so anything a branch leaves
                                // unset is 0 rather than DBNull. Pris is one of these columns, and
                                // so is Moms when the VAT code is none of 0, 1 or 2.
                                DataRow Row = _dtCustomer_entry_tmp.NewRow();
                                Row["Antal"] = 0;
                                Row["RabatPct"] = 0;
                                Row["Pris"] = 0;
                                Row["Ialt"] = 0;
                                Row["VareKøbsPris"] = 0;
                                Row["MomsPct"] = 0;
                                Row["Moms"] = 0;
                                Row["AfgiftPrEnhed"] = 0;
                                Row["OrdreAntal"] = 0;
                                Row["LevAntal"] = 0;
                                Row["RestAntal"] = 0;
                                Row["Avance"] = 0;
                                Row["list_price"] = 0;
                                Row["AfgiftPrEnhedRV"] = 0;
                                Row["AfgiftPrLine"] = 0;
                                Row["AfgiftPrLineRV"] = 0;


                                // Line types other than Text, Vare and Finans match no case, so
                                // the row is never added and the line number does not advance.
                                switch (_vLineType)
                                {
                                    case FakturaLineTypes.Text:
                                        #region "Text"
                                        // Text rows store LinieType 0, item rows store 1 and
                                        // ledger rows store 2. The stock-transaction step later
                                        // checks the line type.
                                        Row["Company"] = GlobalVar.ActiveId;
                                        Row["BilagsType"] = _bilagstype;
                                        Row["BilagsNr"] = _bilagsNr;
                                        Row["LinieNr"] = vTmpJnr;
                                        Row["LinieType"] = 0;
                                        Row["VareNr"] = "";
                                        // The description is the temporary line's text exactly as
                                        // given, even when that text is empty.
                                        Row["Betegnelse"] = _text;
                                        // A text line carries quantity 1 (100/100) and delivered
                                        // quantity 1, with no price, total or VAT.
                                        Row["Antal"] = new Decimal(100) / new Decimal(100);
                                        // new Decimal(0) * new Decimal(100) is simply zero. The
                                        // same form is used for every zero amount in this method.
                                        Row["Pris"] = new Decimal(0) * new Decimal(100);
                                        Row["Enhed"] = "";
                                        Row["RabatPct"] = new Decimal(0) * new Decimal(100);
                                        Row["Ialt"] = new Decimal(0) * new Decimal(100);
                                        // A text line has no VAT code, item group or accounts, so
                                        // these columns are written as DBNull rather than left at
                                        // the row defaults.
                                        Row["VareMomsKode"] = System.DBNull.Value;
                                        Row["VareGruppe"] = System.DBNull.Value;
                                        Row["VareKøbsPris"] = new Decimal(0) * new Decimal(100);
                                        Row["VareSalgsFinansNr"] = System.DBNull.Value;
                                        Row["VareForbrugFinansNr"] = System.DBNull.Value;
                                        Row["LagerFinansNr"] = System.DBNull.Value;
                                        // Unlike item and ledger lines, a text line takes today's
                                        // date and does not read the header's LeveringsDato.
                                        Row["LeveringsDato"] = DateTime.Now.Date;
                                        Row["VægtPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        Row["LagerKode"] = System.DBNull.Value;
                                        Row["Lokation"] = System.DBNull.Value;
                                        Row["IntrastatLøbeNr"] = new Decimal(0) * new Decimal(100);
                                        Row["TransaktionsArt"] = "F";
                                        Row["TransportMåde"] = System.DBNull.Value;
                                        Row["Lager"] = "";
                                        Row["BatchNr"] = 0;
                                        Row["SnBnKode"] = 0;
                                        // These two assignments replace the zeros set before the
                                        // switch, so text rows store DBNull for the VAT percentage
                                        // and the VAT amount.
                                        Row["MomsPct"] = System.DBNull.Value;
                                        Row["Moms"] = System.DBNull.Value;
                                        Row["AfgiftPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        Row["EkspNr"] = "";
                                        Row["StrTab"] = 0;
                                        Row["StrKod"] = 0;
                                        Row["Varetype"] = 0;
                                        Row["HovedVareNr"] = "";



                                        // The ordered, remaining and invoiced quantities are zero.
                                        // The delivered quantity is 1, the same as Antal.
                                        Row["OrdreAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["LevAntal"] = new Decimal(100) / new Decimal(100);
                                        Row["RestAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["InColli"] = System.DBNull.Value;
                                        Row["FakAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["FlgseddelAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["LevAntal_tmp"] = new Decimal(0) * new Decimal(100);

                                        // Temporary lines are tied to the header through FakHvd_id
                                        // from the parameter. Module lines use wo_head_id from the
                                        // header row instead.
                                        Row["FakHvd_id"] = _Hvd_id;

                                        // AcceptChanges runs before the insert call. The insert is
                                        // given the index of the last row and a count of 1, so
                                        // that single row is what gets written.
                                        _dtCustomer_entry_tmp.Rows.Add(Row);
                                        _dtCustomer_entry_tmp.AcceptChanges();
                                        vTmpJnr = vTmpJnr + 1;
                                        // Only these two _sqlType values lead to an insert. With
                                        // any other value the row stays only in the returned
                                        // table.
                                        if (_sqlType == SqlConnectTranactionsType.NoTACreateCommandAndDataAdapter)
                                        {
                                            int iResult = DbFunctionsAll.DoInsert(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.TACreateCommandAndDataAdapter)
                                        {
                                            // The transactional variant also passes the global
                                            // tracking connection and transaction held in
                                            // GlobalVar, along with the row index and count.
                                            int iResult = DbFunctionsAll.DoInsertTA(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        #endregion

                                        break;
                                    case FakturaLineTypes.Vare:
                                        {


                                        // The product row is looked up by the line's item number
                                        // using the shared adapter and connection.
                                        DataTable _dtVareTab = new System.Data.DataTable();
                                        // The product must exist, because Rows[0] is read without
                                        // a check. An empty result throws and ends the temp-line
                                        // loop.
                                        _dtVareTab = db_products_func.get_product_by_no(vVareNr, true, conn.da, conn.cn);
                                        #region "Vare"
                                        Row["Company"] = GlobalVar.ActiveId;
                                        Row["BilagsType"] = _bilagstype;
                                        Row["BilagsNr"] = _bilagsNr;
                                        Row["LinieNr"] = vTmpJnr;
                                        Row["LinieType"] = 1;
                                        Row["VareNr"] = vVareNr;
                                        // A text given on the temp line overrides the product
                                        // name.
                                        Row["Betegnelse"] = _text != "" ? _text : (string)_dtVareTab.Rows[0]["Navn"];
                                        // Quantity, price and discount come straight from the
                                        // temporary line. The line total is computed further down.
                                        Row["Antal"] = vAntal;
                                        Row["Pris"] = vPris;
                                        // A DBNull sales unit turns into an empty string through
                                        // ToString, so Enhed is never DBNull for item lines.
                                        Row["Enhed"] = _dtVareTab.Rows[0]["Enhedsalg"].ToString() != "" ? _dtVareTab.Rows[0]["Enhedsalg"].ToString() : "";
                                        Row["RabatPct"] = vRabatPct;
                                        // Ialt stays 0 here and is replaced once the total has
                                        // been calculated below.
                                        Row["Ialt"] = new Decimal(0) * new Decimal(100);
                                        // A DBNull VAT code or item group becomes 0. A non-null
                                        // value is unboxed to int, which works only if the product
                                        // column holds an int.
                                        Row["VareMomsKode"] = _dtVareTab.Rows[0]["Salgsmomskode"] != System.DBNull.Value ? (int)_dtVareTab.Rows[0]["Salgsmomskode"] : 0;
                                        Row["VareGruppe"] = _dtVareTab.Rows[0]["Gruppe"] != System.DBNull.Value ? (int)_dtVareTab.Rows[0]["Gruppe"] : 0;

                                        try
                                        {
                                            // If StdKost cannot be cast to decimal, the purchase
                                            // price falls back to 0 and the line is not lost.
                                            Row["VareKøbsPris"] = _dtVareTab.Rows[0]["StdKost"] != System.DBNull.Value ? (Decimal)_dtVareTab.Rows[0]["StdKost"] : new Decimal(0) * new Decimal(100);
                                        }
                                        catch
                                        {
                                            Row["VareKøbsPris"] = new Decimal(0) * new Decimal(100);
                                        }


                                        #region "GetAccountingRow"
                                        try
                                        {
                                            // The accounting numbers come from the first sales
                                            // accounting range whose item-group range and
                                            // debtor-group range both include the two groups, with
                                            // both ends counted. For example, item group 5 and
                                            // debtor group 2 match a row 1–10 / 1–3.
                                            _vare_gruppe = 0;
                                            // The item group is parsed again from its text form,
                                            // so any numeric column type works for the range
                                            // search.
                                            bool _okVareGrp = Int32.TryParse(_dtVareTab.Rows[0]["Gruppe"].ToString(), out _vare_gruppe);
                                            int _debitor_group = 0;
                                            // The debtor group comes from the header row. Row 0 is
                                            // read again for each item line.
                                            bool _okDebGrp = Int32.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);
                                            // If either group does not parse, no branch runs, and
                                            // the three finance-number columns keep their default
                                            // from NewRow.
                                            if (_okDebGrp & _okVareGrp)
                                            {
                                                kont_sale.kont_sale_line k = null;
                                                // List.Find returns the first matching range in list
                                                // order, or null when none matches. If ranges
                                                // overlap, their order in _kontList decides which
                                                // accounts are used.
                                                k = _kontList.Find(kont => kont.FraVareGruppe <= _vare_gruppe
                                                                            && kont.TilVareGruppe >= _vare_gruppe
                                                                            && kont.FraDebitorGruppe <= _debitor_group
                                                                            && kont.TilDebitorGruppe >= _debitor_group);
                                                if (k != null)
                                                {
                                                    // Each account is taken separately. An empty account
                                                    // on the matching range falls back to vFinansNr
                                                    // while the other accounts are still used.
                                                    if (k.VareSalgFinansNr != "")
                                                        Row["VareSalgsFinansNr"] = k.VareSalgFinansNr;
                                                    else
                                                        Row["VareSalgsFinansNr"] = vFinansNr;

                                                    if (k.VareForbrugFinansNr != "")
                                                        Row["VareForbrugFinansNr"] = k.VareForbrugFinansNr;
                                                    else
                                                        Row["VareForbrugFinansNr"] = vFinansNr;


                                                    if (k.LagerFinansNr != "")
                                                        Row["LagerFinansNr"] = k.LagerFinansNr;
                                                    else
                                                        Row["LagerFinansNr"] = vFinansNr;

                                                }
                                                else
                                                {
                                                    // When no range covers both groups, all three
                                                    // accounts take the fallback value.
                                                    Row["VareSalgsFinansNr"] = vFinansNr;
                                                    Row["VareForbrugFinansNr"] = vFinansNr;
                                                    Row["LagerFinansNr"] = vFinansNr;

                                                }
                                            }

                                        }
                                        catch
                                        {
                                            // Any exception during the group parsing or the range
                                            // search also sets all three accounts to the fallback
                                            // value.
                                            Row["VareSalgsFinansNr"] = vFinansNr;
                                            Row["VareForbrugFinansNr"] = vFinansNr;
                                            Row["LagerFinansNr"] = vFinansNr;
                                        }
                                        #endregion


                                        try
                                        {
                                            // The delivery date comes from the header. If it is
                                            // missing or cannot be parsed, today's date is used.
                                            Row["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        }
                                        catch
                                        {
                                            Row["LeveringsDato"] = DateTime.Now.Date;

                                        }

                                        Row["VægtPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        // These casts need non-null values of the exact column
                                        // types in the product row. Otherwise the line throws and
                                        // the loop stops.
                                        Row["LagerKode"] = (int)_dtVareTab.Rows[0]["Lagerkode"];
                                        Row["Lokation"] = (string)_dtVareTab.Rows[0]["Lokation"];
                                        Row["TransaktionsArt"] = "F";
                                        // A DBNull transport method turns into an empty string
                                        // through ToString, unlike LagerKode and Lokation, whose
                                        // casts need real values.
                                        Row["TransportMåde"] = _dtVareTab.Rows[0]["Transportmaade"].ToString();
                                        Row["Lager"] = "";
                                        Row["BatchNr"] = 0;
                                        Row["SnBnKode"] = 0;
                                        // IntrastatLøbeNr is an int zero here, while the text
                                        // branch stores a decimal zero.
                                        Row["IntrastatLøbeNr"] = 0;

                                        try
                                        {
                                            // The VAT percentage from the header is stored first.
                                            // If it does not convert, 0 is used, and the VAT-code
                                            // branches below may still replace it.
                                            Row["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                        }
                                        catch
                                        {
                                            Row["MomsPct"] = new Decimal(0) * new Decimal(100);

                                        }

                                        // A working copy of the discount is taken. The test below
                                        // uses vRabatPct, and the calculation uses this copy, but
                                        // both hold the same value.
                                        Decimal vRabatPct_X = vRabatPct;
                                        Decimal vAntal_X;
                                        Decimal vPrisIalt_X;
                                        Decimal vIalt_X = 0;


                                        // The line total is quantity times price, minus the
                                        // discount percentage of that product, rounded to 2
                                        // decimals with midpoints away from zero. For example, 3 ×
                                        // 100.00 with 10 % gives 300 − 30 = 270.00, and 2.345
                                        // rounds to 2.35.
                                        try
                                        {
                                            if (vAntal.ToString() != "" && vPris.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (vRabatPct_X.ToString() != "")
                                                    {
                                                        vRabatPct_X = Convert.ToDecimal(vRabatPct_X);
                                                    }
                                                }
                                                catch (Exception err)
                                                {
                                                    // The error is sent to Log_files.Error_log_email
                                                    // together with a timestamp string whose slashes and
                                                    // spaces become underscores and whose colons are
                                                    // removed. The calculation then goes on with the
                                                    // unchanged discount.
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Vare)", err, "");

                                                }

                                                // Quantity and price go through a string round trip
                                                // to decimal. For a decimal this gives back the same
                                                // value.
                                                vAntal_X = Convert.ToDecimal(vAntal.ToString());
                                                vPrisIalt_X = Convert.ToDecimal(vPris.ToString());
                                                // A zero or negative discount is ignored, and the
                                                // total is simply quantity times price.
                                                if (vRabatPct > Decimal.Zero)
                                                    vIalt_X = vAntal_X * vPrisIalt_X - ((vAntal_X * vPrisIalt_X) / (new Decimal(100)) * (vRabatPct_X));
                                                else
                                                    vIalt_X = vAntal_X * vPrisIalt_X;

                                                vIalt_X = Math.Round(vIalt_X, 2, MidpointRounding.AwayFromZero);

                                                Row["Ialt"] = vIalt_X;
                                            }
                                        }
                                        catch
                                        {
                                            // A failure in the total calculation leaves Ialt at 0,
                                            // but the line itself is still saved.
                                            Row["Ialt"] = new Decimal(0) * new Decimal(100);
                                        }
                                        // VAT code 0 adds VAT on top of the total. With a total of
                                        // 270.00 and 25 %, VAT is 270 × 25 / 100 = 67.50.
                                        if ((int)_dtVareTab.Rows[0]["Salgsmomskode"] == 0)
                                        {
                                            // This conversion has no try, so a header MomsPct that
                                            // is not numeric throws here and ends the loop, even
                                            // though the earlier try fell back to 0.
                                            Row["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                            Decimal _X = Convert.ToDecimal(vIalt_X.ToString()) * Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / new Decimal(100);
                                            Row["Moms"] = Math.Round(_X, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if ((int)_dtVareTab.Rows[0]["Salgsmomskode"] == 1)
                                        {
                                            Row["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                            // VAT code 1 treats the total as including VAT and
                                            // takes out the VAT share. For example, 250.00 at 25 %
                                            // gives 250 − 250 / 1.25 = 250 − 200 = 50.00.
                                            Decimal _Y = Convert.ToDecimal(vIalt_X.ToString()) - Convert.ToDecimal(vIalt_X.ToString()) / (Decimal.One + Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / new Decimal(100));
                                            Row["Moms"] = Math.Round(_Y, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if ((int)_dtVareTab.Rows[0]["Salgsmomskode"] == 2)
                                        {
                                            // VAT code 2 stores no VAT at all. Any other code
                                            // keeps the MomsPct read from the header and leaves
                                            // Moms at the 0 set before the switch.
                                            Row["MomsPct"] = new Decimal(0) * new Decimal(100);
                                            Row["Moms"] = new Decimal(0) * new Decimal(100);
                                        }


                                        Row["AfgiftPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        Row["EkspNr"] = "";
                                        Row["StrTab"] = 0;
                                        Row["StrKod"] = 0;
                                        Row["Varetype"] = 0;
                                        Row["HovedVareNr"] = "";
                                        Row["OrdreAntal"] = new Decimal(0) * new Decimal(100);
                                        // The delivered quantity equals the line quantity.
                                        // Ordered, remaining and invoiced quantities stay zero.
                                        Row["LevAntal"] = vAntal;
                                        Row["RestAntal"] = new Decimal(0) * new Decimal(100);
                                        // Item and ledger rows store false for InColli, while text
                                        // and module rows store DBNull.
                                        Row["InColli"] = false;
                                        Row["FakAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["FlgseddelAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["LevAntal_tmp"] = new Decimal(0) * new Decimal(100);
                                        Row["FakHvd_id"] = _Hvd_id;


                                        _dtCustomer_entry_tmp.Rows.Add(Row);
                                        _dtCustomer_entry_tmp.AcceptChanges();

                                        // The index is kept so the stock-transaction result can be
                                        // written back to this same row.
                                        int _bstmp = _dtCustomer_entry_tmp.Rows.Count - 1;

                                        // Batch creation is requested for every stock transaction
                                        // made in this method.
                                        bool _createBatch = true;
                                        long kode_nr = 0;
                                        if (_vLineType == FakturaLineTypes.Vare)
                                        {
                                            kode_nr = 0;


                                            // kode_nr is passed by ref and comes back as the
                                            // identifier of the stock transaction. It is stored in
                                            // identification_id, which stays 0 for lines that have
                                            // no stock transaction.
                                            create_inven_transactions_from_order_lines(Row, _createBatch, _order_processing, _DiscountPct,
                                                ref kode_nr, _customer_no, _customer_name, 2, _customer_kur, _customer_kurs, _tax_code, conn.da, conn.cn, false);
                                        }
                                        // These stamps are set after the row is added and
                                        // accepted, so the AcceptChanges that follows keeps them
                                        // out of the pending changes before the insert call.
                                        _dtCustomer_entry_tmp.Rows[_bstmp]["m_date"] = DateTime.Now;
                                        _dtCustomer_entry_tmp.Rows[_bstmp]["m_by"] = GlobalVar._CurrentUserId;
                                        _dtCustomer_entry_tmp.Rows[_bstmp]["identification_id"] = kode_nr;
                                        _dtCustomer_entry_tmp.Rows[_bstmp]["line_action"] = 0;
                                        _dtCustomer_entry_tmp.AcceptChanges();


                                        // The line number goes up after the stock transaction and
                                        // before the insert, so the next line gets a number one
                                        // higher.
                                        vTmpJnr = vTmpJnr + 1;
                                        if (_sqlType == SqlConnectTranactionsType.NoTACreateCommandAndDataAdapter)
                                        {
                                            int iResult = DbFunctionsAll.DoInsert(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.TACreateCommandAndDataAdapter)
                                        {
                                            int iResult = DbFunctionsAll.DoInsertTA(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        #endregion

                                        // The case body is wrapped in braces so its local
                                        // variables do not clash with the same names declared in
                                        // the Finans case.
                                        break;
                                        }
                                    // A ledger line has no item data. Its accounts, unit and stock
                                    // fields are blank, and only quantity, price and total are
                                    // carried over.
                                    case FakturaLineTypes.Finans:
                                        #region "Finans"
                                        {
                                        Row["Company"] = GlobalVar.ActiveId;
                                        Row["BilagsType"] = _bilagstype;
                                        Row["BilagsNr"] = _bilagsNr;
                                        Row["LinieNr"] = vTmpJnr;
                                        Row["LinieType"] = 2;
                                        // A ledger line keeps the temporary line's VareNr as
                                        // given, with no product lookup.
                                        Row["VareNr"] = vVareNr;
                                        Row["Betegnelse"] = _text != "" ? _text : "";
                                        // The quantity is taken as given. Later it is also stored
                                        // as the delivered quantity.
                                        Row["Antal"] = vAntal;

                                        Row["Enhed"] = "";
                                        Row["RabatPct"] = new Decimal(0) * new Decimal(100);
                                        Row["Ialt"] = new Decimal(0) * new Decimal(100);
                                        // A ledger line stores 0 for the VAT code and item group,
                                        // where a text line stores DBNull.
                                        Row["VareMomsKode"] = 0;
                                        Row["VareGruppe"] = 0;
                                        Row["VareKøbsPris"] = new Decimal(0) * new Decimal(100);

                                        // The three account columns are set to empty strings, so
                                        // no accounting range is looked up for ledger lines.
                                        Row["VareSalgsFinansNr"] = "";
                                        Row["VareForbrugFinansNr"] = "";
                                        Row["LagerFinansNr"] = "";
                                        try
                                        {
                                            // As with item lines, the header delivery date is
                                            // used, and today's date is the fallback when it
                                            // cannot be parsed.
                                            Row["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        }
                                        catch
                                        {
                                            Row["LeveringsDato"] = DateTime.Now.Date;

                                        }




                                        Row["VægtPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        Row["LagerKode"] = 0;
                                        Row["Lokation"] = "";
                                        Row["TransaktionsArt"] = "F";
                                        Row["TransportMåde"] = "";
                                        Row["Lager"] = "";
                                        Row["BatchNr"] = 0;
                                        Row["SnBnKode"] = 0;
                                        Row["IntrastatLøbeNr"] = 0;

                                        try
                                        {
                                            // If storing the price throws, both the column and
                                            // vPris become 0. The total below is then computed
                                            // from a price of 0.
                                            Row["Pris"] = vPris;
                                        }
                                        catch
                                        {
                                            Row["Pris"] = new Decimal(0) * new Decimal(100);
                                            vPris = new Decimal(0) * new Decimal(100);
                                        }
                                        try
                                        {
                                            // This value does not last. It is replaced by 0 before
                                            // the row is added.
                                            Row["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                        }
                                        catch
                                        {
                                            Row["MomsPct"] = new Decimal(0) * new Decimal(100);

                                        }
                                        // The total follows the same rule as for item lines:
                                        // quantity × price minus the discount percentage, rounded
                                        // to 2 decimals.
                                        Decimal vRabatPct_X = vRabatPct;
                                        // These locals mirror the ones in the Vare case and are
                                        // declared again in this case's own scope.
                                        Decimal vAntal_X, vPrisIalt_X, vIalt_X;


                                        try
                                        {
                                            if (vAntal.ToString() != "" && vPris.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (vRabatPct_X.ToString() != "")
                                                    {
                                                        vRabatPct_X = Convert.ToDecimal(vRabatPct_X);
                                                    }
                                                }
                                                catch (Exception err)
                                                {
                                                    // The same logging call as in the item branch is
                                                    // used, tagged as the ledger case.
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Finans)", err, "");

                                                }

                                                vAntal_X = Convert.ToDecimal(vAntal.ToString());
                                                vPrisIalt_X = Convert.ToDecimal(vPris.ToString());
                                                // The discount test and formula are the same as for
                                                // item lines. For example, 2 × 50.00 at 10 % gives
                                                // 100 − 10 = 90.00.
                                                if (vRabatPct > Decimal.Zero)
                                                    vIalt_X = vAntal_X * vPrisIalt_X - ((vAntal_X * vPrisIalt_X) / (new Decimal(100)) * (vRabatPct_X));
                                                else
                                                    vIalt_X = vAntal_X * vPrisIalt_X;

                                                vIalt_X = Math.Round(vIalt_X, 2, MidpointRounding.AwayFromZero);

                                                Row["Ialt"] = vIalt_X;
                                            }
                                        }
                                        catch
                                        {
                                            // If the calculation throws, Ialt is reset to 0 and
                                            // the ledger line is still added and inserted.
                                            Row["Ialt"] = new Decimal(0) * new Decimal(100);
                                        }

                                        // For ledger lines the VAT percentage and amount always
                                        // end as 0, whatever percentage was read from the header
                                        // above.
                                        Row["MomsPct"] = new Decimal(0) * new Decimal(100);
                                        Row["Moms"] = new Decimal(0) * new Decimal(100);

                                        Row["AfgiftPrEnhed"] = new Decimal(0) * new Decimal(100);
                                        Row["EkspNr"] = "";
                                        Row["StrTab"] = 0;
                                        Row["StrKod"] = 0;
                                        Row["Varetype"] = 0;
                                        Row["HovedVareNr"] = "";
                                        Row["OrdreAntal"] = new Decimal(0) * new Decimal(100);
                                        // As for item lines, the delivered quantity equals Antal,
                                        // and no stock transaction is made for a ledger line.
                                        Row["LevAntal"] = vAntal;
                                        Row["RestAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["InColli"] = false;
                                        Row["FakAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["FlgseddelAntal"] = new Decimal(0) * new Decimal(100);
                                        Row["LevAntal_tmp"] = new Decimal(0) * new Decimal(100);
                                        Row["FakHvd_id"] = _Hvd_id;

                                        // The ledger row is added and accepted, and the same
                                        // single-row insert follows, using the last row's index.
                                        _dtCustomer_entry_tmp.Rows.Add(Row);
                                        _dtCustomer_entry_tmp.AcceptChanges();

                                        vTmpJnr = vTmpJnr + 1;
                                        // Only the two listed connection types insert. Otherwise
                                        // the row exists only in the returned table.
                                        if (_sqlType == SqlConnectTranactionsType.NoTACreateCommandAndDataAdapter)
                                        {
                                            int iResult = DbFunctionsAll.DoInsert(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.TACreateCommandAndDataAdapter)
                                        {
                                            int iResult = DbFunctionsAll.DoInsertTA(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        break;
                                        }
                                    #endregion
                                }
                            }
                        }
                        catch
                        {
                            // The first exception in the loop clears the flag, so the module-line
                            // pass below is skipped.
                            _okCreate = false;
                        }
                    }

                }
                #endregion

                #endregion

                #region "_dtLinesFromModule"
                // Module lines are handled only if loading the table and all temp lines succeeded.
                // They are numbered on from the last temp line.
                if (_okCreate)
                {
                    if (_dtLinesFromModule.Rows.Count > 0)
                    {
                        // The counter and total only feed the progress text on the wait form.
                        int _counter;
                        int _total;
                        _counter = 0;
                        _total = _dtLinesFromModule.Rows.Count;

                        try
                        {
                            // This loop is also covered by a single try. The first failing row
                            // stops it, sets _okCreate to false and keeps the rows already
                            // inserted.
                            for (int i = 0; i < _dtLinesFromModule.Rows.Count; i++)
                            {
                                _counter = _counter + 1;
                                // The progress text shows the position among all module lines. For
                                // example, the third of ten rows reads 3/10.
                                if (_with_loader )
                                    _CWaitFormSmall.settext1("Opretter linje - [ Behandler Linje " + _counter + "/" + _total + "]..");
                                DataRow Row = _dtCustomer_entry_tmp.NewRow();

                                // Creation stamps are copied from the source row, while the
                                // modification stamps are set to now and the current user.
                                Row["c_date"] = _dtLinesFromModule.Rows[i]["c_date"];
                                Row["c_by"] = _dtLinesFromModule.Rows[i]["c_by"];
                                Row["m_date"] = DateTime.Now;
                                Row["m_by"] = GlobalVar._CurrentUserId;
                                string _info = "";
                                WorkOrdreCreatedFrom_Short _created_from = WorkOrdreCreatedFrom_Short.ANDET;
                                // The source enum is cast to the short enum by its numeric value.
                                // The ANDET value assigned just before is always replaced.
                                _created_from = (WorkOrdreCreatedFrom_Short)_createdFrom;
                                // came_from builds a trail. The description of the current source
                                // is added after any earlier origin, separated by "|". For
                                // example, "X" becomes "X|<description>".
                                if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[i]["came_from"])))
                                    _info = SystemEnums.GetDescription(_created_from);
                                else
                                    _info = _dtLinesFromModule.Rows[i]["came_from"] + "|" + SystemEnums.GetDescription(_created_from);

                                Row["came_from"] = _info;
                                // Every module line starts as not yet sent to invoice.
                                Row["is_sendt_to_invoice"] = 0;
                                Row["Company"] = GlobalVar.ActiveId;
                                Row["BilagsType"] = _bilagstype;
                                Row["BilagsNr"] = _bilagsNr;
                                Row["LinieNr"] = vTmpJnr;
                                // LinieType is copied as the raw source value. A separate parse
                                // below decides whether the line gets a stock transaction.
                                Row["LinieType"] = _dtLinesFromModule.Rows[i]["LinieType"];
                                Row["VareNr"] = _dtLinesFromModule.Rows[i]["VareNr"];
                                Row["Betegnelse"] = _dtLinesFromModule.Rows[i]["Betegnelse"];
                                // Only RabatPct, Antal, LevAntal, Ialt, VareKøbsPris, Pris,
                                // MomsPct, Moms and AfgiftPrEnhed replace DBNull with a default.
                                // Every other column is copied as is, DBNull included.
                                Row["RabatPct"] = _dtLinesFromModule.Rows[i]["RabatPct"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["RabatPct"];
                                Row["Enhed"] = _dtLinesFromModule.Rows[i]["Enhed"];
                                // A missing quantity becomes 1, and the same value is used as the
                                // delivered quantity.
                                Row["Antal"] = _dtLinesFromModule.Rows[i]["Antal"] == System.DBNull.Value ? 1 : _dtLinesFromModule.Rows[i]["Antal"];
                                Row["LevAntal"] = _dtLinesFromModule.Rows[i]["Antal"] == System.DBNull.Value ? 1 : _dtLinesFromModule.Rows[i]["Antal"];
                                // The total, VAT and purchase price are taken from the source row
                                // and are not recalculated, unlike the temporary item and ledger
                                // lines.
                                Row["Ialt"] = _dtLinesFromModule.Rows[i]["Ialt"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Ialt"];
                                Row["VareMomsKode"] = _dtLinesFromModule.Rows[i]["VareMomsKode"];
                                Row["VareGruppe"] = _dtLinesFromModule.Rows[i]["VareGruppe"];
                                Row["VareKøbsPris"] = _dtLinesFromModule.Rows[i]["VareKøbsPris"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["VareKøbsPris"];
                                Row["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[i]["VareSalgsFinansNr"];
                                Row["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[i]["VareForbrugFinansNr"];
                                Row["LagerFinansNr"] = _dtLinesFromModule.Rows[i]["LagerFinansNr"];
                                Row["LeveringsDato"] = _dtLinesFromModule.Rows[i]["LeveringsDato"];
                                Row["VægtPrEnhed"] = _dtLinesFromModule.Rows[i]["VægtPrEnhed"];
                                Row["LagerKode"] = _dtLinesFromModule.Rows[i]["LagerKode"];
                                Row["Lokation"] = _dtLinesFromModule.Rows[i]["Lokation"];
                                Row["TransaktionsArt"] = _dtLinesFromModule.Rows[i]["TransaktionsArt"];
                                // The source column is spelled with a capital P. DataTable column
                                // lookup falls back to a case-insensitive match when there is no
                                // exact one, so this still finds TransportMåde if that is how the
                                // source names it.
                                Row["TransportMåde"] = _dtLinesFromModule.Rows[i]["TransPortMåde"];
                                Row["Lager"] = _dtLinesFromModule.Rows[i]["Lager"];
                                Row["BatchNr"] = _dtLinesFromModule.Rows[i]["BatchNr"];
                                Row["SnBnKode"] = _dtLinesFromModule.Rows[i]["SnBnKode"];
                                Row["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i]["IntrastatLøbeNr"];
                                Row["Pris"] = _dtLinesFromModule.Rows[i]["Pris"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Pris"];
                                Row["MomsPct"] = _dtLinesFromModule.Rows[i]["MomsPct"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["MomsPct"];
                                Row["Moms"] = _dtLinesFromModule.Rows[i]["Moms"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Moms"];
                                Row["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[i]["AfgiftPrEnhed"] == System.DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["AfgiftPrEnhed"];
                                Row["EkspNr"] = _dtLinesFromModule.Rows[i]["EkspNr"];
                                Row["StrTab"] = _dtLinesFromModule.Rows[i]["StrTab"];
                                Row["StrKod"] = _dtLinesFromModule.Rows[i]["StrKod"];
                                Row["Varetype"] = _dtLinesFromModule.Rows[i]["Varetype"];
                                Row["HovedVareNr"] = _dtLinesFromModule.Rows[i]["HovedVareNr"];
                                // Ordered and remaining quantities are reset to zero, whatever the
                                // source row holds.
                                Row["OrdreAntal"] = new Decimal(0) * new Decimal(100);
                                Row["RestAntal"] = new Decimal(0) * new Decimal(100);
                                Row["InColli"] = System.DBNull.Value;
                                // Margin and list price are copied straight from the source row.
                                // The per-line fee columns below are reset to zero.
                                Row["Avance"] = _dtLinesFromModule.Rows[i]["Avance"];
                                Row["list_price"] = _dtLinesFromModule.Rows[i]["list_price"];
                                Row["AfgiftPrEnhedRV"] = new Decimal(0) * new Decimal(100);
                                Row["AfgiftPrLine"] = new Decimal(0) * new Decimal(100);
                                Row["AfgiftPrLineRV"] = new Decimal(0) * new Decimal(100);
                                // The header id links each line to its work order. If the id is
                                // not numeric, 0 is stored.
                                Row["wo_head_id"] = _tmp_jnr;



                                _dtCustomer_entry_tmp.Rows.Add(Row);
                                _dtCustomer_entry_tmp.AcceptChanges();
                                // The index of the new row is kept so the stock-transaction result
                                // and the stamps can be written back to it.
                                int _bstmp = _dtCustomer_entry_tmp.Rows.Count - 1;


                                bool _createBatch = true;
                                long kode_nr = 0;
                                int _iLineType = 0;
                                // A LinieType that is not numeric parses to 0, so no stock
                                // transaction is made for that line.
                                Int32.TryParse(_dtLinesFromModule.Rows[i]["LinieType"].ToString(), out _iLineType);

                                _vLineType = (FakturaLineTypes)_iLineType;
                                // Only item module lines get a stock transaction. For every other
                                // line type, kode_nr stays 0 and identification_id is stored as 0.
                                if (_vLineType == FakturaLineTypes.Vare)
                                {
                                    kode_nr = 0;


                                    create_inven_transactions_from_order_lines(Row, _createBatch, _order_processing, _DiscountPct,
                                        ref kode_nr, _customer_no, _customer_name, 2, _customer_kur, _customer_kurs, _tax_code, conn.da, conn.cn, false);
                                }
                                // The modification stamp set before the stock transaction is
                                // written again here, just before the insert.
                                _dtCustomer_entry_tmp.Rows[_bstmp]["m_date"] = DateTime.Now;
                                _dtCustomer_entry_tmp.Rows[_bstmp]["m_by"] = GlobalVar._CurrentUserId;
                                _dtCustomer_entry_tmp.Rows[_bstmp]["identification_id"] = kode_nr;
                                _dtCustomer_entry_tmp.Rows[_bstmp]["line_action"] = 0;
                                _dtCustomer_entry_tmp.AcceptChanges();

                                // The line number goes up for each module line whatever its type,
                                // so there are no gaps in the numbering.
                                vTmpJnr = vTmpJnr + 1;
                                if (_sqlType == SqlConnectTranactionsType.NoTACreateCommandAndDataAdapter)
                                {
                                    int iResult = DbFunctionsAll.DoInsert(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.TACreateCommandAndDataAdapter)
                                {
                                    int iResult = DbFunctionsAll.DoInsertTA(_dtCustomer_entry_tmp, _dtCustomer_entry_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                            }
                            // The flag is set again after every module line has been added and
                            // inserted. If the loop throws partway, the catch below clears it
                            // instead.
                            _okCreate = true;
                        }
                        catch
                        {
                            // Rows inserted before the failing module line stay in both the
                            // database and the returned table.
                            _okCreate = false;
                        }

                    }
                }
                #endregion
                // Without the loader, the wait form was already disposed at the start, so only the
                // shown form is closed here.
                if (_with_loader)
                {
                    // The wait form is closed with an argument of 10 and then disposed, so it is
                    // not reused after this method.
                    _CWaitFormSmall.CloseWaitForm(10);
                    _CWaitFormSmall.Dispose();
                }
                // The returned table holds every row built in both loops, including those saved
                // before a failure. Callers need _okCreate to know whether all lines were created.
                return _dtCustomer_entry_tmp;
            }
        }

        #endregion


    }
}
