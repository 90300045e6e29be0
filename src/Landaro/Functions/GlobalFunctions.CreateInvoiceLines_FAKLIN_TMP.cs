/*
 * Computes invoice header totals from invoice line rows, and creates new line rows for an invoice
 * header. Both CalculateUpdateInvoice overloads add up the lines' Ialt and IaltRV columns and take
 * a taxable part from lines whose Moms is non-zero. They apply an optional BundRabatPct deduction
 * and add Moms when MomsKode is 1. The results go into header row 0, which is then written with
 * DoUpdate or, inside the shared GlobalVar transaction, with DoUpdateTA. The first overload loads
 * the lines itself by header id; the second takes them from the caller and also folds the
 * AfgiftPrLine sums into the taxable base and the totals. CreateInvoiceLines_FAKLIN_TMP reads the
 * existing lines to find the next LinieNr and reads currency, rate, price code and MomsPct from
 * the header. It then builds a Text or Article row for each input row and inserts each row into
 * the database as soon as it is added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Web;
using System.Data.SqlClient;
using ToolLib;
using System.Security.Principal;
using System.Security.AccessControl;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class GlobalFunctions:IDisposable
    {
        //Calculate
        //Opdatere Faktura beløb og Kontant Rabat, baseret på Headerdata og Linjedata. Nu med SQLTransaction.
        public bool CalculateUpdateInvoice(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)
        {
            // The connection object is only used here for its data adapter, which loads the lines;
            // it is disposed when the method returns.
            using (db_conn _db = new db_conn())
            {
                // Stays false unless every step below runs without an exception, so false covers
                // any failure: an empty header table, a missing column, or a failed database call.
                bool _ok = false;

                // Each amount has an RV twin that is derived the same way from the RV columns of
                // the lines, so any change to one formula has to be repeated for its twin.
                decimal _moms = 0.00m;
                decimal _momsRV = 0.00m;
                decimal _ialt = 0.00m;
                decimal _ialtRV = 0.00m;
                decimal _rIalt = 0.00m;
                decimal _rIaltRV = 0.00m;
                decimal _subtotal = 0.00m;
                decimal _momspligtigt = 0.00m;
                decimal _flyttebeloeb = 0.00m;
                decimal _flyttebeloebRV = 0.00m;
                decimal _subtotalRV = 0.00m;
                decimal _momspligtigtRV = 0.00m;
                decimal _momspligtigtNetto = 0.00m;
                decimal _momspligtigtNettoRV = 0.00m;

                decimal _momsPCT = 0.00m;
                decimal _BundRabatPCT = 0.00m;

                int _momsTypeId = 0;
                DataTable _dtFakLines = new DataTable();
                int _inHeadId = 0;

                try
                {
                    _momsTypeId = 0;
                    // TryParse leaves 0 when the value is missing or not numeric, and any MomsKode
                    // other than 1 means no Moms is computed. Rows[0] throws on an empty header
                    // table, which the catch below turns into a false result.
                    int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _momsTypeId);
                    _momsPCT = 0.00m;
                    decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _momsPCT);
                    _BundRabatPCT = 0.00m;
                    decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _BundRabatPCT);

                    _inHeadId = 0;
                    // If the id cannot be parsed, _inHeadId stays 0 and the lines are fetched for
                    // header id 0.
                    int.TryParse(_dtFakHoved.Rows[0]["id"].ToString(), out _inHeadId);

                    // The loaded lines feed every sum below. This overload reads them from the
                    // database, so lines that exist only in memory are not counted.
                    _dtFakLines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_inHeadId, _db.da);

                    _subtotal = 0.00m;
                    // Compute returns DBNull when there are no rows to sum. Its ToString is then
                    // not a number, so TryParse fails and the subtotal is 0 rather than an
                    // exception.
                    var _subtotalobj = _dtFakLines.Compute("Sum(Ialt)", "");
                    decimal.TryParse(_subtotalobj.ToString(), out _subtotal);
                    _momspligtigt = 0.00m;
                    // Only lines with a non-zero Moms count as taxable. Text lines carry Ialt 0,
                    // so they add nothing to either sum.
                    var _momspligtigtobj = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                    decimal.TryParse(_momspligtigtobj.ToString(), out _momspligtigt);
                    _subtotalRV = 0.00m;
                    _subtotalobj = _dtFakLines.Compute("Sum(IaltRV)", "");
                    decimal.TryParse(_subtotalobj.ToString(), out _subtotalRV);
                    _momspligtigtRV = 0.00m;
                    _momspligtigtobj = _dtFakLines.Compute("Sum(IaltRV)", "Moms <> 0.00");
                    decimal.TryParse(_momspligtigtobj.ToString(), out _momspligtigtRV);

                    // Without the discount branch below, this Moms is the final one; with a
                    // BundRabatPct it is computed again after the deduction.
                    if (_momsTypeId == 1)
                    {
                        // Worked example: taxable 800.00 at MomsPct 25 gives 200.00. The half-cent
                        // case rounds away from zero, so 0.125 becomes 0.13.
                        _moms = Math.Round(_momspligtigt * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero);
                        _momsRV = Math.Round(_momspligtigtRV * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero);
                    }

                    // The deduction is a percentage of the whole subtotal, including lines without
                    // Moms, and all of it is taken off the taxable base. Example: subtotal
                    // 1000.00, taxable 800.00, BundRabatPct 2 gives _flyttebeloeb 20.00, taxable
                    // 780.00, Moms at 25 % 195.00, _rIalt 980.00 and Ialt 1175.00.
                    if (_BundRabatPCT > 0.00m)
                    {
                        _momspligtigtNetto = 0.00m;
                        _momspligtigtNettoRV = 0.00m;
                        // Dividing by 100 before multiplying can differ by a fraction of a cent
                        // from multiplying first; only the rounded two-decimal result is kept.
                        _flyttebeloeb = Math.Round(_subtotal / 100m * _BundRabatPCT, 2, MidpointRounding.AwayFromZero);
                        _momspligtigtNetto = _momspligtigt - _flyttebeloeb;
                        _momspligtigt = _momspligtigtNetto;
                        // When MomsKode is not 1, Moms is forced to 0 here, matching the case
                        // where no Moms was computed above.
                        _moms = _momsTypeId == 1 ? Math.Round(_momspligtigt * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero) : 0.00m;
                        _rIalt = _subtotal - _flyttebeloeb;
                        _ialt = _rIalt + _moms;

                        _flyttebeloebRV = Math.Round(_subtotalRV / 100m * _BundRabatPCT, 2, MidpointRounding.AwayFromZero);
                        _momspligtigtNettoRV = _momspligtigtRV - _flyttebeloebRV;
                        _momspligtigtRV = _momspligtigtNettoRV;
                        _momsRV = _momsTypeId == 1 ? Math.Round(_momspligtigtRV * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero) : 0.00m;
                        _rIaltRV = _subtotalRV - _flyttebeloebRV;
                        _ialtRV = _rIaltRV + _momsRV;

                    }
                    else
                    {
                        // Without a deduction, KontantRabat stays 0 and the total is simply the
                        // subtotal plus Moms.
                        _ialt = _subtotal + _moms;
                        _ialtRV = _subtotalRV + _momsRV;
                    }
                    // Each of these columns must exist in the header table, or the assignment
                    // throws and the method returns false with only some of the values written.
                    _dtFakHoved.Rows[0]["KontantRabat"] = _flyttebeloeb;
                    _dtFakHoved.Rows[0]["Subtotal"] = _subtotal;
                    _dtFakHoved.Rows[0]["Momspligtigt"] = _momspligtigt;
                    _dtFakHoved.Rows[0]["Moms"] = _moms;
                    _dtFakHoved.Rows[0]["Ialt"] = _ialt;
                    _dtFakHoved.Rows[0]["SubtotalRV"] = _subtotalRV;
                    _dtFakHoved.Rows[0]["MomspligtigtRV"] = _momspligtigtRV;
                    _dtFakHoved.Rows[0]["MomsRV"] = _momsRV;
                    _dtFakHoved.Rows[0]["IaltRV"] = _ialtRV;
                    // The new totals are committed in memory before the database write, so the
                    // caller's header row holds them even if the write below throws.
                    _dtFakHoved.AcceptChanges();

                    //--------------------------------------
                    //Opdatering på tabel Faktura_Hoved_TMP
                    //--------------------------------------
                    int intRo = 0;
                    // Any _sqlType other than these two skips the write. The returned row count is
                    // not checked, so _ok depends only on no exception being thrown.
                    if (_sqlType == SqlConnectTranactionsType.NoTransaction)
                    {
                        intRo = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                    }
                    else if (_sqlType == SqlConnectTranactionsType.SQLTransaction)
                    {
                        // DoUpdateTA runs on the shared GlobalVar connection and transaction. This
                        // method neither commits nor rolls back, so that is left to whoever owns
                        // the transaction.
                        intRo = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id",
                                                            GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                    }
                    _ok = true;

                }
                catch
                {
                    // Every exception is swallowed here, and the only signal to the caller is the
                    // false return value.
                    _ok = false;
                }

                return _ok;
                //--------------------
            }
        }
        //Calculate
        //Opdatere Faktura beløb og Kontant Rabat, baseret på Headerdata og Linjedata. Nu med SQLTransaction.
        public bool CalculateUpdateInvoice(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)
        {
            // This overload has no connection of its own and trusts the caller's line table, so
            // lines that are not yet saved still count. It also adds the AfgiftPrLine sums, which
            // the first overload ignores.
            bool _ok = false;

            decimal _moms = 0.00m;
            decimal _momsRV = 0.00m;
            decimal _ialt = 0.00m;
            decimal _ialtRV = 0.00m;
            decimal _rIalt = 0.00m;
            decimal _rIaltRV = 0.00m;
            decimal _subtotal = 0.00m;
            decimal _momspligtigt = 0.00m;
            decimal _flyttebeloeb = 0.00m;
            decimal _flyttebeloebRV = 0.00m;
            decimal _subtotalRV = 0.00m;
            decimal _momspligtigtRV = 0.00m;
            decimal _momspligtigtNetto = 0.00m;
            decimal _momspligtigtNettoRV = 0.00m;

            decimal _momsPCT = 0.00m;
            decimal _BundRabatPCT = 0.00m;

            int _momsTypeId = 0;
            // These hold the summed AfgiftPrLine and AfgiftPrLineRV of the taxable lines; an empty
            // or missing sum parses to 0.
            decimal _afgiftPrLine = 0.00m;
            decimal _afgiftPrLineRV = 0.00m;
            try
            {
                _momsTypeId = 0;
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out _momsTypeId);
                _momsPCT = 0.00m;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out _momsPCT);
                _BundRabatPCT = 0.00m;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out _BundRabatPCT);

                _subtotal = 0.00m;
                // Compute on a table with no rows returns DBNull, and the failed TryParse leaves
                // the subtotal at 0.
                var _subtotalobj = _dtFakLines.Compute("Sum(Ialt)", "");
                decimal.TryParse(_subtotalobj.ToString(), out _subtotal);

                _momspligtigt = 0.00m;
                var _momspligtigtobj = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(_momspligtigtobj.ToString(), out _momspligtigt);



                _afgiftPrLine = 0.00m;
                // Only AfgiftPrLine from lines with a non-zero Moms is summed, so an amount on a
                // line whose Moms is 0 does not reach the totals below.
                var _afgiftPrLineobj = _dtFakLines.Compute("Sum(AfgiftPrLine)", "Moms <> 0.00");
                decimal.TryParse(_afgiftPrLineobj.ToString(), out _afgiftPrLine);

                _subtotalRV = 0.00m;
                _subtotalobj = _dtFakLines.Compute("Sum(IaltRV)", "");
                decimal.TryParse(_subtotalobj.ToString(), out _subtotalRV);

                _momspligtigtRV = 0.00m;
                _momspligtigtobj = _dtFakLines.Compute("Sum(IaltRV)", "Moms <> 0.00");
                decimal.TryParse(_momspligtigtobj.ToString(), out _momspligtigtRV);

                _afgiftPrLineRV = 0.00m;
                _afgiftPrLineobj = _dtFakLines.Compute("Sum(AfgiftPrLineRV)", "Moms <> 0.00");
                decimal.TryParse(_afgiftPrLineobj.ToString(), out _afgiftPrLineRV);


                //--OBS momsberegning med afgift

                if (_momsTypeId == 1)
                {
                    // The AfgiftPrLine amount is taxed together with the taxable lines. Example:
                    // taxable 800.00 plus 40.00 at MomsPct 25 gives (840.00 × 25 / 100) = 210.00.
                    _moms = Math.Round((_momspligtigt + _afgiftPrLine) * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero);
                    _momsRV = Math.Round((_momspligtigtRV + _afgiftPrLineRV) * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero);
                }

                if (_BundRabatPCT > 0.00m)
                {
                    _momspligtigtNetto = 0.00m;
                    _momspligtigtNettoRV = 0.00m;
                    // As in the first overload, the deduction is a percentage of the full subtotal
                    // and is taken off the taxable base only. The AfgiftPrLine sum is not reduced.
                    _flyttebeloeb = Math.Round(_subtotal / 100m * _BundRabatPCT, 2, MidpointRounding.AwayFromZero);
                    _momspligtigtNetto = _momspligtigt - _flyttebeloeb;
                    _momspligtigt = _momspligtigtNetto;
                    _moms = _momsTypeId == 1 ? Math.Round((_momspligtigt + _afgiftPrLine) * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero) : 0.00m;

                    _rIalt = _subtotal - _flyttebeloeb;
                    // Example with subtotal 1000.00, taxable 800.00, AfgiftPrLine 40.00,
                    // BundRabatPct 2 and MomsPct 25: deduction 20.00, Moms (780 + 40) × 25 / 100 =
                    // 205.00, and Ialt 980.00 + 40.00 + 205.00 = 1225.00.
                    _ialt = _rIalt + _afgiftPrLine + _moms;

                    _flyttebeloebRV = Math.Round(_subtotalRV / 100m * _BundRabatPCT, 2, MidpointRounding.AwayFromZero);
                    _momspligtigtNettoRV = _momspligtigtRV - _flyttebeloebRV;
                    _momspligtigtRV = _momspligtigtNettoRV;
                    _momsRV = _momsTypeId == 1 ? Math.Round((_momspligtigtRV + _afgiftPrLineRV) * _momsPCT / 100m, 2, MidpointRounding.AwayFromZero) : 0.00m;


                    _rIaltRV = _subtotalRV - _flyttebeloebRV;
                    _ialtRV = _rIaltRV + _afgiftPrLineRV + _momsRV;
                }
                else
                {
                    // Without a deduction, the total is the subtotal plus the AfgiftPrLine sum
                    // plus Moms.
                    _ialt = _subtotal + _afgiftPrLine + _moms;
                    _ialtRV = _subtotalRV + _afgiftPrLineRV + _momsRV;
                }

                _dtFakHoved.Rows[0]["KontantRabat"] = _flyttebeloeb;
                _dtFakHoved.Rows[0]["Subtotal"] = _subtotal;
                // Unlike the first overload, the stored Momspligtigt includes the AfgiftPrLine
                // sum, so the two overloads can store different Momspligtigt values for the same
                // lines.
                _dtFakHoved.Rows[0]["Momspligtigt"] = _momspligtigt + _afgiftPrLine;
                _dtFakHoved.Rows[0]["Moms"] = _moms;
                _dtFakHoved.Rows[0]["Ialt"] = _ialt;
                _dtFakHoved.Rows[0]["SubtotalRV"] = _subtotalRV;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = _momspligtigtRV + _afgiftPrLineRV;
                _dtFakHoved.Rows[0]["MomsRV"] = _momsRV;
                _dtFakHoved.Rows[0]["IaltRV"] = _ialtRV;
                // The totals are committed in memory before the write, so the caller sees them
                // even when the database update fails.
                _dtFakHoved.AcceptChanges();


                //--------------------------------------
                //Opdatering på tabel Faktura_Hoved_TMP
                //--------------------------------------
                int intRo = 0;
                // Other _sqlType values skip the write, and _ok is still set to true as long as
                // nothing threw.
                if (_sqlType == SqlConnectTranactionsType.NoTransaction)
                {
                    intRo = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.SQLTransaction)
                {
                    intRo = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "Id",
                                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                _ok = true;

            }
            catch
            {
                _ok = false;
            }

            return _ok;
        }

        //Create
        //Oprettelse af faktura linier. **FAKLIN_TMP
        //bilagstype: 1 = faktura
        //bilagsNr: Nummer på bilaget
        //_Hvd_id: Faktura headerrecord id
        //_sqlType: Type af SQL transaction
        //_okCreate: Er fakturahovedets data læst
        //**New function opretter linier baseret på valg og data.
        public DataTable CreateInvoiceLines_FAKLIN_TMP(DataTable _dtToFakHvd_tmp, int _bilagstype, int _bilagsNr, int _Hvd_id, DataTable _dtTempLines,
                    SqlConnectTranactionsType _sqlType, out bool _okCreate)
        {
            // The connection's data adapter is used twice: to load the existing lines and to look
            // up item prices with GetPriceItem.
            using (db_conn _db = new db_conn())
            {
                FakturaCreatedFrom _fakCreatedFrom = FakturaCreatedFrom.Invoice;
                _okCreate = false;

                // FinansNrNotSet is written into the account columns whenever the sales-account
                // lookup gives an empty value or throws.
                string FinansNrNotSet = "";

                string str_tekst1 = "";
                string _VareNr = "";

                decimal db_tmp_antal = 0.00m;
                decimal _pris = 0.00m;
                decimal _momsPCT = 0.00m;
                decimal _RabatPCT = 0.00m;
                decimal _BundRabatPCT = 0.00m;
                string _kundeNr = "";
                string _kundeNavn = "";

                //Faktura Header
                string _valutaKode = GlobalVar.ActiveStdValuta;  //Faktura_Hoved_tmp.valuta
                // These are defaults that the currency lookup below replaces. _kursFactor is what
                // turns a given Pris into PrisRV further down.
                decimal _kurs = 100.00m;                        //Faktura_Hoved_tmp.kurs
                decimal _kursFactor = 1.00m;


                DataTable _dt = new DataTable();
                string _debPrisArt = "";
                decimal _tempPrice = 0.00m;   //ExchangeRate mv. prisberegning
                decimal _PrisRV = 0.00m;      //ExchangeRate mv. prisberegning

                FakturaLineTypes _lineType = FakturaLineTypes.Text;

                DataTable _dtHoved = new DataTable();
                int _linjeNr = 0;
                order_processing _ordreprocessing = new order_processing();
                decimal _linjeRabatPCTBund = 0.00m;


                try
                {
                    // The existing lines serve three purposes: they give the next line number,
                    // they are the schema that NewRow copies, and they are part of the table that
                    // is returned with the new rows appended.
                    _dtHoved = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, _db.da); //Hent kun linjerne for det aktuelle Faktura_Hoved_id enten TMP eller rigtige.

                    _linjeNr = 0;
                    // The next number is the last fetched row's LinieNr plus 1, which relies on
                    // the fetch returning rows in ascending LinieNr order. Example: existing lines
                    // numbered 0 to 4 give 5 for the first new line; a header with no lines starts
                    // at 0.
                    if (_dtHoved.Rows.Count > 0)
                    {
                        int _maxLineNr = 0;
                        int.TryParse(_dtHoved.Rows[_dtHoved.Rows.Count - 1]["LinieNr"].ToString(), out _maxLineNr);
                        _linjeNr = _maxLineNr + 1;
                    }
                    else
                    {
                        _linjeNr = 0;
                    }

                    // An empty Valuta falls back to GlobalVar.ActiveStdValuta, so a currency code
                    // is always passed to the rate lookup.
                    _valutaKode = _dtToFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtToFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                    _kurs = 100.00m;
                    _kursFactor = 1.00m;

                    // This returns the rate and factor for the currency. _kurs is used later for
                    // price lookups, and _kursFactor is used to convert given prices.
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valutaKode, _dt, out _dt, out _kurs, out _kursFactor);

                    // DebPrisKode selects the price list that GetPriceItem uses when an input line
                    // has no price.
                    _debPrisArt = _dtToFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();

                    _momsPCT = 0.00m;
                    decimal.TryParse(_dtToFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out _momsPCT);
                    _BundRabatPCT = 0.00m;
                    decimal.TryParse(_dtToFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _BundRabatPCT);
                    _kundeNr = _dtToFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    _kundeNavn = _dtToFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                    // This is set only after every header value has been read. If any read throws,
                    // _okCreate stays false, no lines are created, and the lines loaded so far are
                    // still returned.
                    _okCreate = true;

                }
                catch
                {
                    _okCreate = false;
                }

                if (_okCreate)
                {
                    // The loop is not inside a try. A bad LineType, Antal, Pris or RabatPct, or an
                    // item that cannot be found, throws out of the method, and any rows inserted
                    // before that stay in the database.
                    foreach (DataRow dr in _dtTempLines.Rows)
                    {
                            // int.Parse throws on an empty or non-numeric LineType. Values that
                            // are neither Text nor Article match no case, so the row is skipped
                            // and uses no line number.
                            _lineType = (FakturaLineTypes)int.Parse(dr["LineType"].ToString());
                            _VareNr = dr["VareNr"].ToString();
                            str_tekst1 = dr["Tekst"].ToString();
                            // Convert.ToDecimal on a string parses with the current culture and
                            // throws on an empty value, so these input columns must always hold
                            // numbers.
                            db_tmp_antal = Convert.ToDecimal(dr["Antal"].ToString());
                            _pris = Convert.ToDecimal(dr["Pris"].ToString());
                            _RabatPCT = Convert.ToDecimal(dr["RabatPct"].ToString());

                            switch (_lineType)
                            {
                                case FakturaLineTypes.Text:
                                    // A Text line only carries the text in Betegnelse. Its amounts
                                    // are 0, Antal and LevAntal are 1, Moms and MomsPct are
                                    // DBNull, and the delivery date is today, so it never counts
                                    // in the taxable sums.
                                    DataRow newRow = _dtHoved.NewRow();

                                    newRow["Company"] = GlobalVar.ActiveId;
                                    newRow["BilagsType"] = _bilagstype;
                                    newRow["BilagsNr"] = _bilagsNr;
                                    newRow["LinieNr"] = _linjeNr;
                                    newRow["LinieType"] = (int)FakturaLineTypes.Text;
                                    newRow["VareNr"] = "";
                                    newRow["Betegnelse"] = str_tekst1;
                                    newRow["Antal"] = 1.00m;
                                    newRow["Pris"] = 0.00m;
                                    newRow["Enhed"] = "";
                                    newRow["RabatPct"] = 0.00m;
                                    newRow["Ialt"] = 0.00m;
                                    newRow["VareMomsKode"] = DBNull.Value;
                                    newRow["VareGruppe"] = DBNull.Value;
                                    newRow["VareKøbsPris"] = 0.00m;
                                    newRow["VareSalgsFinansNr"] = DBNull.Value;
                                    newRow["VareForbrugFinansNr"] = DBNull.Value;
                                    newRow["LagerFinansNr"] = DBNull.Value;
                                    newRow["LeveringsDato"] = DateTime.Now.Date;
                                    newRow["VægtPrEnhed"] = 0.00m;
                                    newRow["LagerKode"] = DBNull.Value;
                                    newRow["Lokation"] = DBNull.Value;
                                    newRow["IntrastatLøbeNr"] = 0.00m;
                                    newRow["TransaktionsArt"] = "F";
                                    newRow["TransportMåde"] = DBNull.Value;
                                    newRow["Lager"] = "";
                                    newRow["BatchNr"] = 0;
                                    newRow["SnBnKode"] = 0;

                                    newRow["MomsPct"] = DBNull.Value;
                                    newRow["Moms"] = DBNull.Value;
                                    newRow["AfgiftPrEnhed"] = 0.00m;
                                    newRow["EkspNr"] = "";
                                    newRow["StrTab"] = 0;
                                    newRow["StrKod"] = 0;

                                    newRow["Varetype"] = 0;
                                    newRow["HovedVareNr"] = "";

                                    newRow["OrdreAntal"] = 0.00m;
                                    newRow["LevAntal"] = 1.00m;
                                    newRow["RestAntal"] = 0.00m;
                                    newRow["InColli"] = DBNull.Value;
                                    newRow["FakAntal"] = 0.00m;
                                    newRow["FlgseddelAntal"] = 0.00m;
                                    newRow["LevAntal_tmp"] = 0.00m;
                                    newRow["FakHvd_id"] = _Hvd_id;

                                    decimal _linjeAvance;
                                    _linjeAvance = 0.00m;
                                    // A missing or unparseable Avance or list_price becomes 0, but
                                    // a missing column throws, because the indexer is read before
                                    // TryParse runs.
                                    decimal.TryParse(dr["Avance"].ToString(), out _linjeAvance);
                                    newRow["Avance"] = _linjeAvance;
                                    decimal _linjeListPris;
                                    _linjeListPris = 0.00m;
                                    decimal.TryParse(dr["list_price"].ToString(), out _linjeListPris);
                                    newRow["list_price"] = _linjeListPris;

                                    newRow["note"] = "";

                                    newRow["came_from"] = "";

                                    newRow["AfgiftPrEnhedRV"] = 0.00m;

                                    newRow["AfgiftPrLine"] = 0.00m;
                                    newRow["AfgiftPrLineRV"] = 0.00m;

                                    newRow["line_type_more"] = 0;
                                    int _timeEntryId = 0;
                                    newRow["time_entry_id"] = _timeEntryId;
                                    // The row is added and committed in memory first, so the
                                    // insert below can address it as the last row of _dtHoved.
                                    _dtHoved.Rows.Add(newRow);
                                    _dtHoved.AcceptChanges();

                                    //--------------------------------------
                                    //Opdatering på tabel Faktura_linier_TMP
                                    //--------------------------------------
                                    if (_sqlType == SqlConnectTranactionsType.NoTransaction)
                                    {
                                        // The insert is given the index of the last row and a
                                        // count of 1, so only the new line is sent and earlier
                                        // lines are not inserted again.
                                        int in_Ro = DbFunctionsAll.DoInsert(_dtHoved, _dtHoved.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.SQLTransaction)
                                    {
                                        // Inside a transaction, the insert uses the shared
                                        // GlobalVar connection and transaction, and is committed
                                        // or rolled back by their owner.
                                        int in_Ro = DbFunctionsAll.DoInsertTA(_dtHoved, _dtHoved.Rows.Count - 1, 1, true,
                                                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    // The counter is raised only after a row is written, so
                                    // consecutive input rows get consecutive LinieNr values.
                                    _linjeNr = _linjeNr + 1;
                                    break;
                                case FakturaLineTypes.Article:
                                    DataTable dtArikelVare = new DataTable();
                                    // Rows[0] is read without a check, so an unknown VareNr throws
                                    // out of the method.
                                    dtArikelVare = DBVareFunc.GetVareByVareNr(_VareNr);

                                    DataTable dtAccntSales = new DataTable();
                                    // Sales accounts are chosen by the item's Gruppe and the
                                    // header's FakKundeGruppe. Both are converted with
                                    // Convert.ToInt32, which throws on DBNull.
                                    dtAccntSales = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(dtArikelVare.Rows[0]["Gruppe"]), Convert.ToInt32(_dtToFakHvd_tmp.Rows[0]["FakKundeGruppe"]));

                                    DataRow _newRow = _dtHoved.NewRow();

                                    _newRow["Company"] = GlobalVar.ActiveId;
                                    _newRow["BilagsType"] = _bilagstype;
                                    _newRow["BilagsNr"] = _bilagsNr;
                                    _newRow["LinieNr"] = _linjeNr;
                                    _newRow["LinieType"] = (int)FakturaLineTypes.Article;
                                    _newRow["VareNr"] = _VareNr;
                                    // Text given on the input row overrides the item's own Navn.
                                    _newRow["Betegnelse"] = str_tekst1 != "" ? str_tekst1 : (string)dtArikelVare.Rows[0]["Navn"];

                                    _newRow["Antal"] = db_tmp_antal;
                                    _newRow["Enhed"] = dtArikelVare.Rows[0]["Enhedsalg"].ToString() != "" ? dtArikelVare.Rows[0]["Enhedsalg"].ToString() : "";

                                    _newRow["RabatPct"] = _RabatPCT;
                                    _newRow["Ialt"] = 0.00m;

                                    // These casts need the columns to hold boxed ints. Any other
                                    // type throws InvalidCastException, which is not caught here.
                                    _newRow["VareMomsKode"] = dtArikelVare.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dtArikelVare.Rows[0]["Salgsmomskode"] : 0;
                                    _newRow["VareGruppe"] = dtArikelVare.Rows[0]["Gruppe"] != DBNull.Value ? (int)dtArikelVare.Rows[0]["Gruppe"] : 0;

                                    try
                                    {
                                        // A StdKost that is not a boxed decimal falls back to 0
                                        // through the catch.
                                        _newRow["VareKøbsPris"] = dtArikelVare.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtArikelVare.Rows[0]["StdKost"] : 0.00m;
                                    }
                                    catch
                                    {
                                        _newRow["VareKøbsPris"] = 0.00m;
                                    }

                                    try
                                    {
                                        // When no account row matches, the three account columns
                                        // are left unset on the new row rather than set to
                                        // FinansNrNotSet.
                                        if (dtAccntSales.Rows.Count > 0)
                                        {
                                            _newRow["VareSalgsFinansNr"] = dtAccntSales.Rows[0]["VareSalgFinansNr"];
                                            _newRow["VareForbrugFinansNr"] = dtAccntSales.Rows[0]["VareForbrugFinansNr"];
                                            _newRow["LagerFinansNr"] = dtAccntSales.Rows[0]["LagerFinansNr"];

                                            if (Convert.ToString(dtAccntSales.Rows[0]["VareSalgFinansNr"]) == "")
                                            {
                                                _newRow["VareSalgsFinansNr"] = FinansNrNotSet;
                                            }
                                            if (Convert.ToString(dtAccntSales.Rows[0]["VareForbrugFinansNr"]) == "")
                                            {
                                                _newRow["VareForbrugFinansNr"] = FinansNrNotSet;
                                            }
                                            if (Convert.ToString(dtAccntSales.Rows[0]["LagerFinansNr"]) == "")
                                            {
                                                _newRow["LagerFinansNr"] = FinansNrNotSet;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        _newRow["VareSalgsFinansNr"] = FinansNrNotSet;
                                        _newRow["VareForbrugFinansNr"] = FinansNrNotSet;
                                        _newRow["LagerFinansNr"] = FinansNrNotSet;
                                    }


                                    try
                                    {
                                        // The header's LeveringsDato is used when it parses as a
                                        // date. Otherwise the line gets today's date.
                                        _newRow["LeveringsDato"] = DateTime.Parse(_dtToFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        _newRow["LeveringsDato"] = DateTime.Now.Date;
                                    }

                                    _newRow["VægtPrEnhed"] = 0.00m;
                                    // These three casts are outside any try, so a DBNull or a
                                    // value of another type in Lagerkode, Lokation or
                                    // Transportmaade aborts the whole method.
                                    _newRow["LagerKode"] = (int)dtArikelVare.Rows[0]["Lagerkode"];
                                    _newRow["Lokation"] = (string)dtArikelVare.Rows[0]["Lokation"];
                                    _newRow["TransaktionsArt"] = "F";
                                    _newRow["TransportMåde"] = (string)dtArikelVare.Rows[0]["Transportmaade"];
                                    _newRow["Lager"] = "";
                                    _newRow["BatchNr"] = 0;
                                    _newRow["SnBnKode"] = 0;

                                    _newRow["IntrastatLøbeNr"] = 0;

                                    //---NB-
                                    //Prisberegning - NB RV
                                    //---NB-
                                    _tempPrice = 0.00m;
                                    // Pris is the line's unit price, and PrisRV is its twin that
                                    // feeds the IaltRV and MomsRV columns.
                                    _PrisRV = 0.00m;
                                    try
                                    {
                                        if (_fakCreatedFrom == FakturaCreatedFrom.Post)
                                        {
                                            //Valuta er _kurs og 100 eller vores! Her:
                                            if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 0) //Salgsmomskode , her er _pris med moms
                                            {
                                                _pris = _pris / ((_momsPCT + 100.00m) / 100.00m);
                                                _newRow["Pris"] = _pris;
                                                _newRow["PrisRV"] = _pris * _kursFactor;
                                                _PrisRV = _pris * _kursFactor;
                                            }
                                            else if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 1) //Salgsmomskode , her er _pris uden moms
                                            {

                                            }
                                            else if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 2) //Salgsmomskode , her er _pris uden moms - RC og dermed _momsPCT skal være 0.0
                                            {
                                                _newRow["Pris"] = _pris;
                                                _newRow["PrisRV"] = _pris * _kursFactor;
                                                _PrisRV = _pris * _kursFactor;
                                            }
                                        }
                                        else
                                        {
                                            // A zero price means the price comes from
                                            // GetPriceItem, using the item, the DebPrisKode price
                                            // list, the rate, the currency and MomsPct. That call
                                            // also returns PrisRV, and _pris is updated so the
                                            // line total uses the looked-up price.
                                            if (_pris == 0.00m)
                                            {
                                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(dtArikelVare.Rows[0]["VareNr"].ToString(), _debPrisArt, _kurs,
                                                    _valutaKode, _momsPCT, out _PrisRV, _db.da).ToString(),
                                                    out _tempPrice);
                                                _newRow["Pris"] = _tempPrice;
                                                _newRow["PrisRV"] = _PrisRV;
                                                _pris = _tempPrice;
                                            }
                                            else
                                            {
                                                // A price given by the caller is converted by
                                                // _kursFactor for PrisRV.
                                                _newRow["Pris"] = _pris;
                                                _newRow["PrisRV"] = _pris * _kursFactor;
                                                // Example: Pris 200.00 with a _kursFactor of 0.5
                                                // gives PrisRV 100.00. The unit prices themselves
                                                // are not rounded; only the line totals are.
                                                _PrisRV = _pris * _kursFactor;
                                            }

                                        }
                                    }
                                    catch
                                    {
                                        // Any failure while pricing the line leaves it with price
                                        // 0 in both columns, so its totals below also become 0.
                                        _newRow["Pris"] = 0.00m;
                                        _newRow["PrisRV"] = 0.00m;
                                        _pris = 0.00m;
                                        _PrisRV = 0.00m;
                                        _tempPrice = 0.00m;
                                    }

                                    try
                                    {
                                        // MomsPct is set from the header here and may be
                                        // overwritten below depending on the item's Salgsmomskode.
                                        _newRow["MomsPct"] = _momsPCT;
                                    }
                                    catch
                                    {
                                        _newRow["MomsPct"] = 0.00m;
                                    }

                                    //Beregning af pris PR VARE i valuta
                                    decimal _Ialt = _RabatPCT;
                                    decimal _db_tmp_antal = 0.00m;
                                    decimal _db_tmp_pris = 0.00m;
                                    decimal _tempialtamount = 0.00m;
                                    decimal _tempialtamountRV = 0.00m;
                                    decimal _db_tmp_pris_RV = 0.00m;

                                    try
                                    {
                                        if (db_tmp_antal.ToString() != "" && _pris.ToString() != "")
                                        {
                                            try
                                            {
                                                if (_Ialt.ToString() != "")
                                                {
                                                    _Ialt = Convert.ToDecimal(_Ialt);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().
                                                Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", ex, "");
                                            }

                                            _db_tmp_antal = db_tmp_antal;
                                            _db_tmp_pris = _pris;
                                            _db_tmp_pris_RV = _PrisRV;

                                            if (_RabatPCT > 0.00m)
                                            {
                                                // The discount is taken as a percentage of quantity
                                                // × price. Example: Antal 3, Pris 100.00, RabatPct
                                                // 10 gives 300.00 − 300.00 / 100 × 10 = 270.00.
                                                _tempialtamount = (_db_tmp_antal * _db_tmp_pris) - (_db_tmp_antal * _db_tmp_pris) / 100.00m * _Ialt;
                                                _tempialtamountRV = (_db_tmp_antal * _db_tmp_pris_RV) - (_db_tmp_antal * _db_tmp_pris_RV) / 100.00m * _Ialt;
                                            }
                                            else
                                            {
                                                _tempialtamount = _db_tmp_antal * _db_tmp_pris;
                                                _tempialtamountRV = _db_tmp_antal * _db_tmp_pris_RV;
                                            }
                                            // Only the line totals are rounded to two decimals,
                                            // away from zero; these rounded values are what
                                            // CalculateUpdateInvoice later sums.
                                            _tempialtamount = Math.Round(_tempialtamount, 2, MidpointRounding.AwayFromZero);
                                            _tempialtamountRV = Math.Round(_tempialtamountRV, 2, MidpointRounding.AwayFromZero);

                                            _newRow["Ialt"] = _tempialtamount;
                                            _newRow["IaltRV"] = _tempialtamountRV;

                                        }
                                    }
                                    catch
                                    {
                                        _newRow["Ialt"] = 0.00m;
                                        _newRow["IaltRV"] = 0.00m;
                                    }

                                    // Salgsmomskode 0 adds Moms on top of the total. Example:
                                    // 270.00 at MomsPct 25 gives Moms 67.50. The Moms written here
                                    // decides whether the line falls inside the Moms <> 0.00
                                    // filter used by CalculateUpdateInvoice.
                                    if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 0) //Salgsmomskode , her er _pris med moms
                                    {
                                        _newRow["MomsPct"] = _momsPCT;
                                        decimal _deMoms = _tempialtamount * (_momsPCT / 100.00m); //OBS på moms beregning
                                        decimal _deMomsRV = _tempialtamountRV * (_momsPCT / 100.00m); //OBS på moms beregning
                                        _newRow["Moms"] = Math.Round(_deMoms, 2, MidpointRounding.AwayFromZero);
                                        _newRow["MomsRV"] = Math.Round(_deMomsRV, 2, MidpointRounding.AwayFromZero);

                                    }
                                    else if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 1) //Salgsmomskode , her er _pris uden moms
                                    {
                                        _newRow["MomsPct"] = _momsPCT;
                                        // Salgsmomskode 1 takes Moms out of the total instead.
                                        // Example: 270.00 at MomsPct 25 gives 270.00 − 270.00 /
                                        // 1.25 = 54.00.
                                        decimal _deMoms = _tempialtamount - (_tempialtamount / (decimal.One + (_momsPCT / 100.00m)));
                                        decimal _deMomsRV = _tempialtamountRV - (_tempialtamountRV / (decimal.One + (_momsPCT / 100.00m)));
                                        _newRow["Moms"] = Math.Round(_deMoms, 2, MidpointRounding.AwayFromZero);
                                        _newRow["MomsRV"] = Math.Round(_deMomsRV, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if ((int)dtArikelVare.Rows[0]["Salgsmomskode"] == 2) //Salgsmomskode , her er _pris uden moms - RC og dermed _momsPCT skal være 0.0
                                    {
                                        // Salgsmomskode 2 sets MomsPct and Moms to 0, which keeps
                                        // the line out of the taxable sums. Any other code leaves
                                        // Moms and MomsRV unset on the row.
                                        _newRow["MomsPct"] = 0.00m;
                                        decimal _deMoms = 0.00m;
                                        _newRow["Moms"] = Math.Round(_deMoms, 2, MidpointRounding.AwayFromZero);
                                        _newRow["MomsRV"] = Math.Round(_deMoms, 2, MidpointRounding.AwayFromZero);

                                    }

                                    _newRow["AfgiftPrEnhed"] = 0.00m;
                                    _newRow["EkspNr"] = "";
                                    _newRow["StrTab"] = 0;
                                    _newRow["StrKod"] = 0;

                                    //Ny Varetype til spot
                                    int _intVaretype = 0;
                                    // A missing or non-numeric VareType is stored as 0.
                                    int.TryParse(dtArikelVare.Rows[0]["VareType"].ToString(), out _intVaretype);
                                    _newRow["Varetype"] = _intVaretype;
                                    _newRow["HovedVareNr"] = "";


                                    _newRow["OrdreAntal"] = 0.00m;
                                    // LevAntal copies the ordered quantity, while the other
                                    // quantity columns start at 0.
                                    _newRow["LevAntal"] = db_tmp_antal;
                                    _newRow["RestAntal"] = 0.00m;
                                    _newRow["InColli"] = false;


                                    _newRow["FakAntal"] = 0.00m;
                                    _newRow["FlgseddelAntal"] = 0.00m;
                                    _newRow["LevAntal_tmp"] = 0.00m;
                                    _newRow["FakHvd_id"] = _Hvd_id;

                                    decimal _linjeAvance2;
                                    _linjeAvance2 = 0.00m;
                                    decimal.TryParse(dr["Avance"].ToString(), out _linjeAvance2);
                                    // As with Text lines, Avance and list_price come from the
                                    // input row and default to 0 when they cannot be parsed.
                                    _newRow["Avance"] = _linjeAvance2;
                                    decimal _linjeListPris2;
                                    _linjeListPris2 = 0.00m;
                                    decimal.TryParse(dr["list_price"].ToString(), out _linjeListPris2);
                                    _newRow["list_price"] = _linjeListPris2;

                                    // ToString turns a DBNull note into an empty string.
                                    _newRow["note"] = dr["note"].ToString();

                                    _newRow["came_from"] = "";

                                    _newRow["AfgiftPrEnhedRV"] = 0.00m;

                                    _newRow["AfgiftPrLine"] = 0.00m;
                                    _newRow["AfgiftPrLineRV"] = 0.00m;
                                    _newRow["line_type_more"] = 0;

                                    int _timeEntryId2 = 0;
                                    _newRow["time_entry_id"] = _timeEntryId2;

                                    // The row is committed in memory before the insert below,
                                    // which sends only the last row.
                                    _dtHoved.Rows.Add(_newRow);
                                    _dtHoved.AcceptChanges();
                                    // The counter is raised before the insert here, but the row
                                    // already holds its number, so numbering matches the Text
                                    // case.
                                    _linjeNr = _linjeNr + 1;

                                    //--------------------------------------
                                    //Opdatering på tabel Faktura_linier_TMP
                                    //--------------------------------------

                                    if (_sqlType == SqlConnectTranactionsType.NoTransaction)
                                    {
                                        // The insert covers only the new line, at index Rows.Count
                                        // − 1 with a count of 1.
                                        int in_Ro_2 = DbFunctionsAll.DoInsert(_dtHoved, _dtHoved.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.SQLTransaction)
                                    {
                                        int in_Ro_2 = DbFunctionsAll.DoInsertTA(_dtHoved, _dtHoved.Rows.Count - 1, 1, true,
                                                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                    }
                                    break;

                            }
                    }

                }
                // The returned table holds the lines that existed before plus every new line, all
                // in the unchanged state. It is returned even when _okCreate is false, so callers
                // must check that flag.
                return _dtHoved;
            }
        }
    }
}
