/*
 * Builds and keeps up one POS receipt held in the form's shared DataSet _dsPos. MakeNewBon loads
 * the PosKart, PosLine and PosPayLine tables for _guidId, links them by their Id column and binds
 * the grid through chained BindingSources. MakePayKart then adds and saves the header row.
 * InsertNewItem checks the entry fields and either merges a repeated item into an existing line or
 * adds a new line, while UpdateFormTotal refreshes the on-screen total. UpdatePayKart and
 * UpdatePayKartAll recompute the header sums from the line and payment tables and save them, and
 * UpdatePayKartAll also stamps every payment line; SelectVare and SendDisplayText feed the item
 * number in from the display box.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using ToolLib;
using Log_files = Landaro.Utilities.Log_files;

#endregion

namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister
    {
        private void MakeNewBon(SqlDataAdapter da)
        {
            // A new DataSet is created on each call, so relations and bindings from an earlier
            // receipt are dropped and rebuilt below; the tables must be added before the relations
            // are created, because the relations look them up by name.
            _dsPos = new DataSet();

            _dtPosKart = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
            _dtPosLines = db_pos_func.GetPosLineForId(_guidId.ToString(), da);
            _dtPosPayLines = db_pos_func.get_pos_pay_line_for_id(_guidId.ToString(), da);

            // The park tables get the same columns as the live tables but start with no rows, and
            // they are not added to _dsPos, so rows placed in them do not appear in the grid or
            // take part in the relations.
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();

            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();


            // The relation code below indexes Tables by name, so the three tables returned above
            // must be named PosKart, PosLine and PosPayLine; otherwise the indexer yields null and
            // the Columns access throws.
            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);

            // The final false means no constraints are created, so a line whose Id has no matching
            // header is still accepted; lines loaded for _guidId share the header's Id and so
            // appear as its children.
            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine",
                _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);

            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);


            // Payment lines are related to PosLine rows by the same Id column, so the child view
            // of a line row lists the payment rows that share the receipt's Id.
            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine",
                _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);

            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);

            // The BindingSources are chained through relation names: _bsPosLines follows the
            // current PosKart row and _bsPosPayLines follows the current PosLine row, so each
            // DataMember must name a relation that exists on the source set just before it.
            _bsPosKart.DataSource = _dsPos;
            _bsPosKart.DataMember = "PosKart";

            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";

            _bsPosPayLines.DataSource = _bsPosLines;
            _bsPosPayLines.DataMember = "Rel_PosLine_PosPayLine";

            // Because the grid is bound to the line BindingSource, rows added to the PosLine table
            // appear in GridItems; InsertNewItem relies on this when it reads the last row's
            // LineNumber and activates the newest row.
            GridItems.SetDataBinding(_bsPosLines, "");
        }


        private void MakePayKart()
        {
            try
            {
                // Creates the header row that UpdatePayKart and UpdatePayKartAll later edit
                // through Rows[0]; MakeNewBon must have run first so that the PosKart table exists
                // in _dsPos.
                var dr2 = _dsPos.Tables["PosKart"].NewRow();

                dr2["Company"] = GlobalVar.ActiveId;
                dr2["Id"] = _guidId.ToString();
                // A BonNo of 0 and a null BonDate mark the header as not yet numbered;
                // UpdatePayKart sets a date only when it receives a number above 0.
                dr2["BonNo"] = 0;
                dr2["BonDate"] = DBNull.Value;
                dr2["AmountTotal"] = 0;
                dr2["AmountVat"] = 0;
                dr2["Amount"] = 0;
                dr2["UserName"] = EmployeeNamePOS;
                dr2["KasseNo"] = CashRegister;
                dr2["UserPosId"] = EmployeeIdPOS;

                _dsPos.Tables["PosKart"].Rows.Add(dr2);
                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id");
            }
            catch (Exception e)
            {
                // A failure is logged with the current time turned into a file-name-style string,
                // where slashes and spaces become underscores and colons are removed (a time of
                // 14:30:05 becomes 143005); the exception is not rethrown, so the caller is not
                // told the header was not saved.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs MakePayKart (#row)", e, "");
            }
        }


        private bool InsertNewItem()
        {
            // returner becomes true only when a line is merged or inserted; every failed check and
            // any caught exception leave it false.
            var returner = false;

            try
            {
                // telya gates each later step: once a check fails it is set false and the
                // remaining checks and the insert are skipped, so only the first failing check
                // shows a warning.
                var telya = true;
                var _noInsert = true;

                var _pris = 0.00m;
                // If the value does not parse, TryParse sets _pris to 0, which then falls into the
                // zero-price check below.
                decimal.TryParse(tbPris.Value.ToString(), out _pris);

                var _antal = 0.00m;
                decimal.TryParse(tbAntal.Value.ToString(), out _antal);

                // The absolute quantity is used for the zero and maximum checks, so a negative
                // quantity is limited the same way as a positive one; for example, -3 is checked
                // as 3.
                var _antalAbs = 0.00m;
                if (_antal < 0.00m)
                    _antalAbs = _antal * -1;
                else
                    _antalAbs = _antal;

                var _varenummer = tbVareNo.Text;

                if (string.IsNullOrEmpty(_varenummer))
                {
                    telya = false;
                    returner = false;
                    tbDisplay.Focus();
                    tbDisplay.SelectAll();
                    LandaroMessageBox.Show("Varenummer skal være udfyldt" + Environment.NewLine + "Scan en vare eller tryk F5 for at vælge en vare",
                        "Advarsel: Varenummer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The product lookup only confirms that the item number exists; its result
                    // table is not read further, and the price, description and product data used
                    // later come from the form fields and _dtVare.
                    using (var oConn = new db_conn(Name))
                    {
                        var _dtProducts = new DataTable();
                        _dtProducts = db_products_func.get_product_by_product_no(_varenummer, true, oConn.da);

                        if (_dtProducts.Rows.Count == 0)
                        {
                            telya = false;
                            returner = false;
                            tbDisplay.Focus();
                            tbDisplay.SelectAll();
                            LandaroMessageBox.Show("Vare med varenummer '" + _varenummer + "' findes ikke." + Environment.NewLine +
                                                "Opret varen i produktkartoteket og prøv igen",
                                "Advarsel: Vare mangler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                if (telya && _antalAbs == 0.00m)
                {
                    telya = false;
                    returner = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    LandaroMessageBox.Show("Antal skal være <> 0,00." + '\n' +
                                        "Angiv en antal" +
                                        Environment.NewLine + "Antal på alle salgslinjer skal være angivet i (+) eller (-) tal",
                        "Advarsel: Ulovlig antal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // _maxQ starts at 1.00, but TryParse overwrites it with 0 when QuantityMax does
                // not parse; the limit applies only when QuantityCheckOut parses as true. For
                // example, QuantityMax 50 with the check on rejects a quantity of -60, because its
                // absolute value 60 exceeds 50.
                var _maxQ = 1.00m;
                decimal.TryParse(Convert.ToString(_PosSettings.QuantityMax), out _maxQ);

                var _maxQjn = false;
                bool.TryParse(Convert.ToString(_PosSettings.QuantityCheckOut), out _maxQjn);

                if (telya && _antalAbs > _maxQ && _maxQjn)
                {
                    telya = false;
                    returner = false;
                    tbAntal.Focus();
                    tbAntal.SelectAll();
                    LandaroMessageBox.Show("Antal må ikke overstige " + _maxQ.ToString("#,##0.00") + Environment.NewLine +
                                        "Se evt. Dallelix/Opsætning/Dallelix/Max. antal pr. salgslinje",
                        "Advarsel: Ulovlig antal", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                // Prices follow the same pattern, but the maximum is tested against the signed
                // price, so a negative price never exceeds it.
                var _maxPris = 1.00m;
                decimal.TryParse(Convert.ToString(_PosSettings.MaxSalesPrice), out _maxPris);

                var _maxPrisjn = false;
                bool.TryParse(Convert.ToString(_PosSettings.SalesPriceCheckOut), out _maxPrisjn);

                if (telya && _pris > _maxPris && _maxPrisjn)
                {
                    telya = false;
                    returner = false;
                    tbPris.Focus();
                    tbPris.SelectAll();
                    LandaroMessageBox.Show("Salgspris må ikke overstige " + _maxPris.ToString("#,##0.00") + Environment.NewLine +
                                        "Se evt. Dallelix/Opsætning/Dallelix/Max. salgspris pr. varenr.",
                        "Advarsel: Ulovlig salgspris", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // A zero price is allowed only for the single item number held in
                // AllowSalesPriceZero, and only as the first line of the receipt; any other
                // zero-price entry, or that item once lines already exist, is rejected.
                if (telya && _pris == 0.00m)
                {
                    if (tbVareNo.Text != _PosSettings.AllowSalesPriceZero || _dsPos.Tables["PosLine"].Rows.Count > 0)
                    {
                        telya = false;
                        returner = false;
                        tbPris.Focus();
                        tbPris.SelectAll();
                        LandaroMessageBox.Show("Salgspris på denne vare vare skal være > 0,00." + '\n' +
                                            "Angiv en salgspris" +
                                            Environment.NewLine + "Se evt. Dallelix/Opsætning/Dallelix/Varenr. 0,00 i salgspris",
                            "Advarsel: Ulovlig salgspris", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }


                if (telya)
                {
                    // _LinieNummer stays 0 for the first line; otherwise it is the last grid row's
                    // LineNumber plus one, so a last row of 4 gives 5, and a cell that does not
                    // parse leaves 0, giving 1.
                    var _LinieNummer = 0;
                    if (GridItems.Rows.Count > 0 && telya)
                    {
                        // _TestRun only adds diagnostic message boxes and does not change the
                        // result.
                        if (_TestRun)
                            LandaroMessageBox.Show("Sidst brugte linjenummer: " +
                                                GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value);

                        var s0 = GridItems.Rows[GridItems.Rows.Count - 1].Cells["LineNumber"].Value.ToString();

                        int.TryParse(s0, out _LinieNummer);

                        _LinieNummer++;


                        if (_TestRun)
                            LandaroMessageBox.Show("Linenummer: " + s0 + " næstenummer: " + _LinieNummer);

                        // When _AfterCalcSameItem is on and _dtVare holds product data, an
                        // existing line with the same item number is updated instead of a new one
                        // being added. This branch sits inside the grid row-count test, so the
                        // first line of a receipt is always inserted, and the break changes only
                        // the first matching line.
                        if (_AfterCalcSameItem && _dtVare.Rows.Count > 0)
                        {
                            foreach (DataRow _drOld in _dsPos.Tables["PosLine"].Rows)
                                if (_drOld["ItemNumber"].ToString() == tbVareNo.Text)
                                {
                                    var i = _dsPos.Tables["PosLine"].Rows.IndexOf(_drOld);

                                    var _qGammel = 0.00m;
                                    decimal.TryParse(_dsPos.Tables["PosLine"].Rows[i]["ItemQuantity"].ToString(), out _qGammel);

                                    var _qNy = 0.00m;
                                    decimal.TryParse(tbAntal.Value.ToString(), out _qNy);

                                    // The unit price is recomputed from the product's StdSalg
                                    // rather than taken from tbPris; when _vareInklMoms is false
                                    // it is multiplied by 1.25 and rounded to two decimals, so
                                    // 80.00 becomes 100.00.
                                    var _salgspris1 = 0.00m;
                                    decimal.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out _salgspris1);

                                    if (!_vareInklMoms)
                                        _salgspris1 = Math.Round(Convert.ToDecimal(_salgspris1) * 1.25m, 2, MidpointRounding.AwayFromZero);


                                    // The stored quantity becomes the old plus the new quantity,
                                    // so 2 on the line and 3 entered give 5; the discount lookup
                                    // and line amount below use that combined quantity through
                                    // _foTyper.
                                    _dsPos.Tables["PosLine"].Rows[i]["ItemQuantity"] = _qGammel + _qNy;

                                    //2016-11-15 - rabatjob

                                    var _upRab = 0.00m;
                                    var _upRabPro = 0.00m;
                                    var _profaktor = 0.00m;

                                    var _foTyper = _qGammel + _qNy;
                                    var _maxVerdi = 0.00m;

                                    // Customer price discounts apply only when the licence allows
                                    // them, _UsePriceDiscount is on and group-only mode is off;
                                    // the lookup fills _upRab, _upRabPro and _profaktor for the
                                    // item, debtor _debitorToFak, combined quantity and standard
                                    // currency.
                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount &&
                                        _dtVare.Rows.Count >= 1 && _UsePriceDiscountGroupOnly == false)
                                    {
                                        _upRab = 0.00m;
                                        _upRabPro = 0.00m;
                                        _profaktor = 0.00m;
                                        _foTyper = _qGammel + _qNy;
                                        _maxVerdi = _salgspris1;

                                        using (var oConn = new db_conn(Name))
                                        {
                                            ItemCustDiscount.GetFromDiscount(_dsPos.Tables["PosLine"].Rows[i]["ItemNumber"].ToString(), _debitorToFak, _foTyper,
                                                GlobalVar.ActiveStdValuta, ref _upRab, ref _upRabPro, ref _profaktor, oConn.da);
                                        }

                                        // A positive _upRabPro with _calc_discount_to_procent set
                                        // is turned into an extra percentage on top of _profaktor,
                                        // so a price of 100 with _upRabPro 10 adds 10 percent;
                                        // otherwise it is subtracted from the unit price directly.
                                        if (_upRabPro != 0.00m && _maxVerdi > 0.00m)
                                        {
                                            if (_maxVerdi > _maxVerdi - _upRabPro && _calc_discount_to_procent)
                                            {
                                                var _pro2 = _upRabPro / _maxVerdi * 100;
                                                _profaktor = _profaktor + _pro2;
                                            }
                                            else
                                            {
                                                _salgspris1 = _maxVerdi - _upRabPro;
                                            }
                                        }

                                        // A non-zero _upRab acts as a target price: when it is
                                        // below the unit price and _calc_discount_to_procent is
                                        // set, the gap is added as a percentage, so a price of 100
                                        // with _upRab 80 adds 20 percent; otherwise _upRab
                                        // replaces the unit price.
                                        if (_upRab != 0.00m)
                                        {
                                            if (_upRab < _maxVerdi && _calc_discount_to_procent)
                                            {
                                                var _pro = (_maxVerdi - _upRab) / _maxVerdi * 100;
                                                _profaktor = _profaktor + _pro;
                                            }
                                            else
                                            {
                                                _salgspris1 = _upRab;
                                            }
                                        }
                                    }
                                    
                                    //2016-11-15 - rabatjob

                                    try
                                    {
                                        // The line amount is quantity times unit price, rounded
                                        // away from zero to two decimals and then reduced by
                                        // _profaktor percent; for example, 5 × 100.00 = 500.00,
                                        // and with 20 percent the discount is 100.00 and the
                                        // amount 400.00. An exception here is caught with no
                                        // action, leaving the columns that were already set.
                                        var _linieBelob = 0.00m;
                                        var _lineRabat = 0.00m;

                                        _linieBelob = Math.Round(_foTyper * _salgspris1, 2, MidpointRounding.AwayFromZero);

                                        if (_profaktor > decimal.Zero)
                                        {
                                            _lineRabat = Math.Round(_linieBelob / 100 * _profaktor, 2, MidpointRounding.AwayFromZero);
                                            _linieBelob = Math.Round(_linieBelob - _lineRabat, 2, MidpointRounding.AwayFromZero);
                                        }

                                        _dsPos.Tables["PosLine"].Rows[i]["ItemPrice"] = _salgspris1;
                                        _dsPos.Tables["PosLine"].Rows[i]["ItemDicountProcent"] = _profaktor;
                                        _dsPos.Tables["PosLine"].Rows[i]["ItemDicountAmount"] = _lineRabat;
                                        _dsPos.Tables["PosLine"].Rows[i]["ItemAmount"] = _linieBelob;
                                        _dsPos.Tables["PosLine"].Rows[i]["ItemAmountVal"] = _linieBelob;
                                    }
                                    catch
                                    {
                                    }


                                    // EndEdit commits pending edits before the table's changes are
                                    // accepted; DoUpdate is then given the row index i and the key
                                    // list Id, LineNumber and Company for the merged line.
                                    _bsPosLines.EndEdit();

                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                    DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], i, 0, false, "Id|LineNumber|Company");

                                    // Setting _noInsert false skips the insert branch below, and
                                    // break leaves the loop after the first matching line.
                                    _noInsert = false;
                                    returner = true;
                                    break;
                                }
                        }
                    }


                    if (_noInsert && telya)
                    {
                        // A positive price inserts a line built from the entry fields, so
                        // tbTotalBelob and the discount boxes must already hold their computed
                        // values; a negative price matches neither branch, so nothing is inserted
                        // and returner stays false.
                        if (_pris > 0.00m)
                        {
                            var dr1 = _dsPos.Tables["PosLine"].NewRow();

                            dr1["Company"] = GlobalVar.ActiveId;
                            dr1["Id"] = _guidId.ToString();
                            dr1["LineNumber"] = _LinieNummer;
                            dr1["ItemNumber"] = tbVareNo.Text;
                            dr1["ItemDesc"] = tbBeskrivelse.Text;
                            dr1["ItemQuantity"] = tbAntal.Value;
                            dr1["ItemPrice"] = tbPris.Value;
                            dr1["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr1["ItemDicountAmount"] = tbRabatBelob.Value;
                            dr1["ItemAmount"] = tbTotalBelob.Value;
                            dr1["Valuta"] = GlobalVar.ActiveStdValuta;
                            // ValutaKurs is fixed at 100.00 and ItemAmountVal copies ItemAmount,
                            // with Valuta set to GlobalVar.ActiveStdValuta.
                            dr1["ValutaKurs"] = 100.00;
                            dr1["ItemAmountVal"] = tbTotalBelob.Value;
                            dr1["DiscountUsed"] = true;

                            if (_dtVare.Rows.Count > 0)
                            {
                                var _r1 = 0.00m;
                                decimal.TryParse(_dtVare.Rows[0]["StdKost"].ToString(), out _r1);
                                dr1["ItemCostPrice"] = _r1;

                                var _s1 = 0;
                                int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out _s1);

                                dr1["ItemVatCode"] = _s1;

                                var _startRi = 0;
                                int.TryParse(_dtVare.Rows[0]["DiscountGroupId"].ToString(), out _startRi);

                                // An item with a discount group gets its group id and DiscountUsed
                                // false; without one, DiscountGroupId is null and DiscountUsed
                                // true. A group id that does not parse counts as 0, which means no
                                // group.
                                if (_startRi != 0)
                                {
                                    dr1["DiscountGroupId"] = _startRi;
                                    dr1["DiscountUsed"] = false;
                                }
                                else
                                {
                                    dr1["DiscountGroupId"] = DBNull.Value;
                                    dr1["DiscountUsed"] = true;
                                }

                                // Only VAT code 2 turns CalcMoms off, while 0, 1 and any other
                                // code keep it on; the header updates sum ItemAmount only over
                                // CalcMoms=1 lines, so this choice decides which lines count
                                // toward Amount and AmountVat.
                                switch (_s1)
                                {
                                    case 0:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 1:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 2:
                                        dr1["CalcMoms"] = false;
                                        break;
                                    default:
                                        dr1["CalcMoms"] = true;
                                        break;
                                }
                            }


                            // The row is added to the table first so the bound grid gains it, and
                            // the grid's last row is then activated and selected before the save
                            // is called with key column Id.
                            _dsPos.Tables["PosLine"].Rows.Add(dr1);
                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                            // AllowZero is reset here and set true only by the zero-price branch
                            // below.
                            AllowZero = false;
                            returner = true;
                        }
                        else if (_pris == 0.00m &&
                                 tbVareNo.Text == _PosSettings.AllowSalesPriceZero &&
                                 _dsPos.Tables["PosLine"].Rows.Count == 0)
                        {
                            // This branch is reached only for the AllowSalesPriceZero item as the
                            // first line. It stores a cost price of 0 and no discount group, and
                            // after saving it disables buF3 and sets AllowZero.
                            var dr1 = _dsPos.Tables["PosLine"].NewRow();

                            dr1["Company"] = GlobalVar.ActiveId;
                            dr1["Id"] = _guidId.ToString();
                            dr1["LineNumber"] = _LinieNummer;
                            dr1["ItemNumber"] = tbVareNo.Text;
                            dr1["ItemDesc"] = tbBeskrivelse.Text;
                            dr1["ItemQuantity"] = tbAntal.Value;
                            dr1["ItemPrice"] = tbPris.Value;
                            dr1["ItemDicountProcent"] = tbRabatProcent.Value;
                            dr1["ItemDicountAmount"] = tbRabatBelob.Value;
                            dr1["ItemAmount"] = tbTotalBelob.Value;
                            dr1["Valuta"] = GlobalVar.ActiveStdValuta;
                            dr1["ValutaKurs"] = 100.00;
                            dr1["ItemAmountVal"] = tbTotalBelob.Value;
                            dr1["DiscountUsed"] = true;

                            if (_dtVare.Rows.Count > 0)
                            {
                                var _r1 = 0.00m;
                                dr1["ItemCostPrice"] = _r1;

                                var _s1 = 0;
                                int.TryParse(_dtVare.Rows[0]["Salgsmomskode"].ToString(), out _s1);

                                dr1["ItemVatCode"] = _s1;

                                dr1["DiscountGroupId"] = DBNull.Value;


                                switch (_s1)
                                {
                                    case 0:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 1:
                                        dr1["CalcMoms"] = true;
                                        break;
                                    case 2:
                                        dr1["CalcMoms"] = false;
                                        break;
                                    default:
                                        dr1["CalcMoms"] = true;
                                        break;
                                }
                            }


                            _dsPos.Tables["PosLine"].Rows.Add(dr1);
                            GridItems.Rows[GridItems.Rows.Count - 1].Activate();
                            GridItems.Rows[GridItems.Rows.Count - 1].Selected = true;

                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosLines, _dsPos, "PosLine", 0, false, "Id");
                            buF3.Enabled = false;
                            AllowZero = true;
                            returner = true;
                        }
                    }


                    // _dtVare is emptied only after a successful merge or insert, so a later entry
                    // cannot merge against it or read StdKost from it until it is filled again;
                    // after a failed check it keeps its rows.
                    if (returner)
                        _dtVare.Rows.Clear();
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the same timestamp format as MakePayKart and then
                // swallowed, so the method returns whatever returner held when the exception
                // occurred.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs InsertNewItem (#newrow)", e, "");
            }

            return returner;
        }

        private void ClearItem()
        {
            // Puts the entry fields back into a new-item state: quantity 1, every amount 0, an
            // empty item number and focus on tbDisplay.
            _fieldFocus = 1;
            tbDisplay.Text = "";
            tbVareNo.Text = "";
            tbBeskrivelse.Text = "";
            tbAntal.Value = 1;
            tbPris.Value = 0;
            tbRabatProcent.Value = 0;
            tbRabatBelob.Value = 0;
            tbTotalBelob.Value = 0;
            tbDisplay.Focus();
        }

        private void UpdateFormTotal()
        {
            // tbTotalBelobSalg shows the sum of ItemAmount over all PosLine rows, converted from
            // decimal to double by way of a string.
            var _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
            var _sumLinesPayed = datatable_tools.SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
            _ = datatable_tools.SumCollunmInDataTable("ItemQuantity", _dsPos.Tables["PosLine"]);

            tbTotalBelobSalg.Value = Convert.ToDouble(Convert.ToString(_sumLines));
        }

        private void UpdatePayKart(int _bonNumber)
        {
            try
            {
                // Edits the header row Rows[0] created by MakePayKart; if there is no header row
                // this throws and the error is only logged. A bon number of 0 or less clears
                // BonDate, and any positive number stamps the current time.
                _dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;

                if (_bonNumber > 0) _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                var _sumLinesPayed = 0.00m;
                var _totalPayedRounded = 0.00m;
                var _sumLines = 0.00m;
                var _sumVatNeg = 0.00m;
                var _sumSalePrice = 0.00m;
                var _sumVatNegVat = 0.00m;

                // _sumLines covers every line amount, the next two sums come from the PosPayLine
                // table, and _sumVatNeg covers only the lines with CalcMoms=1.
                _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
                _sumLinesPayed = datatable_tools.SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
                _totalPayedRounded = datatable_tools.SumCollunmInDataTable("AmountRounded", _dsPos.Tables["PosPayLine"]);
                _sumVatNeg = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", _dsPos.Tables["PosLine"], "CalcMoms=1");

                _sumSalePrice = _sumLinesPayed;

                if (_TestRun)
                    LandaroMessageBox.Show("_sumLinesPayed:" +
                                        _sumLinesPayed + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" +
                                        (_sumLines + (_totalPayedRounded - _bundrabatBelob)));

                // ByttePenge is the amount paid minus the amount owed, where the amount owed is
                // the line total plus rounding minus the end discount _bundrabatBelob; for
                // example, lines of 95.00 with no rounding and no discount, and 100.00 paid, give
                // 5.00.
                _sumVatNegVat = _sumLinesPayed - ((_sumLines + _totalPayedRounded) - _bundrabatBelob);

                _dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines;
                // Amount is the CalcMoms line sum divided by 1.25 and AmountVat is the remainder,
                // so 125.00 gives 100.00 and 25.00; lines with CalcMoms false add to AmountTotal
                // but not to these two, and the end discount is not subtracted here.
                _dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = _sumVatNeg - (_sumVatNeg / 1.25m);
                _dsPos.Tables["PosKart"].Rows[0]["Amount"] = _sumVatNeg / 1.25m;

                _dsPos.Tables["PosKart"].Rows[0]["UserName"] = EmployeeNamePOS;

                _dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _sumSalePrice;
                _dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _sumVatNegVat;
                _dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _totalPayedRounded;
                _dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = CashRegister;
                _dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = EmployeeIdPOS;

                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = _bundrabatProcent;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = _bundrabatBelob;

                // The save uses key column Id only, whereas UpdatePayKartAll passes Id|Company.
                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id");
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKart (#PosKart)", e, "");
            }
        }

        private void UpdatePayKartAll(int _bonNumber)
        {
            try
            {
                // Follows UpdatePayKart's steps, but here the end discount is taken off the
                // totals, and the sale type and payment-line bon numbers are also set.
                _dsPos.Tables["PosKart"].Rows[0]["BonNo"] = _bonNumber;

                if (_bonNumber > 0) _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DateTime.Now;
                else
                    _dsPos.Tables["PosKart"].Rows[0]["BonDate"] = DBNull.Value;

                var _sumLinesPayed = 0.00m;
                var _totalPayedRounded = 0.00m;
                var _sumLines = 0.00m;
                var _sumVatNeg = 0.00m;
                var _sumSalePrice = 0.00m;
                var _sumVatNegVat = 0.00m;

                _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dsPos.Tables["PosLine"]);
                _sumLinesPayed = datatable_tools.SumCollunmInDataTable("Amount", _dsPos.Tables["PosPayLine"]);
                _totalPayedRounded = datatable_tools.SumCollunmInDataTable("AmountRounded", _dsPos.Tables["PosPayLine"]);
                _sumVatNeg = datatable_tools.SumCollunmInDataTableWhere("ItemAmount", _dsPos.Tables["PosLine"], "CalcMoms=1");

                _sumSalePrice = _sumLinesPayed;


                if (_TestRun)
                    LandaroMessageBox.Show("_sumLinesPayed:" +
                                        _sumLinesPayed + " - ((_sumLines + _totalPayedRounded) - _bundrabatBelob):" +
                                        (_sumLines + (_totalPayedRounded - _bundrabatBelob)));

                _sumVatNegVat = _sumLinesPayed - ((_sumLines + _totalPayedRounded) - _bundrabatBelob);

                // AmountTotalBeforeDiscount keeps the raw line sum; the end discount is taken off
                // both AmountTotal and the CalcMoms sum before the 1.25 split, so a CalcMoms sum
                // of 135.00 with a discount of 10.00 gives Amount 100.00 and AmountVat 25.00.
                _dsPos.Tables["PosKart"].Rows[0]["AmountTotalBeforeDiscount"] = _sumLines;
                _dsPos.Tables["PosKart"].Rows[0]["AmountTotal"] = _sumLines - _bundrabatBelob;
                _dsPos.Tables["PosKart"].Rows[0]["AmountVat"] = (_sumVatNeg - _bundrabatBelob) - ((_sumVatNeg - _bundrabatBelob) / 1.25m);
                _dsPos.Tables["PosKart"].Rows[0]["Amount"] = (_sumVatNeg - _bundrabatBelob) / 1.25m;

                _dsPos.Tables["PosKart"].Rows[0]["UserName"] = EmployeeNamePOS;

                _dsPos.Tables["PosKart"].Rows[0]["PengeModtaget"] = _sumSalePrice;
                _dsPos.Tables["PosKart"].Rows[0]["ByttePenge"] = _sumVatNegVat;
                _dsPos.Tables["PosKart"].Rows[0]["PengeAfrundet"] = _totalPayedRounded;
                _dsPos.Tables["PosKart"].Rows[0]["KasseNo"] = CashRegister;
                _dsPos.Tables["PosKart"].Rows[0]["UserPosId"] = EmployeeIdPOS;

                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatProcent"] = _bundrabatProcent;
                _dsPos.Tables["PosKart"].Rows[0]["SlutRabatBelob"] = _bundrabatBelob;

                // BonSalesType is 1 for pay in or out, 2 for a gift card and 0 otherwise, and
                // _pay_in_or_out takes priority when both flags are set; PayInOutCausesId is
                // written in every case.
                if (_pay_in_or_out)
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 1;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }
                else if (_giftCard)
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 2;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }
                else
                {
                    _dsPos.Tables["PosKart"].Rows[0]["BonSalesType"] = 0;
                    _dsPos.Tables["PosKart"].Rows[0]["PayInOutCausesId"] = _pay_in_or_out_id;
                }


                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsPosKart, _dsPos, "PosKart", 0, false, "Id|Company");


                // Each payment line gets the bon number in BonId and ImmediateSale false, and is
                // passed to DoUpdate one at a time by index; AcceptChanges on the whole table runs
                // inside the loop before each of those calls.
                if (_dsPos.Tables["PosPayLine"].Rows.Count > 0)
                {
                    for (var i = 0; i <= _dsPos.Tables["PosPayLine"].Rows.Count - 1; i++)
                    {
                        _dsPos.Tables["PosPayLine"].Rows[i]["BonId"] = _bonNumber;
                        _dsPos.Tables["PosPayLine"].Rows[i]["ImmediateSale"] = false;
                        _dsPos.Tables["PosPayLine"].AcceptChanges();
                        DbFunctionsAll.DoUpdate(_dsPos.Tables["PosPayLine"], i, 0, false, "Id|LineNumber|Company");
                    }
                }
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs UpdatePayKartAll (#_dsPos)", e, "");
            }
        }


        private void SelectVare(ref string varenummer)
        {
            // varenummer is replaced only when the search dialog returns OK with a non-empty
            // result. GetStaticProduct is checked even after a cancel, so the caller ends up with
            // either a number for which a product was returned or an empty string.
            var varenr = "";
            var dlgResult = DialogResult.None;
            var _varenummerLast = Functions.F5_search.search_of_products(tbDisplay.Text, ref dlgResult, "POS");

            if (dlgResult == DialogResult.OK) varenr = _varenummerLast;

            if (varenr != "")
                varenummer = varenr;

            var _s = ProductTools.GetStaticProduct(varenummer);

            if (_s == null)
                varenummer = "";
        }

        private void SendDisplayText(bool DelDisplay, bool PressEnter)
        {
            // When tbVareNo is empty, the display text fills it directly; otherwise the text is
            // sent as keystrokes to the active control through SendKeys. The optional clear of
            // tbDisplay comes next, and PressEnter then sends an Enter key the same way.
            if (string.IsNullOrEmpty(tbVareNo.Text))
                tbVareNo.Text = tbDisplay.Text;
            else
                SendKeys.Send(tbDisplay.Text);

            if (DelDisplay)
                tbDisplay.Text = "";

            if (PressEnter)
                SendKeys.Send("{Enter}");
        }
    }
}
