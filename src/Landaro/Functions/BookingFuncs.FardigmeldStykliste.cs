/*
 * Reports completion of a bill-of-materials item: the finished quantity enters stock and each
 * component leaves stock in proportion, with finance lines added for stock-coded items.
 * FardigmeldStykliste reads the default accounts, loads the finished product and its component
 * list, and builds two in-memory sets: inventory transaction rows and finance lines keyed by
 * account. When the finished item is stock-coded, the finance lines are copied into the system
 * journal and the journal is posted. Only after that posting succeeds are the inventory rows
 * written, stamped with the posting's transaction number, and the journal cleared. Without a stock
 * code the inventory rows are written directly. Problems are reported in message boxes and give a
 * false result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;

using Landaro.Utilities;
using Landaro.Parameters;

using Loader = Landaro.Utilities.Loader;
namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Færdigmelding af stykliste
        /// </summary>
		public bool FardigmeldStykliste(string _vareNummer, decimal _antalFardig, int _bilagsnr, int _location_id)
        {
            // The connection's data adapter is passed to every lookup below. The using block
            // disposes it on every exit, including each early return of false.
            using (db_conn _conn = new db_conn())
            {
                // Stays -1 unless the posting at the end assigns it, so inventory rows written
                // without a posting carry -1 as trans_akt.
                long _transAkt = -1;
                Guid _finGuid;
                // Passed as the auto-posting flag to BogførSystemKladde. Nothing in this method
                // sets it to anything other than false.
                bool _autoBogfoer = false;
                int _updateResult;
                // Counts the journal lines added. It is both the LineNo value and the row index
                // given to DoInsert, so it is incremented only after the insert call returns.
                int i = 0;

                // Group-level accounts: they start from the defaults and are then replaced by the
                // product group's own accounts where those are filled in.
                string _DKontoNr = "";
                string _VG_OprationsKonto_Afgang = "";
                string _VG_StatusKonto_Afgang = "";
                string _VG_OprationsKonto_Tilgang = "";
                string _VG_StatusKonto_Tilgang = "";

                // Default accounts, read once per call from the finance setup. The error account
                // is the last fallback when no other account number is available.
                string _ErrorAccount = "";
                string _DT_OprationsKonto_Afgang = "";
                string _DT_StatusKonto_Afgang = "";
                string _DT_OprationsKonto_Tilgang = "";
                string _DT_StatusKonto_Tilgang = "";

                int _intVareGruppeNr = 0;
                // Stock code of the finished item. It decides whether the finance lines reach the
                // journal and whether the journal is posted. It keeps its default value when the
                // product is not a Bom.
                Lagerkoder _VareLagerStatus = default(Lagerkoder);
                Lagerkoder _DelVareLagerStatus;

                LagerVareTyper currProductType;


                // Collects one finance line per stock movement (KontoNr, Saldo, Moms, and TextBogf
                // for component lines) before the lines are copied to the system journal.
                System.Data.DataTable q_Sys_kladde = new System.Data.DataTable();
                q_Sys_kladde = Landaro.BusinessLogic.BookingFuncs.CreateTableToSamlingAfPoster();

                System.Data.DataTable q_Sys_kladde_Lager = new System.Data.DataTable();
                q_Sys_kladde_Lager = CreateTableToSamlingAfVarePoster();

                System.Data.DataTable q_inven_transactions_insert = new System.Data.DataTable();
                // Fetched with empty filters only to get the inventory transaction column layout.
                // Clear then removes any returned rows, so the table holds only the rows built in
                // this method.
                q_inven_transactions_insert = db_inven_transactions_func.get_inven_transactions_by_item_no(_conn.da, "", "");
                q_inven_transactions_insert.Clear();

                System.Data.DataTable q_SysKladde = new System.Data.DataTable();
                // The system journal table. Rows are appended to it one at a time and each is
                // inserted straight after being added.
                q_SysKladde = DBSysKladdeFunc.GetSysKladde();

                System.Data.DataTable q_TempProductData = new System.Data.DataTable();
                System.Data.DataTable q_DelProductData = new System.Data.DataTable();


                _ErrorAccount = db_finance_accounts_func.get_error_account(_conn.da);
                _DT_OprationsKonto_Afgang = db_finance_accounts_func.get_inven_finance_operation_takeoff_account(_conn.da);
                _DT_StatusKonto_Afgang = db_finance_accounts_func.get_inven_finance_status_takeoff_account(_conn.da);

                _DT_OprationsKonto_Tilgang = db_finance_accounts_func.get_inven_finance_operation_approach_account(_conn.da);
                _DT_StatusKonto_Tilgang = db_finance_accounts_func.get_inven_finance_status_approach_account(_conn.da);
                bool _kontiOk = true;
                // If any of the four default stock accounts is empty, the whole completion is
                // refused further down.
                if (_DT_OprationsKonto_Afgang == "" || _DT_StatusKonto_Afgang == "" || _DT_OprationsKonto_Tilgang == "" || _DT_StatusKonto_Tilgang == "")
                {
                    _kontiOk = false;
                }


                // All three conditions must hold. Otherwise no wait form is shown and the method
                // goes straight to the final message and returns false.
                if (_vareNummer != "" & _kontiOk && _ErrorAccount != "")
                {
                    // Inside this branch the wait form is closed and disposed on each exit path:
                    // product not found, journal failure, and the normal end.
                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();

                    q_TempProductData.Clear();
                    // Exactly one matching product row is required. With zero or several matches,
                    // a message is shown and false is returned.
                    q_TempProductData = db_products_func.get_product_by_product_no(_vareNummer, true, _conn.da);
                    if (q_TempProductData.Rows.Count == 1)
                    {

                        // Component list for the finished item. Each row gives a component item
                        // number (VareNr), its quantity per finished unit (Antal) and a cost
                        // (StdKost).
                        DataTable q_tempProducts = new DataTable();
                        q_tempProducts = db_assemble_product_func.get_assemble_by_item_no(_vareNummer, _conn.da);

                        // VareType is read with int.Parse, so a non-numeric value throws here
                        // instead of falling back to a default.
                        currProductType = (LagerVareTyper)int.Parse(q_TempProductData.Rows[0]["VareType"].ToString());

                        decimal _CompleteBomPrice = 0.00M;
                        // With the recalculation setting on, the cost is computed from the
                        // component list. Otherwise the stored standard cost is used, and a value
                        // that does not parse leaves 0.
                        if (inventory_settings.product_complete_BOM_without_calc)
                        {
                            _CompleteBomPrice = GlobalFunctionsFunc.CalculateKostPrisStykliste(_vareNummer);
                        }
                        else
                            decimal.TryParse(q_TempProductData.Rows[0]["StdKost"].ToString(), out _CompleteBomPrice);

                        // Only a Bom item builds any rows. For every other type both tables stay
                        // empty, and the method carries on to the stock-code check with the
                        // default code.
                        if (currProductType == LagerVareTyper.Bom)
                        {
                            _VareLagerStatus = default(Lagerkoder);
                            int iTempNum_Lagerkode = 0;
                            // A Lagerkode that does not parse leaves 0, which is then cast to
                            // Lagerkoder.
                            int.TryParse(q_TempProductData.Rows[0]["Lagerkode"].ToString(), out iTempNum_Lagerkode);
                            _VareLagerStatus = (Lagerkoder)iTempNum_Lagerkode;

                            _intVareGruppeNr = -1;
                            // If Gruppe does not parse, TryParse sets 0 rather than keeping the -1
                            // assigned just before.
                            int.TryParse(q_TempProductData.Rows[0]["Gruppe"].ToString(), out _intVareGruppeNr);

                            _VG_OprationsKonto_Afgang = "";
                            _VG_StatusKonto_Afgang = "";
                            _VG_OprationsKonto_Tilgang = "";
                            _VG_StatusKonto_Tilgang = "";

                            System.Data.DataTable q_TempProductGroup = new System.Data.DataTable();
                            q_TempProductGroup = Landaro.DAL.db_product_group_func.get_product_group_by_id(_intVareGruppeNr, _conn.da);


                            // The defaults come first. Each non-empty group column then replaces
                            // one of them: VareSalgFinansNr the operation takeoff account,
                            // LagRegFinansNrAfgang the status takeoff account, VareKobFinansNr the
                            // operation approach account, and LagRegFinansNrTilgang the status
                            // approach account.
                            _VG_OprationsKonto_Afgang = _DT_OprationsKonto_Afgang;
                            _VG_StatusKonto_Afgang = _DT_StatusKonto_Afgang;
                            _VG_OprationsKonto_Tilgang = _DT_OprationsKonto_Tilgang;
                            _VG_StatusKonto_Tilgang = _DT_StatusKonto_Tilgang;



                            // When no group row is found, the default accounts stay in place.
                            if (q_TempProductGroup.Rows.Count > 0)
                            {
                                if (q_TempProductGroup.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                    _VG_OprationsKonto_Afgang = q_TempProductGroup.Rows[0]["VareSalgFinansNr"].ToString();

                                if (q_TempProductGroup.Rows[0]["LagRegFinansNrAfgang"].ToString() != "")
                                    _VG_StatusKonto_Afgang = q_TempProductGroup.Rows[0]["LagRegFinansNrAfgang"].ToString();

                                if (q_TempProductGroup.Rows[0]["VareKobFinansNr"].ToString() != "")
                                    _VG_OprationsKonto_Tilgang = q_TempProductGroup.Rows[0]["VareKobFinansNr"].ToString();

                                if (q_TempProductGroup.Rows[0]["LagRegFinansNrTilgang"].ToString() != "")
                                    _VG_StatusKonto_Tilgang = q_TempProductGroup.Rows[0]["LagRegFinansNrTilgang"].ToString();
                            }

                            // Last fallback, so that no finance line is built with an empty
                            // account number.
                            if (_VG_OprationsKonto_Afgang == "")
                                _VG_OprationsKonto_Afgang = _ErrorAccount;

                            if (_VG_StatusKonto_Afgang == "")
                                _VG_StatusKonto_Afgang = _ErrorAccount;

                            if (_VG_OprationsKonto_Tilgang == "")
                                _VG_OprationsKonto_Tilgang = _ErrorAccount;

                            if (_VG_StatusKonto_Tilgang == "")
                                _VG_StatusKonto_Tilgang = _ErrorAccount;

                            #region -Insert -Lagerpost -Stykliste -Samlevarer
                            // Not rounded. For example, 3 units at 12.345 give 37.035 as
                            // amount_total on the finished item's line.
                            decimal _lineTotalExVat = _antalFardig * _CompleteBomPrice;

                            #region First Line

                            // Inventory line for the finished item itself. It carries the finished
                            // quantity with its sign, so a negative quantity is stored as a
                            // negative movement.
                            System.Data.DataRow q_newRow_inven = q_inven_transactions_insert.NewRow();
                            q_newRow_inven["Company"] = GlobalVar.ActiveId;
                            q_newRow_inven["trans_date"] = System.DateTime.Today;
                            q_newRow_inven["item_number"] = _vareNummer;
                            q_newRow_inven["posting_text"] = "Færdigmeld-stykliste [" + _vareNummer + "] " + _bilagsnr;
                            q_newRow_inven["location_id"] = _location_id;
                            // line_type is 1 for a positive quantity and 0 for zero or a negative
                            // one.
                            q_newRow_inven["line_type"] = _antalFardig > 0 ? 1 : 0;
                            q_newRow_inven["line_status"] = 0;
                            q_newRow_inven["annex_no"] = _bilagsnr;
                            q_newRow_inven["currency"] = GlobalVar.ActiveStdValuta;
                            q_newRow_inven["exchange_rate"] = 100.00;
                            q_newRow_inven["quantity"] = _antalFardig;
                            q_newRow_inven["dimension"] = "";
                            q_newRow_inven["serial_number"] = "";
                            q_newRow_inven["batch_number"] = "";
                            q_newRow_inven["closed"] = true;
                            q_newRow_inven["cost_price"] = _CompleteBomPrice;
                            q_newRow_inven["sales_price"] = 0.00;
                            q_newRow_inven["sales_price_rv"] = 0.00;
                            q_newRow_inven["amount_total"] = _lineTotalExVat;
                            q_newRow_inven["amount_total_rv"] = _lineTotalExVat;
                            q_newRow_inven["vat_code"] = finance_settings.default_sales_vat.ToString();
                            q_newRow_inven["vat_amount"] = 0.00;
                            q_newRow_inven["vat_amount_rv"] = 0.00;
                            q_newRow_inven["line_discount"] = 0.00;
                            q_newRow_inven["bottom_discount"] = 0.00;
                            q_newRow_inven["line_action"] = 4;
                            q_newRow_inven["account"] = "";
                            q_newRow_inven["account_name"] = "";
                            // Placeholders. Just before insertion, every row gets the posting's
                            // transaction number and a shared identification id.
                            q_newRow_inven["trans_akt"] = 0;
                            q_newRow_inven["identification_id"] = 0;
                            q_newRow_inven["c_date"] = System.DateTime.Now;
                            q_newRow_inven["c_by"] = GlobalVar._CurrentUserId;
                            q_newRow_inven["m_date"] = System.DateTime.Now;
                            q_newRow_inven["m_by"] = GlobalVar._CurrentUserId;

                            q_inven_transactions_insert.Rows.Add(q_newRow_inven);
                            // The row is held only in memory. Nothing reaches the database until
                            // the insert loop at the end.
                            q_newRow_inven.AcceptChanges();

                            // Finance lines for the finished item are added only when its own
                            // stock code is Stock. A quantity of exactly zero adds none.
                            if (_VareLagerStatus == Lagerkoder.Stock)
                            {
                                // Follows the same cost rule as _CompleteBomPrice, so it yields
                                // the same value.
                                decimal _vareKost_1 = 0.00M;
                                if (inventory_settings.product_complete_BOM_without_calc)
                                {
                                    _vareKost_1 = GlobalFunctionsFunc.CalculateKostPrisStykliste(_vareNummer);
                                }
                                else
                                    decimal.TryParse(q_TempProductData.Rows[0]["StdKost"].ToString(), out _vareKost_1);

                                // A negative quantity goes to the status takeoff account. The two
                                // -1 factors cancel, so Saldo equals cost × quantity: cost 12.50
                                // and quantity -2 give -25.00.
                                if (_antalFardig < 0.00M)
                                {
                                    System.Data.DataRow q_newRow_Tilgang = q_Sys_kladde.NewRow();
                                    q_newRow_Tilgang["KontoNr"] = _VG_StatusKonto_Afgang;
                                    q_newRow_Tilgang["Saldo"] = Math.Round(_vareKost_1 * _antalFardig * -1.00M * -1.00M, 2, MidpointRounding.AwayFromZero);
                                    q_newRow_Tilgang["Moms"] = 0.00M;
                                    q_Sys_kladde.Rows.Add(q_newRow_Tilgang);
                                    q_Sys_kladde.AcceptChanges();
                                }
                                else if (_antalFardig > 0.00M)
                                {
                                    // A positive quantity goes to the status approach account,
                                    // rounded to two decimals away from zero: 3 × 12.345 = 37.035
                                    // becomes 37.04.
                                    System.Data.DataRow q_newRow_Afgang = q_Sys_kladde.NewRow();
                                    q_newRow_Afgang["KontoNr"] = _VG_StatusKonto_Tilgang;
                                    q_newRow_Afgang["Saldo"] = Math.Round(_vareKost_1 * _antalFardig, 2, MidpointRounding.AwayFromZero);
                                    q_newRow_Afgang["Moms"] = 0.00M;
                                    q_Sys_kladde.Rows.Add(q_newRow_Afgang);
                                    q_Sys_kladde.AcceptChanges();
                                }
                            }

                            #endregion

                            _runWaitForm.SetLoaderText("Færdigm. Stykliste - [ Varenummer " + q_TempProductData.Rows[0]["VareNr"].ToString() + "]..", 100);
                            // With an empty component list, only the finished item's own lines are
                            // built.
                            if (q_tempProducts.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow dr in q_tempProducts.Rows)
                                {
                                    #region Find info on childproduct

                                    string _childVarenummer = dr["VareNr"].ToString();
                                    // Each component is looked up on its own. Anything other than
                                    // exactly one match shows a message and the loop moves on, so
                                    // the other components are still processed and the method can
                                    // still succeed.
                                    q_DelProductData = db_products_func.get_product_by_product_no(_childVarenummer, true, _conn.da);

                                    if (q_DelProductData.Rows.Count == 1)
                                    {
                                        int itempType = -1;
                                        int.TryParse(q_DelProductData.Rows[0]["VareType"].ToString(), out itempType);
                                        // currProductType now holds the component's type. A
                                        // VareType that does not parse becomes 0 through TryParse
                                        // before the cast.
                                        currProductType = (LagerVareTyper)itempType;

                                        decimal _vareKost = 0.00m;
                                        // Under the recalculation setting, the component cost
                                        // comes from the component list row; otherwise it comes
                                        // from the component's product record. Either value is
                                        // rounded to two decimals below.
                                        if (inventory_settings.product_complete_BOM_without_calc)
                                            decimal.TryParse(Convert.ToString(dr["StdKost"]), out _vareKost);
                                        else
                                            decimal.TryParse(q_DelProductData.Rows[0]["StdKost"].ToString(), out _vareKost);

                                        _vareKost = Math.Round(_vareKost, 2, MidpointRounding.AwayFromZero);

                                        decimal _vareAntal = 0.00m;
                                        // Quantity per finished unit. An unparseable value gives
                                        // 0, and with it zero quantities and amounts for this
                                        // component.
                                        decimal.TryParse(dr["Antal"].ToString(), out _vareAntal);

                                        int _varegruppe = -1;
                                        int.TryParse(q_DelProductData.Rows[0]["Gruppe"].ToString(), out _varegruppe);

                                        _DelVareLagerStatus = default(Lagerkoder);
                                        iTempNum_Lagerkode = 0;
                                        // Reuses iTempNum_Lagerkode from the finished item; it is
                                        // reset to 0 before parsing, so an unparseable value gives
                                        // 0.
                                        int.TryParse(q_DelProductData.Rows[0]["Lagerkode"].ToString(), out iTempNum_Lagerkode);
                                        _DelVareLagerStatus = (Lagerkoder)iTempNum_Lagerkode;

                                        System.Data.DataTable q_TempProductGroup2 = new System.Data.DataTable();
                                        string _DT_OprationsKonto_Afgang2 = "";
                                        string _DT_StatusKonto_Afgang2 = "";
                                        string _DT_OprationsKonto_Tilgang2 = "";
                                        string _DT_StatusKonto_Tilgang2 = "";

                                        // Component accounts follow the same order of precedence
                                        // as the finished item's: defaults first, then non-empty
                                        // group columns, then the error account.
                                        q_TempProductGroup2 = Landaro.DAL.db_product_group_func.get_product_group_by_id(_varegruppe, _conn.da);
                                        _DT_OprationsKonto_Afgang2 = _DT_OprationsKonto_Afgang;
                                        _DT_StatusKonto_Afgang2 = _DT_StatusKonto_Afgang;
                                        _DT_OprationsKonto_Tilgang2 = _DT_OprationsKonto_Tilgang;
                                        _DT_StatusKonto_Tilgang2 = _DT_StatusKonto_Tilgang;


                                        if (q_TempProductGroup2.Rows.Count > 0)
                                        {
                                            if (q_TempProductGroup2.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                                _DT_OprationsKonto_Afgang2 = q_TempProductGroup2.Rows[0]["VareSalgFinansNr"].ToString();

                                            if (q_TempProductGroup2.Rows[0]["LagRegFinansNrAfgang"].ToString() != "")
                                                _DT_StatusKonto_Afgang2 = q_TempProductGroup2.Rows[0]["LagRegFinansNrAfgang"].ToString();

                                            if (q_TempProductGroup2.Rows[0]["VareKobFinansNr"].ToString() != "")
                                                _DT_OprationsKonto_Tilgang2 = q_TempProductGroup2.Rows[0]["VareKobFinansNr"].ToString();

                                            if (q_TempProductGroup2.Rows[0]["LagRegFinansNrTilgang"].ToString() != "")
                                                _DT_StatusKonto_Tilgang2 = q_TempProductGroup2.Rows[0]["LagRegFinansNrTilgang"].ToString();
                                        }

                                        if (_DT_OprationsKonto_Afgang2 == "")
                                            _DT_OprationsKonto_Afgang2 = _ErrorAccount;

                                        if (_DT_StatusKonto_Afgang2 == "")
                                            _DT_StatusKonto_Afgang2 = _ErrorAccount;

                                        if (_DT_OprationsKonto_Tilgang2 == "")
                                            _DT_OprationsKonto_Tilgang2 = _ErrorAccount;

                                        if (_DT_StatusKonto_Tilgang2 == "")
                                            _DT_StatusKonto_Tilgang2 = _ErrorAccount;


                                        // The per-unit cost is rounded first, then multiplied by
                                        // the finished quantity and negated, so components move
                                        // opposite to the finished item. Example: Antal 2 and cost
                                        // 5.00 give 10.00; finishing 3 gives -30.00.
                                        decimal _line2TotalExVat = Math.Round(_vareAntal * _vareKost, 2, MidpointRounding.AwayFromZero);
                                        decimal _line2Total = Math.Round(_antalFardig * _line2TotalExVat * -1.00m, 2, MidpointRounding.AwayFromZero);
                                        // Goods and services get an inventory line and possibly a
                                        // finance line. Menu items and Boms get the same inventory
                                        // line but compute their finance amount separately.
                                        // Assembly components are refused with a message, and any
                                        // other type adds nothing.
                                        if (currProductType == LagerVareTyper.Goods || currProductType == LagerVareTyper.Service)
                                        {
                                            #region Underliggende Varer/Ydelser

                                            // Component inventory line. The quantity is the
                                            // finished quantity × Antal, negated: finishing 3 with
                                            // Antal 2 gives -6 and line_type 0.
                                            System.Data.DataRow q_newRow_inven2 = q_inven_transactions_insert.NewRow();
                                            q_newRow_inven2["Company"] = GlobalVar.ActiveId;
                                            q_newRow_inven2["trans_date"] = System.DateTime.Today;
                                            q_newRow_inven2["item_number"] = _childVarenummer;
                                            q_newRow_inven2["posting_text"] = "Færdigmeld-stykliste [" + _vareNummer + "] " + _bilagsnr;
                                            q_newRow_inven2["location_id"] = _location_id;
                                            // The line type follows the sign of the component's
                                            // movement, as for the finished item.
                                            q_newRow_inven2["line_type"] = _antalFardig * _vareAntal * -1.00m > 0.00m ? 1 : 0;
                                            q_newRow_inven2["line_status"] = 0;
                                            q_newRow_inven2["annex_no"] = _bilagsnr;
                                            q_newRow_inven2["currency"] = GlobalVar.ActiveStdValuta;
                                            q_newRow_inven2["exchange_rate"] = 100.00;
                                            q_newRow_inven2["quantity"] = _antalFardig * _vareAntal * -1.00m;
                                            q_newRow_inven2["dimension"] = "";
                                            q_newRow_inven2["serial_number"] = "";
                                            q_newRow_inven2["batch_number"] = "";
                                            q_newRow_inven2["closed"] = true;
                                            q_newRow_inven2["cost_price"] = _vareKost;
                                            q_newRow_inven2["sales_price"] = 0.00;
                                            q_newRow_inven2["sales_price_rv"] = 0.00;
                                            q_newRow_inven2["amount_total"] = _line2Total;
                                            q_newRow_inven2["amount_total_rv"] = _line2Total;
                                            q_newRow_inven2["vat_code"] = finance_settings.default_sales_vat.ToString();
                                            q_newRow_inven2["vat_amount"] = 0.00;
                                            q_newRow_inven2["vat_amount_rv"] = 0.00;
                                            q_newRow_inven2["line_discount"] = 0.00;
                                            q_newRow_inven2["bottom_discount"] = 0.00;
                                            q_newRow_inven2["line_action"] = 4;
                                            q_newRow_inven2["account"] = "";
                                            q_newRow_inven2["account_name"] = "";
                                            q_newRow_inven2["trans_akt"] = 0;
                                            q_newRow_inven2["identification_id"] = 0;
                                            q_newRow_inven2["c_date"] = System.DateTime.Now;
                                            q_newRow_inven2["c_by"] = GlobalVar._CurrentUserId;
                                            q_newRow_inven2["m_date"] = System.DateTime.Now;
                                            q_newRow_inven2["m_by"] = GlobalVar._CurrentUserId;

                                            q_inven_transactions_insert.Rows.Add(q_newRow_inven2);
                                            q_newRow_inven.AcceptChanges();

                                            // A finance line is added when either the finished
                                            // item or the component is stock-coded.
                                            if (_VareLagerStatus == Lagerkoder.Stock || _DelVareLagerStatus == Lagerkoder.Stock)
                                            {
                                                decimal _vareKost_2 = 0.00m;
                                                if (inventory_settings.product_complete_BOM_without_calc)
                                                    decimal.TryParse(Convert.ToString(dr["StdKost"]), out _vareKost);
                                                else
                                                    decimal.TryParse(q_DelProductData.Rows[0]["StdKost"].ToString(), out _vareKost_2);

                                                // A negative finished quantity posts to the
                                                // component's status approach account, and a
                                                // positive one to its status takeoff account. Both
                                                // use _line2Total as Saldo, the same amount as the
                                                // inventory line.
                                                if (_antalFardig < 0.00m)
                                                {
                                                    System.Data.DataRow q_newRow_Tilgang = q_Sys_kladde.NewRow();
                                                    q_newRow_Tilgang["KontoNr"] = _DT_StatusKonto_Tilgang2;
                                                    q_newRow_Tilgang["Saldo"] = _line2Total;
                                                    q_newRow_Tilgang["Moms"] = 0.00M;
                                                    q_newRow_Tilgang["TextBogf"] = "Færdigmeld-stykliste [" + _vareNummer + " (" + _childVarenummer + ")] " + _bilagsnr;
                                                    q_Sys_kladde.Rows.Add(q_newRow_Tilgang);
                                                    q_Sys_kladde.AcceptChanges();
                                                }
                                                else if (_antalFardig > 0.00M)
                                                {
                                                    System.Data.DataRow q_newRow_Afgang = q_Sys_kladde.NewRow();
                                                    q_newRow_Afgang["KontoNr"] = _DT_StatusKonto_Afgang2;
                                                    q_newRow_Afgang["Saldo"] = _line2Total;
                                                    q_newRow_Afgang["Moms"] = 0.00M;
                                                    q_newRow_Afgang["TextBogf"] = "Færdigmeld-stykliste [" + _vareNummer + " (" + _childVarenummer + ")] " + _bilagsnr;
                                                    q_Sys_kladde.Rows.Add(q_newRow_Afgang);
                                                    q_Sys_kladde.AcceptChanges();
                                                }
                                            }

                                            #endregion
                                        }
                                        else if (currProductType == LagerVareTyper.MenuItem || currProductType == LagerVareTyper.Bom)
                                        {
                                            #region Menu varer og styklister

                                            // Same inventory line layout as for goods and
                                            // services, including quantity and line_type.
                                            System.Data.DataRow q_newRow_inven2 = q_inven_transactions_insert.NewRow();
                                            q_newRow_inven2["Company"] = GlobalVar.ActiveId;
                                            q_newRow_inven2["trans_date"] = System.DateTime.Today;
                                            q_newRow_inven2["item_number"] = _childVarenummer;
                                            q_newRow_inven2["posting_text"] = "Færdigmeld-stykliste [" + _vareNummer + "] " + _bilagsnr;
                                            q_newRow_inven2["location_id"] = _location_id;
                                            q_newRow_inven2["line_type"] = _antalFardig * _vareAntal * -1.00m > 0.00m ? 1 : 0;
                                            q_newRow_inven2["line_status"] = 0;
                                            q_newRow_inven2["annex_no"] = _bilagsnr;
                                            q_newRow_inven2["currency"] = GlobalVar.ActiveStdValuta;
                                            q_newRow_inven2["exchange_rate"] = 100.00;
                                            q_newRow_inven2["quantity"] = _antalFardig * _vareAntal * -1.00m;
                                            q_newRow_inven2["dimension"] = "";
                                            q_newRow_inven2["serial_number"] = "";
                                            q_newRow_inven2["batch_number"] = "";
                                            q_newRow_inven2["closed"] = true;
                                            q_newRow_inven2["cost_price"] = _vareKost;
                                            q_newRow_inven2["sales_price"] = 0.00;
                                            q_newRow_inven2["sales_price_rv"] = 0.00;
                                            q_newRow_inven2["amount_total"] = _line2Total;
                                            q_newRow_inven2["amount_total_rv"] = _line2Total;
                                            q_newRow_inven2["vat_code"] = finance_settings.default_sales_vat.ToString();
                                            q_newRow_inven2["vat_amount"] = 0.00;
                                            q_newRow_inven2["vat_amount_rv"] = 0.00;
                                            q_newRow_inven2["line_discount"] = 0.00;
                                            q_newRow_inven2["bottom_discount"] = 0.00;
                                            q_newRow_inven2["line_action"] = 4;
                                            q_newRow_inven2["account"] = "";
                                            q_newRow_inven2["account_name"] = "";
                                            q_newRow_inven2["trans_akt"] = 0;
                                            q_newRow_inven2["identification_id"] = 0;
                                            q_newRow_inven2["c_date"] = System.DateTime.Now;
                                            q_newRow_inven2["c_by"] = GlobalVar._CurrentUserId;
                                            q_newRow_inven2["m_date"] = System.DateTime.Now;
                                            q_newRow_inven2["m_by"] = GlobalVar._CurrentUserId;

                                            q_inven_transactions_insert.Rows.Add(q_newRow_inven2);
                                            q_newRow_inven.AcceptChanges();

                                            // As for goods, either stock code being Stock adds the
                                            // finance line.
                                            if (_VareLagerStatus == Lagerkoder.Stock || _DelVareLagerStatus == Lagerkoder.Stock)
                                            {
                                                decimal _vareKost_3 = 0.00m;
                                                if (inventory_settings.product_complete_BOM_without_calc)
                                                    decimal.TryParse(Convert.ToString(dr["StdKost"]), out _vareKost_3);
                                                else
                                                    decimal.TryParse(q_DelProductData.Rows[0]["StdKost"].ToString(), out _vareKost_3);

                                                if (_antalFardig < 0.00m)
                                                {
                                                    System.Data.DataRow q_newRow_Tilgang = q_Sys_kladde.NewRow();
                                                    q_newRow_Tilgang["KontoNr"] = _DT_StatusKonto_Tilgang2;
                                                    // This Saldo is rounded once from the unrounded
                                                    // product instead of taken from _line2Total, so the
                                                    // two can differ by a cent. Antal 0.5, cost 0.25 and
                                                    // finished 3 give -0.38 here but -0.39 on the
                                                    // inventory line, because 0.125 is first rounded to
                                                    // 0.13.
                                                    q_newRow_Tilgang["Saldo"] = Math.Round(_vareAntal * _vareKost * _antalFardig * -1.00M, 2, MidpointRounding.AwayFromZero);
                                                    q_newRow_Tilgang["Moms"] = 0.00M;
                                                    q_newRow_Tilgang["TextBogf"] = "Færdigmeld-stykliste [" + _vareNummer + " (" + _childVarenummer + ")] " + _bilagsnr;
                                                    q_Sys_kladde.Rows.Add(q_newRow_Tilgang);
                                                    q_Sys_kladde.AcceptChanges();
                                                }
                                                else if (_antalFardig > 0.00M)
                                                {
                                                    System.Data.DataRow q_newRow_Afgang = q_Sys_kladde.NewRow();
                                                    // A positive finished quantity posts to the
                                                    // component's status takeoff account, computed the
                                                    // same way as the line above.
                                                    q_newRow_Afgang["KontoNr"] = _DT_StatusKonto_Afgang2;
                                                    q_newRow_Afgang["Saldo"] = Math.Round(_vareAntal * _vareKost * _antalFardig * -1.00M, 2, MidpointRounding.AwayFromZero);
                                                    q_newRow_Afgang["Moms"] = 0.00M;
                                                    q_newRow_Afgang["TextBogf"] = "Færdigmeld-stykliste [" + _vareNummer + " (" + _childVarenummer + ")] " + _bilagsnr;
                                                    q_Sys_kladde.Rows.Add(q_newRow_Afgang);
                                                    q_Sys_kladde.AcceptChanges();
                                                }
                                            }

                                            #endregion
                                        }
                                        else if (currProductType == LagerVareTyper.Assembly)
                                        {
                                            #region Samlevare

                                            // An Assembly component adds no lines and stops
                                            // neither the loop nor the method.
                                            Landaro.Utilities.LandaroMessageBox.Show("FEJL: Der må ikke indgå vare med varetypen [samlevare] i en stykliste!", "www.vendor.example",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        // The message shows how many product rows were found. No
                                        // lines are added for this component, and the loop
                                        // continues with the next one.
                                        Landaro.Utilities.LandaroMessageBox.Show("FEJL: Varenummer: [" + dr["VareNr"].ToString() +"]!!\n\n" +
                                            "-Findes ikke? [Kan være slette ved en fejl?]\n" +
                                            "-Er dobbelt oprettet? antal fundet: (" + q_DelProductData.Rows.Count.ToString() + ")\n\n" +
                                            "Kontakt Landaro Systemadministrator, for yderligere information!", "www.vendor.example",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    #endregion
                                }

                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // The finished item was not found or matched more than once. The wait form
                        // is closed before the message, and false is returned with nothing
                        // written.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Landaro.Utilities.LandaroMessageBox.Show("FEJL: Varenummer: [" + _vareNummer + "]!!\n\n" +
                            "-Findes ikke, eller er dobbelt oprettet? antal fundet: (" + q_TempProductData.Rows.Count.ToString() + ")\n\n" +
                            "Kontakt Landaro Systemadministrator, for yderligere information!", "www.vendor.example",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Only the finished item's stock code decides whether the collected finance
                    // lines are copied to the journal.
                    if (_VareLagerStatus == Lagerkoder.Stock)
                    {
                        #region "Genererer Postering i Kladden for at udligne status konti!"

                        // Sorting by account number puts the journal lines for each account next
                        // to each other. The sorted result replaces the collection.
                        q_Sys_kladde = DataTableTools.resort(q_Sys_kladde, "KontoNr", "ASC");

                        decimal _DSaldo = 0.00m;
                        decimal _VouTotalExVAT = 0.00m;

                        // Each collected finance line becomes one system journal row, inserted
                        // immediately after it is added.
                        foreach (System.Data.DataRow dr in q_Sys_kladde.Rows)
                        {

                            // A failure on any line stops the completion before posting, and
                            // false is returned.
                            try
                            {
                                _DSaldo = 0.00m;
                                _VouTotalExVAT = 0.00m;


                                _runWaitForm.SetLoaderText("Tilføjer stykliste i systemkladden..", 100);

                                _DKontoNr = dr["KontoNr"].ToString();

                                _DSaldo = 0.00m;
                                // Direct cast; every Saldo set above is a decimal value.
                                _DSaldo = (decimal)dr["Saldo"];

                                System.Data.DataRow q_NewRow = q_SysKladde.NewRow();
                                q_NewRow["UserId"] = GlobalVar._CurrentUserId;
                                q_NewRow["Company"] = GlobalVar.ActiveId;
                                // LineNo follows i, starting at 0 for the first line.
                                q_NewRow["LineNo"] = i;
                                q_NewRow["Dato"] = System.DateTime.Today;
                                q_NewRow["BilagsNr"] = _bilagsnr;
                                q_NewRow["DType"] = "Finans";
                                q_NewRow["DKontoNr"] = _DKontoNr;
                                // TextBogf is set only on component lines. Lines for the finished
                                // item fall back to the default posting text.
                                if (dr["TextBogf"].ToString() != "" && dr["TextBogf"] != DBNull.Value)
                                {
                                    q_NewRow["Tekst"] = dr["TextBogf"].ToString();
                                }
                                else
                                {
                                    q_NewRow["Tekst"] = "Færdigmeld-stykliste [" + _vareNummer + "] " + _bilagsnr;
                                }
                                q_NewRow["MomsKode"] = "";
                                // Saldo becomes the journal amount unchanged, so the journal lines
                                // sum to the same total as the collected lines.
                                q_NewRow["Belob"] = _DSaldo;
                                q_NewRow["MType"] = "";
                                q_NewRow["Mkonto"] = "";
                                q_NewRow["Dim"] = "";
                                q_NewRow["Moms"] = 0.00;
                                q_NewRow["Valuta"] = GlobalVar.ActiveStdValuta;
                                q_NewRow["Kurs"] = 100.0;
                                q_NewRow["doc_type"] = 6; //Færdigmeld-stykliste
                                q_NewRow["cdate"] = System.DateTime.Now;
                                q_SysKladde.Rows.Add(q_NewRow);
                                q_SysKladde.AcceptChanges();

                                // The returned value is not checked here. Only an exception stops
                                // the loop and leads to the catch below.
                                _updateResult = ToolLib.DbFunctionsAll.DoInsert(q_SysKladde, i, 0, false);
                                i++;
                            }
                            catch
                            {
                                string crashAc = dr["TextBogf"].ToString();
                                string crashSald = dr["Saldo"].ToString();
                                // On failure the wait form is closed before the message, and false
                                // is returned. The posting and the inventory rows are never
                                // reached.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                                Landaro.Utilities.LandaroMessageBox.Show("Varen kunne ikke færdigmeldes!\nFejl ved tilføjelse til systemkladden.\n" +
                                    "Kontakt Landaro Systemadministrator!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        #endregion
                    }


                    // Closed before the optional test form and before posting.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // When MasterStatus is set, the built journal is shown in a test form. The
                    // method does not wait for it and carries on.
                    if (GlobalVar.MasterInfo.MasterStatus == true)
                    {
                        #region "Åben testform for hele systemkladden ##(Forhindre brug for testsystemet i produktion)##"
                        test_form frm = new test_form();
                        frm.grid_list1.DataSource = q_SysKladde;
                        frm.grid_list2.DataSource = null;
                        frm.Show();
                        #endregion
                    }


                    if (_VareLagerStatus == Lagerkoder.Stock)
                    {
                        #region "Blogfør Systemkladden!!"
                        // Posts the system journal and receives its transaction number in
                        // _transAkt. If the posting returns false, no inventory rows are written
                        // and the journal is not cleared by this method.
                        if ((BogførSystemKladde("I", System.DateTime.Today, 0, out _transAkt,
                                out _finGuid, _autoBogfoer, "", _bilagsnr)) == true)
                        {
                            //Insert into lagerpost table:
                            if (q_inven_transactions_insert.Rows.Count > 0)
                            {
                                long _transID = -1;
                                // One identification id is fetched and shared by all inventory
                                // rows of this completion.
                                _transID = GlobalFunctions.Get_Next_identification_id();

                                for (int j = 0; j < q_inven_transactions_insert.Rows.Count; j++)
                                {
                                    string tempDelAc = "";
                                    tempDelAc = q_inven_transactions_insert.Rows[j]["item_number"].ToString();
                                    // Each row receives the posting's transaction number before
                                    // its insert.
                                    q_inven_transactions_insert.Rows[j]["trans_akt"] = _transAkt;
                                    q_inven_transactions_insert.Rows[j]["identification_id"] = _transID;
                                    q_inven_transactions_insert.AcceptChanges();

                                    // Inserted by row index j through the tracking connection and
                                    // shared transaction. The journal is cleared only after every
                                    // row has been passed to the insert.
                                    _updateResult = ToolLib.DbFunctionsAll.DoInsertTA(q_inven_transactions_insert, j, 1, true,
                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                            }

                            //Delete from systemkladde!
                            DBSysKladdeFunc.DeleteSysKladde();

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        //Insert into lagerpost table:
                        if (q_inven_transactions_insert.Rows.Count > 0)
                        {
                            // Without a stock-coded finished item nothing is posted, so the rows
                            // keep trans_akt -1 and share one new identification id.
                            long _transID = -1;
                            _transID = GlobalFunctions.Get_Next_identification_id();

                            for (int j = 0; j < q_inven_transactions_insert.Rows.Count; j++)
                            {
                                string tempDelAc = "";
                                tempDelAc = q_inven_transactions_insert.Rows[j]["item_number"].ToString();
                                q_inven_transactions_insert.Rows[j]["trans_akt"] = _transAkt;
                                q_inven_transactions_insert.Rows[j]["identification_id"] = _transID;
                                q_inven_transactions_insert.AcceptChanges();

                                // Same row-by-index insert within the shared transaction as in the
                                // posted branch.
                                _updateResult = ToolLib.DbFunctionsAll.DoInsertTA(q_inven_transactions_insert, j, 1, true,
                                    GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }

                        return true;
                    }
                }
                else
                {
                    // Reached when the item number is empty, a default stock account is missing,
                    // or the error account is missing. The text names only the error account.
                    Landaro.Utilities.LandaroMessageBox.Show("Varen kunne ikke færdigmeldes!\nHandling:\nTjek om fejlkonto er opsat i fastekonti.\n" +
                        "Ellers kontakt Landaro Systemadministrator!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }


        /// <summary>
        /// Builds an empty table for totalling the item postings: quantity and cost per item.
        /// </summary>
        private static System.Data.DataTable CreateTableToSamlingAfVarePoster()
        {
            // Returns an empty table with three columns: item number as string, and quantity and
            // standard cost as decimal.
            System.Data.DataTable samlingVarePostertable = new System.Data.DataTable();
            samlingVarePostertable.Columns.Add("VareNr", typeof(string));
            samlingVarePostertable.Columns.Add("Antal", typeof(decimal));
            samlingVarePostertable.Columns.Add("StdKost", typeof(decimal));
            return samlingVarePostertable;
        }
    }
}
