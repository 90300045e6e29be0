/*
 * Builds the lines of one document from two sources and writes each new line to the database as
 * soon as it is built. It first loads an existing line table, which supplies both the column
 * layout for new rows and the starting line number. It then expands the raw rows of _dtTempLines
 * by type: text rows get fixed defaults, item rows are enriched from the item record and the sales
 * account lookup with totals and VAT, and finance rows are priced without VAT. Next it copies the
 * already complete rows of _dtLinesFromModule column by column. Item lines from either source also
 * record an inventory transaction whose id is stored on the line, and _okCreate tells the caller
 * whether the steps ran through without an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Returns dtLines, holding the rows loaded at the start plus every row added here; a row
        /// is written through DoInsert or DoInsertTA right after it is added. _bilagstype,
        /// _bilagsNr and _Hvd_id are stamped on the new rows, and _createdFrom only feeds the
        /// came_from text of module lines. _dtFakHvd_tmp must have a row at index 0, because
        /// several of its values are read before any try block, so an empty header table throws out
        /// of the method.
        /// </summary>
        public DataTable CreateWorkOrdreLinesFromModule(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines,
                                                WorkOrdreCreatedFrom _createdFrom,
                                                int _bilagstype, int _bilagsNr, int _Hvd_id,
                                                SqlConnectTranactionsType _sqlType, out bool _okCreate)
        {
            // _okCreate starts false and is set true only after the existing lines load without an
            // exception; each later phase runs only while it is still true.
            _okCreate = false;
            // Used as the replacement value for any sales, consumption or stock account that the
            // account lookup leaves blank or fails to supply.
            string _state_accNr = "";
            string _tekst = "";
            string _varNr = "";
            decimal _antal = new decimal();
            decimal _pris = new decimal();
            decimal _rabatPct = new decimal();
            FakturaLineTypes _lineType;
            // If the load in the try block throws, this empty table is what the method returns,
            // and both phases are skipped.
            DataTable dtLines = new DataTable();
            int _lineNr = 0;
            ///Order_processing
            order_processing _orderProcessingType = order_processing.None;
            // Header-level discount, passed only to the inventory transaction calls; line totals
            // use each line's own RabatPct instead.
            decimal _bundRabatPct = 0.00m;
            string _kundeNr = "";
            string _kundeNavn = "";
            _bundRabatPct = 0.00m;
            // TryParse sets _bundRabatPct to 0 when BundRabatPct is empty or not a number, so the
            // header discount never blocks line creation.
            decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct);
            _kundeNr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
            _kundeNavn = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();


            // Header id written to wo_head_id on module lines; it stays 0 when the header id is
            // empty or not numeric.
            int do_id = 0;
            string workorder_id = _dtFakHvd_tmp.Rows[0]["id"].ToString();

            if (_dtFakHvd_tmp.Rows[0]["id"] != null)
                int.TryParse(_dtFakHvd_tmp.Rows[0]["id"].ToString(), out do_id);


            try
            {
                // The loaded table does two jobs: NewRow on it gives every new row the full line
                // schema, and its last row supplies the next line number.
                dtLines = DBOpgavebilagFunc.GetAllOpgavebilagLinierByType(-1);
                _lineNr = 0;

                if (dtLines.Rows.Count > 0)
                {
                    int _no = 0;
                    // Only the last row is read, so the numbering depends on the rows arriving in
                    // ascending LinieNr order; if the last LinieNr is 7, the new lines are
                    // numbered 8, 9 and so on, and an unparseable value gives 0, so numbering
                    // starts at 1.
                    int.TryParse(dtLines.Rows[dtLines.Rows.Count - 1]["LinieNr"].ToString(), out _no);
                    _lineNr = _no + 1;
                }
                else
                {
                    // With no existing rows the first new line gets number 0, not 1.
                    _lineNr = 0;
                }
                // A successful load is the only thing that lets the two phases run; if the temp
                // table is empty, this flag carries straight into the module phase.
                _okCreate = true;
            }
            catch
            {
                _okCreate = false;
            }


            // Temp-line phase: each row in _dtTempLines carries raw values (type, item number,
            // text, quantity, price, discount) that are turned into a full line according to its
            // type.
            if (_okCreate && _dtTempLines.Rows.Count > 0)
            {
                // One catch covers the whole loop, so an exception on any row stops processing of
                // the remaining rows and sets _okCreate false, which also skips the module phase;
                // rows already inserted before the failure are not removed here.
                try
                {
                    foreach (DataRow _row in _dtTempLines.Rows)
                    {


                        // int.Parse throws on an empty or non-numeric LineType, which ends the
                        // loop through the outer catch.
                        _lineType = (FakturaLineTypes)int.Parse(_row["LineType"].ToString());
                        _varNr = _row["VareNr"].ToString();
                        _tekst = _row["Tekst"].ToString();
                        // These conversions go through strings and the current culture, so an
                        // empty or badly formatted Antal, Pris or RabatPct also ends the loop.
                        _antal = Convert.ToDecimal(_row["Antal"].ToString());
                        _pris = Convert.ToDecimal(_row["Pris"].ToString());
                        _rabatPct = Convert.ToDecimal(_row["RabatPct"].ToString());

                        // NewRow only creates a detached row with dtLines' columns; it takes part
                        // in the table and the database only once a case below adds it.
                        DataRow _newRow = dtLines.NewRow();
                        // Zeroes every numeric column first, so columns that a case does not set
                        // (Avance, list_price, the RV and per-line duty columns, and Pris on item
                        // lines) hold 0 rather than their column default.
                        _newRow["Antal"] = 0;
                        _newRow["RabatPct"] = 0;
                        _newRow["Pris"] = 0;
                        _newRow["Ialt"] = 0;
                        _newRow["VareKøbsPris"] = 0;
                        _newRow["MomsPct"] = 0;
                        _newRow["Moms"] = 0;
                        _newRow["AfgiftPrEnhed"] = 0;
                        _newRow["OrdreAntal"] = 0;
                        _newRow["LevAntal"] = 0;
                        _newRow["RestAntal"] = 0;
                        _newRow["Avance"] = 0;
                        _newRow["list_price"] = 0;
                        _newRow["AfgiftPrEnhedRV"] = 0;
                        _newRow["AfgiftPrLine"] = 0;
                        _newRow["AfgiftPrLineRV"] = 0;

                        // Only the text, item and finance types are handled; a row of any other
                        // type is never added, is not written and does not use up a line number.
                        switch (_lineType)
                        {
                            // Text line: the text goes to Betegnelse with quantity 1, zero price
                            // and total, no accounts or VAT values and no inventory transaction;
                            // LevAntal is set to 1.
                            case FakturaLineTypes.Tekst:
                                _newRow["Company"] = GlobalVar.ActiveId;
                                _newRow["BilagsType"] = _bilagstype;
                                _newRow["BilagsNr"] = _bilagsNr;
                                _newRow["LinieNr"] = _lineNr;
                                _newRow["LinieType"] = (int)FakturaLineTypes.Tekst;
                                _newRow["VareNr"] = "";
                                _newRow["Betegnelse"] = _tekst;
                                _newRow["Antal"] = 1.00m;
                                _newRow["Pris"] = 0.00m;
                                _newRow["Enhed"] = "";
                                _newRow["RabatPct"] = 0.00m;
                                _newRow["Ialt"] = 0.00m;
                                _newRow["VareMomsKode"] = DBNull.Value;
                                _newRow["VareGruppe"] = DBNull.Value;
                                _newRow["VareKøbsPris"] = 0.00m;
                                _newRow["VareSalgsFinansNr"] = DBNull.Value;
                                _newRow["VareForbrugFinansNr"] = DBNull.Value;
                                _newRow["LagerFinansNr"] = DBNull.Value;
                                // Text lines always take today's date, whereas item and finance
                                // lines try the header's delivery date first.
                                _newRow["LeveringsDato"] = DateTime.Now.Date;
                                _newRow["VægtPrEnhed"] = 0.00m;
                                _newRow["LagerKode"] = DBNull.Value;
                                _newRow["Lokation"] = DBNull.Value;
                                _newRow["IntrastatLøbeNr"] = 0.00m;
                                _newRow["TransaktionsArt"] = "F";
                                _newRow["TransportMåde"] = DBNull.Value;
                                _newRow["Lager"] = "";
                                _newRow["BatchNr"] = 0;
                                _newRow["SnBnKode"] = 0;
                                _newRow["MomsPct"] = DBNull.Value;
                                _newRow["Moms"] = DBNull.Value;
                                _newRow["AfgiftPrEnhed"] = 0.00m;
                                _newRow["EkspNr"] = "";
                                _newRow["StrTab"] = 0;
                                _newRow["StrKod"] = 0;
                                _newRow["Varetype"] = 0;
                                _newRow["HovedVareNr"] = "";
                                _newRow["OrdreAntal"] = 0.00m;
                                _newRow["LevAntal"] = 1.00m;
                                _newRow["RestAntal"] = 0.00m;
                                _newRow["InColli"] = DBNull.Value;
                                _newRow["FakAntal"] = 0.00m;
                                _newRow["FlgseddelAntal"] = 0.00m;
                                _newRow["LevAntal_tmp"] = 0.00m;
                                _newRow["FakHvd_id"] = _Hvd_id;



                                // AcceptChanges marks the row Unchanged right away; the database
                                // write below is driven by the row index, not by the row state.
                                dtLines.Rows.Add(_newRow);
                                dtLines.AcceptChanges();
                                // The counter advances before the insert, so a row that fails to
                                // insert still uses up its number for the following rows.
                                _lineNr++;

                                // Connect writes through the plain connection, BeginTransaction
                                // writes inside the shared transaction held in GlobalVar; with any
                                // other value the row only exists in the returned table.
                                if (_sqlType == SqlConnectTranactionsType.Connect)
                                {
                                    // Count - 1 is the index of the row just added, so each call
                                    // writes only that one new line.
                                    int _autoId = DbFunctionsAll.DoInsert(dtLines, dtLines.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.BeginTransaction)
                                {
                                    int _autoId = DbFunctionsAll.DoInsertTA(dtLines, dtLines.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                break;

                            // Item line: name, unit, VAT code, group, cost, stock code, location
                            // and transport mode come from the item record, and the accounts come
                            // from the sales account lookup.
                            case FakturaLineTypes.Vare:
                                DataTable _dt = new DataTable();
                                // The item must exist; if the lookup returns no rows, Rows[0]
                                // throws and the loop stops for every remaining row.
                                _dt = DBVareFunc.GetVareByVareNr(_varNr);

                                DataTable _finDt = new DataTable();
                                // Accounts are found from the item's group together with the
                                // customer group on the header, so the same item can post to
                                // different accounts for different customer groups.
                                _finDt = DBSalgskonteringFunc.GetSalgskonteringskonti(Convert.ToInt32(_dt.Rows[0]["Gruppe"]), Convert.ToInt32(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"]));

                                _newRow["Company"] = GlobalVar.ActiveId;
                                _newRow["BilagsType"] = _bilagstype;
                                _newRow["BilagsNr"] = _bilagsNr;
                                _newRow["LinieNr"] = _lineNr;
                                _newRow["LinieType"] = (int)FakturaLineTypes.Vare;
                                _newRow["VareNr"] = _varNr;
                                // A blank text on the temp row falls back to the item's own name.
                                _newRow["Betegnelse"] = _tekst != "" ? _tekst : (string)_dt.Rows[0]["Navn"];
                                _newRow["Antal"] = _antal;
                                _newRow["Enhed"] = _dt.Rows[0]["Enhedsalg"].ToString() != "" ? _dt.Rows[0]["Enhedsalg"].ToString() : "";
                                _newRow["RabatPct"] = _rabatPct;
                                _newRow["Ialt"] = 0.00m;
                                // A missing VAT code or item group is stored as 0; VAT code 0 is
                                // the normal-VAT case further down.
                                _newRow["VareMomsKode"] = _dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_dt.Rows[0]["Salgsmomskode"] : 0;
                                _newRow["VareGruppe"] = _dt.Rows[0]["Gruppe"] != DBNull.Value ? (int)_dt.Rows[0]["Gruppe"] : 0;

                                try
                                {
                                    // The direct decimal cast throws if StdKost is held in another
                                    // numeric type; the catch stores a zero cost in that case as
                                    // well as on failure.
                                    _newRow["VareKøbsPris"] = _dt.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_dt.Rows[0]["StdKost"] : 0.00m;
                                }
                                catch
                                {
                                    _newRow["VareKøbsPris"] = 0.00m;
                                }


                                ///Finanskoder
                                try
                                {
                                    // When the lookup finds no account row, the three account
                                    // columns are left as NewRow created them.
                                    if (_finDt.Rows.Count > 0)
                                    {
                                        _newRow["VareSalgsFinansNr"] = _finDt.Rows[0]["VareSalgFinansNr"];
                                        _newRow["VareForbrugFinansNr"] = _finDt.Rows[0]["VareForbrugFinansNr"];
                                        _newRow["LagerFinansNr"] = _finDt.Rows[0]["LagerFinansNr"];

                                        // A blank account from the lookup is replaced by
                                        // _state_accNr, one column at a time.
                                        if (Convert.ToString(_finDt.Rows[0]["VareSalgFinansNr"]) == "") { _newRow["VareSalgsFinansNr"] = _state_accNr; }
                                        if (Convert.ToString(_finDt.Rows[0]["VareForbrugFinansNr"]) == "") { _newRow["VareForbrugFinansNr"] = _state_accNr; }
                                        if (Convert.ToString(_finDt.Rows[0]["LagerFinansNr"]) == "") { _newRow["LagerFinansNr"] = _state_accNr; }
                                    }
                                }
                                catch
                                {
                                    // A failure while reading the accounts sets all three columns
                                    // to _state_accNr, including any already copied.
                                    _newRow["VareSalgsFinansNr"] = _state_accNr;
                                    _newRow["VareForbrugFinansNr"] = _state_accNr;
                                    _newRow["LagerFinansNr"] = _state_accNr;
                                }

                                try
                                {
                                    // An empty or unparseable header delivery date falls back to
                                    // today, keeping only the date part.
                                    _newRow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date; ;
                                }
                                catch
                                {
                                    _newRow["LeveringsDato"] = DateTime.Now.Date;
                                }

                                _newRow["VægtPrEnhed"] = 0.00m;
                                // These direct casts are not guarded; a DBNull or differently
                                // typed Lagerkode, Lokation or Transportmaade throws and ends the
                                // loop.
                                _newRow["LagerKode"] = (int)_dt.Rows[0]["Lagerkode"];
                                _newRow["Lokation"] = (string)_dt.Rows[0]["Lokation"];
                                _newRow["TransaktionsArt"] = "F";
                                _newRow["TransportMåde"] = (string)_dt.Rows[0]["Transportmaade"];
                                _newRow["Lager"] = "";
                                _newRow["BatchNr"] = 0;
                                _newRow["SnBnKode"] = 0;
                                _newRow["IntrastatLøbeNr"] = 0;

                                ///Moms
                                try
                                {
                                    // A missing or unparseable header VAT rate gives 0 here, but
                                    // the VAT code branches below read the rate again without this
                                    // guard.
                                    _newRow["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    _newRow["MomsPct"] = 0.00m;
                                }

                                // The discount used in the total is the temp row's own RabatPct;
                                // the header discount is only passed on to the inventory call.
                                decimal lineBundRabat = _rabatPct;
                                decimal _antalLocal;
                                decimal _prisLocal;
                                decimal _ialt = new decimal();

                                try
                                {
                                    if (_antal.ToString() != "" && _pris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (lineBundRabat.ToString() != "")
                                            {
                                                lineBundRabat = Convert.ToDecimal( lineBundRabat);
                                            }
                                        }
                                        catch (Exception errbc)
                                        {
                                            Log_files.Error_log_email("TryCatch",
                                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ",
                                                                                                    "_").Replace(":", ""),
                                                                            "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Vare)", errbc,
                                                                            "");
                                        }

                                        _antalLocal = Convert.ToDecimal(_antal.ToString());
                                        _prisLocal = Convert.ToDecimal(_pris.ToString());

                                        // The discount applies only when it is positive: quantity
                                        // 3, price 125.50 and 10 percent give 376.50 - 3.765 * 10
                                        // = 338.85; with 0 or a negative discount the total is the
                                        // plain 376.50.
                                        if (_rabatPct > 0.00m)
                                        {
                                            _ialt = _antalLocal * _prisLocal - ((_antalLocal * _prisLocal) / 100) * lineBundRabat;
                                        }
                                        else
                                        {
                                            _ialt = _antalLocal * _prisLocal;
                                        }

                                        // Rounds to two decimals with halves away from zero, so
                                        // 2.345 becomes 2.35 and -2.345 becomes -2.35.
                                        _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                        _newRow["Ialt"] = _ialt;
                                    }
                                }
                                catch
                                {
                                    // If the total cannot be computed, Ialt is 0, while _ialt
                                    // keeps 0 or any value set before the failure, and that value
                                    // is what the VAT below uses.
                                    _newRow["Ialt"] = 0.00m;
                                }

                                // VAT code 0 adds VAT on top of the total: 338.85 at 25 percent
                                // gives 84.7125, rounded to 84.71. An unparseable header rate
                                // throws here, since this read is not guarded.
                                if ((int)_dt.Rows[0]["Salgsmomskode"] == 0)//Normal moms
                                {
                                    _newRow["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());

                                    decimal _momsAmt = Convert.ToDecimal(_ialt.ToString()) * Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100;
                                    _newRow["Moms"] = Math.Round(_momsAmt, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)_dt.Rows[0]["Salgsmomskode"] == 1)//Inkl. moms
                                {
                                    _newRow["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                    decimal _momsAmt = Convert.ToDecimal(_ialt.ToString()) - Convert.ToDecimal(_ialt.ToString()) / (1.00m + (Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString()) / 100));
                                    _newRow["Moms"] = Math.Round(_momsAmt, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)_dt.Rows[0]["Salgsmomskode"] == 2)//Momsfri
                                {
                                    _newRow["MomsPct"] = 0.00m;
                                    _newRow["Moms"] = 0.00m;
                                }


                                // Quantity, delivered quantity and line total are the values that
                                // matter here; order, remaining, invoiced and packing slip
                                // quantities all start at 0.
                                _newRow["AfgiftPrEnhed"] = 0.00m;
                                _newRow["EkspNr"] = "";
                                _newRow["StrTab"] = 0;
                                _newRow["StrKod"] = 0;
                                _newRow["Varetype"] = 0;
                                _newRow["HovedVareNr"] = "";
                                _newRow["OrdreAntal"] = 0.00m;
                                // The whole quantity is treated as delivered on the new line.
                                _newRow["LevAntal"] = _antal;
                                _newRow["RestAntal"] = 0.00m;
                                _newRow["InColli"] = false;
                                _newRow["FakAntal"] = 0.00m;
                                _newRow["FlgseddelAntal"] = 0.00m;
                                _newRow["LevAntal_tmp"] = 0.00m;
                                _newRow["FakHvd_id"] = _Hvd_id;

                                // The row is added to the table before the inventory call, so that
                                // call gets a row that is already part of dtLines.
                                dtLines.Rows.Add(_newRow);
                                dtLines.AcceptChanges();
                                // Saves the index of the new row so the fields filled after the
                                // inventory call go onto this row.
                                int _rownum = dtLines.Rows.Count - 1;




                                bool _completeLine = true;
                                Int64 _inven_id = 0;

                                if (_lineType == FakturaLineTypes.Vare)
                                {
                                    _inven_id = 0;


                                    //Insert inven_transactions if lineType = Vare
                                    if (inven_transactions_from_order_lines(_newRow, _completeLine, _orderProcessingType,
                                                            _bundRabatPct, ref _inven_id, _kundeNr,
                                                            _kundeNavn, (int)InvenTransFrom.SalgsOrdre,
                                                            (int)InvenTransDir.Lager_Ud, da, cn))
                                    {

                                    }
                                }

                                // These audit and link fields are set after the inventory call and
                                // before the insert, so the written row carries the inventory id
                                // and is marked as an insert.
                                dtLines.Rows[_rownum]["m_date"] = DateTime.Now;
                                dtLines.Rows[_rownum]["m_by"] = GlobalVar._CurrentUserId;
                                dtLines.Rows[_rownum]["identification_id"] = _inven_id;
                                dtLines.Rows[_rownum]["line_action"] = (int)LineAction.Insert;

                                dtLines.AcceptChanges();
                                // Unlike text and finance lines, an item line only advances the
                                // counter after the inventory transaction and the field updates.
                                _lineNr++;

                                if (_sqlType == SqlConnectTranactionsType.Connect)
                                {
                                    int _autoId = DbFunctionsAll.DoInsert(dtLines, dtLines.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.BeginTransaction)
                                {
                                    int _autoId = DbFunctionsAll.DoInsertTA(dtLines, dtLines.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }



                                break;

                            // Finance line: a free-text posting whose VareNr is taken as given,
                            // with no item lookup, no accounts, no inventory transaction and
                            // always zero VAT.
                            case FakturaLineTypes.Finans:
                                _newRow["Company"] = GlobalVar.ActiveId;
                                _newRow["BilagsType"] = _bilagstype;
                                _newRow["BilagsNr"] = _bilagsNr;
                                _newRow["LinieNr"] = _lineNr;
                                _newRow["LinieType"] = (int)FakturaLineTypes.Finans;
                                _newRow["VareNr"] = _varNr;
                                // A blank text stays blank; there is no item name to fall back to.
                                _newRow["Betegnelse"] = _tekst != "" ? _tekst : "";
                                _newRow["Antal"] = _antal;
                                _newRow["Enhed"] = "";
                                _newRow["RabatPct"] = 0.00m;
                                _newRow["Ialt"] = 0.00m;
                                _newRow["VareMomsKode"] = 0;
                                _newRow["VareGruppe"] = 0;
                                _newRow["VareKøbsPris"] = 0.00m;
                                _newRow["VareSalgsFinansNr"] = "";
                                _newRow["VareForbrugFinansNr"] = "";
                                _newRow["LagerFinansNr"] = "";
                                try
                                {
                                    _newRow["LeveringsDato"] = DateTime.Parse(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date; ;
                                }
                                catch
                                {
                                    _newRow["LeveringsDato"] = DateTime.Now.Date;
                                }
                                _newRow["VægtPrEnhed"] = 0.00m;
                                _newRow["LagerKode"] = 0;
                                _newRow["Lokation"] = "";
                                _newRow["TransaktionsArt"] = "F";
                                _newRow["TransportMåde"] = "";
                                _newRow["Lager"] = "";
                                _newRow["BatchNr"] = 0;
                                _newRow["SnBnKode"] = 0;
                                _newRow["IntrastatLøbeNr"] = 0;
                                // Finance lines keep the entered unit price in Pris, whereas item
                                // lines leave Pris at 0 and carry the amount in Ialt only.
                                try { _newRow["Pris"] = _pris; }
                                catch
                                {
                                    _newRow["Pris"] = 0.00m;
                                    _pris = 0.00m;
                                }

                                ///Moms
                                try
                                {
                                    // The header rate read here is overwritten with 0 further down
                                    // before the row is added, so a finance line never keeps it.
                                    _newRow["MomsPct"] = Convert.ToDecimal(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    _newRow["MomsPct"] = 0.00m;
                                }

                                decimal _bundRabatLocal = _rabatPct;
                                decimal _antalFinans;
                                decimal _prisFinans;
                                decimal _ialtFinans;
                                try
                                {
                                    if (_antal.ToString() != "" && _pris.ToString() != "")
                                    {
                                        try
                                        {
                                            if (_bundRabatLocal.ToString() != "")
                                            {
                                                _bundRabatLocal = Convert.ToDecimal(_bundRabatLocal);
                                            }
                                        }
                                        catch (Exception errbc)
                                        {
                                            Log_files.Error_log_email("TryCatch",
                                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ",
                                                                                                    "_").Replace(":", ""),
                                                                            "GlobalFunctions.cs CreateWorkOrdreLinesFromModule (#Finans)", errbc,
                                                                            "");
                                        }

                                        _antalFinans = Convert.ToDecimal(_antal.ToString());
                                        _prisFinans = Convert.ToDecimal(_pris.ToString());

                                        // Same formula as item lines: quantity 2 at 500 with 5
                                        // percent gives 1000 - 10 * 5 = 950; with no positive
                                        // discount the total is 1000.
                                        if (_rabatPct > 0.00m)
                                        {
                                            _ialtFinans = _antalFinans * _prisFinans - ((_antalFinans * _prisFinans) / 100) * _bundRabatLocal;
                                        }
                                        else
                                        {
                                            _ialtFinans = _antalFinans * _prisFinans;
                                        }

                                        // Unlike the item branch, the rounded total goes straight
                                        // into the row and is not kept in a variable.
                                        _newRow["Ialt"] = Math.Round(_ialtFinans, 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                                catch
                                {
                                    _newRow["Ialt"] = 0.00m;
                                }

                                // Forces zero VAT regardless of the header rate or of any VAT
                                // code.
                                _newRow["MomsPct"] = 0.00m;
                                _newRow["Moms"] = 0.00m;

                                _newRow["AfgiftPrEnhed"] = 0.00m;
                                _newRow["EkspNr"] = "";
                                _newRow["StrTab"] = 0;
                                _newRow["StrKod"] = 0;
                                _newRow["Varetype"] = 0;
                                _newRow["HovedVareNr"] = "";
                                _newRow["OrdreAntal"] = 0.00m;
                                _newRow["LevAntal"] = _antal;
                                _newRow["RestAntal"] = 0.00m;
                                _newRow["InColli"] = false;
                                _newRow["FakAntal"] = 0.00m;
                                _newRow["FlgseddelAntal"] = 0.00m;
                                _newRow["LevAntal_tmp"] = 0.00m;
                                _newRow["FakHvd_id"] = _Hvd_id;

                                // Finance lines are added and counted without any inventory link
                                // or audit fields being set.
                                dtLines.Rows.Add(_newRow);
                                dtLines.AcceptChanges();
                                _lineNr++;

                                if (_sqlType == SqlConnectTranactionsType.Connect)
                                {
                                    int _autoId = DbFunctionsAll.DoInsert(dtLines, dtLines.Rows.Count - 1, 1, true);
                                }
                                else if (_sqlType == SqlConnectTranactionsType.BeginTransaction)
                                {
                                    int _autoId = DbFunctionsAll.DoInsertTA(dtLines, dtLines.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }


                                break;
                        }
                    }
                }
                catch { _okCreate = false; }
            }





            // Module phase: runs when the existing lines loaded and the temp-line phase, if it
            // ran, did not throw; each source row is already a complete line and is copied almost
            // column for column.
            if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
            {
                // As above, a single catch covers the loop, so one failing row stops the remaining
                // rows and leaves _okCreate false.
                try
                {
                    for (int i = 0; i < _dtLinesFromModule.Rows.Count; i++)
                    {
                        DataRow _newRow = dtLines.NewRow();
                        // Creation date and user come from the source row, while the modification
                        // fields are set to now and the current user.
                        _newRow["c_date"] = _dtLinesFromModule.Rows[i]["c_date"];
                        _newRow["c_by"] = _dtLinesFromModule.Rows[i]["c_by"];
                        _newRow["m_date"] = DateTime.Now;
                        _newRow["m_by"] = GlobalVar._CurrentUserId;

                        string _came_from = "";
                        // The cast maps _createdFrom onto WorkOrdreCreatedFrom_Short by its
                        // underlying number, so the two enums must keep matching values for the
                        // description to be right.
                        WorkOrdreCreatedFrom_Short _created = new WorkOrdreCreatedFrom_Short(); _created = (WorkOrdreCreatedFrom_Short)_createdFrom;

                        // came_from keeps a trail of origins: an empty source value becomes just
                        // this module's description, and a source value of "A" becomes "A|" plus
                        // the description.
                        if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[i]["came_from"])))
                            _came_from = SystemEnums.GetDescription( _created ) ;
                        else
                            _came_from = _dtLinesFromModule.Rows[i]["came_from"] + "|" + SystemEnums.GetDescription(_created);


                        _newRow["came_from"] = _came_from;
                        // New copied lines start as not sent to invoice.
                        _newRow["is_sendt_to_invoice"] = 0;

                        _newRow["Company"] = GlobalVar.ActiveId;
                        _newRow["BilagsType"] = _bilagstype;
                        _newRow["BilagsNr"] = _bilagsNr;
                        // The module rows are numbered on from where the temp lines stopped, not
                        // from any number on the source row.
                        _newRow["LinieNr"] = _lineNr;
                        _newRow["LinieType"] = _dtLinesFromModule.Rows[i]["LinieType"];
                        _newRow["VareNr"] = _dtLinesFromModule.Rows[i]["VareNr"];
                        _newRow["Betegnelse"] = _dtLinesFromModule.Rows[i]["Betegnelse"];
                        // Missing discount, price, total, cost, VAT and duty values become 0, and
                        // a missing quantity becomes 1; LevAntal follows the same quantity rule,
                        // so the full quantity counts as delivered.
                        _newRow["RabatPct"] = _dtLinesFromModule.Rows[i]["RabatPct"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["RabatPct"];
                        _newRow["Enhed"] = _dtLinesFromModule.Rows[i]["Enhed"];
                        _newRow["Antal"] = _dtLinesFromModule.Rows[i]["Antal"] == DBNull.Value ? 1 : _dtLinesFromModule.Rows[i]["Antal"];
                        _newRow["LevAntal"] = _dtLinesFromModule.Rows[i]["Antal"] == DBNull.Value ? 1 : _dtLinesFromModule.Rows[i]["Antal"];
                        _newRow["Ialt"] = _dtLinesFromModule.Rows[i]["Ialt"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Ialt"];
                        // Codes, accounts, stock and location values are copied as given, DBNull
                        // included, without the lookups the temp-line phase does.
                        _newRow["VareMomsKode"] = _dtLinesFromModule.Rows[i]["VareMomsKode"];
                        _newRow["VareGruppe"] = _dtLinesFromModule.Rows[i]["VareGruppe"];
                        _newRow["VareKøbsPris"] = _dtLinesFromModule.Rows[i]["VareKøbsPris"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["VareKøbsPris"];
                        _newRow["VareSalgsFinansNr"] = _dtLinesFromModule.Rows[i]["VareSalgsFinansNr"];
                        _newRow["VareForbrugFinansNr"] = _dtLinesFromModule.Rows[i]["VareForbrugFinansNr"];
                        _newRow["LagerFinansNr"] = _dtLinesFromModule.Rows[i]["LagerFinansNr"];
                        _newRow["LeveringsDato"] = _dtLinesFromModule.Rows[i]["LeveringsDato"];
                        _newRow["VægtPrEnhed"] = _dtLinesFromModule.Rows[i]["VægtPrEnhed"];
                        _newRow["LagerKode"] = _dtLinesFromModule.Rows[i]["LagerKode"];
                        _newRow["Lokation"] = _dtLinesFromModule.Rows[i]["Lokation"];
                        _newRow["TransaktionsArt"] = _dtLinesFromModule.Rows[i]["TransaktionsArt"];
                        _newRow["TransportMåde"] = _dtLinesFromModule.Rows[i]["TransPortMåde"];
                        _newRow["Lager"] = _dtLinesFromModule.Rows[i]["Lager"];
                        _newRow["BatchNr"] = _dtLinesFromModule.Rows[i]["BatchNr"];
                        _newRow["SnBnKode"] = _dtLinesFromModule.Rows[i]["SnBnKode"];
                        _newRow["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[i]["IntrastatLøbeNr"];
                        _newRow["Pris"] = _dtLinesFromModule.Rows[i]["Pris"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Pris"];
                        _newRow["MomsPct"] = _dtLinesFromModule.Rows[i]["MomsPct"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["MomsPct"];
                        _newRow["Moms"] = _dtLinesFromModule.Rows[i]["Moms"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["Moms"];
                        _newRow["AfgiftPrEnhed"] = _dtLinesFromModule.Rows[i]["AfgiftPrEnhed"] == DBNull.Value ? 0 : _dtLinesFromModule.Rows[i]["AfgiftPrEnhed"];
                        _newRow["EkspNr"] = _dtLinesFromModule.Rows[i]["EkspNr"];
                        _newRow["StrTab"] = _dtLinesFromModule.Rows[i]["StrTab"];
                        _newRow["StrKod"] = _dtLinesFromModule.Rows[i]["StrKod"];
                        _newRow["Varetype"] = _dtLinesFromModule.Rows[i]["Varetype"];
                        _newRow["HovedVareNr"] = _dtLinesFromModule.Rows[i]["HovedVareNr"];
                        // Order and remaining quantities and the RV and per-line duty columns are
                        // reset to 0 whatever the source row holds.
                        _newRow["OrdreAntal"] = 0.00m;
                        _newRow["RestAntal"] = 0.00m;
                        _newRow["InColli"] = DBNull.Value;
                        _newRow["Avance"] = _dtLinesFromModule.Rows[i]["Avance"];
                        _newRow["list_price"] = _dtLinesFromModule.Rows[i]["list_price"];
                        _newRow["AfgiftPrEnhedRV"] = 0.00m;
                        _newRow["AfgiftPrLine"] = 0.00m;
                        _newRow["AfgiftPrLineRV"] = 0.00m;
                        // Module lines are linked to the header through wo_head_id, whereas temp
                        // lines are linked through FakHvd_id.
                        _newRow["wo_head_id"] = do_id;

                        dtLines.Rows.Add(_newRow);
                        dtLines.AcceptChanges();

                        int _rowNum = dtLines.Rows.Count - 1;
                        bool _completeLine = true;
                        Int64 _inven_id = 0;
                        int _linetype_Local = 0;
                        // An empty or non-numeric LinieType gives 0; only rows whose type parses
                        // to the item value get an inventory transaction.
                        int.TryParse(_dtLinesFromModule.Rows[i]["LinieType"].ToString(),out _linetype_Local);
                        _lineType = (FakturaLineTypes)_linetype_Local;

                        if (_lineType == FakturaLineTypes.Vare)
                        {
                            _inven_id = 0;


                            //Insert inven_transactions if lineType = Vare
                            if (inven_transactions_from_order_lines(_newRow, _completeLine, _orderProcessingType,
                                                    _bundRabatPct, ref _inven_id, _kundeNr,
                                                    _kundeNavn, (int)InvenTransFrom.SalgsOrdre,
                                                    (int)InvenTransDir.Lager_Ud, da, cn))
                            {

                            }
                        }

                        // Set after the inventory call and before the insert, so the written row
                        // carries the inventory id, or 0 for non-item lines.
                        dtLines.Rows[_rowNum]["m_date"] = DateTime.Now;
                        dtLines.Rows[_rowNum]["m_by"] = GlobalVar._CurrentUserId;
                        dtLines.Rows[_rowNum]["identification_id"] = _inven_id;
                        dtLines.Rows[_rowNum]["line_action"] = (int)LineAction.Insert;

                        dtLines.AcceptChanges();
                        // The counter advances before the insert, so each copied row takes the
                        // next number whether or not its insert succeeds.
                        _lineNr++;


                        // As in the temp-line phase, the row is written only for the Connect and
                        // BeginTransaction types.
                        if (_sqlType == SqlConnectTranactionsType.Connect)
                        {
                            int _autoId = DbFunctionsAll.DoInsert(dtLines, dtLines.Rows.Count - 1, 1, true);
                        }
                        else if (_sqlType == SqlConnectTranactionsType.BeginTransaction)
                        {
                            int _autoId = DbFunctionsAll.DoInsertTA(dtLines, dtLines.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }
                    }


                    // Reached only when every module row has been processed without an exception.
                    _okCreate = true;
                }
                catch { _okCreate = false; }

            }

            // On failure the table still holds the rows added before the exception, so callers
            // should check _okCreate before relying on it.
            return dtLines;
        }
    }
}
