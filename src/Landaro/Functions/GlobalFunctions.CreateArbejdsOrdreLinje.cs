/*
 * Turns the lines of an order, one row per line in a DataTable, into rows of OPGLIN_TMP for one
 * document and inserts each row as soon as it is built. The document is identified by the active
 * company, a document type and a document number. Both methods read the header from row 0 of the
 * header table and load the document's existing OPGLIN_TMP rows through the shared adapter da,
 * which gives the table its columns. They then clear the table before every line, so each insert
 * carries only the newly built row. Text lines get fixed placeholder values; item lines look up
 * the item and its sales accounts, price the line, work out discount, total and VAT, then call
 * inven_transactions_from_order_lines and store the id it hands back. CreateArbejdsOrdreLinje
 * picks a plain or a transaction-tracked insert from its argument, while
 * CreateArbejdsOrdreLinje_TA always relies on GlobalVar.sqlTransactiontrackingConnection and
 * GlobalVar.Transaction being set up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;

using Microsoft.Win32;
using Atp.Mail;






using Landaro.Utilities;

using ToolLib;
using Landaro.DAL;





using System.Data.Linq;
using System.Runtime.InteropServices;



using Infragistics.Win.UltraWinGrid;


namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Returns the OPGLIN_TMP table as it stands after the last input line: one row if that
        /// line was a text or item line, no rows if it was another type, and the rows loaded from
        /// the database if _dtLines is empty. _dtFakHvd must have at least one row, and only row 0
        /// is read.
        /// </summary>
        public DataTable CreateArbejdsOrdreLinje(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType)
        {
            // _finansnrDim1 is never assigned after this, so every account fallback below writes
            // its initial value.
            string _finansnrDim1 = "",
                _betegnelse = "",
                _vareNr = "";


            // Per-line inputs, overwritten at the top of each loop pass from the current _dtLines
            // row.
            decimal _antal_deci = 0,
                _pris_deci = 0,
                _rabatPct_deci = 0;

            // Starts at today and is replaced on every pass by the date parse inside the loop.
            DateTime _linjeDato_date = DateTime.Today;
            FakturaLineTypes _statusFakturalinjeType = 0;

            int _id_int = 0;
            // _orderProcessing is never changed, so every call to
            // inven_transactions_from_order_lines receives the zero value of order_processing.
            order_processing _orderProcessing = 0;

            decimal _folgeVarerPctVal_deci = 0;
            
            string _invcustAcNo = "",
            _invcustAcName = "";

            _folgeVarerPctVal_deci = 0;
            // The result is the parsed BundRabatPct, or 0 for DBNull or text, because TryParse
            // writes 0 to its out value on failure. The value is only passed on to the inventory
            // call.
            _folgeVarerPctVal_deci = decimal.TryParse(_dtFakHvd.Rows[0]["BundRabatPct"].ToString(), out _folgeVarerPctVal_deci) ? _folgeVarerPctVal_deci : _folgeVarerPctVal_deci;

            // The invoice customer's number and name are read once and passed with every item line
            // to the inventory call.
            _invcustAcNo = _dtFakHvd.Rows[0]["FakKundeNr"].ToString();
            _invcustAcName = _dtFakHvd.Rows[0]["FakKundeNavn"].ToString();

            // The header id becomes wo_head_id on every row written; an id that does not parse as
            // int gives 0.
            _id_int = int.TryParse(_dtFakHvd.Rows[0]["id"].ToString(), out _id_int) ? _id_int : 0;


            DataTable dt_bill_details = new DataTable("OPGLIN_TMP");
            // The shared adapter da may still hold parameters from earlier queries, so they are
            // cleared before AddWithValue adds these three. The fill gives dt_bill_details the
            // OPGLIN_TMP columns that the rows built below are written into.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP WHERE Company=@Company AND BilagsType=@BilagsType AND BilagsNr=@BilagsNr ORDER BY LinieNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@BilagsType", _bilagstype);
            da.SelectCommand.Parameters.AddWithValue("@BilagsNr", _bilagsNr);
            da.Fill(dt_bill_details);

            // Each input row yields at most one output row, which is built, inserted and then
            // dropped from the table at the start of the next pass.
            foreach (DataRow _dr in _dtLines.Rows)
            {
                // Clearing here keeps the rows loaded above and the row from the previous pass out
                // of the table that is handed to the insert call at the bottom of the loop.
                dt_bill_details.Rows.Clear();

                // int.Parse throws for an empty or non-numeric LineType, and nothing in this
                // method catches it.
                _statusFakturalinjeType = (FakturaLineTypes)int.Parse(_dr["LineType"].ToString());

                _vareNr = _dr["VareNr"].ToString();
                _betegnelse = _dr["Tekst"].ToString();
                // A DBNull in Antal, Pris or RabatPct turns into an empty string, which makes
                // Convert.ToDecimal throw; the conversion uses the current culture.
                _antal_deci = System.Convert.ToDecimal(_dr["Antal"].ToString());
                _pris_deci = System.Convert.ToDecimal(_dr["Pris"].ToString());
                _rabatPct_deci = System.Convert.ToDecimal(_dr["RabatPct"].ToString());


                try
                {
                    // TryParse sets DateTime.MinValue on failure, including for a DBNull LineDate,
                    // so the check below turns an unreadable date into today instead of keeping
                    // the previous line's date.
                    DateTime.TryParse(_dr["LineDate"].ToString(), out _linjeDato_date);
                    if (_linjeDato_date == DateTime.MinValue)
                        _linjeDato_date = DateTime.Today;
                }
                catch (Exception ex) {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "GlobalFunctions.cs CreateArbejdsOrdreLinje (#_lineDate)", ex, "");                
                }


                

                // The row is made before the switch so that both cases share these zero defaults;
                // Avance, list_price, AfgiftPrEnhedRV, AfgiftPrLine, AfgiftPrLineRV and
                // is_sendt_to_invoice get no other value in this method. A line type other than
                // Text or Vare leaves this row unused and the table empty.
                DataRow _dRow = dt_bill_details.NewRow();
                _dRow["Antal"] = 0;
                _dRow["RabatPct"] = 0;
                _dRow["Pris"] = 0;
                _dRow["Ialt"] = 0;
                _dRow["VareKøbsPris"] = 0;
                _dRow["MomsPct"] = 0;
                _dRow["Moms"] = 0;
                _dRow["AfgiftPrEnhed"] = 0;
                _dRow["OrdreAntal"] = 0;
                _dRow["LevAntal"] = 0;
                _dRow["RestAntal"] = 0;
                _dRow["Avance"] = 0;
                _dRow["list_price"] = 0;
                _dRow["AfgiftPrEnhedRV"] = 0;
                _dRow["AfgiftPrLine"] = 0;
                _dRow["AfgiftPrLineRV"] = 0;
                _dRow["is_sendt_to_invoice"] = false;


                switch (_statusFakturalinjeType)
                {
                    case FakturaLineTypes.Text:
                        

                        // Text lines carry only the description: quantity 1, no price, no item and
                        // no accounts, and MomsPct and Moms are set back to DBNull over the zero
                        // defaults.
                        _dRow["Company"] = GlobalVar.ActiveId;
                        _dRow["BilagsType"] = _bilagstype;
                        _dRow["BilagsNr"] = _bilagsNr;
                        // A new line number is fetched for each line, after the previous line has
                        // already gone through the insert at the bottom of the loop.
                        _dRow["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        _dRow["LinieType"] = 0;
                        _dRow["VareNr"] = "";
                        _dRow["Betegnelse"] = _betegnelse;
                        _dRow["Antal"] = 1.00m;
                        _dRow["Pris"] = 0.00m;
                        _dRow["Enhed"] = "";
                        _dRow["RabatPct"] = 0.00m;
                        _dRow["Ialt"] = 0.00m;
                        _dRow["VareMomsKode"] = DBNull.Value;
                        _dRow["VareGruppe"] = DBNull.Value;
                        _dRow["VareKøbsPris"] = 0.00m;
                        _dRow["VareSalgsFinansNr"] = DBNull.Value;
                        _dRow["VareForbrugFinansNr"] = DBNull.Value;
                        _dRow["LagerFinansNr"] = DBNull.Value;
                        // Text lines always take today's date; the parsed LineDate is used only
                        // for item lines.
                        _dRow["LeveringsDato"] = System.DateTime.Now.Date;
                        _dRow["VægtPrEnhed"] = 0.00m;
                        _dRow["LagerKode"] = DBNull.Value;
                        _dRow["Lokation"] = DBNull.Value;
                        _dRow["IntrastatLøbeNr"] = 0.00m;
                        _dRow["TransaktionsArt"] = "F";
                        _dRow["TransportMåde"] = DBNull.Value;
                        _dRow["Lager"] = "";
                        _dRow["BatchNr"] = 0;
                        _dRow["SnBnKode"] = 0;
                        _dRow["MomsPct"] = DBNull.Value;
                        _dRow["Moms"] = DBNull.Value;
                        _dRow["AfgiftPrEnhed"] = 0.00m;
                        _dRow["EkspNr"] = "";
                        _dRow["StrTab"] = 0;
                        _dRow["StrKod"] = 0;
                        _dRow["Varetype"] = 0;
                        _dRow["HovedVareNr"] = "";
                        _dRow["OrdreAntal"] = 0.00m;
                        // LevAntal 1 matches the fixed Antal of 1 on text lines.
                        _dRow["LevAntal"] = 1.00m;
                        _dRow["RestAntal"] = 0.00m;
                        _dRow["InColli"] = DBNull.Value;

                        // Text lines skip the inventory step, so m_date, m_by, identification_id
                        // and line_action are not set for them.
                        _dRow["wo_head_id"] = _id_int;
                        
                        dt_bill_details.Rows.Add(_dRow);
                        dt_bill_details.AcceptChanges();

                        break;

                    case FakturaLineTypes.Vare:

                        DataTable dt_item_account = new DataTable();
                        // Rows[0] is read without a count check, so an item number with no match
                        // throws IndexOutOfRangeException out of the method.
                        dt_item_account = DBVareFunc.GetVareByVareNr(_vareNr);

                        DataTable dt_sales_account = new DataTable();
                        // The sales accounts are looked up by item group, with 0 when the item has
                        // none, and by the header's FakKundeGruppe. A DBNull customer group makes
                        // Convert.ToInt32 throw.
                        dt_sales_account = DBSalgskonteringFunc.GetSalgskonteringskonti((dt_item_account.Rows[0]["Gruppe"] != DBNull.Value) ? Convert.ToInt32(dt_item_account.Rows[0]["Gruppe"]) : 0, Convert.ToInt32(_dtFakHvd.Rows[0]["FakKundeGruppe"]));




                        _dRow["Company"] = GlobalVar.ActiveId;
                        _dRow["BilagsType"] = _bilagstype;
                        _dRow["BilagsNr"] = _bilagsNr;
                        _dRow["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        _dRow["LinieType"] = 1;
                        _dRow["VareNr"] = _vareNr;
                        // An empty line text falls back to the item's own name.
                        _dRow["Betegnelse"] = _betegnelse == "" ? (string)dt_item_account.Rows[0]["Navn"] : _betegnelse;
                        _dRow["Antal"] = _antal_deci;
                        _dRow["Enhed"] = (dt_item_account.Rows[0]["Enhedsalg"].ToString() != "" ? dt_item_account.Rows[0]["Enhedsalg"].ToString() : "");
                        _dRow["RabatPct"] = _rabatPct_deci;
                        _dRow["Ialt"] = 0.00m;
                        // The same Salgsmomskode is read again further down to choose how VAT is
                        // worked out.
                        _dRow["VareMomsKode"] = (dt_item_account.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt_item_account.Rows[0]["Salgsmomskode"] : 0);
                        _dRow["VareGruppe"] = (dt_item_account.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_item_account.Rows[0]["Gruppe"] : 0);
                        try
                        {
                            // The direct cast needs StdKost to hold a decimal; any other type
                            // lands in the catch and gives a cost of 0.
                            _dRow["VareKøbsPris"] = (dt_item_account.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_item_account.Rows[0]["StdKost"] : 0.00m);
                        }
                        catch
                        {
                            _dRow["VareKøbsPris"] = 0.00m;
                        }
                        try
                        {
                            // With no sales-account row the three account columns are left unset.
                            // With a row, each empty account falls back to _finansnrDim1, and any
                            // error sets all three to it.
                            if (dt_sales_account.Rows.Count > 0)
                            {
                                _dRow["VareSalgsFinansNr"] = dt_sales_account.Rows[0]["VareSalgFinansNr"];
                                _dRow["VareForbrugFinansNr"] = dt_sales_account.Rows[0]["VareForbrugFinansNr"];
                                _dRow["LagerFinansNr"] = dt_sales_account.Rows[0]["LagerFinansNr"];

                                if (Convert.ToString(dt_sales_account.Rows[0]["VareSalgFinansNr"]) == "") { _dRow["VareSalgsFinansNr"] = _finansnrDim1; }
                                if (Convert.ToString(dt_sales_account.Rows[0]["VareForbrugFinansNr"]) == "") { _dRow["VareForbrugFinansNr"] = _finansnrDim1; }
                                if (Convert.ToString(dt_sales_account.Rows[0]["LagerFinansNr"]) == "") { _dRow["LagerFinansNr"] = _finansnrDim1; }
                            }
                        }
                        catch
                        {
                            _dRow["VareSalgsFinansNr"] = _finansnrDim1;
                            _dRow["VareForbrugFinansNr"] = _finansnrDim1;
                            _dRow["LagerFinansNr"] = _finansnrDim1;
                        }
                        try
                        {
                            // If this assignment throws, the header's LeveringsDato is tried next
                            // and today's date last.
                            _dRow["LeveringsDato"] = _linjeDato_date.Date;
                        }
                        catch
                        {
                            try
                            {
                                _dRow["LeveringsDato"] = System.DateTime.Parse(_dtFakHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                            }
                            catch
                            {
                                _dRow["LeveringsDato"] = System.DateTime.Now.Date;
                            }
                        }
                        _dRow["VægtPrEnhed"] = 0.00m;
                        // Lagerkode and Transportmaade are cast directly and throw on DBNull or
                        // another type, while Lokation goes through ToString and becomes an empty
                        // string for DBNull.
                        _dRow["LagerKode"] = (int)dt_item_account.Rows[0]["Lagerkode"];
                        _dRow["Lokation"] = dt_item_account.Rows[0]["Lokation"].ToString();
                        _dRow["TransaktionsArt"] = "F";
                        _dRow["TransportMåde"] = (string)dt_item_account.Rows[0]["Transportmaade"];
                        _dRow["Lager"] = "";
                        _dRow["BatchNr"] = 0;
                        _dRow["SnBnKode"] = 0;
                        _dRow["IntrastatLøbeNr"] = 0;

                        try
                        {
                            // A zero price on the line triggers a lookup by the header's
                            // DebPrisKode and MomsPct. _pris_deci is updated as well, so the total
                            // below uses the looked-up price. If the lookup throws, both price and
                            // total are based on 0.
                            if (_pris_deci == 0.00m)
                            {
                                _pris_deci = GetPrisVare(_vareNr, _dtFakHvd.Rows[0]["DebPrisKode"].ToString(), _dtFakHvd.Rows[0]["MomsPct"].ToString());
                                _dRow["Pris"] = _pris_deci;
                            }
                            else
                            {
                                _dRow["Pris"] = _pris_deci;
                            }
                        }
                        catch
                        {
                            _dRow["Pris"] = 0.00m;
                            _pris_deci = 0.00m;
                        }

                        try
                        {
                            // This value is provisional: the VAT-code branches below overwrite it
                            // for codes 0, 1 and 2, and it stays only for other codes.
                            _dRow["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());
                        }
                        catch
                        {
                            _dRow["MomsPct"] = 0.00m;
                        }

                        decimal _rabatPct = _rabatPct_deci;
                        decimal _antal, _pris;
                        _antal = _pris = 0;
                        decimal _ialt = 0;

                        try
                        {
                            if (_antal_deci.ToString() != "" && _pris_deci.ToString() != "")
                            {
                                try
                                {
                                    if (_rabatPct.ToString() != "")
                                    {
                                        _rabatPct = System.Convert.ToDecimal(_rabatPct);
                                    }
                                }
                                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateArbejdsOrdreLinje (#_rabatPctCalc)", ex, ""); }

                                _antal = System.Convert.ToDecimal(_antal_deci.ToString());
                                _pris = System.Convert.ToDecimal(_pris_deci.ToString());

                                // Discount applies only when RabatPct is above 0, so a negative
                                // value is ignored. Example: Antal 3, Pris 100.00 and RabatPct 10
                                // give 300.00 - 300.00 / 100 * 10 = 270.00.
                                if (_rabatPct_deci > 0.00m)
                                    _ialt = ((_antal * _pris) - ((_antal * _pris) / 100 * (_rabatPct)));
                                else
                                    _ialt = _antal * _pris;

                                // Rounding is to two decimals with halves away from zero, so
                                // 12.345 becomes 12.35 and -12.345 becomes -12.35. Any error in
                                // this block stores Ialt as 0.
                                _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                _dRow["Ialt"] = _ialt;
                            }
                        }
                        catch { _dRow["Ialt"] = 0.00m; }

                        // Salgsmomskode 0 treats the total as net and adds VAT on top. Example:
                        // 270.00 at 25% gives Moms 67.50. A DBNull code is taken as 0.
                        int _itemMomsKode = (dt_item_account.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt_item_account.Rows[0]["Salgsmomskode"] : 0);
                        // The header MomsPct is converted here without a try. A rate that failed
                        // to parse above, and fell back to 0 there, throws at this point for codes
                        // 0 and 1.
                        if (_itemMomsKode == 0)//Sælges med moms
                        {
                            _dRow["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());

                            decimal l_ialt = System.Convert.ToDecimal(_ialt.ToString()) * System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100;

                            _dRow["Moms"] = Math.Round(l_ialt, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_itemMomsKode == 1)//Sælges med moms
                        {
                            _dRow["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());

                            // Code 1 treats Ialt as already including VAT and takes out the VAT
                            // share. Example: 270.00 at 25% gives 270.00 - 270.00 / 1.25 = 270.00
                            // - 216.00 = 54.00.
                            decimal l_ialt = System.Convert.ToDecimal(_ialt.ToString()) - (System.Convert.ToDecimal(_ialt.ToString()) / (1 + System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100));

                            _dRow["Moms"] = Math.Round(l_ialt, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_itemMomsKode == 2)//Sælges momsfri
                        {
                            // Code 2 sets both values to 0. Any other code keeps MomsPct from the
                            // earlier assignment and Moms at the 0 set when the row was made.
                            _dRow["MomsPct"] = 0.00m;
                            _dRow["Moms"] = 0.00m;
                        }




                        _dRow["AfgiftPrEnhed"] = 0.00m;
                        _dRow["EkspNr"] = "";
                        _dRow["StrTab"] = 0;
                        _dRow["StrKod"] = 0;
                        _dRow["Varetype"] = 0;
                        _dRow["HovedVareNr"] = "";

                        _dRow["OrdreAntal"] = 0.00m;
                        // LevAntal takes the line quantity while OrdreAntal and RestAntal stay 0.
                        _dRow["LevAntal"] = _antal_deci;
                        _dRow["RestAntal"] = 0.00m;

                        _dRow["InColli"] = DBNull.Value;
                        _dRow["wo_head_id"] = _id_int;
                        // Dim is copied straight from the input line, so _dtLines must have a Dim
                        // column.
                        _dRow["Dim"] = _dr["Dim"];


                        // After AcceptChanges the row is in the Unchanged state but stays in the
                        // table, and it is what the insert at the bottom of the loop receives.
                        dt_bill_details.Rows.Add(_dRow);
                        dt_bill_details.AcceptChanges();

                        // The table was cleared at the top of the pass and holds only this row, so
                        // the index is always 0.
                        int _rowID_int = dt_bill_details.Rows.Count - 1;
                        bool _first_created = true;
                        long _BillDetailsID = 0;


                        #region If Tag & Udlaan, update stock and create inventory out transaction
                        //Updates stock when there is new lines based on the registrering type (tag/udlån)
                        //Inventory transactions are created when active

                        if (_statusFakturalinjeType == FakturaLineTypes.Vare)
                        {
                            _BillDetailsID = 0;

                            

                            // The row is passed with first_created true, the fixed
                            // _orderProcessing, the header discount and customer, the literals 2
                            // and 0, and the shared adapter and connection. The boolean result is
                            // not used. Only _BillDetailsID, filled through ref, is kept, and it
                            // stays 0 if the call does not set it.
                            if (inven_transactions_from_order_lines(_dRow, _first_created, _orderProcessing, _folgeVarerPctVal_deci, ref _BillDetailsID, _invcustAcNo, _invcustAcName, 2, 0, da, cn))
                            {
                               
                            }
                        }
                        #endregion


                        // These columns are written after the inventory call so that
                        // identification_id can hold the id it returned. AcceptChanges then leaves
                        // the row Unchanged again before the insert.
                        dt_bill_details.Rows[_rowID_int]["m_date"] = DateTime.Now;
                        dt_bill_details.Rows[_rowID_int]["m_by"] = GlobalVar._CurrentUserId;
                        dt_bill_details.Rows[_rowID_int]["identification_id"] = _BillDetailsID;
                        dt_bill_details.Rows[_rowID_int]["line_action"] = 0;
                        dt_bill_details.AcceptChanges();

                        break;
                        
                }//End switch - case line type


                // Only a table that holds a row is inserted, which skips line types that built
                // nothing.
                if (dt_bill_details.Rows.Count > 0)
                {
                    // Normal and Transactiontracking are the two insert paths; with any other
                    // SqlConnectTranactionsType the row is built but never written.
                    if (_sqlType == SqlConnectTranactionsType.Normal)
                    {
                        int cnt = ToolLib.DbFunctionsAll.DoInsert(dt_bill_details, 0, 1,true);
                    }
                    else if (_sqlType == SqlConnectTranactionsType.Transactiontracking)
                    {
                        // This path writes on the shared tracking connection inside
                        // GlobalVar.Transaction, and nothing here commits it or rolls it back.
                        int cnt = ToolLib.DbFunctionsAll.DoInsertTA(dt_bill_details, 0, 1, true,
                            GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                    }
                }

            }

            return dt_bill_details;
        }

        /// <summary>
        /// Works the same way as CreateArbejdsOrdreLinje, but there are some differences. It always
        /// inserts inside GlobalVar.Transaction. It does not set wo_head_id or Dim. A date that fails to parse is
        /// logged and the previous line's date is kept instead of today. Lokation is cast directly,
        /// so a DBNull there throws.
        /// </summary>
        public DataTable CreateArbejdsOrdreLinje_TA(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines)
        {
            // _finansnrDim1 again keeps its initial value and is what every account fallback below
            // writes.
            string _finansnrDim1 = "",
                _betegnelse = "",
                _vareNr = "";


            decimal _antal_deci = 0,
                _pris_deci = 0,
                _rabatPct_deci = 0;

            // Today is only the starting value. A LineDate that fails to convert keeps whatever
            // the previous line set, so only the first line falls back to today.
            DateTime _linjeDato_date = DateTime.Today;
            FakturaLineTypes linjeType = 0;
            // _orderProcessing is never changed, so the inventory call always receives the zero
            // value of order_processing.
            order_processing _orderProcessing = 0;

            decimal _folgeVarerPctVal_deci = 0;
            
            string _invcustAcNo = "",
           _invcustAcName = "";

            _folgeVarerPctVal_deci = 0;
            // A BundRabatPct that does not parse gives 0, because TryParse writes 0 to its out
            // value on failure.
            _folgeVarerPctVal_deci = decimal.TryParse(_dtFakHvd.Rows[0]["BundRabatPct"].ToString(), out  _folgeVarerPctVal_deci) ? _folgeVarerPctVal_deci : _folgeVarerPctVal_deci; ;

            // Besides the discount, only the invoice customer's number and name are taken from the
            // header, and both go only to the inventory call.
            _invcustAcNo = _dtFakHvd.Rows[0]["FakKundeNr"].ToString();
            _invcustAcName = _dtFakHvd.Rows[0]["FakKundeNavn"].ToString();
            



            DataTable dt_bill_details = new DataTable("OPGLIN_TMP");
            // As in CreateArbejdsOrdreLinje, the shared adapter da has its parameters cleared and
            // then loads the document's existing rows, whose columns shape every row added below.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM OPGLIN_TMP WHERE Company=@Company AND BilagsType=@BilagsType AND BilagsNr=@BilagsNr ORDER BY LinieNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@BilagsType", _bilagstype);
            da.SelectCommand.Parameters.AddWithValue("@BilagsNr", _bilagsNr);
            da.Fill(dt_bill_details);

            foreach (DataRow _dr in _dtLines.Rows)
            {
                // Clearing the table on each pass keeps the loaded rows and the rows built for
                // earlier lines out of the insert at the bottom.
                dt_bill_details.Rows.Clear();

                // A LineType that is not an integer throws from int.Parse, and the exception is
                // not caught here.
                linjeType = (FakturaLineTypes)int.Parse(_dr["LineType"].ToString());

                _vareNr = _dr["VareNr"].ToString();
                _betegnelse = _dr["Tekst"].ToString();
                // A DBNull in Antal, Pris or RabatPct becomes an empty string and makes
                // Convert.ToDecimal throw.
                _antal_deci = System.Convert.ToDecimal(_dr["Antal"].ToString());
                _pris_deci = System.Convert.ToDecimal(_dr["Pris"].ToString());
                _rabatPct_deci = System.Convert.ToDecimal(_dr["RabatPct"].ToString());

                
                try
                {
                    // Convert.ToDateTime throws for an empty or unreadable string, so each line
                    // with a DBNull LineDate is logged.
                    _linjeDato_date = System.Convert.ToDateTime(_dr["LineDate"].ToString());
                }
                catch(Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "GlobalFunctions.cs CreateArbejdsOrdreLinje_TA (#_lineDate)", ex, ""); }


                // Line types other than Text and Vare create no row, which leaves the table empty
                // and skips the insert.
                switch (linjeType)
                {
                    case FakturaLineTypes.Text:

                        // Rows are created inside each case with no zero defaults, so any column
                        // not assigned below keeps its column default.
                        DataRow _dRow = dt_bill_details.NewRow();

                        _dRow["Company"] = GlobalVar.ActiveId;
                        _dRow["BilagsType"] = _bilagstype;
                        _dRow["BilagsNr"] = _bilagsNr;
                        // Line numbers are fetched one line at a time, after the previous line was
                        // inserted.
                        _dRow["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        _dRow["LinieType"] = 0;
                        _dRow["VareNr"] = "";
                        _dRow["Betegnelse"] = _betegnelse;
                        _dRow["Antal"] = 1.00m;
                        _dRow["Pris"] = 0.00m;
                        _dRow["Enhed"] = "";
                        _dRow["RabatPct"] = 0.00m;
                        _dRow["Ialt"] = 0.00m;
                        _dRow["VareMomsKode"] = DBNull.Value;
                        _dRow["VareGruppe"] = DBNull.Value;
                        _dRow["VareKøbsPris"] = 0.00m;
                        _dRow["VareSalgsFinansNr"] = DBNull.Value;
                        _dRow["VareForbrugFinansNr"] = DBNull.Value;
                        _dRow["LagerFinansNr"] = DBNull.Value;
                        // Text lines are dated today whatever LineDate holds.
                        _dRow["LeveringsDato"] = System.DateTime.Now.Date;
                        _dRow["VægtPrEnhed"] = 0.00m;
                        _dRow["LagerKode"] = DBNull.Value;
                        _dRow["Lokation"] = DBNull.Value;
                        _dRow["IntrastatLøbeNr"] = 0.00m;
                        _dRow["TransaktionsArt"] = "F";
                        _dRow["TransportMåde"] = DBNull.Value;
                        _dRow["Lager"] = "";
                        _dRow["BatchNr"] = 0;
                        _dRow["SnBnKode"] = 0;
                        _dRow["MomsPct"] = DBNull.Value;
                        // MomsPct and Moms are DBNull on text lines.
                        _dRow["Moms"] = DBNull.Value;
                        _dRow["AfgiftPrEnhed"] = 0.00m;
                        _dRow["EkspNr"] = "";
                        _dRow["StrTab"] = 0;
                        _dRow["StrKod"] = 0;
                        _dRow["Varetype"] = 0;
                        _dRow["HovedVareNr"] = "";
                        _dRow["OrdreAntal"] = 0.00m;
                        _dRow["LevAntal"] = 1.00m;
                        _dRow["RestAntal"] = 0.00m;
                        _dRow["InColli"] = DBNull.Value;
                        

                        dt_bill_details.Rows.Add(_dRow);
                        dt_bill_details.AcceptChanges();

                        break;

                    case FakturaLineTypes.Vare:

                        DataTable _dtVare = new DataTable();
                        // GetVareByVareNr must return at least one row, because Rows[0] is read
                        // without a check.
                        _dtVare = DBVareFunc.GetVareByVareNr(_vareNr);

                        DataTable _dtKonteringSalg = new DataTable();
                        // Group 0 is used when the item has none, and the header's FakKundeGruppe
                        // must convert to int or Convert.ToInt32 throws.
                        _dtKonteringSalg = DBSalgskonteringFunc.GetSalgskonteringskonti((_dtVare.Rows[0]["Gruppe"] != DBNull.Value) ? Convert.ToInt32(_dtVare.Rows[0]["Gruppe"]) : 0, Convert.ToInt32(_dtFakHvd.Rows[0]["FakKundeGruppe"]));

                        DataRow _dRow1 = dt_bill_details.NewRow();

                        _dRow1["Company"] = GlobalVar.ActiveId;
                        _dRow1["BilagsType"] = _bilagstype;
                        _dRow1["BilagsNr"] = _bilagsNr;
                        _dRow1["LinieNr"] = DBOpgavebilagFunc.GetNextLinieNrOpgave(_bilagstype, _bilagsNr);
                        _dRow1["LinieType"] = 1;
                        _dRow1["VareNr"] = _vareNr;
                        // The item name replaces an empty line text.
                        _dRow1["Betegnelse"] = _betegnelse == "" ? (string)_dtVare.Rows[0]["Navn"] : _betegnelse;
                        _dRow1["Antal"] = _antal_deci;
                        _dRow1["Enhed"] = (_dtVare.Rows[0]["Enhedsalg"].ToString() != "" ? _dtVare.Rows[0]["Enhedsalg"].ToString() : "");
                        _dRow1["RabatPct"] = _rabatPct_deci;
                        _dRow1["Ialt"] = 0.00m;
                        _dRow1["VareMomsKode"] = (_dtVare.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_dtVare.Rows[0]["Salgsmomskode"] : 0);
                        _dRow1["VareGruppe"] = (_dtVare.Rows[0]["Gruppe"] != DBNull.Value ? (int)_dtVare.Rows[0]["Gruppe"] : 0);
                        try
                        {
                            // A StdKost that is not a decimal throws on the cast and gives a cost
                            // of 0.
                            _dRow1["VareKøbsPris"] = (_dtVare.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_dtVare.Rows[0]["StdKost"] : 0.00m);
                        }
                        catch
                        {
                            _dRow1["VareKøbsPris"] = 0.00m;
                        }
                        try
                        {
                            // The account columns stay unset when no sales-account row is found.
                            // Empty accounts, or any error, fall back to _finansnrDim1.
                            if (_dtKonteringSalg.Rows.Count > 0)
                            {
                                _dRow1["VareSalgsFinansNr"] = _dtKonteringSalg.Rows[0]["VareSalgFinansNr"];
                                _dRow1["VareForbrugFinansNr"] = _dtKonteringSalg.Rows[0]["VareForbrugFinansNr"];
                                _dRow1["LagerFinansNr"] = _dtKonteringSalg.Rows[0]["LagerFinansNr"];

                                if (Convert.ToString(_dtKonteringSalg.Rows[0]["VareSalgFinansNr"]) == "") { _dRow1["VareSalgsFinansNr"] = _finansnrDim1; }
                                if (Convert.ToString(_dtKonteringSalg.Rows[0]["VareForbrugFinansNr"]) == "") { _dRow1["VareForbrugFinansNr"] = _finansnrDim1; }
                                if (Convert.ToString(_dtKonteringSalg.Rows[0]["LagerFinansNr"]) == "") { _dRow1["LagerFinansNr"] = _finansnrDim1; }
                            }
                        }
                        catch
                        {
                            _dRow1["VareSalgsFinansNr"] = _finansnrDim1;
                            _dRow1["VareForbrugFinansNr"] = _finansnrDim1;
                            _dRow1["LagerFinansNr"] = _finansnrDim1;
                        }
                        try
                        {
                            // The header's LeveringsDato and then today are the fallbacks if this
                            // assignment throws.
                            _dRow1["LeveringsDato"] = _linjeDato_date.Date;
                        }
                        catch
                        {
                            try
                            {
                                _dRow1["LeveringsDato"] = System.DateTime.Parse(_dtFakHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                            }
                            catch
                            {
                                _dRow1["LeveringsDato"] = System.DateTime.Now.Date;
                            }
                        }
                        _dRow1["VægtPrEnhed"] = 0.00m;
                        // Lagerkode, Lokation and Transportmaade are all cast directly, so DBNull
                        // or another type in any of them throws out of the method.
                        _dRow1["LagerKode"] = (int)_dtVare.Rows[0]["Lagerkode"];
                        _dRow1["Lokation"] = (string)_dtVare.Rows[0]["Lokation"];
                        _dRow1["TransaktionsArt"] = "F";
                        _dRow1["TransportMåde"] = (string)_dtVare.Rows[0]["Transportmaade"];
                        _dRow1["Lager"] = "";
                        _dRow1["BatchNr"] = 0;
                        _dRow1["SnBnKode"] = 0;
                        _dRow1["IntrastatLøbeNr"] = 0;

                        try
                        {
                            // A zero line price triggers a GetPrisVare lookup, and the looked-up
                            // value also feeds the total; a failed lookup gives price 0.
                            if (_pris_deci == 0.00m)
                            {
                                _pris_deci = GetPrisVare(_vareNr, _dtFakHvd.Rows[0]["DebPrisKode"].ToString(), _dtFakHvd.Rows[0]["MomsPct"].ToString());
                                _dRow1["Pris"] = _pris_deci;
                            }
                            else
                            {
                                _dRow1["Pris"] = _pris_deci;
                            }
                        }
                        catch
                        {
                            _dRow1["Pris"] = 0.00m;
                            _pris_deci = 0.00m;
                        }

                        try
                        {
                            // Provisional: the VAT-code branches below replace this for codes 0, 1
                            // and 2.
                            _dRow1["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());
                        }
                        catch
                        {
                            _dRow1["MomsPct"] = 0.00m;
                        }

                        decimal _rabatPct = _rabatPct_deci;
                        decimal _antal, _pris;
                        _antal = _pris = 0;
                        decimal _ialt = 0;
                        try
                        {
                            if (_antal_deci.ToString() != "" && _pris_deci.ToString() != "")
                            {
                                try
                                {
                                    if (_rabatPct.ToString() != "")
                                    {
                                        _rabatPct = System.Convert.ToDecimal(_rabatPct);
                                    }
                                }
                                catch(Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "GlobalFunctions.cs CreateArbejdsOrdreLinje_TA (#Vare)", ex, ""); }

                                _antal = System.Convert.ToDecimal(_antal_deci.ToString());
                                _pris = System.Convert.ToDecimal(_pris_deci.ToString());

                                // Same discount rule: only a RabatPct above 0 reduces the total.
                                // Example: Antal 2, Pris 49.95 and RabatPct 5 give 99.90 - 4.995 =
                                // 94.905, rounded below to 94.91.
                                if (_rabatPct_deci > 0.00m)
                                    _ialt = ((_antal * _pris) - ((_antal * _pris) / 100 * (_rabatPct)));
                                else
                                    _ialt = _antal * _pris;

                                _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                _dRow1["Ialt"] = _ialt;
                            }
                        }
                        catch { _dRow1["Ialt"] = 0.00m; }

                        int _vareMomsKode = (_dtVare.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_dtVare.Rows[0]["Salgsmomskode"] : 0);
                        // Code 0 adds VAT on top of the total: 94.91 at 25% gives 23.7275, stored
                        // as 23.73. The header MomsPct is converted without a try here, so an
                        // unreadable rate throws even though the earlier assignment fell back to
                        // 0.
                        if (_vareMomsKode == 0)//Sælges med moms
                        {
                            _dRow1["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());

                            decimal _l_ialt = System.Convert.ToDecimal(_ialt.ToString()) * System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100;

                            _dRow1["Moms"] = Math.Round(_l_ialt, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_vareMomsKode == 1)//Sælges med moms
                        {
                            _dRow1["MomsPct"] = System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString());

                            // Code 1 takes the VAT out of a total that already includes it: 125.00
                            // at 25% gives 125.00 - 100.00 = 25.00.
                            decimal _l_ialt = System.Convert.ToDecimal(_ialt.ToString()) - (System.Convert.ToDecimal(_ialt.ToString()) / (1 + System.Convert.ToDecimal(_dtFakHvd.Rows[0]["MomsPct"].ToString()) / 100));

                            _dRow1["Moms"] = Math.Round(_l_ialt, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (_vareMomsKode == 2)//Sælges momsfri
                        {
                            // Code 2 is VAT-free. For any other code, MomsPct keeps the header
                            // rate from above and Moms is left unset.
                            _dRow1["MomsPct"] = 0.00m;
                            _dRow1["Moms"] = 0.00m;
                        }


                        _dRow1["AfgiftPrEnhed"] = 0.00m;
                        _dRow1["EkspNr"] = "";
                        _dRow1["StrTab"] = 0;
                        _dRow1["StrKod"] = 0;
                        _dRow1["Varetype"] = 0;
                        _dRow1["HovedVareNr"] = "";

                        _dRow1["OrdreAntal"] = 0.00m;
                        // LevAntal takes the line quantity; OrdreAntal and RestAntal are 0.
                        _dRow1["LevAntal"] = _antal_deci;
                        _dRow1["RestAntal"] = 0.00m;

                        _dRow1["InColli"] = DBNull.Value;


                        // The row stays in the table after AcceptChanges, and it is the row passed
                        // to the insert at the bottom of the loop.
                        dt_bill_details.Rows.Add(_dRow1);
                        dt_bill_details.AcceptChanges();

                        // Always 0, since the table was cleared at the start of the pass.
                        int rowID = dt_bill_details.Rows.Count - 1;
                        bool _first_created = true;
                        long _BillDetailsID = 0;


                        #region Update stock and create inventory out transactions
                        //Updates stock when there is new lines based on the registrering type (tag/udlån)
                        //Inventory transactions are created when active

                        if (linjeType == FakturaLineTypes.Vare)
                        {
                            _BillDetailsID = 0;

                           



                            _BillDetailsID = 0;
                            // Called with the same arguments as in CreateArbejdsOrdreLinje. The
                            // boolean result is ignored; only the id written back through
                            // _BillDetailsID is used, and it is 0 if the call leaves it alone.
                            if (inven_transactions_from_order_lines(_dRow1, _first_created, _orderProcessing, _folgeVarerPctVal_deci, ref _BillDetailsID, _invcustAcNo, _invcustAcName, 2, 0, da, cn))
                            {

                            }
                        }
                        #endregion


                        // Set after the inventory call so that identification_id records the id it
                        // returned.
                        dt_bill_details.Rows[rowID]["m_date"] = DateTime.Now;
                        dt_bill_details.Rows[rowID]["m_by"] = GlobalVar._CurrentUserId;
                        dt_bill_details.Rows[rowID]["identification_id"] = _BillDetailsID;
                        dt_bill_details.Rows[rowID]["line_action"] = 0;

                        dt_bill_details.AcceptChanges();

                        break;

                }



                if (dt_bill_details.Rows.Count > 0)
                {
                    // This overload always inserts on the shared tracking connection and
                    // transaction. Committing or rolling back is left to the caller.
                    int cnt = ToolLib.DbFunctionsAll.DoInsertTA(dt_bill_details, 0, 1, true,
                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }

            }

            // Holds only the row for the last input line, or no row if that line built none. With
            // no input lines it holds the rows loaded at the start.
            return dt_bill_details;
        }

    }



}
