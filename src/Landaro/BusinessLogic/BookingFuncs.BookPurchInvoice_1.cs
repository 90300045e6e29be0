/*
 * Books one purchase document into the general ledger and, when it is read from the temporary
 * purchase tables, into stock as well. BookPurchInvoice_1 reads the header and lines, then walks
 * the lines once. On that pass it collects per-account sales, consumption and stock-value amounts,
 * per-item stock levels and cost prices, and stock movement rows, all in in-memory tables. The
 * account amounts then become system journal rows, which are inserted one by one outside test
 * mode, and the journal is posted. Only a successful posting from the temporary tables goes on to
 * write movements, stock levels and cost prices, archive the invoice and delete the temporary
 * record. The wait form lives in the class field _runWaitForm and the journal is read through
 * DBSysKladdeFunc.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using static Landaro.Functions.BookingFuncs;
using Landaro.Parameters;
using Landaro.Utilities;
using SplashScreen;
using ToolLib;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Books one purchase invoice or credit note identified by _hvd_id and returns true only
        /// when every step so far has succeeded. tmp_tbl chooses between the temporary purchase
        /// tables and the regular ones, and the two sources follow different posting paths further
        /// down. is_test builds the journal in memory only: no wait form is shown, nothing is
        /// inserted and nothing is posted. Error texts are appended to error_msg_sb rather than
        /// replacing it, and New_hvd_id is set only after a successful posting from the temporary
        /// tables.
        /// </summary>
        public bool BookPurchInvoice_1(ref int _bilagsType, int _bilagsnr, int _hvd_id, bool tmp_tbl, bool is_test, ref DataTable _Syskladde, StreamWriter _logfile, bool costPriceUpdate, ref int New_hvd_id, ref string error_msg_sb, int annex_no)
        {
            // _runWaitForm is a class field, not a local. It gets an instance here even in test
            // mode, so the failure branch near the end, which closes and disposes it without
            // checking is_test, always has an object to work on. Outside test mode this instance
            // is replaced by a second one just before the form is shown.
            _runWaitForm = new CWaitFormSmall();
            // _OK is the return value. It starts true and is cleared by any failing line or step.
            // A successful posting sets it to true again.
            bool _OK = true;
            // _doc_type begins with the caller's value and is overwritten with 4 or 5 once the
            // header passes the checks, so the caller's value survives only on the failure paths.
            // The ref parameter _bilagsType is read here but never assigned.
            int _doc_type = _bilagsType;
            try
            {
                // Filled by the posting call through its out parameter. It stays -1 when posting
                // is never reached. On success it is stamped on every stock movement and handed to
                // the archive step.
                long _trans_admin = -1;
                Guid _trans_admin_guid;
                // Becomes true only when the header carries a non-zero VAT amount and a VAT
                // journal row is added. Whichever posting method runs receives it.
                bool _hasMoms = false;

                // lineNo takes the return value of each DoInsert call and is overwritten by the
                // next one.
                int lineNo;
                // Holds the LineNo for the next journal row. Because rows are only ever appended,
                // it is also the index that row will have inside _Syskladde.
                int loopCnt = 0;
                string _fejlKonto = "";

                // Collects one stock movement row per qualifying item line. Its columns come from
                // the stored movement table loaded a few steps further down.
                DataTable _Varepost = new DataTable();

                LineTypes _LineType;

                Lagerkoder _Lagerkoden;
                LagerVareTyper _VareType;
                Landaro.Utilities.VareKostPrisModel _VarekostPrisModel = 0;

                // The three account tables share one layout with KontoNr, Saldo and Moms. Each
                // qualifying line adds one row, and the rows are summed per account only after
                // every line has been read.
                DataTable _varepostOmsaetning = new DataTable();
                _varepostOmsaetning = CreateTableToSamlingAfPoster();

                DataTable _varepostForbrug = new DataTable();
                _varepostForbrug = CreateTableToSamlingAfPoster();

                DataTable _varepostLager = new DataTable();
                _varepostLager = CreateTableToSamlingAfPoster();

                // One row per item number. It holds the new on-hand and available stock that is
                // written back after posting.
                DataTable _varepostAfVarepost = new DataTable();
                _varepostAfVarepost = CreateTableToSamlingAfVarePoster();

                // One row per latest-cost item. It holds the new cost price and the item's
                // standard cost as read when the row was collected.
                DataTable _varepostAfKostpris = new DataTable();
                _varepostAfKostpris = CreateTableToSamlingAfVareKostPriser();

                // An empty error account stops the booking at the check below. It also replaces a
                // missing end-discount account.
                DBFaste Faste = new DBFaste();
                // Faste is kept because the end-discount account is looked up from the same object
                // further down.
                _fejlKonto = Faste.GetfejlkontoKonto();

                // The caller's journal table is replaced with the current system journal. New rows
                // are added to it, and the caller gets it back through the ref parameter.
                _Syskladde = new DataTable();
                _Syskladde = DBSysKladdeFunc.GetSysKladde();
                // For example, if the journal already holds 3 rows, the first new row gets LineNo
                // 3 and sits at index 3. Every later row keeps LineNo equal to its index because
                // loopCnt goes up by one after each append.
                loopCnt = _Syskladde.Rows.Count;

                DataTable _Hvd = new DataTable();
                DataTable _lin = new DataTable();
                // The code below reads the same header and line columns from either source. The
                // one exception is the stock code, which comes from the line only for the regular
                // tables.
                if (tmp_tbl)
                {
                    _Hvd = DBPurchFunc.GetPurchTable_TMP_ById(_hvd_id);
                    _lin = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(_hvd_id);
                }
                else
                {
                    _Hvd = DBPurchFunc.GetPurchTable_ById(_hvd_id);
                    _lin = DBPurchFunc.GetPurchLine_ByPurchTableId(_hvd_id);
                }

                // _vare is reloaded for each item line. _Moms is filled only when the header has
                // VAT.
                DataTable _vare = new DataTable();
                DataTable _Moms = new DataTable();

                // In test mode the form created at the top is never shown and gets no progress
                // texts, because every settext1 call below is guarded by is_test.
                if (!is_test)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                }

                // Booking needs at least one line, exactly one header and a configured error
                // account. If any of these fails, the else branch only logs or reports the reason
                // and returns false.
                if (_lin.Rows.Count > 0 && _Hvd.Rows.Count == 1 && _fejlKonto != "")
                {
                    // _ialt is the header total. If the Ialt field cannot be parsed it stays 0,
                    // and the document is then treated as an invoice.
                    decimal _ialt = 0;
                    decimal.TryParse(_Hvd.Rows[0]["Ialt"].ToString(), out _ialt);
                    int _multiplikator = 1;
                    // _doc_type_txt becomes part of the text of every journal row and stock
                    // movement built below.
                    string _doc_type_txt = "";
                    // The sign of the header total decides the document type. Zero or positive is
                    // an invoice (doc_type 4) and negative is a credit note (doc_type 5).
                    // _multiplikator is 1 in both branches, so every amount below keeps the sign
                    // already stored on the lines and header.
                    if (_ialt >= 0)
                    {
                        _multiplikator = 1;
                        _doc_type_txt = "Faktura";
                        _doc_type = 4;
                    }
                    else
                    {
                        _multiplikator = 1;
                        _doc_type_txt = "Kreditnota";
                        _doc_type = 5;
                    }

                    // The table is read so that its columns can be reused, then cleared so that
                    // only rows from this invoice are added.
                    _Varepost = DBVarepostFunc.GetVarepostTable();
                    _Varepost.Clear();

                    // Lines are handled in table order. Each line is wrapped in its own try, so
                    // one bad line marks the booking as failed while the remaining lines are still
                    // checked and reported.
                    for (int i = 0; i < _lin.Rows.Count; i++)
                    {
                        // Shows the 1-based position of the line, for example 2/5 for the second
                        // of five lines.
                        if (!is_test) _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1) + "/" + _lin.Rows.Count + "]..", 100);
                        try
                        {
                            int _lineType = 0;
                            // An empty or non-numeric line type or item type parses as 0 rather
                            // than throwing.
                            int.TryParse(_lin.Rows[i]["LinieType"].ToString(), out _lineType);
                            int _varetype = 0;
                            int.TryParse(_lin.Rows[i]["Varetype"].ToString(), out _varetype);
                            _LineType = (LineTypes)0;
                            _LineType = (LineTypes)_lineType;
                            // A line type that is neither LineTypes.Vare nor LineTypes.Finans adds
                            // no entry and no error. The same holds for an item type outside the
                            // two branches below.
                            _VareType = (LagerVareTyper)_varetype;

                            
                            // Item lines only fill the in-memory tables. No journal row is written
                            // for them at this point.
                            if (_LineType == LineTypes.Vare) //vare
                            {
                                // kostpriser skal opdateres hvis det er den valgt.
                                _vare.Clear();
                                // The lookup runs for every item line, even when the same item
                                // number repeats.
                                _vare = DBVareFunc.GetVareByVareNr(_lin.Rows[i]["VareNr"].ToString());
                                // When reading from the regular tables, the line is processed even
                                // if the item number is not found. In that case the stock code
                                // comes from the line itself, and the branches that read
                                // _vare.Rows[0] are reached only when reading from the temporary
                                // tables.
                                if (_vare.Rows.Count == 1 || !tmp_tbl)
                                {
                                    // With the temporary tables the stock code comes from the item
                                    // record, otherwise from the line. A code that cannot be
                                    // parsed becomes 0, which is then compared with the fifo and
                                    // avance codes below.
                                    _Lagerkoden = (Lagerkoder)0;
                                    int __Lagerkode_ = 0;
                                    if (!tmp_tbl) int.TryParse(_lin.Rows[i]["Lagerkode"].ToString(), out __Lagerkode_);
                                    else int.TryParse(_vare.Rows[0]["Lagerkode"].ToString(), out __Lagerkode_);
                                    _Lagerkoden = (Lagerkoder)__Lagerkode_;
                                    // Vare, Salgsvarer and Montagevarer share this branch. It is
                                    // the only branch that collects cost prices and fifo
                                    // consumption and stock values.
                                    if (_VareType == LagerVareTyper.Vare || _VareType == LagerVareTyper.Salgsvarer || _VareType == LagerVareTyper.Montagevarer)
                                    {
                                        try
                                        {
                                            // Stock counts, cost prices and movement rows are
                                            // gathered only for the temporary tables. Sales
                                            // amounts and fifo consumption and stock values
                                            // further down are gathered for both sources.
                                            if (tmp_tbl)
                                            {
                                                // Only fifo and avance items change on-hand stock.
                                                // Each item is collected once in
                                                // _varepostAfVarepost, so several lines for the same
                                                // item add onto one running value.
                                                if (_Lagerkoden == Lagerkoder.fifo || _Lagerkoden == Lagerkoder.avance)
                                                {
                                                    bool _exists = false;
                                                    int _cnt = -1;
                                                    // A linear search over the rows collected so far.
                                                    // When the loop breaks, _cnt holds the index of the
                                                    // matching row. Without a match it ends at the last
                                                    // index, which is why _exists is checked as well.
                                                    foreach (DataRow row in _varepostAfVarepost.Rows)
                                                    {
                                                        _cnt++;
                                                        // Item numbers are compared as exact strings, so a
                                                        // difference in case or spacing counts as a
                                                        // different item.
                                                        if (row["VareNr"].ToString() == _lin.Rows[i]["VareNr"].ToString())
                                                        {
                                                            _exists = true;
                                                            break;
                                                        }
                                                    }
                                                    // Starting stock is read from the item record only
                                                    // the first time the item appears. Later lines add
                                                    // to the collected value, so the database figure is
                                                    // never counted twice. For example, stock 10 with
                                                    // lines of 3 and 2 gives 15.
                                                    if (_exists && _cnt > -1)
                                                    {
                                                        // Both running figures grow by the same quantity, so
                                                        // the gap between on-hand and available stock read
                                                        // from the item record is kept.
                                                        _varepostAfVarepost.Rows[_cnt]["Beholdning"] = (decimal)_varepostAfVarepost.Rows[_cnt]["Beholdning"] + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        _varepostAfVarepost.Rows[_cnt]["Disponibelbeholdning"] = (decimal)_varepostAfVarepost.Rows[_cnt]["Disponibelbeholdning"] + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        _varepostAfVarepost.AcceptChanges();
                                                    }
                                                    else
                                                    {
                                                        // The on-hand figure is cast directly, so a DBNull
                                                        // here throws and the catch below reports the line.
                                                        // Available stock instead defaults to 0.
                                                        decimal _beholdning = (decimal)_vare.Rows[0]["Beholdning"];
                                                        _beholdning = _beholdning + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        decimal _disponibelbeholdning = 0;
                                                        // When available stock is DBNull in the item record,
                                                        // it is treated as 0 before the line quantity is
                                                        // added.
                                                        if (!(_vare.Rows[0]["DisponibelBeholdning"] == DBNull.Value))
                                                        {
                                                            _disponibelbeholdning = (decimal)_vare.Rows[0]["DisponibelBeholdning"];
                                                        }
                                                        _disponibelbeholdning = _disponibelbeholdning + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;

                                                        // A new item starts from the item record plus this
                                                        // line. For example, on-hand 10 and available 8 with
                                                        // quantity 3 give 13 and 11.
                                                        DataRow row = _varepostAfVarepost.NewRow();
                                                        row["VareNr"] = _lin.Rows[i]["VareNr"].ToString();
                                                        row["Beholdning"] = _beholdning;
                                                        row["Disponibelbeholdning"] = _disponibelbeholdning;
                                                        _varepostAfVarepost.Rows.Add(row);
                                                        _varepostAfVarepost.AcceptChanges();
                                                    }
                                                }

                                                // costPriceUpdate only controls collection at this
                                                // point. The collected prices are written after
                                                // posting, and again only when it is set.
                                                if (costPriceUpdate)
                                                {
                                                    _VarekostPrisModel = 0;
                                                    int __VarekostPrisModel_ = 0;
                                                    // A cost model that cannot be parsed becomes 0 and
                                                    // is then compared with LatestCost.
                                                    int.TryParse(_vare.Rows[0]["KostPrisModel"].ToString(), out __VarekostPrisModel_);
                                                    _VarekostPrisModel = (Landaro.Utilities.VareKostPrisModel)__VarekostPrisModel_;
                                                    // Cost prices are collected only for items on the
                                                    // latest-cost model and only when costPriceUpdate is
                                                    // set. For a repeated item, the later line
                                                    // overwrites the earlier one, so the last line's
                                                    // price is the one written.
                                                    if (_VarekostPrisModel == Landaro.Utilities.VareKostPrisModel.LatestCost)
                                                    {
                                                        bool _exists = false;
                                                        int _cnt = -1;
                                                        foreach (DataRow row in _varepostAfKostpris.Rows)
                                                        {
                                                            _cnt++;
                                                            if (row["VareNr"].ToString() == _lin.Rows[i]["VareNr"].ToString())
                                                            {
                                                                _exists = true;
                                                                break;
                                                            }
                                                        }
                                                        if (_exists && _cnt > -1)
                                                        {
                                                            // All three line values are parsed with TryParse, so
                                                            // an unreadable value counts as 0 and steers the
                                                            // choice below.
                                                            decimal _ialt2 = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Ialt"].ToString(), out _ialt2);
                                                            decimal _antal = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Antal"].ToString(), out _antal);
                                                            decimal _pris = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Pris"].ToString(), out _pris);
                                                            decimal _kpris = 0;
                                                            // The unit cost is the line total divided by the
                                                            // quantity, for example 250 / 10 = 25. If either the
                                                            // total or the quantity is zero, the unit price on
                                                            // the line is used instead, which avoids dividing by
                                                            // zero.
                                                            if (_antal != 0 && _ialt2 != 0)
                                                            {
                                                                decimal.TryParse((_ialt2 / _antal).ToString(), out _kpris);
                                                            }
                                                            else
                                                            {
                                                                // For example, total 0 with quantity 5 and price 20
                                                                // gives a cost price of 20.
                                                                _kpris = _pris;
                                                            }
                                                            decimal __kpris = 0;
                                                            decimal.TryParse(_kpris.ToString(), out __kpris);

                                                            // The item's current standard cost is stored next to
                                                            // the new price as KostPrisOld. Both values are
                                                            // passed to UpdateKostPris.
                                                            decimal _stdkost = 0;
                                                            // A StdKost that cannot be parsed is stored as 0 in
                                                            // KostPrisOld.
                                                            decimal.TryParse(_vare.Rows[0]["StdKost"].ToString(), out _stdkost);

                                                            // For a repeated item both fields are overwritten.
                                                            // KostPrisOld therefore keeps the standard cost read
                                                            // from the item record, not the previous line's
                                                            // price.
                                                            _varepostAfKostpris.Rows[_cnt]["KostPris"] = __kpris;
                                                            _varepostAfKostpris.Rows[_cnt]["KostPrisOld"] = _stdkost;
                                                            _varepostAfKostpris.AcceptChanges();
                                                        }
                                                        else
                                                        {
                                                            decimal _ialt2 = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Ialt"].ToString(), out _ialt2);
                                                            decimal _antal = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Antal"].ToString(), out _antal);
                                                            decimal _pris = 0;
                                                            decimal.TryParse(_lin.Rows[i]["Pris"].ToString(), out _pris);
                                                            decimal _kpris = 0;
                                                            if (_antal != 0 && _ialt2 != 0)
                                                            {
                                                                decimal.TryParse((_ialt2 / _antal).ToString(), out _kpris);
                                                            }
                                                            else
                                                            {
                                                                _kpris = _pris;
                                                            }
                                                            decimal __kpris = 0;
                                                            decimal.TryParse(_kpris.ToString(), out __kpris);

                                                            decimal _stdkost = 0;
                                                            decimal.TryParse(_vare.Rows[0]["StdKost"].ToString(), out _stdkost);

                                                            DataRow row = _varepostAfKostpris.NewRow();
                                                            row["VareNr"] = _lin.Rows[i]["VareNr"].ToString();
                                                            row["KostPris"] = __kpris;
                                                            row["KostPrisOld"] = _stdkost;
                                                            _varepostAfKostpris.Rows.Add(row);
                                                            _varepostAfKostpris.AcceptChanges();
                                                        }
                                                    }
                                                }


                                                // One stock movement row is built per line. It is
                                                // written only after the journal has been posted,
                                                // once TransAkt is known.
                                                DataRow row_ = _Varepost.NewRow();
                                                // The movement row takes the active company, the
                                                // line's warehouse and the header's voucher date.
                                                row_["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                row_["VareNr"] = _lin.Rows[i]["VareNr"].ToString();
                                                // Lager is copied as the raw field value, so a
                                                // DBNull on the line is carried over as it is.
                                                row_["Lager"] = _lin.Rows[i]["Lager"];
                                                row_["Dato"] = _Hvd.Rows[0]["BilagsDato"];
                                                // LinieType on the movement is 1 for an invoice and
                                                // 0 for a credit note, matching the sign of the
                                                // header total.
                                                if (_ialt >= 0)
                                                {
                                                    row_["LinieType"] = 1;
                                                }
                                                else
                                                {
                                                    row_["LinieType"] = 0;
                                                }
                                                // _bilagsnr comes from the caller and also appears
                                                // in the text, for example "Købs Faktura 1042".
                                                row_["BilagsNr"] = _bilagsnr;
                                                row_["Tekst"] = "Købs " + _doc_type_txt + " " + _bilagsnr.ToString();
                                                row_["Antal"] = (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                // The cost is divided by the line quantity with no
                                                // zero check. A zero quantity throws here, and the
                                                // catch below records the line as failed.
                                                row_["Kostpris"] = ((decimal)_lin.Rows[i]["Ialt"] / (decimal)_lin.Rows[i]["Antal"]);
                                                // Serial and batch codes are copied from the line
                                                // unchanged.
                                                row_["SerieNrKode"] = _lin.Rows[i]["SnBnKode"];
                                                row_["BatchKode"] = _lin.Rows[i]["BatchNr"];
                                                row_["Dim"] = "";
                                                row_["Closed"] = false;
                                                row_["TransAkt"] = 0;
                                                _Varepost.Rows.Add(row_);
                                                _Varepost.AcceptChanges();
                                            }

                                            ////Omsætning
                                            if (_lin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                            {
                                                DataRow row = _varepostOmsaetning.NewRow();
                                                row["KontoNr"] = _lin.Rows[i]["VaresalgsFinansNr"];
                                                // Saldo is the line total and Moms the line VAT.
                                                // Both are cast directly, so a DBNull in either
                                                // throws into the catch below.
                                                row["Saldo"] = (decimal)_lin.Rows[i]["Ialt"] * _multiplikator;
                                                row["Moms"] = (decimal)_lin.Rows[i]["Moms"] * _multiplikator;
                                                _varepostOmsaetning.Rows.Add(row);
                                                _varepostOmsaetning.AcceptChanges();
                                            }

                                            // Only fifo items get consumption and stock value
                                            // entries. These two entries are equal and opposite:
                                            // price times quantity, rounded to 2 decimals away
                                            // from zero. For example, price 0.335 and quantity 1
                                            // give +0.34 to stock and -0.34 to consumption.
                                            if (_Lagerkoden == Lagerkoder.fifo)
                                            {
                                                //Vareforbrug
                                                if (_lin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                                {
                                                    DataRow row = _varepostForbrug.NewRow();
                                                    row["KontoNr"] = _lin.Rows[i]["VareForbrugFinansNr"];
                                                    // For example, price 12.50 and quantity 4 give
                                                    // -50.00 here and +50.00 on the stock value account.
                                                    row["Saldo"] = Math.Round((decimal)_lin.Rows[i]["Pris"] * (decimal)_lin.Rows[i]["Antal"] * -1 * _multiplikator, 2, MidpointRounding.AwayFromZero);
                                                    row["Moms"] = 0m;
                                                    _varepostForbrug.Rows.Add(row);
                                                    _varepostForbrug.AcceptChanges();
                                                }

                                                //Lagerværdi
                                                if (_lin.Rows[i]["LagerFinansNr"].ToString() != "")
                                                {
                                                    DataRow row = _varepostLager.NewRow();
                                                    row["KontoNr"] = _lin.Rows[i]["LagerFinansNr"];
                                                    row["Saldo"] = Math.Round((decimal)_lin.Rows[i]["Pris"] * (decimal)_lin.Rows[i]["Antal"] * _multiplikator, 2, MidpointRounding.AwayFromZero);
                                                    row["Moms"] = 0m;
                                                    _varepostLager.Rows.Add(row);
                                                    _varepostLager.AcceptChanges();
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // The message names the voucher number passed as
                                            // annex_no and the item number. The loop then goes on
                                            // with the next line.
                                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + annex_no + ", Varenummer (" + _lin.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                            _OK = false;
                                        }
                                    }
                                    else if(_VareType == LagerVareTyper.Handelsvarer)
                                    {
                                        try
                                        {
                                                // Same per-item stock collection as above. Starting
                                                // stock comes from the item record the first time
                                                // and later lines add onto it.
                                                if (tmp_tbl && (_Lagerkoden == Lagerkoder.fifo || _Lagerkoden == Lagerkoder.avance))
                                                {
                                                    bool _exists = false;
                                                    int _cnt = -1;
                                                    foreach (DataRow row in _varepostAfVarepost.Rows)
                                                    {
                                                        _cnt++;
                                                        if (row["VareNr"].ToString() == _lin.Rows[i]["VareNr"].ToString())
                                                        {
                                                            _exists = true;
                                                            break;
                                                        }
                                                    }
                                                    if (_exists && _cnt > -1)
                                                    {
                                                        _varepostAfVarepost.Rows[_cnt]["Beholdning"] = (decimal)_varepostAfVarepost.Rows[_cnt]["Beholdning"] + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        _varepostAfVarepost.Rows[_cnt]["Disponibelbeholdning"] = (decimal)_varepostAfVarepost.Rows[_cnt]["Disponibelbeholdning"] + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        _varepostAfVarepost.AcceptChanges();
                                                    }
                                                    else
                                                    {
                                                        decimal _beholdning = (decimal)_vare.Rows[0]["Beholdning"];
                                                        _beholdning = _beholdning + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                        decimal _disponibelbeholdning = 0;
                                                        if (!(_vare.Rows[0]["DisponibelBeholdning"] == DBNull.Value))
                                                        {
                                                            _disponibelbeholdning = (decimal)_vare.Rows[0]["DisponibelBeholdning"];
                                                        }
                                                        _disponibelbeholdning = _disponibelbeholdning + (decimal)_lin.Rows[i]["Antal"] * _multiplikator;

                                                        DataRow row = _varepostAfVarepost.NewRow();
                                                        row["VareNr"] = _lin.Rows[i]["VareNr"].ToString();
                                                        row["Beholdning"] = _beholdning;
                                                        row["Disponibelbeholdning"] = _disponibelbeholdning;
                                                        _varepostAfVarepost.Rows.Add(row);
                                                        _varepostAfVarepost.AcceptChanges();
                                                    }
                                                }

                                                // Unlike the branch above, this movement row is
                                                // built whether or not the temporary tables are
                                                // used. Movements are still written only in the
                                                // temporary-table posting path.
                                                DataRow row_ = _Varepost.NewRow();
                                                row_["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                row_["VareNr"] = _lin.Rows[i]["VareNr"].ToString();
                                                row_["Lager"] = _lin.Rows[i]["Lager"];
                                                row_["Dato"] = _Hvd.Rows[0]["BilagsDato"];
                                                if (_ialt >= 0)
                                                {
                                                    row_["LinieType"] = 1;
                                                }
                                                else
                                                {
                                                    row_["LinieType"] = 0;
                                                }
                                                row_["BilagsNr"] = _bilagsnr;
                                                row_["Tekst"] = "Købs " + _doc_type_txt + " " + _bilagsnr.ToString();
                                                row_["Antal"] = (decimal)_lin.Rows[i]["Antal"] * _multiplikator;
                                                // The same unchecked division as above. A zero
                                                // quantity throws into this branch's catch.
                                                row_["Kostpris"] = ((decimal)_lin.Rows[i]["Ialt"] / (decimal)_lin.Rows[i]["Antal"]);
                                                row_["SerieNrKode"] = _lin.Rows[i]["SnBnKode"];
                                                row_["BatchKode"] = _lin.Rows[i]["BatchNr"];
                                                row_["Dim"] = "";
                                                row_["Closed"] = false;
                                                row_["TransAkt"] = 0;
                                                _Varepost.Rows.Add(row_);
                                                _Varepost.AcceptChanges();

                                            ////Omsætning
                                            if (_lin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                            {
                                                DataRow row = _varepostOmsaetning.NewRow();
                                                row["KontoNr"] = _lin.Rows[i]["VaresalgsFinansNr"];
                                                row["Saldo"] = (decimal)_lin.Rows[i]["Ialt"] * _multiplikator;
                                                row["Moms"] = (decimal)_lin.Rows[i]["Moms"] * _multiplikator;
                                                _varepostOmsaetning.Rows.Add(row);
                                                _varepostOmsaetning.AcceptChanges();
                                            }
                                        }
                                        catch
                                        {
                                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + annex_no + ", Varenummer (" + _lin.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                            _OK = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing item is only logged when reading from the regular
                                    // tables. When reading from the temporary tables it is an
                                    // error that makes the booking fail.
                                    if (!tmp_tbl)
                                    {
                                        Log_files.write_line(_logfile, "Varenummer findes ikke: " + _lin.Rows[i]["VareNr"].ToString());
                                    }
                                    else
                                    {
                                        // With the temporary tables, an item number found zero
                                        // times or more than once both end here, because the
                                        // branch above needs exactly one match.
                                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + annex_no + ", Varenummer (" + _lin.Rows[i]["VareNr"].ToString() + ") findes ikke!", error_msg_sb);
                                        _OK = false;
                                    }
                                }
                            }
                            else if (_LineType == LineTypes.Finans) // finans
                            {
                                // Finance lines go straight into the journal with the line's
                                // VareNr used as the account number. Unlike item lines they are
                                // not summed per account.
                                try
                                {
                                    decimal _moms = 0;
                                    // VAT that cannot be parsed is taken as 0, which also leaves
                                    // the VAT code empty.
                                    decimal.TryParse(_lin.Rows[i]["Moms"].ToString(), out _moms);

                                    DataRow row = _Syskladde.NewRow();
                                    row["UserId"] = GlobalVar._CurrentUserId;
                                    row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    row["LineNo"] = loopCnt;
                                    // The voucher date is cast directly from the header, as are
                                    // the currency and rate further down. A DBNull in any of them
                                    // throws into the catch and marks this line as failed.
                                    row["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                                    row["BilagsNr"] = _bilagsnr;
                                    row["doc_type"] = _doc_type;
                                    row["DType"] = "Finans";
                                    row["DKontoNr"] = _lin.Rows[i]["VareNr"];
                                    row["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString();
                                    // A VAT code is set only when the line carries VAT. Lines
                                    // without VAT get an empty code.
                                    if (_moms != 0)
                                    { row["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString(); }
                                    else
                                    { row["MomsKode"] = ""; }
                                    row["Belob"] = (decimal)_lin.Rows[i]["Ialt"] * _multiplikator;
                                    row["MType"] = "";
                                    row["Mkonto"] = "";
                                    row["Dim"] = "";
                                    row["Moms"] = _moms;
                                    // Every journal row built in this method takes its currency
                                    // and exchange rate from the header, so all rows of the
                                    // voucher share them.
                                    row["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                                    row["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                                    _Syskladde.Rows.Add(row);
                                    _Syskladde.AcceptChanges();
                                    // Each journal row is inserted at the moment it is added, and
                                    // loopCnt serves as its LineNo. loopCnt must go up by one
                                    // after every added row so that line numbers stay unique
                                    // within this voucher.
                                    if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                                    loopCnt++;
                                }
                                catch
                                {
                                    // The message names the account number, which for finance
                                    // lines is the VareNr column.
                                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + annex_no + ", Kontonummer (" + _lin.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                    _OK = false;
                                }
                            }
                        }
                        catch
                        {
                            // int.Parse is used here rather than TryParse. A value that cannot be
                            // read throws out of this catch into the method's outer catch, which
                            // ends the whole booking.
                            int _lineType = int.Parse(_lin.Rows[i]["LinieType"].ToString());
                            // This message is appended directly with a double newline instead of
                            // going through AddErrorMessage.
                            error_msg_sb = error_msg_sb + "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde\n\n";
                            _OK = false;
                            _LineType = (LineTypes)0;
                            _LineType = (LineTypes)_lineType;
                            if (!is_test)
                            {
                                // The log line is written only outside test mode. It includes the
                                // line number and main item number so that the failing line can be
                                // found.
                                Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _lin.Rows[i]["BilagsNr"] + ", LinieType: " + _LineType + ", LinieNr: " + _lin.Rows[i]["LinieNr"] + ", VareNr: " + _lin.Rows[i]["VareNr"] + ", HovedVareNr: " + _lin.Rows[i]["HovedVareNr"] + "****");
                            }
                        }
                    }

                    // Account lines are added only when every invoice line was processed without
                    // error. A single failed line therefore leaves the journal with no sales,
                    // consumption, stock, discount, VAT or supplier lines.
                    if (_OK)
                    {
                        ////Omsætning
                        _varepostOmsaetning = resort(_varepostOmsaetning, "KontoNr", "ASC");
                        decimal _saldo = 0, _moms = 0;
                        string _KontoNr = "";
                        // For example, sorted rows 4000:100, 4000:50 and 4010:20 give one row of
                        // 150 on 4000, followed by one row of 20 on 4010. The second 4000 row is
                        // skipped because it matches _KontoNr.
                        foreach (DataRow row in _varepostOmsaetning.Rows)
                        {
                            _saldo = 0; _moms = 0;
                            // The initial empty _KontoNr cannot match any collected row, because
                            // only lines with a non-empty account number are collected.
                            if (row["KontoNr"].ToString() != _KontoNr)
                            {
                                if (!is_test) _runWaitForm.settext1("Tilføjer omsætning i systemkladden..", 100);
                                _KontoNr = row["KontoNr"].ToString();
                                // The inner loop sums over the whole table, not just the rows that
                                // follow. Each account still gets its full total exactly once
                                // because the outer check lets each run through only once.
                                foreach (DataRow row2 in _varepostOmsaetning.Rows)
                                {
                                    if (row2["KontoNr"].ToString() == _KontoNr)
                                    {
                                        _saldo = _saldo + (decimal)row2["Saldo"];
                                        _moms = _moms + (decimal)row2["Moms"];
                                    }
                                }
                                DataRow row_ = _Syskladde.NewRow();
                                row_["UserId"] = GlobalVar._CurrentUserId;
                                row_["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                row_["LineNo"] = loopCnt;
                                row_["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                                row_["BilagsNr"] = _bilagsnr;
                                row_["doc_type"] = _doc_type;
                                row_["DType"] = "Finans";
                                row_["DKontoNr"] = _KontoNr;
                                // The suffix marks the kind of row, for example "Faktura 1042
                                // Varekøb" for the sales accounts.
                                row_["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString() + " Varekøb";
                                // The VAT code is taken from the header only when the summed VAT
                                // for the account is non-zero.
                                if (_moms != 0)
                                { row_["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString(); }
                                else
                                { row_["MomsKode"] = "";}
                                row_["Belob"] = _saldo;
                                row_["MType"] = "";
                                row_["Mkonto"] = "";
                                row_["Dim"] = "";
                                row_["Moms"] = _moms;
                                row_["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                                row_["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(row_);
                                _Syskladde.AcceptChanges();
                                // Outside test mode each aggregated row is inserted at once. An
                                // exception later in this block reaches the outer catch with the
                                // rows inserted so far still in place.
                                if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                                loopCnt++;
                            }
                        }// foreach (DataRow row in _varepostOmsaetning.Rows)

                        ////Vareforbrug
                        _varepostForbrug = resort(_varepostForbrug, "KontoNr", "ASC");
                        _saldo = 0; _moms = 0;
                        _KontoNr = "";
                        // Consumption rows are summed per account in the same way as sales rows.
                        // Their amounts are negative because they were negated when collected.
                        foreach (DataRow row in _varepostForbrug.Rows)
                        {
                            _saldo = 0; _moms = 0;
                            if (row["KontoNr"].ToString() != _KontoNr)
                            {
                                if (!is_test) _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..", 100);
                                _KontoNr = row["KontoNr"].ToString();
                                foreach (DataRow row2 in _varepostForbrug.Rows)
                                {
                                    if (row2["KontoNr"].ToString() == _KontoNr)
                                    {
                                        _saldo = _saldo + (decimal)row2["Saldo"];
                                        _moms = _moms + (decimal)row2["Moms"];
                                    }
                                }
                                DataRow row_ = _Syskladde.NewRow();
                                row_["UserId"] = GlobalVar._CurrentUserId;
                                row_["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                row_["LineNo"] = loopCnt;
                                row_["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                                row_["BilagsNr"] = _bilagsnr;
                                row_["doc_type"] = _doc_type;
                                row_["DType"] = "Finans";
                                row_["DKontoNr"] = _KontoNr;
                                row_["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString() + " Varetilgang";
                                // Every consumption row carries Moms 0, so these rows always get
                                // an empty VAT code.
                                if (_moms != 0)
                                { row_["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString(); }
                                else
                                { row_["MomsKode"] = ""; }
                                row_["Belob"] = _saldo;
                                row_["MType"] = "";
                                row_["Mkonto"] = "";
                                row_["Dim"] = "";
                                row_["Moms"] = _moms;
                                row_["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                                row_["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(row_);
                                _Syskladde.AcceptChanges();
                                if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                                loopCnt++;
                            }
                        }// foreach (DataRow row in _varepostForbrug.Rows)

                        ////Lagerværdi
                        _varepostLager = resort(_varepostLager, "KontoNr", "ASC");
                        _saldo = 0; _moms = 0;
                        _KontoNr = "";
                        // Stock value rows are summed per account in the same way. Their amounts
                        // are positive and mirror the consumption rows.
                        foreach (DataRow row in _varepostLager.Rows)
                        {
                            _saldo = 0; _moms = 0;
                            if (row["KontoNr"].ToString() != _KontoNr)
                            {
                                if (!is_test) _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..", 100);
                                _KontoNr = row["KontoNr"].ToString();
                                foreach (DataRow row2 in _varepostLager.Rows)
                                {
                                    if (row2["KontoNr"].ToString() == _KontoNr)
                                    {
                                        _saldo = _saldo + (decimal)row2["Saldo"];
                                        _moms = _moms + (decimal)row2["Moms"];
                                    }
                                }
                                DataRow row_ = _Syskladde.NewRow();
                                row_["UserId"] = GlobalVar._CurrentUserId;
                                row_["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                row_["LineNo"] = loopCnt;
                                row_["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                                row_["BilagsNr"] = _bilagsnr;
                                row_["doc_type"] = _doc_type;
                                row_["DType"] = "Finans";
                                row_["DKontoNr"] = _KontoNr;
                                row_["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString() + " Lagerværdi";
                                // Stock value rows also carry Moms 0, so their VAT code is always
                                // empty as well.
                                if (_moms != 0)
                                { row_["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString(); }
                                else
                                { row_["MomsKode"] = ""; }
                                row_["Belob"] = _saldo;
                                row_["MType"] = "";
                                row_["Mkonto"] = "";
                                row_["Dim"] = "";
                                row_["Moms"] = _moms;
                                row_["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                                row_["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(row_);
                                _Syskladde.AcceptChanges();
                                if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                                loopCnt++;
                            }
                        }

                        ////Slutrabat
                        if ((decimal)_Hvd.Rows[0]["BundRabatPct"] != 0)
                        {
                            if (!is_test) _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..", 100);
                            // An empty discount account setting falls back to the error account,
                            // which cannot be empty here because of the check at the top.
                            string _BundRabatKonto = Faste.GetBundRabatKobKonto();
                            if (_BundRabatKonto == "")
                            {
                                _BundRabatKonto = _fejlKonto;
                            }

                            DataRow row = _Syskladde.NewRow();
                            row["UserId"] = GlobalVar._CurrentUserId;
                            row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            row["LineNo"] = loopCnt;
                            row["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                            row["BilagsNr"] = _bilagsnr;
                            row["doc_type"] = _doc_type;
                            row["DType"] = "Finans";
                            row["DKontoNr"] = _BundRabatKonto;
                            row["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString() + " Slutrabat";
                            // The discount row never carries a VAT code or a VAT amount.
                            row["MomsKode"] = "";
                            // The discount amount is the subtotal minus the taxable amount,
                            // negated. For example, subtotal 1000 and taxable 900 give a line of
                            // -100.
                            row["Belob"] = ((decimal)_Hvd.Rows[0]["Subtotal"] - (decimal)_Hvd.Rows[0]["Momspligtigt"]) * -1 * _multiplikator;
                            row["MType"] = "";
                            row["Mkonto"] = "";
                            row["Dim"] = "";
                            row["Moms"] = 0m;
                            row["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                            row["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(row);
                            _Syskladde.AcceptChanges();
                            if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                            loopCnt++;
                        }

                        ////Moms
                        if ((decimal)_Hvd.Rows[0]["Moms"] != 0)
                        {
                            _hasMoms = true;
                            if (!is_test) _runWaitForm.settext1("Tilføjer moms i systemkladden..", 100);
                            _Moms.Clear();
                            // The VAT account is looked up by the header's standard VAT account
                            // number and currency. Convert.ToInt32 throws on a DBNull or
                            // non-numeric value, and an empty result makes the Rows[0] read below
                            // throw. Both go to the outer catch, which fails the whole booking.
                            _Moms = DBMomskontiFunc.GetMoms(Convert.ToInt32(_Hvd.Rows[0]["StdMomsKtoNr"]), _Hvd.Rows[0]["Valuta"].ToString());

                            DataRow row = _Syskladde.NewRow();
                            row["UserId"] = GlobalVar._CurrentUserId;
                            row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            row["LineNo"] = loopCnt;
                            row["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                            row["BilagsNr"] = _bilagsnr;
                            row["doc_type"] = _doc_type;
                            row["DType"] = "Finans";
                            // The incoming VAT account of the first returned row is used.
                            row["DKontoNr"] = _Moms.Rows[0]["IndgåendeFinansNr"];
                            row["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString() + " Moms";
                            row["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString();
                            // For example, header VAT 250 gives a row of +250 on that account,
                            // with the row's own Moms column left at 0.
                            row["Belob"] = (decimal)_Hvd.Rows[0]["Moms"] * _multiplikator;
                            row["MType"] = "";
                            row["Mkonto"] = "";
                            row["Dim"] = "";
                            row["Moms"] = 0m;
                            row["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                            row["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(row);
                            _Syskladde.AcceptChanges();
                            if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                            loopCnt++;
                        }

                        ////køber
                        if (_Hvd.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            if (!is_test) _runWaitForm.settext1("Tilføjer kreditorpost i systemkladden..", 100);

                            DataRow row = _Syskladde.NewRow();
                            row["UserId"] = GlobalVar._CurrentUserId;
                            row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            row["LineNo"] = loopCnt;
                            row["Dato"] = (DateTime)_Hvd.Rows[0]["BilagsDato"];
                            row["BilagsNr"] = _bilagsnr;
                            row["doc_type"] = _doc_type;
                            row["DType"] = "Kreditor";
                            row["DKontoNr"] = _Hvd.Rows[0]["FakKundeNr"];
                            row["Tekst"] = _doc_type_txt + " " + _bilagsnr.ToString();
                            row["MomsKode"] = _Hvd.Rows[0]["MomsKode"].ToString();
                            // For example, a header total of 1250 with VAT 250 gives Belob -1250
                            // and Moms -250 on the supplier.
                            row["Belob"] = ((decimal)_Hvd.Rows[0]["Ialt"] * -1) * _multiplikator;
                            row["MType"] = "";
                            row["Mkonto"] = "";
                            row["Dim"] = "";
                            row["Moms"] = ((decimal)_Hvd.Rows[0]["Moms"] * -1) * _multiplikator;
                            row["Valuta"] = (string)_Hvd.Rows[0]["Valuta"];
                            row["Kurs"] = (decimal)_Hvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(row);
                            _Syskladde.AcceptChanges();
                            if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Syskladde, loopCnt, 0, false);
                            loopCnt++;
                        }
                    }// if (_OK)
                    // In test mode nothing below runs. The result reflects only whether the
                    // journal could be built, and _Syskladde holds the lines for the caller to
                    // inspect.
                    if (!is_test)
                    {
                        // Outside test mode the wait form is closed before posting, whatever the
                        // outcome of the line loop.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        // Returning here skips posting. Journal rows already inserted are not
                        // deleted on this path.
                        if (!_OK) return false;

                        // _externalDocNo is passed to both posting methods.
                        string _externalDocNo = "";
                        try
                        {
                            // A missing or unreadable external document number is passed on as an
                            // empty string.
                            _externalDocNo = _Hvd.Rows[0]["KreBilagsNr"].ToString();
                        }
                        catch
                        { _externalDocNo = ""; }

                        if (!tmp_tbl)
                        {
                            // Regular-table bookings are only posted to the ledger. They write no
                            // stock movements, stock levels or cost prices, and do not move the
                            // invoice. The system journal is deleted whether or not posting
                            // succeeds.
                            if (BogførSystemKladde_0106("L", (DateTime)_Hvd.Rows[0]["ForfaldsDato"], 0, out _trans_admin, out _trans_admin_guid, _hasMoms, _externalDocNo))// Bogfør på finanskontorne
                                _OK = true;
                            else
                                _OK = false;
                            DBSysKladdeFunc.DeleteSysKladde();
                        }
                        else
                        {
                            // When this master-login message applies, the journal's current
                            // balance is added to the messages before posting.
                            if (Landaro.Utilities.MasterLiginInfo.MasterLoginInfoMessage("BogførKøbsFaktura_LANDARO"))
                            {
                                // The balance is read from the journal before posting, so it
                                // reflects the rows inserted above.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Systemkladde balance: " + DBSysKladdeFunc.ReturnSysKladdeInBlance(), error_msg_sb);
                                _OK = true;
                            }
                            // The three steps below run only after a successful posting. These are
                            // writing stock movements, updating stock levels, and for the
                            // temporary tables updating cost prices and moving the invoice. If
                            // posting fails, stock is left untouched and the message reports the
                            // imbalance.
                            if (BogførSystemKladde("L", (DateTime)_Hvd.Rows[0]["ForfaldsDato"], 0, out _trans_admin, out _trans_admin_guid, _hasMoms, _externalDocNo, _bilagsnr))// Bogfør på finanskontorne
                            {
                                if (_Varepost.Rows.Count > 0)
                                {
                                    for (int i = 0; i < _Varepost.Rows.Count; i++)
                                    {
                                        // Each movement is stamped with the posting transaction
                                        // before it is inserted, which links stock history to the
                                        // ledger entry. That is why movements are written only
                                        // after posting.
                                        _Varepost.Rows[i]["TransAkt"] = _trans_admin;
                                        _Varepost.AcceptChanges();
                                        if (!is_test) lineNo = DbFunctionsAll.DoInsert(_Varepost, i, 1, true);
                                    }
                                }

                                ////Update Beholdning
                                if(_varepostAfVarepost.Rows.Count > 0)
                                {
                                    // Each item has one row in this table, so its stock is written
                                    // once even when several lines named it.
                                    for (int i = 0; i < _varepostAfVarepost.Rows.Count; i++)
                                    {
                                        // The values written here are the full new on-hand figures
                                        // collected earlier, stock plus line quantities, not
                                        // increments.
                                        UpdateBeholdning(_varepostAfVarepost.Rows[i]["VareNr"].ToString(), (decimal)_varepostAfVarepost.Rows[i]["Beholdning"]);
                                        // Available stock is written by a separate call right
                                        // after on-hand stock for the same item.
                                        UpdateDisponibelBeholdning(_varepostAfVarepost.Rows[i]["VareNr"].ToString(), (decimal)_varepostAfVarepost.Rows[i]["Disponibelbeholdning"]);
                                    }
                                }

                                if (tmp_tbl)
                                {
                                    ////Update KostPris
                                    if (costPriceUpdate)
                                    {
                                        if (_varepostAfKostpris.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < _varepostAfKostpris.Rows.Count; i++)
                                            {
                                                UpdateKostPris(_varepostAfKostpris.Rows[i]["VareNr"].ToString(), (decimal)_varepostAfKostpris.Rows[i]["KostPris"], (decimal)_varepostAfKostpris.Rows[i]["KostPrisOld"]);
                                            }
                                        }
                                    }
                                }

                                // On this path the journal is deleted only after a successful
                                // posting. When posting fails, the journal is left as it is.
                                DBSysKladdeFunc.DeleteSysKladde();
                                // The invoice is copied to the booked archive before the temporary
                                // record is deleted. New_hvd_id receives the archive id.
                                New_hvd_id = MoveToBooked_Purch_Enclosure(_Hvd, _lin, _bilagsnr, _trans_admin, _trans_admin_guid);
                                // The temporary record is deleted by the caller's _hvd_id, and
                                // only after MoveToBooked_Purch_Enclosure has returned.
                                DBPurchFunc.DeletePurch_TMP(_hvd_id);
                                _OK = true;
                            }
                            else
                            {
                                // On this path New_hvd_id keeps the caller's value.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Kladde er i ubalance med " + Landaro.DAL.DBSysKladdeFunc.ReturnSysKladdeInBlance() + " !!", error_msg_sb);
                                _OK = false;
                            }
                        }// if (!tmp_tbl)
                    }
                }
                else
                {
                    // Regular-table runs only log which of the three conditions failed, each shown
                    // as True or False.
                    if (!tmp_tbl)
                    {
                        Log_files.write_line(_logfile, "BilagsNr: " + annex_no + ", (_lin.Rows.Count > 0) = " + (_lin.Rows.Count > 0).ToString() + "&& (_Hvd.Rows.Count == 1) = " + (_Hvd.Rows.Count == 1).ToString() + "&& (_fejlKonto != \"\") = " + (_fejlKonto != "").ToString());
                    }
                    else
                    {
                        // Each failing condition adds its own message. A header count above one
                        // fails the check but adds no header message.
                        if (_lin.Rows.Count == 0) error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                        if (_Hvd.Rows.Count == 0) error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/mangler i fakturahoved", error_msg_sb);
                        if (_fejlKonto == "") error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejlkonto mangler i fastekonti opsætning!", error_msg_sb);
                    }
                    // This runs in test mode too, on the form created at the top that was never
                    // shown.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _OK = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception not caught inside the line loop ends here with its message
                // appended. Examples are a failed VAT lookup or a cast on a header field while the
                // account rows are built.
                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres!" + ex.Message, error_msg_sb);
                // The wait form is disposed only outside test mode, and it is not closed first on
                // this path.
                if (!is_test) _runWaitForm.Dispose();
                _OK = false;
            }
            // True only when every line was collected and, outside test mode, the posting and the
            // steps after it completed.
            return _OK;
        }
    }
}
