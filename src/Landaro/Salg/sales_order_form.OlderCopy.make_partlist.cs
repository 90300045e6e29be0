/*
 * Backs two sales-order commands: collapsing an invoice into a single amount line, and completing
 * the assembly of a bill-of-materials item from the active grid line. The one-line invoice path
 * marks the head as non-detailed in both the head list and its DataSet row, saves the head, and
 * adds a difference line when the typed invoice amount differs from the subtotal. Completing the
 * assembly reads the active line, works out a suggested quantity from stock at the line's
 * location, and asks the user to confirm. It then checks the item's cost price and posts the
 * completion inside a tracked booking transaction, which is committed or rolled back. Finally it
 * refreshes inventory summaries for the item and its components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;

using SplashScreen;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;

using Landaro;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using Landaro.CommonDAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.EDI;
using Landaro.Globalization;
using Landaro.Produktion;
using Landaro.Skrivebordet;

using ToolLib;
using MenuToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        #region [ - - - - - - - - - - - - - - - - - - - - - - Class methods - - - - - - - - - - - - - - - - - - - - - - ]

        /// <summary>
        /// Builds one account line (LinieType Konto) from the finance account found for _vareNr and
        /// appends it to _this_line_list, numbering it one past the last line there. It returns
        /// false when _vareNr is empty or when any step throws. When the list is empty, reading its
        /// last element throws, so the call also returns false. The incoming _priceRV value is
        /// never used, because the method recomputes it first.
        /// </summary>
        private bool Insert_one_line_invoice_tax_line(sales_head_class.sales_head_data _this_head, List<sales_line_class.sales_line_data> _this_line_list, string _vareNr, decimal _antal, decimal _priceVAL,
            decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            bool _rtn = false;
            try
            {
                // Under a foreign currency, the local price is the currency price times the form's
                // exchange rate, rounded to two decimals with midpoints away from zero. For
                // example, 100.00 at a rate of 7.4567 gives 745.67. Under the standard currency
                // both prices are equal.
                if (_valuta_label != GlobalVar.ActiveStdValuta) { _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero); }
                else { _priceRV = _priceVAL; }

                sales_line_class.sales_line_data _line = new sales_line_class.sales_line_data();
                short _sortNr = 0;

                if (_vareNr != "")
                {
                    // The new line is numbered after the current last line. If that number can't
                    // be parsed into a short, _sortNr stays 0 and the new line gets number 1.
                    short.TryParse(_this_line_list[_this_line_list.Count() - 1].LinieNr.ToString(), out _sortNr);

                    string temp_vareNr = _vareNr;
                    // The account lookup result is kept in the form field _dt_account. The line is
                    // built only when exactly one account row comes back, so zero or several
                    // matches add nothing.
                    _dt_account = GetFinansData(_vareNr);

                    if (_dt_account.Rows.Count == 1)
                    {
                        // The account's own KontoNr replaces the lookup key for the comparison
                        // that follows. The line itself still stores the key as passed in
                        // (temp_vareNr).
                        if (_vareNr != _dt_account.Rows[0]["KontoNr"].ToString()) _vareNr = _dt_account.Rows[0]["KontoNr"].ToString();

                        if (_line_list[0].VareNr != _vareNr) _change_vare = true;

                        _line = new sales_line_class.sales_line_data();
                        // new_product_to_list fills the fresh line object first, and the
                        // assignments below then override the fields this method needs.
                        new_product_to_list(_line);

                        _line.Company = GlobalVar.ActiveId;

                        _line.BilagsType = _this_head.BilagsType;
                        _line.BilagsNr = _this_head.BilagsNr;
                        _line.VareNr = temp_vareNr;
                        _line.LeveringsDato = DateTime.Now;
                        _line.LinieType = (short)FakturaLineTypes.Konto;
                        _line.Betegnelse = _dt_account.Rows[0]["Beskrivelse"].ToString();

                        _sortNr++;
                        _line.LinieNr = _sortNr;

                        short _varetype = 0;
                        decimal _avance = 0.00M, _rabatpct = 0.00M;


                        // The VAT type defaults to 2 and changes only when the account's Momskode
                        // text names a sales or purchase VAT label. For example, "25% (Salgsmoms)"
                        // gives 0, "25% (Købsmoms)" gives 1, and any other text gives 2.
                        int _momsType = 2;
                        if (_dt_account.Rows[0]["Momskode"].ToString().Contains("smoms)")) 
                        {
                            if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)")) _momsType = 0;
                            else if (_dt_account.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)")) _momsType = 1;
                            else _momsType = 2;
                        }

                        int _lagerKode = 0;

                        _line.LagerKode = _lagerKode;
                        _line.VareMomsKode = _momsType;
                        _line.Varetype = _varetype;
                        _line.AfgiftPrEnhedRV = 0.00M;

                        if (_line.VareMomsKode == (int)salesvatCode.vatFree) { _line.MomsPct = _head_list[0].MomsPct; }
                        else if (_line.VareMomsKode == (int)salesvatCode.vatExempt) { _line.MomsPct = _head_list[0].MomsPct; }
                        else { _line.MomsPct = 0.00M; }

                        string finanskonto_salg = "";
                        string finanskonto_forbrug = "";
                        string finansKonto_lager = "";

                        _line.VareSalgsFinansNr = finanskonto_salg;
                        _line.VareForbrugFinansNr = finanskonto_forbrug;
                        _line.LagerFinansNr = finansKonto_lager;

                        _line_list[0].Pris = _priceVAL;
                        _line_list[0].PrisRV = _priceRV;

                        _avance = 0.00M;

                        _line.avance = _avance;

                        _rabatpct = 0.00M;

                        _line.RabatPct = _rabatpct;
                        _line.VareKøbsPris = 0.00M;
                        _line.list_price = 0.00M;

                        // The margin is derived only when no margin was given. It is based on the
                        // cost price or the list price, depending on the sales setting. For
                        // example, a local price of 150 against a base of 100 gives (150 / 100 -
                        // 1) * 100 = 50. A zero base gives 100.
                        if (_avance == 0.00M)
                        {
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                if (_line.VareKøbsPris > 0.00M) _avance = (_line.PrisRV.Value / _line.VareKøbsPris.Value - 1) * 100;
                                else _avance = 100.00M;
                            }
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                if (_line.list_price > 0.00M) _avance = (_line.PrisRV.Value / _line.list_price.Value - 1) * 100;
                                else _avance = 100.00M;
                            }
                        }

                        _line.avance = _avance;

                        // Delivered quantity is set equal to the ordered quantity, so the account
                        // line counts as fully delivered.
                        _line.Antal = _antal;
                        _line.LevAntal = _antal;
                        _line.Pris = _priceVAL;
                        _line.PrisRV = _priceRV;
                        _line.RabatPct = 0.00M;

                        _line.Enhed = "";
                        _line.VægtPrEnhed = 0.00M;
                        _line.Lokation = "";
                        _line.TransaktionsArt = "F";
                        _line.TransportMåde = "";
                        _line.Lager = "";
                        _line.BatchNr = "";
                        _line.SnBnKode = 0;
                        _line.IntrastatLøbeNr = 0.00M;
                        _line.AfgiftPrEnhed = 0.00M;
                        _line.AfgiftPrEnhedRV = 0.00M;
                        _line.AfgiftPrLine = 0.00M;
                        _line.AfgiftPrLineRV = 0.00M;
                        _line.EkspNr = "";
                        _line.StrTab = 0;
                        _line.StrKod = 0;
                        _line.HovedVareNr = "";
                        _line.FakHvd_id = _head_list[0].id;
                        _line.came_from = "";
                        _line.c_date = DateTime.Now;
                        _line.c_by = GlobalVar._CurrentUserId;
                        _line.m_date = DateTime.Now;
                        _line.m_by = GlobalVar._CurrentUserId;
                        _line.line_type_more = (short)FakturaLineTypes.Konto;

                        // The order matters here: the local-currency price comes first, then the
                        // line total, then the excise and VAT totals, because each later step
                        // works from the amounts the earlier ones set.
                        order_calculate.calc_sales_line_price_RV(_this_head, _line);
                        order_calculate.calc_sales_line_total(_line);

                        order_calculate.calc_sales_line_excise_total(_this_head, _line);
                        order_calculate.calc_sales_line_vat_total(_line, true);

                        // The line is only added to the caller's list. Nothing in this method
                        // writes it to the database, even though the connection and adapter are
                        // passed in.
                        _this_line_list.Add(_line);
                    }

                    _rtn = true;
                }
                else
                {
                    _rtn = false;
                }
            }
            catch
            {
                // Every exception is swallowed and reported only as false, so callers can't tell a
                // lookup failure from a bad line list.
                _rtn = false;
            }

            return _rtn;
        }

        #endregion

        #region [ - - - - - - - - - - - - - - - - - - - - - -  Delkolonner - Form events - - - - - - - - - - - - - - - - - - - - - - ]

        /// <summary>
        /// Turns the invoice into a non-detailed invoice. The last grid row is made active, and it
        /// is removed when its line_type_more is 1. The head is flagged with the typed text and
        /// amount and saved, and a difference line covers any gap between the typed amount and the
        /// subtotal.
        /// </summary>
        private void buMakeOneLineInvoice_Click(object sender, EventArgs e)
        {
            // With no lines, the function is refused and the user is told the invoice needs at
            // least one line.
            if (gridLines.Rows.Count > 0)
            {
                // The last row is activated and selected so that DeleteKey_Pressed, which works on
                // the active row, removes that row when it has the marker type 1.
                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                gridLines.ActiveRow.Selected = true;

                int _linieType = 0;
                int.TryParse(gridLines.ActiveRow.Cells["line_type_more"].Value.ToString(), out _linieType);

                if (_linieType == 1)
                {
                    DeleteKey_Pressed(false, null);
                }

                // Nothing happens after the optional delete unless a detail print item number is
                // configured in the sales settings.
                if (sales_settings.detail_print_item_no != "")
                {
                    using (db_conn db = new db_conn(this.Name))
                    {
                        decimal _subTotalInvoice = 0.00M;
                        // Both amounts come from the text boxes, and unparsable text counts as 0.
                        // For example, an empty amount box with a subtotal of 1,000.00 gives a
                        // difference of -1,000.00.
                        decimal.TryParse(tbSubtotal.Text, out _subTotalInvoice);

                        decimal _amountInvoice = 0.00M;
                        decimal.TryParse(tb_invoice_amount.Text, out _amountInvoice);

                        decimal diffAmount = 0.00M;
                        diffAmount = _amountInvoice - _subTotalInvoice;

                        int _rowNr = 0;

                        // The non-detail flag, text and amount are written twice: to the in-memory
                        // head object and to row 0 of the head DataSet table, which is the row
                        // saved below.
                        _head_list[0].is_not_detail_invoice = true;
                        _head_list[0].not_detail_line_text = tb_invoice_text.Text;
                        _head_list[0].not_detail_line_amount = _amountInvoice;

                        _ds_head.Tables[_head_table_name].Rows[_rowNr]["is_not_detail_invoice"] = true;
                        _ds_head.Tables[_head_table_name].Rows[_rowNr]["not_detail_line_text"] = tb_invoice_text.Text;
                        _ds_head.Tables[_head_table_name].Rows[_rowNr]["not_detail_line_amount"] = _amountInvoice;

                        _ds_head.EndInit();
                        _ds_head.AcceptChanges();

                        // The returned id is stored but not used further in this handler.
                        int _hear_head_id = DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], _rowNr,
                            (int)ProductType.VARE, true, "Id", db.cn);

                        // When the typed amount equals the subtotal, no difference line is added
                        // and no wait form is shown.
                        if (diffAmount != 0.00M)
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Opdater.. [ Visning ]..", 200);

                            // A positive difference becomes a line of quantity 1 at that price.
                            // For example, a subtotal of 1,000 with an amount of 1,200 gives 1 ×
                            // 200.
                            if (diffAmount > 0)
                            {
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, 1.00M, diffAmount, 0.00M,
                                    assemble_product_salesprice_method.calculate_only, db.cn, db.da))
                                {
                                    calc_head_totals(db.cn);
                                }
                            }
                            else if (diffAmount < 0)
                            {
                                // A negative difference is passed as quantity -1 with a positive
                                // price. For example, a subtotal of 1,000 with an amount of 800
                                // gives -1 × 200, which keeps the price positive while the line
                                // still lowers the total.
                                if (Insert_one_line_invoice_diff_line(_head_list[0], sales_settings.detail_diff_item_no, -1.00M, (diffAmount * -1), 0.00M,
                                    assemble_product_salesprice_method.calculate_only, db.cn, db.da))
                                {
                                    calc_head_totals(db.cn);
                                }
                            }
                            
                            // The grid reloads its data so that the added line and the
                            // recalculated totals become visible.
                            gridLines.Rows.Refresh(RefreshRow.ReloadData);
                            _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                        }
                    }
                }
            }
            else
            {
                string caption = "Fejl";
                string message = "Faktura skal indeholde mindst en linje, for at denne funktion kan udføres";

                MessageBoxLandaroUtil.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Completes assembly of the bill-of-materials item on the active grid line. It suggests a
        /// quantity from the stock at the line's location and lets the user confirm the quantity
        /// and location. It requires the stored cost price to match a fresh recalculation, then
        /// posts the completion in a tracked booking transaction. After a successful post it
        /// refreshes the inventory summaries of the item and its components.
        /// </summary>
        private void make_partlist()
        {
            // Any temporary grid row is removed first, so that the active row checked below is a
            // real order line.
            remove_tmp_row(true);

            // Without an active data row nothing happens. An Index of -1 is excluded as well as a
            // null row.
            if (gridLines.ActiveRow != null && gridLines.ActiveRow.Index != -1)
            {
                decimal _antal = 0.00M;
                decimal _beholdning = 0.00M;
                decimal _beholdningItem = 0.00M;

                int _itemLocation = Parameters.inventory_settings.default_location;
                int _lokation = -1;

                // A missing, unparsable or non-positive line location falls back to the default
                // inventory location.
                int.TryParse(gridLines.ActiveRow.Cells["Lokation"].Value.ToString(), out _lokation);

                if (!(_lokation > 0)) _lokation = _itemLocation;

                decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _antal);

                string _productNo = "";

                FakturaLineTypes _lineType = 0;
                LagerVareTyper _varetype = 0;
                Lagerkoder _lagerkode = 0;

                int lineType = 0;
                int.TryParse(gridLines.ActiveRow.Cells["LinieType"].Value.ToString(), out lineType);
                _lineType = (FakturaLineTypes)lineType;

                // Only product lines continue. Other line types end here without a message.
                if (_lineType == FakturaLineTypes.Vare)
                {
                    int _varetypen = 0;
                    int.TryParse(gridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _varetypen);

                    _varetype = (LagerVareTyper)_varetypen;
                    _productNo = "";
                    _productNo = gridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                    // Only a bill-of-materials item with a product number continues. Any other
                    // product type gets a message below, but a bill-of-materials line with an
                    // empty number ends silently.
                    if (_varetype == LagerVareTyper.STYKLISTE && _productNo != "")
                    {
                        using (db_conn db = new db_conn(this.Name))
                        {
                            DataTable _dt = new DataTable();
                            _dt = db_products_func.get_product_by_product_no(_productNo, true, db.da);

                            // The product must be found exactly once. Otherwise nothing more
                            // happens.
                            if (_dt.Rows.Count == 1)
                            {
                                _beholdning = 0.00M;
                                decimal.TryParse(_dt.Rows[0]["inventory"].ToString(), out _beholdning);

                                decimal _antalFaerdigmeldt = 0.00M;

                                decimal _antalRest = 0.00M;
                                int _antalUse = 0;

                                bool _useThat = false;

                                DataTable dt_sum = new DataTable();
                                // Stock is read from the inventory summary for this product and
                                // location. With no summary row, stock counts as 0.
                                dt_sum = db_inven_sum_func.get_inven_sum(db.da, _productNo, _lokation);
                                if (dt_sum.Rows.Count > 0)
                                {
                                    decimal.TryParse(dt_sum.Rows[0]["inventory"].ToString(), out _beholdningItem);
                                }
                                else
                                {
                                    _beholdningItem = 0.00M;
                                }

                                // When the line needs more than is in stock, the suggested
                                // quantity is the shortfall. When stock already covers the line,
                                // the user must confirm, and the suggestion is then 1.
                                if (_antal > _beholdningItem)
                                {
                                    if (_beholdningItem < 0)
                                    {
                                        _beholdningItem *= -1;

                                        // Negative stock adds to the need. For example, a line
                                        // quantity of 5 with stock of -3 suggests 8 to complete.
                                        _antalRest = _antal + (_beholdningItem);

                                        _antalUse = (int)_antalRest;
                                    }
                                    else
                                    {
                                        // For example, a line quantity of 5 with stock of 2
                                        // suggests 3. The cast to int drops any fraction, so a
                                        // shortfall of 2.5 suggests 2.
                                        _antalRest = _antal - _beholdningItem;

                                        _antalUse = (int)_antalRest;
                                    }

                                    _useThat = true;

                                }
                                else if (_antal <= _beholdningItem)
                                {
                                    if (MessageBoxLandaroUtil.Show("Beholdning!", _productNo + " beholdning: " + _beholdningItem.ToString("#,##0.00") + "\n" +
                                        "Salgslinje skal bruge " + _antal + "\n\nVil du fortsat færdigmelde?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        _useThat = true;

                                        _antalUse = 1;

                                    }
                                    else
                                    {
                                        _useThat = false;
                                    }

                                }

                                if (_useThat == true)
                                {
                                    int _lagerkodeStykliste = -1;
                                    int _styklistensLokation = -1;
                                    decimal _gammelKost = 0.00M;
                                    decimal _nyKost = 0.00M;

                                    // The item's own stock code must pass CheckStyklisteLagerKode.
                                    // If it fails, the empty branch ends the command without any
                                    // message.
                                    int.TryParse(_dt.Rows[0]["Lagerkode"].ToString(), out _lagerkodeStykliste);

                                    if (GlobalFunctionsFunc.CheckStyklisteLagerKode(_productNo, _lagerkodeStykliste) != true)
                                    {

                                    }
                                    else
                                    {
                                        _lagerkode = (Lagerkoder)_lagerkodeStykliste;

                                        // The prompt opens with the suggested quantity and the
                                        // line location, and the user may change both.
                                        FaerdigmeldStyklistePrompt fsp = new FaerdigmeldStyklistePrompt();
                                        fsp.tbAntalFaerdig.Text = _antalUse.ToString();
                                        fsp._location_id = _lokation;

                                        // A cancelled prompt is disposed and the command ends.
                                        // After OK, the prompt is disposed inside the try or the
                                        // catch once its values have been read.
                                        DialogResult dr = fsp.ShowDialog();
                                        if (dr != DialogResult.OK) fsp.Dispose();
                                        if (dr == DialogResult.OK)
                                        {
                                            try
                                            {
                                                // The confirmed quantity must be a whole number.
                                                // Text such as "2.5" or "" throws, which shows an
                                                // error and ends the command before anything is
                                                // posted.
                                                _antalUse = int.Parse(fsp.tbAntalFaerdig.Text);
                                                _antalFaerdigmeldt = _antalUse;

                                                // The location chosen in the prompt, not the grid
                                                // line's location, is the one passed to the posting.
                                                int.TryParse(fsp.cbLokation.Value.ToString(), out _styklistensLokation);

                                                fsp.Dispose();
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Fejl i det tastede antal!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                fsp.Dispose();

                                                return;
                                            }

                                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                                            _runWaitForm.Show();
                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                            _runWaitForm.settext1("Efterberegner stykliste..TJEK", 500);

                                            Guid _Stykliste_Calculation_ID = new Guid();
                                            _Stykliste_Calculation_ID = Guid.NewGuid();

                                            // The shared error table is created or reset before
                                            // the cost recalculation. Any rows found in it
                                            // afterwards block the completion.
                                            GlobalFunctionsFunc.CreateErrorDataTable(ref GlobalVar.ErrorTable);
                                            GlobalVar.ErrorTable.Clear();

                                            try
                                            {
                                                // The stored standard cost counts as 0 when it can't
                                                // be parsed.
                                                decimal.TryParse(_dt.Rows[0]["StdKost"].ToString(), out _gammelKost);
                                            }
                                            catch
                                            {
                                                _gammelKost = 0.00M;
                                            }

                                            try
                                            {
                                                try
                                                {
                                                    // If the recalculation throws, the command ends
                                                    // without posting anything.
                                                    _nyKost = GlobalFunctionsFunc.CalculateKostPrisStykliste(_productNo);

                                                }
                                                catch
                                                {
                                                    _runWaitForm.settext1("Efterberegner stykliste..TJEK [ 'Fejl' ]", 1000);
                                                    _runWaitForm.CloseWaitForm(1000);
                                                    _runWaitForm.Dispose();

                                                    return;
                                                }
                                            }
                                            finally
                                            {
                                                // The finally block updates and closes the wait form
                                                // once the recalculation step is left.
                                                _runWaitForm.settext1("Efterberegner stykliste..TJEK OK", 500);
                                                _runWaitForm.CloseWaitForm(1000);
                                                _runWaitForm.Dispose();
                                            }

                                            if (GlobalVar.ErrorTable.Rows.Count > 0)
                                            {
                                                DataTable dtError = GlobalVar.ErrorTable.Copy();
                                                GlobalVar.ErrorTable.Clear();

                                                MessageBoxLandaroUtil.Show("Fejl!", "Stykliste indeholder fejl, så vare kan ikke færdigmeldes!\n\nRet stykliste og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                // The costs are compared as two-decimal text, so
                                                // differences below the display precision are
                                                // ignored. For example, 12.341 and 12.338 both show
                                                // as 12.34 and count as equal.
                                                if (_gammelKost.ToString("#,##0.00") == _nyKost.ToString("#,##0.00"))
                                                {
                                                    bool _posting_allowed = true;

                                                    // A stored cost of 0 needs explicit user
                                                    // confirmation before posting.
                                                    if (_gammelKost == 0.00M)
                                                    {
                                                        _posting_allowed = false;

                                                        if (MessageBoxLandaroUtil.Show("Stykliste kostpris!", "Stykliste kostpris er = 0,00!\nVil du færdigmelde uden kostpris?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) _posting_allowed = true;
                                                    }

                                                    if (_posting_allowed)
                                                    {
                                                        // Posting also requires SysKladdeBookAllowed to
                                                        // return true. Otherwise the user is told the system
                                                        // journal is in error.
                                                        if (BookingFuncs.SysKladdeBookAllowed(true) != true)
                                                        {
                                                            _posting_allowed = false;

                                                            MessageBoxLandaroUtil.Show("Systemkladde fejl!", "Fejl i systemkladde, kontakt forhandler", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        }

                                                        if (_posting_allowed == true)
                                                        {
                                                            // Tracking starts before the number is drawn and the
                                                            // posting is made, so a failed completion can be
                                                            // rolled back as a whole.
                                                            BookingFuncs.StartTracking();

                                                            // Each completion draws the next number from the
                                                            // number series named "Faktura" / "Køb" and passes
                                                            // it to the posting.
                                                            int _faktureringNr = BookingFuncs.NummerSerie_Next_No("Faktura", "Køb");

                                                            Landaro.BusinessLogic.BookingFuncs bkkf = new Landaro.BusinessLogic.BookingFuncs();

                                                            if (bkkf.FardigmeldStykliste(_productNo, _antalFaerdigmeldt, _faktureringNr, _styklistensLokation))
                                                            {
                                                                // The transaction is committed before the inventory
                                                                // summaries are refreshed, so the refresh runs
                                                                // outside the tracked transaction.
                                                                BookingFuncs.CommitTransAction();

                                                                if (_dt.Rows.Count == 1)
                                                                {
                                                                    Lagerkoder _lager_Product_Lagerkode = 0;
                                                                    int _fromLager_LagerKode = -1;

                                                                    int.TryParse(_dt.Rows[0]["Lagerkode"].ToString(), out _fromLager_LagerKode);
                                                                    _lager_Product_Lagerkode = (Lagerkoder)_fromLager_LagerKode;

                                                                    // The item's own summary is rebuilt from its
                                                                    // inventory transactions only for the two physical
                                                                    // stock codes.
                                                                    if (_lager_Product_Lagerkode == Lagerkoder.LAGER_FYSISK || _lager_Product_Lagerkode == Lagerkoder.LAGER_FYSISK_SKOVVARE)
                                                                    {
                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(_productNo, db.da, db.cn);
                                                                    }

                                                                    // Every component listed in the item's assembly
                                                                    // table is visited. A component is refreshed only
                                                                    // when it is found exactly once, is of type VARE,
                                                                    // TJENESTEYDELSE or STYKLISTE, and has a physical
                                                                    // stock code.
                                                                    DataTable _dtAssembly = db_assemble_product_func.get_assemble_by_item_no(_productNo, db.da);

                                                                    if (_dtAssembly.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow _sammenDr in _dtAssembly.Rows)
                                                                        {
                                                                            string _undervarenummeren = _sammenDr["VareNr"].ToString();

                                                                            DataTable _dtInvent = db_products_func.get_product_by_product_no(_undervarenummeren, true, db.da);

                                                                            if (_dtInvent.Rows.Count == 1)
                                                                            {
                                                                                LagerVareTyper _lager_basis_Product_Type = (LagerVareTyper)int.Parse(_dtInvent.Rows[0]["VareType"].ToString());

                                                                                decimal _productPrice = 0.00M;
                                                                                decimal.TryParse(_dtInvent.Rows[0]["StdKost"].ToString(), out _productPrice);

                                                                                decimal _quantityAssem = 0.00M;
                                                                                decimal.TryParse(_sammenDr["Antal"].ToString(), out _quantityAssem);

                                                                                Lagerkoder _lagerkode_UnderVareLager = 0;
                                                                                int _fromLagerKode_UnderVareLager = 0;

                                                                                int.TryParse(_dtInvent.Rows[0]["Lagerkode"].ToString(), out _fromLagerKode_UnderVareLager);
                                                                                _lagerkode_UnderVareLager = (Lagerkoder)_fromLagerKode_UnderVareLager;

                                                                                if (_lager_basis_Product_Type == LagerVareTyper.VARE)
                                                                                {
                                                                                    if (_lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK || _lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK_SKOVVARE)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(_undervarenummeren, db.da, db.cn);
                                                                                    }
                                                                                }

                                                                                else if (_lager_basis_Product_Type == LagerVareTyper.TJENESTEYDELSE)
                                                                                {
                                                                                    if (_lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK || _lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK_SKOVVARE)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(_undervarenummeren, db.da, db.cn);
                                                                                    }
                                                                                }

                                                                                else if (_lager_basis_Product_Type == LagerVareTyper.STYKLISTE)
                                                                                {
                                                                                    if (_lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK || _lagerkode_UnderVareLager == Lagerkoder.LAGER_FYSISK_SKOVVARE)
                                                                                    {
                                                                                        GlobalFunctions.inven_sum_update_from_inven_transactions(_undervarenummeren, db.da, db.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                MessageBoxLandaroUtil.Show("Færdigmeldt!", "Styklisten er færdigmeldt! Antal: " + _antalFaerdigmeldt.ToString("#,##0.00"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                            else
                                                            {
                                                                // A failed completion undoes the tracked work, and
                                                                // no inventory summary is refreshed.
                                                                BookingFuncs.RollBackTracking();

                                                                MessageBoxLandaroUtil.Show("Fejl!", "Styklisten kunne ikke færdigmeldes uden fejl\nGennemgå alle opsætninger, også på undervare!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (_gammelKost.ToString("#,##0.00") != _nyKost.ToString("#,##0.00"))
                                                {
                                                    // A cost mismatch blocks completion. The message
                                                    // shows both values so the user can recalculate the
                                                    // bill of materials first.
                                                    MessageBox.Show("Stykliste skal efterberegnes, før færdigmelding fortages!\n\n"
                                                        + "Der er forskel på nuværende kostpris, og efterberegning af stykliste?\n"
                                                        + "Nuværende kostpris: " + _gammelKost.ToString() + "\n"
                                                        + "Beregnet  kostpris: " + _nyKost.ToString(),
                                                       "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //kunne ikke finde den vare der skulle færdigmeldes!
                            }
                        }
                    }
                    else
                    {
                        // Reached for any product type other than a bill of materials, which gets
                        // an explanatory message.
                        if (_varetype != LagerVareTyper.STYKLISTE)
                        {
                            MessageBox.Show("Kun vare af typen STYKLISTE, kan færdigmeldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    //Typen er ikke en vare..
                }
            }
        }

        /// <summary>
        /// The button only starts the completion, and make_partlist does all the checking itself.
        /// </summary>
        private void PartlisteDone_Click(object sender, EventArgs e)
        {
            make_partlist();
        }
         #endregion
    }
}
