using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Builds one invoice line for a finance account (not a stock item) and adds it to _fakLin.
        /// Returns true only when the account number is non-empty, the account exists and the row
        /// was added; any exception is shown to the user and returns false.
        /// </summary>
        public bool insert_not_detail_invoice_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, string _line_text, DataTable _fakHvd, ref DataTable _fakLin)
        {
            // Delegates with the current local date and time as the delivery date, so the line
            // carries the time of the call, not a date-only value.
            return insert_not_detail_invoice_line(_vareNr, _antal, _priceVAL, _priceRV, _line_text, System.DateTime.Now, _fakHvd, ref _fakLin);
        }

        /// <summary>
        /// As above, with the line's delivery date given.
        /// </summary>
        public bool insert_not_detail_invoice_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, string _line_text, DateTime _line_date, DataTable _fakHvd, ref DataTable _fakLin)
        {
            // Stays false unless every step up to adding the row succeeds; an empty account number
            // or an unknown account falls through with false and shows no message.
            bool x = false;
            try
            {
                // A null or empty account number skips all work and leaves _fakLin untouched.
                if (!string.IsNullOrEmpty(_vareNr))
                {
                    DataTable _varTab = new DataTable();
                    // The lookup result replaces the empty table; zero rows means no matching
                    // account, and the method returns false without adding a line.
                    _varTab = DBFinansKontiFunc.GetFinanskonto(_vareNr);
                    if (_varTab.Rows.Count != 0)
                    {
                        //FakHovedtabelText
                        int _fakHovedText = 0;
                        // Every header value is read from the first row of _fakHvd, so the header
                        // table needs at least one row and each named column; a missing row or
                        // column throws and ends in the catch with false. A value that fails to
                        // parse becomes 0.
                        int.TryParse(_fakHvd.Rows[0]["Id"].ToString(), out _fakHovedText);
                        //Valuta
                        DataTable _valuta_tab = new DataTable();
                        // An empty Valuta in the header means the company's active standard
                        // currency; a non-empty code is used as it stands.
                        string _valuta = _fakHvd.Rows[0]["Valuta"].ToString() != "" ? _fakHvd.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                        decimal _lASTkURS = new decimal(10000, 0, 0, false, 2);
                        decimal _lASTfAKTOR = new decimal(100, 0, 0, false, 2);
                        // Rate and factor come back through out parameters; the factor is what
                        // converts the price below when the currency is not the standard one.
                        GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, _valuta_tab, out _valuta_tab, out _lASTkURS, out _lASTfAKTOR);
                        //OrdreDato
                        DateTime _dato = _line_date;
                        //OrdreBilagsNr
                        int _bilNR = 0;
                        // Voucher number and type are copied onto the line so it belongs to the
                        // same voucher as the header.
                        int.TryParse(_fakHvd.Rows[0]["BilagsNr"].ToString(), out _bilNR);
                        //Bilagstype
                        int _type = 0;
                        int.TryParse(_fakHvd.Rows[0]["BilagsType"].ToString(), out _type);
                        //Debitorpriskode
                        string _debPlisKod = _fakHvd.Rows[0]["DebPrisKode"].ToString();
                        //FakturaKundeNr
                        string _fakKundeNr = _fakHvd.Rows[0]["FakKundeNr"].ToString();
                        //MomsPct
                        decimal _momsPct = new decimal(0, 0, 0, false, 2);
                        // The header VAT percentage reaches the line only when the account's VAT
                        // code names sales or purchase VAT.
                        decimal.TryParse(_fakHvd.Rows[0]["MomsPct"].ToString(), out _momsPct);
                        //MomsKode
                        int _intMomsKode = 0;
                        int.TryParse(_fakHvd.Rows[0]["MomsKode"].ToString(), out _intMomsKode);
                        //DebitorGruppe
                        int _debGrp = -1;
                        int.TryParse(_fakHvd.Rows[0]["FakKundeGruppe"].ToString(), out _debGrp);
                        //for salgsmoms
                        decimal _momsPercentValue = new decimal(0, 0, 0, false, 2);
                        //Vi arbejder med to typer salgsmoms og købsmoms
                        int _vareMomsKode = 0;

                        // VAT is classified by the text of the account's Momskode, compared in
                        // lower case: "(salgsmoms)" gives code 0 and "(købsmoms)" gives code 1,
                        // both with the header percentage; other text gives code 2 at 0 percent.
                        string _moms_string = _varTab.Rows[0]["Momskode"].ToString();
                        // Text without "moms" at all, an empty code for example, also gives code
                        // 2, and the percentage keeps its starting value of 0.
                        if (_moms_string.ToLower().Contains("moms"))
                        {
                            // Sales is tested first, so a text holding both markers counts as
                            // sales VAT.
                            if (_moms_string.ToLower().Contains("(salgsmoms)"))
                            {
                                _vareMomsKode = 0;
                                _momsPercentValue = _momsPct;
                            }
                            else if (_moms_string.ToLower().Contains("(købsmoms)"))
                            {
                                _vareMomsKode = 1;
                                _momsPercentValue = _momsPct;
                            }
                            else
                            {
                                _vareMomsKode = 2;
                                _momsPercentValue = new decimal(0, 0, 0, false, 2);
                            }
                        }
                        else
                        {
                            _vareMomsKode = 2;
                        }

                        int _vareGruppeNr = 0;
                        int _lagerId = 0;
                        decimal _priceCost = new decimal(0, 0, 0, false, 2);   //Dkk
                        decimal _priceList = new decimal(0, 0, 0, false, 2);   //Dkk
                        // The base-currency price is recomputed only for a foreign currency; for
                        // the standard currency the caller's _priceRV is kept as passed.
                        if (_valuta != GlobalVar.ActiveStdValuta)
                        {
                            // Rounded to two decimals with halves away from zero, e.g. price 10.01
                            // with factor 7.45 gives 74.5745, stored as 74.57; price 2.01 with
                            // factor 0.5 gives 1.005, stored as 1.01.
                            _priceRV = Math.Round(_priceVAL * _lASTfAKTOR, 2, MidpointRounding.AwayFromZero);
                        }
                        decimal _varePris = _priceVAL;
                        LagerVareTyper _varTyper = new LagerVareTyper();
                        int _lagerVareTyper = (int)_varTyper;
                        decimal _iAlt = new decimal(0, 0, 0, false, 2);
                        decimal _iAltRV = new decimal(0, 0, 0, false, 2);
                        // CalcTotalLine works out the line totals in invoice currency and base
                        // currency from the quantity and both prices, with zero as the last input,
                        // and hands them back through the two ref arguments.
                        GlobalFunctionsFunc.CalcTotalLine(_antal, _varePris, _priceRV, new decimal(0, 0, 0, false, 2), ref _iAlt, ref _iAltRV);
                        decimal _momsBeløb = new decimal(0, 0, 0, false, 2);
                        decimal _momsBeløbRV = new decimal(0, 0, 0, false, 2);
                        decimal _AvancePGB = new decimal(0, 0, 0, false, 2);
                        decimal _RabatPGB = new decimal(0, 0, 0, false, 2);
                        // VAT amounts in both currencies follow from the two totals, the VAT code
                        // chosen above and its percentage.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_iAlt, _iAltRV, new decimal(0, 0, 0, false, 2), new decimal(0, 0, 0, false, 2), _vareMomsKode, _momsPercentValue, ref _momsBeløb, ref _momsBeløbRV, ref _AvancePGB, ref _RabatPGB);
                        decimal _pctVareAvance = new decimal(0, 0, 0, false, 2);
                        decimal _pctRabat = new decimal(0, 0, 0, false, 2);

                        decimal _priceCalc = new decimal(0, 0, 0, false, 2);;
                        if (_pctVareAvance == decimal.Zero)
                        {
                            // Under the cost-price setting the markup is (base price / cost - 1) *
                            // 100, e.g. base price 150 against cost 100 gives (1.5 - 1) * 100 =
                            // 50; the list-price setting below uses the same formula with the list
                            // price.
                            if (company_settings.cal_avance_from == "cost_price" && _priceCost > new decimal(0, 0, 0, false, 2))
                            {
                                if (_priceCost > new decimal(0, 0, 0, false, 2))
                                    _priceCalc = ((_priceRV / _priceCost) - decimal.One) * new decimal(100);
                                else
                                    _priceCalc = new decimal(10000, 0, 0, false, 2);
                            }
                            else if (company_settings.cal_avance_from == "list_price" && _priceList > new decimal(0, 0, 0, false, 2))
                            {
                                if (_priceList > new decimal(0, 0, 0, false, 2))
                                    _priceCalc = ((_priceRV / _priceList) - decimal.One) * new decimal(100);
                                else
                                    _priceCalc = new decimal(10000, 0, 0, false, 2);
                            }
                            // With cost and list price both 0, neither condition holds, _priceCalc
                            // keeps its starting 0 and Avance is stored as 0.
                            _pctVareAvance = _priceCalc;
                        }

                        // The row takes _fakLin's own schema; InitRecord runs before any field is
                        // set, so the assignments below override anything it puts in the same
                        // columns.
                        DataRow r = _fakLin.NewRow();
                        ToolLib.DbFunctionsAll.InitRecord(_fakLin, r);
                        r["Company"] = GlobalVar.ActiveId;
                        r["BilagsType"] = _type;
                        r["BilagsNr"] = _bilNR;
                        // Line number 0 together with line_type_more 3 sets these lines apart from
                        // those added by InsertAfgiftLinje, which writes 1000 and 2.
                        r["LinieNr"] = 0;
                        r["LinieType"] = 2;
                        r["LeveringsDato"] = _dato;
                        r["VareNr"] = _vareNr;
                        // Non-empty line text wins; an empty string falls back to the account's
                        // Beskrivelse.
                        r["Betegnelse"] = _line_text != "" ? _line_text : _varTab.Rows[0]["Beskrivelse"].ToString();
                        r["VareMomsKode"] = _vareMomsKode;
                        // Stock group, location, stock accounts, unit, weight, batch and duty
                        // columns get zero or empty values because the line carries a finance
                        // account number, not a stock item.
                        r["VareGruppe"] = _vareGruppeNr;
                        r["LagerKode"] = _lagerId;
                        r["Varetype"] = _lagerVareTyper;
                        string _salg = "";
                        string _forbrug = "";
                        string _lager = "";
                        r["VareSalgsFinansNr"] = _salg;
                        r["VareForbrugFinansNr"] = _forbrug;
                        r["LagerFinansNr"] = _lager;
                        r["Antal"] = _antal;
                        r["LevAntal"] = _antal;
                        // Pris holds the invoice-currency price and PrisRV the base-currency
                        // price, which is either the caller's value or the one converted above.
                        r["Pris"] = _varePris;
                        r["PrisRV"] = _priceRV;
                        r["list_price"] = _priceList;
                        r["VareKøbsPris"] = _priceCost;
                        r["Avance"] = _pctVareAvance;
                        r["RabatPct"] = _pctRabat;
                        r["ialt"] = _iAlt;
                        r["ialtRV"] = _iAltRV;
                        r["Moms"] = _momsBeløb;
                        r["MomsRV"] = _momsBeløbRV;
                        r["MomsPct"] = _momsPercentValue;
                        r["Enhed"] = "";
                        r["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        r["Lokation"] = "";
                        // TransaktionsArt "F" and came_from "SO" are fixed for every line this
                        // method adds.
                        r["TransaktionsArt"] = "F";
                        r["TransportMåde"] = "";
                        r["Lager"] = "";
                        r["BatchNr"] = 0;
                        r["SnBnKode"] = 0;
                        r["IntrastatLøbeNr"] = 0;
                        r["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrEnhedRV"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrLine"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrLineRV"] = new decimal(0, 0, 0, false, 2);
                        r["EkspNr"] = "";
                        r["StrTab"] = 0;
                        r["StrKod"] = 0;
                        r["HovedVareNr"] = "";
                        // FakHvd_id ties the line to the header through the parsed header Id; an
                        // Id that does not parse gives 0.
                        r["FakHvd_id"] = _fakHovedText;
                        r["came_from"] = "SO";
                        // Created and modified stamps both get the current time and user, since
                        // the row is new.
                        r["c_date"] = System.DateTime.Now;
                        r["c_by"] = GlobalVar._CurrentUserId;
                        r["m_date"] = System.DateTime.Now;
                        r["m_by"] = GlobalVar._CurrentUserId;
                        r["line_type_more"] = 3;
                        _fakLin.Rows.Add(r);
                        // AcceptChanges commits every pending change in _fakLin, not only this
                        // row, and leaves the new row Unchanged rather than Added, so code that
                        // saves by row state will not treat it as an insert.
                        _fakLin.AcceptChanges();
                        x = true;
                    }
                    else
                        x = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing header row or column, is shown as its message
                // and turned into false; nothing is rethrown to the caller.
                MessageBox.Show(ex.Message);
                x = false;
            }
            return x;
        }

        /// <summary>
        /// Static counterpart for the same kind of finance-account line: the delivery date is the
        /// current time, the text is always the account's Beskrivelse, the caller's base-currency
        /// price is used without conversion, and the header's Dim is copied. It returns true only
        /// when the row was added.
        /// </summary>
        public static bool InsertAfgiftLinje(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV, DataTable _fakHvd, ref DataTable _fakLin)
        {
            bool x = false;
            try
            {
                // As in the other method, an empty account number or one with no match returns
                // false with no message and no row.
                if (!string.IsNullOrEmpty(_vareNr))
                {
                    DataTable _varTab = new DataTable();
                    _varTab = DBFinansKontiFunc.GetFinanskonto(_vareNr);
                    if (_varTab.Rows.Count != 0)
                    {
                        //FakHovedtabelText
                        int _fakHovedText = 0;
                        int.TryParse(_fakHvd.Rows[0]["Id"].ToString(), out _fakHovedText);
                        //Valuta
                        DataTable _valuta_tab = new DataTable();
                        string _valuta = _fakHvd.Rows[0]["Valuta"].ToString() != "" ? _fakHvd.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                        decimal _lASTkURS = new decimal(10000, 0, 0, false, 2);
                        decimal _lASTfAKTOR = new decimal(100, 0, 0, false, 2);
                        GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, _valuta_tab, out _valuta_tab, out _lASTkURS, out _lASTfAKTOR);
                        //OrdreDato
                        DateTime _dato = System.DateTime.Now;
                        //OrdreBilagsNr
                        int _bilNR = 0;
                        int.TryParse(_fakHvd.Rows[0]["BilagsNr"].ToString(), out _bilNR);
                        //Bilagstype
                        int _type = 0;
                        int.TryParse(_fakHvd.Rows[0]["BilagsType"].ToString(), out _type);
                        //Debitorpriskode
                        string _debPlisKod = _fakHvd.Rows[0]["DebPrisKode"].ToString();
                        //FakturaKundeNr
                        string _fakKundeNr = _fakHvd.Rows[0]["FakKundeNr"].ToString();
                        //MomsPct
                        decimal _momsPct = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_fakHvd.Rows[0]["MomsPct"].ToString(), out _momsPct);
                        //MomsKode
                        int _intMomsKode = 0;
                        int.TryParse(_fakHvd.Rows[0]["MomsKode"].ToString(), out _intMomsKode);
                        //DebitorGruppe
                        int _debGrp = -1;
                        int.TryParse(_fakHvd.Rows[0]["FakKundeGruppe"].ToString(), out _debGrp);
                        //Dim
                        string _dim = "";
                        // Dim is read from the header and written to the line, so both tables need
                        // a Dim column; without one the method ends in the catch with false.
                        _dim = _fakHvd.Rows[0]["Dim"].ToString();

                        //for salgsmoms
                        decimal _momsPercentValue = new decimal(0, 0, 0, false, 2);
                        //Vi arbejder med to typer salgsmoms og købsmoms
                        int _vareMomsKode = 0;

                        // Same VAT classification as insert_not_detail_invoice_line: sales gives 0
                        // and purchase gives 1, both at the header percentage, and everything else
                        // gives code 2 at 0 percent.
                        string _moms_string = _varTab.Rows[0]["Momskode"].ToString();
                        if (_moms_string.ToLower().Contains("moms"))
                        {
                            if (_moms_string.ToLower().Contains("(salgsmoms)"))
                            {
                                _vareMomsKode = 0;
                                _momsPercentValue = _momsPct;
                            }
                            else if (_moms_string.ToLower().Contains("(købsmoms)"))
                            {
                                _vareMomsKode = 1;
                                _momsPercentValue = _momsPct;
                            }
                            else
                            {
                                _vareMomsKode = 2;
                                _momsPercentValue = new decimal(0, 0, 0, false, 2);
                            }
                        }
                        else
                        {
                            _vareMomsKode = 2;
                        }

                        int _vareGruppeNr = 0;
                        int _lagerId = 0;

                        decimal _priceCost = new decimal(0, 0, 0, false, 2);   //Dkk
                        decimal _priceList = new decimal(0, 0, 0, false, 2);   //Dkk

                        LagerVareTyper _varTyper = new LagerVareTyper();
                        int _lagerVareTyper = (int)_varTyper;
                        decimal _iAlt = new decimal(0, 0, 0, false, 2);
                        decimal _iAltRV = new decimal(0, 0, 0, false, 2);

                        // _priceRV comes straight from the caller here, also for a foreign
                        // currency; the factor is not applied before the totals are computed.
                        GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, new decimal(0, 0, 0, false, 2), ref _iAlt, ref _iAltRV);

                        decimal _momsBeløb = new decimal(0, 0, 0, false, 2);
                        decimal _momsBeløbRV = new decimal(0, 0, 0, false, 2);
                        decimal _AvancePGB = new decimal(0, 0, 0, false, 2);
                        decimal _RabatPGB = new decimal(0, 0, 0, false, 2);

                        // VAT amounts come from the totals, the VAT code and its percentage, as in
                        // the other method.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(_iAlt, _iAltRV, new decimal(0, 0, 0, false, 2), new decimal(0, 0, 0, false, 2), _vareMomsKode, _momsPercentValue, ref _momsBeløb, ref _momsBeløbRV, ref _AvancePGB, ref _RabatPGB);

                        decimal _pctVareAvance = new decimal(0, 0, 0, false, 2);
                        decimal _pctRabat = new decimal(0, 0, 0, false, 2);

                        decimal _priceCalc = new decimal(0, 0, 0, false, 2);
                        // Same markup rule as above; with cost and list price at 0, the stored
                        // Avance is 0.
                        if (_pctVareAvance == decimal.Zero)
                        {
                            if (company_settings.cal_avance_from == "cost_price" && _priceCost > new decimal(0, 0, 0, false, 2))
                            {
                                if (_priceCost > new decimal(0, 0, 0, false, 2))
                                    _priceCalc = ((_priceRV / _priceCost) - decimal.One) * new decimal(100);
                                else
                                    _priceCalc = new decimal(10000, 0, 0, false, 2);
                            }
                            else if (company_settings.cal_avance_from == "list_price" && _priceList > new decimal(0, 0, 0, false, 2))
                            {
                                if (_priceList > new decimal(0, 0, 0, false, 2))
                                    _priceCalc = ((_priceRV / _priceList) - decimal.One) * new decimal(100);
                                else
                                    _priceCalc = new decimal(10000, 0, 0, false, 2);
                            }
                            _pctVareAvance = _priceCalc;
                        }

                        DataRow r = _fakLin.NewRow();
                        ToolLib.DbFunctionsAll.InitRecord(_fakLin, r);
                        r["Company"] = GlobalVar.ActiveId;
                        r["BilagsType"] = _type;
                        r["BilagsNr"] = _bilNR;
                        // Line number 1000, with line_type_more 2 below, sets these lines apart
                        // from the ones insert_not_detail_invoice_line numbers 0.
                        r["LinieNr"] = 1000;
                        r["LinieType"] = 2;
                        r["LeveringsDato"] = _dato;
                        r["VareNr"] = _vareNr;
                        // There is no line-text parameter, so the description always comes from
                        // the account.
                        r["Betegnelse"] = _varTab.Rows[0]["Beskrivelse"].ToString();
                        r["VareMomsKode"] = _vareMomsKode;
                        r["VareGruppe"] = _vareGruppeNr;
                        r["LagerKode"] = _lagerId;
                        r["Varetype"] = _lagerVareTyper;
                        string _salg = "";
                        string _forbrug = "";
                        string _lager = "";
                        r["VareSalgsFinansNr"] = _salg;
                        r["VareForbrugFinansNr"] = _forbrug;
                        r["LagerFinansNr"] = _lager;
                        r["Antal"] = _antal;
                        r["LevAntal"] = _antal;
                        // Pris is the caller's invoice-currency price and PrisRV the caller's
                        // base-currency price, both stored unchanged.
                        r["Pris"] = _priceVAL;
                        r["PrisRV"] = _priceRV;
                        r["list_price"] = _priceList;
                        r["VareKøbsPris"] = _priceCost;
                        r["Avance"] = _pctVareAvance;
                        r["RabatPct"] = _pctRabat;
                        r["ialt"] = _iAlt;
                        r["ialtRV"] = _iAltRV;
                        r["Moms"] = _momsBeløb;
                        r["MomsRV"] = _momsBeløbRV;
                        r["MomsPct"] = _momsPercentValue;
                        r["Enhed"] = "";
                        r["VægtPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        r["Lokation"] = "";
                        r["TransaktionsArt"] = "F";
                        r["TransportMåde"] = "";
                        r["Lager"] = "";
                        r["BatchNr"] = 0;
                        r["SnBnKode"] = 0;
                        r["IntrastatLøbeNr"] = 0;
                        r["AfgiftPrEnhed"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrEnhedRV"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrLine"] = new decimal(0, 0, 0, false, 2);
                        r["AfgiftPrLineRV"] = new decimal(0, 0, 0, false, 2);
                        r["EkspNr"] = "";
                        r["StrTab"] = 0;
                        r["StrKod"] = 0;
                        r["HovedVareNr"] = "";
                        r["FakHvd_id"] = _fakHovedText;
                        r["came_from"] = "SO";
                        r["c_date"] = System.DateTime.Now;
                        r["c_by"] = GlobalVar._CurrentUserId;
                        r["m_date"] = System.DateTime.Now;
                        r["m_by"] = GlobalVar._CurrentUserId;
                        r["line_type_more"] = 2;
                        r["Dim"] = _dim;
                        _fakLin.Rows.Add(r);
                        // As above, this also accepts every other pending change in _fakLin and
                        // leaves the new row Unchanged.
                        _fakLin.AcceptChanges();
                        x = true;
                    }
                    else
                        x = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported the same way: the exception message in a message box and a
                // false result.
                MessageBox.Show(ex.Message);
                x = false;
            }
            return x;
        }
    }
}
