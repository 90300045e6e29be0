/*
 * Turns one work order line into at most one inventory transaction row, then inserts, updates or
 * deletes that row in the database and recalculates the stored inventory totals for each affected
 * item and location. The main method first copies the line's fields into locals and then branches
 * on whether the passed table holds one existing row, which is updated or deleted, or none, in
 * which case a row may be inserted. Each totals recalculation runs between StartTracking and
 * either CommitTransAction or RollBackTracking, which wrap GlobalVar's tracking connection and
 * must be called in that order. The file also writes an item's cost prices with a parameterized
 * UPDATE and creates document history rows inside a SqlTracking transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.accounting_record;
using Landaro.Functions;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities.Data_class.WO;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true when _dt_inven_transact holds zero or one row and false when it holds more,
        /// in which case nothing is written. _identification_id is ref: on insert it receives a
        /// newly fetched id, when no row is kept it is set to 0, and on update it is written back
        /// into the row unchanged. _varenummer_original and _location_id_original name the item and
        /// location the existing row had before this edit, so that their totals can also be
        /// recalculated.
        /// </summary>
        public static Boolean inven_transactions_from_order_lines_list(Work_order_tmp_lines WO_lines,
            DataTable _dt_inven_transact, bool _is_sales_line_row_added, order_processing _this_order_processing, ref Int64 _identification_id,
            string _varenummer_original, int _location_id_original, SqlDataAdapter da, SqlConnection cn)
        {
            // Stays false unless one of the two row-count branches below runs.
            bool results = false;

            //variable for insert or update etc. defined at the start
            int _annexNo = default(int);
            string _varenummer = default(string);
            // new decimal(0, 0, 0, false, 2) is zero with scale 2, i.e. 0.00; the other decimal
            // locals start the same way.
            decimal _antal = new decimal(default(int), default(int), default(int), false, 2);
            decimal _kostPris = new decimal(default(int), default(int), default(int), false, 2);
            int _linietype = default(int);
            int _lokation = default(int);
            decimal _pris = new decimal(default(int), default(int), default(int), false, 2);
            decimal _pris_rv = new decimal(default(int), default(int), default(int), false, 2);
            decimal _ialt = new decimal(default(int), default(int), default(int), false, 2);
            decimal _ialt_rv = new decimal(default(int), default(int), default(int), false, 2);
            decimal _moms = new decimal(default(int), default(int), default(int), false, 2);
            decimal _moms_rv = new decimal(default(int), default(int), default(int), false, 2);
            decimal _Sales_discount = new decimal(default(int), default(int), default(int), false, 2);
            Lagerkoder _lagerkode = Lagerkoder.Dummy;
            int _lagerkode_int = default(int);
            string _dim = String.Empty;

            // Both branches copy the same fields in the same way, so the locals end up identical
            // whichever value the flag has.
            if (_is_sales_line_row_added)
            {
                _annexNo = WO_lines.BilagsNr;

                _varenummer = WO_lines.VareNr;
                _antal = WO_lines.Antal;
                _kostPris = WO_lines.VareKøbsPris;
                _linietype = 0;
                // Int32.TryParse sets the out value to 0 when the text does not parse, so the
                // preset 0 and a failed parse give the same result.
                Int32.TryParse(Convert.ToString(WO_lines.LinieType), out _linietype); //0=Vare;1=Tekst;2=Momsinterval;3=Gruppe;4.Alias;5=Kasseviser kassekladde

                _lokation = -1;
                // An empty, non-numeric, zero or negative Lokation falls back to the default
                // location; for example "abc" fails to parse, becomes 0 and is replaced by
                // inventory_settings.default_location.
                Int32.TryParse(WO_lines.Lokation, out _lokation);
                if (_lokation <= 0)
                    _lokation = Landaro.Parameters.inventory_settings.default_location;

                _pris = WO_lines.Pris;
                _pris_rv = WO_lines.Pris;

                _ialt = WO_lines.Ialt;
                _ialt_rv = WO_lines.Ialt;

                _moms = WO_lines.Moms;
                _moms_rv = WO_lines.Moms;

                _Sales_discount = WO_lines.RabatPct;

                _lagerkode = Lagerkoder.Dummy;
                _lagerkode_int = -1;
                // On a failed parse TryParse overwrites the preset -1 with 0. The cast to
                // Lagerkoder does no range check, so any integer becomes an enum value, and only
                // Lagerfort or lagervare_info will pass the test below.
                Int32.TryParse(Convert.ToString(WO_lines.LagerKode), out _lagerkode_int);
                _lagerkode = (Lagerkoder)_lagerkode_int;
                _dim = WO_lines.Dim;
            }
            else if (!_is_sales_line_row_added)
            {
                _annexNo = WO_lines.BilagsNr;

                _varenummer = WO_lines.VareNr;
                _antal = WO_lines.Antal;
                _kostPris = WO_lines.VareKøbsPris;
                _linietype = 0;
                Int32.TryParse(Convert.ToString(WO_lines.LinieType), out _linietype); //0=Vare;1=Tekst;2=Momsinterval;3=Gruppe;4.Alias;
                _lokation = -1;
                Int32.TryParse(WO_lines.Lokation, out _lokation);
                if (_lokation <= 0)
                    _lokation = Landaro.Parameters.inventory_settings.default_location;

                _pris = WO_lines.Pris;
                _pris_rv = WO_lines.Pris;
                _ialt = WO_lines.Ialt;
                _ialt_rv = WO_lines.Ialt;
                _moms = WO_lines.Moms;
                _moms_rv = WO_lines.Moms;
                _Sales_discount = WO_lines.RabatPct;
                _lagerkode = Lagerkoder.Dummy;
                _lagerkode_int = -1;
                Int32.TryParse(Convert.ToString(WO_lines.LagerKode), out _lagerkode_int);
                _lagerkode = (Lagerkoder)_lagerkode_int;
                _dim = WO_lines.Dim;
            }



            // One row means a transaction already exists for this order line, and it is either
            // refreshed or removed.
            if (_dt_inven_transact.Rows.Count == 1)
            {
                    bool is_update = false;

                    // Only lines with a non-empty item number and a stock code of Lagerfort or
                    // lagervare_info keep a transaction; every other line leaves is_update false,
                    // and the existing row is deleted below.
                    if (_varenummer != "" && (Lagerkoder.Lagerfort == _lagerkode || Lagerkoder.lagervare_info == _lagerkode))
                    {
                        // The posting text is the description of Forbrugt; if that description is
                        // empty, the order processing description is used instead. With annex
                        // number 123 the text becomes "<description> (B:123)".
                        string _posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Forbrugt);

                        _dt_inven_transact.Rows[0]["Company"] = GlobalVar.ActiveId;
                        _dt_inven_transact.Rows[0]["trans_date"] = DateTime.Today;
                        _dt_inven_transact.Rows[0]["item_number"] = _varenummer;

                        if (_posting_text == "")
                        {
                            _dt_inven_transact.Rows[0]["posting_text"] = "".ToString() + SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annexNo.ToString() + ")"; ;

                        }
                        else if (_posting_text != "")
                        {
                            _dt_inven_transact.Rows[0]["posting_text"] = "".ToString() + _posting_text + " (B:" + _annexNo.ToString() + ")";
                        }

                        _dt_inven_transact.Rows[0]["location_id"] = _lokation;
                        // line_type is 0 for a positive quantity and 1 for zero or a negative
                        // quantity.
                        _dt_inven_transact.Rows[0]["line_type"] = _antal > 0 ? 0 : 1;
                        _dt_inven_transact.Rows[0]["line_status"] = (int)Inven_trans_line_status.Forbrugt;
                        _dt_inven_transact.Rows[0]["annex_no"] = _annexNo;
                        // An empty currency on the work order header falls back to the active
                        // standard currency.
                        _dt_inven_transact.Rows[0]["currency"] = WO_lines.Work_order_tmp_detail.Valuta != ""
                            ? WO_lines.Work_order_tmp_detail.Valuta : GlobalVar.ActiveStdValuta;
                        // A rate of zero or less is stored as 1.00.
                        _dt_inven_transact.Rows[0]["exchange_rate"] = WO_lines.Work_order_tmp_detail.Kurs > 0
                            ? WO_lines.Work_order_tmp_detail.Kurs : 1.00M;

                        // Quantity, totals and VAT are stored with the opposite sign to the order
                        // line. For example, Antal 3 gives quantity -3 with line_type 0, while
                        // Antal -2 gives quantity 2 with line_type 1.
                        _dt_inven_transact.Rows[0]["quantity"] = _antal * -1;
                        _dt_inven_transact.Rows[0]["dimension"] = _dim;
                        _dt_inven_transact.Rows[0]["closed"] = false;

                        // Cost and unit prices keep the sign they have on the order line; only the
                        // quantity and the amounts are negated.
                        _dt_inven_transact.Rows[0]["cost_price"] = _kostPris;
                        _dt_inven_transact.Rows[0]["sales_price"] = _pris;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = _pris_rv;
                        _dt_inven_transact.Rows[0]["amount_total"] = _ialt * -1;
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = _ialt_rv * -1;
                        _dt_inven_transact.Rows[0]["vat_amount"] = _moms * -1;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = _moms_rv * -1;
                        _dt_inven_transact.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                        _dt_inven_transact.Rows[0]["line_discount"] = _Sales_discount;
                        _dt_inven_transact.Rows[0]["bottom_discount"] = WO_lines.Work_order_tmp_detail.BundRabatPct;
                        _dt_inven_transact.Rows[0]["account"] = WO_lines.Work_order_tmp_detail.FakKundeNr;
                        _dt_inven_transact.Rows[0]["account_name"] = WO_lines.Work_order_tmp_detail.FakKundeNavn;
                        _dt_inven_transact.Rows[0]["line_action"] = (int)line_actions.available;
                        _dt_inven_transact.Rows[0]["trans_akt"] = 0;
                        // The existing identification id is written back, so the row keeps the
                        // link the caller already holds.
                        _dt_inven_transact.Rows[0]["identification_id"] = _identification_id;
                        _dt_inven_transact.Rows[0]["m_date"] = DateTime.Now;
                        _dt_inven_transact.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                        _dt_inven_transact.Rows[0]["tax_code"] = 0;
                        
                        //update row changes in [dt_inven_transactions] and write to database
                        _dt_inven_transact.AcceptChanges();
                        // Row index 0 is passed together with "id" as the key column over the
                        // caller's connection.
                        int return_id = DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cn);
                        // Marks the row as kept, so both the new and the original item/location
                        // totals are recalculated below.
                        is_update = true;

                    }

                    if (is_update == false)
                    {
                        // The row no longer qualifies as a stock transaction, so it is deleted and
                        // the caller's id is cleared to show that no transaction is linked.
                        int return_id = DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", cn);
                        _identification_id = 0;

                        // When the original item number is non-empty, the totals for the old item
                        // and location are recalculated to drop the deleted row's
                        // quantity.
                        if (_varenummer_original != "")
                        {
                            // TA = Transaction. Er nØdvendig da transactions kun arbejder med 1 database forbindelse
                            StartTracking();
                            try
                            {
                                // Recalculates the totals for the item and location the deleted
                                // row used. On an exception the tracking transaction is rolled
                                // back and the exception is swallowed, so the method still returns
                                // true.
                                inven_sum_update_from_inven_transactions_TA(_varenummer_original, _location_id_original, da, cn);
                                CommitTransAction();
                            }
                            catch
                            {
                                RollBackTracking();
                            }
                        }

                    }
                    else
                    {
                        //opdater lagerlokation_sum med ny varenr/lokation
                        StartTracking();
                        try
                        {
                            // Recalculates totals for the item and location now stored on the row,
                            // in its own tracking transaction.
                            inven_sum_update_from_inven_transactions_TA(_varenummer, _lokation, da, cn);
                            CommitTransAction();
                        }
                        catch
                        {
                            RollBackTracking();
                        }

                        //opdater lagerlokation_sum med gammel varenr/lokation
                        if ((_varenummer != _varenummer_original || _lokation != _location_id_original) && _varenummer_original != "")
                        {
                            // A second, separate transaction runs only when the item or the
                            // location changed and an original item exists. For example, moving a
                            // line from location 1 to location 2 recalculates both; if the pair is
                            // unchanged, the first recalculation already covers it.
                            StartTracking();
                            try
                            {
                                inven_sum_update_from_inven_transactions_TA(_varenummer_original, _location_id_original, da, cn);
                                CommitTransAction();
                            }
                            catch
                            {
                                RollBackTracking();
                            }
                        }
                    }

                    // True even when a recalculation was rolled back, because those failures are
                    // caught above.
                    results = true;
            }
            else if (_dt_inven_transact.Rows.Count == 0)
            {
                        // No row exists yet, so one is inserted only if the line qualifies as a
                        // stock transaction.
                        bool is_update = false;

                        if (_varenummer != "" && (Lagerkoder.Lagerfort == _lagerkode || Lagerkoder.lagervare_info == _lagerkode))
                        {
                            //identification_id
                            _identification_id = GlobalFunctions.Get_Next_identification_id();
                            string _posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Forbrugt);

                            // The identification id fetched just above is taken only for rows that
                            // will be inserted, and it reaches the caller through the ref
                            // parameter.
                            DataRow dr = _dt_inven_transact.NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["trans_date"] = DateTime.Today;
                            dr["item_number"] = _varenummer;

                            if (_posting_text == "")
                            {
                                dr["posting_text"] = "".ToString() + SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annexNo.ToString() + ")"; ;

                            }
                            else if (_posting_text != "")
                            {
                                dr["posting_text"] = "".ToString() + _posting_text + " (B:" + _annexNo.ToString() + ")";
                            }


                            dr["location_id"] = _lokation;
                            dr["line_type"] = _antal > 0 ? 0 : 1;
                            dr["line_status"] = (int)Inven_trans_line_status.Forbrugt;
                            dr["annex_no"] = _annexNo;
                            dr["currency"] = WO_lines.Work_order_tmp_detail.Valuta != ""
                                ? WO_lines.Work_order_tmp_detail.Valuta : GlobalVar.ActiveStdValuta;
                            dr["exchange_rate"] = WO_lines.Work_order_tmp_detail.Kurs > 0
                                ? WO_lines.Work_order_tmp_detail.Kurs : 1.00M;

                            dr["quantity"] = _antal * -1;
                            dr["dimension"] = _dim;
                            // Serial and batch numbers, c_date and c_by are set only here on
                            // insert; the update branch leaves them as they are.
                            dr["serial_number"] = "";
                            dr["batch_number"] = "";
                            dr["closed"] = false;
                            dr["cost_price"] = _kostPris;
                            dr["sales_price"] = _pris;
                            dr["sales_price_rv"] = _pris_rv;
                            dr["amount_total"] = _ialt * -1;
                            dr["amount_total_rv"] = _ialt_rv * -1;
                            dr["vat_amount"] = _moms * -1;
                            dr["vat_amount_rv"] = _moms_rv * -1;
                            dr["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                            dr["line_discount"] = _Sales_discount;
                            dr["bottom_discount"] = WO_lines.Work_order_tmp_detail.BundRabatPct;
                            dr["account"] = WO_lines.Work_order_tmp_detail.FakKundeNr;
                            dr["account_name"] = WO_lines.Work_order_tmp_detail.FakKundeNavn;
                            dr["line_action"] = (int)line_actions.available;
                            dr["trans_akt"] = 0;
                            dr["identification_id"] = _identification_id;
                            dr["c_date"] = DateTime.Now;
                            dr["c_by"] = GlobalVar._CurrentUserId;
                            dr["m_date"] = DateTime.Now;
                            dr["m_by"] = GlobalVar._CurrentUserId;
                            dr["tax_code"] = 0;
                            // The row is added to the table and then marked unchanged by
                            // AcceptChanges before the insert call.
                            _dt_inven_transact.Rows.Add(dr);

                            //update row changes in [dt_inven_transactions] and write to database
                            _dt_inven_transact.AcceptChanges();
                            // Inserts one row starting at index 0 over the caller's connection.
                            int return_id = DbFunctionsAll.DoInsert_WOC(_dt_inven_transact, 0, 1, true, cn);
                            is_update = true;

                        }

                        //Hvis posten ikke gemmes i inventory_transactions
                        if (is_update == false)
                        {
                            // No row was saved, so the caller gets 0 as the identification id.
                            _identification_id = 0;
                        }
                        else
                        {
                            // TA = Transaction. Er nØdvendig da transactions kun arbejder med 1 database forbindelse
                            StartTracking();
                            try
                            {
                                // Only the new item/location needs recalculating, because there
                                // was no earlier row to back out.
                                inven_sum_update_from_inven_transactions_TA(_varenummer, _lokation, da, cn);
                                CommitTransAction();
                            }
                            catch
                            {
                                RollBackTracking();
                            }
                        }

                        results = true;
            }
            return results;
        }


        /// <summary>
        /// Sets StdKost to _kostPris, Sidstekost to _kostPrisOld and Sidstekobsdato to today for
        /// one item in the active company. If no row matches, nothing changes and no error is
        /// raised. Exceptions are logged together with the SQL text and are not rethrown, and the
        /// connection is closed and the command disposed in the finally block.
        /// </summary>
        public static void UpdateKostPris(string _varenr, decimal _kostPris, decimal _kostPrisOld)
        {
            LogFile x = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
            Landaro.Utilities.Database.clsConnectSqlServer conn = new Landaro.Utilities.Database.clsConnectSqlServer();
            clsSingleQuote cla = new clsSingleQuote();

            SqlCommand myCommand = new SqlCommand("UPDATE Vare SET " +
                        "StdKost=@StdKost, Sidstekost=@Sidstekost, Sidstekobsdato=@Sidstekobsdato " +
                        "WHERE Company=@Company AND VareNr=@VareNr ", conn.sqlCon);

            SqlParameter parameter = myCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = GlobalVar.ActiveId;

            SqlParameter parameter1 = myCommand.Parameters.Add("@VareNr", System.Data.SqlDbType.VarChar);
            parameter1.Direction = ParameterDirection.Input;
            parameter1.Value = _varenr;

            SqlParameter parameter2 = myCommand.Parameters.Add("@StdKost", System.Data.SqlDbType.Decimal);
            parameter2.Direction = ParameterDirection.Input;
            parameter2.Value = _kostPris;

            SqlParameter parameter3 = myCommand.Parameters.Add("@Sidstekost", System.Data.SqlDbType.Decimal);
            parameter3.Direction = ParameterDirection.Input;
            parameter3.Value = _kostPrisOld;

            SqlParameter parameter4 = myCommand.Parameters.Add("@Sidstekobsdato", System.Data.SqlDbType.Date);
            parameter4.Direction = ParameterDirection.Input;
            // The parameter is typed Date, so only the day part of today is sent.
            parameter4.Value = DateTime.Today.Date;


            try
            {
                // The command was built with conn.sqlCon before connect(), so it is reassigned
                // here to pick up the connection object as it stands after connecting.
                conn.connect();
                myCommand.Connection = conn.sqlCon;
                myCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                x.WriteToErrorFile("UpdateKostPris: " + ex.Message);
                x.WriteToErrorFile(myCommand.CommandText);
            }
            finally
            {
                conn.disConnect();
                myCommand.Dispose();
            }
        }
        
        private static string defaultSQL = "SELECT * FROM Kassekladde ";


        /// <summary>
        /// Inserts one document history row with no file data and a null DocHistory_Id. It runs
        /// inside a SqlTracking transaction and returns true after a commit, or false after a
        /// rollback when any step throws.
        /// </summary>
        public static Boolean CreateDocHistory(DocHistoryLinkFromModule _linkFrom, string _kontoLink, DocHistoryDocTypes _docType, string _docTextShort, string _docTextLong)
        {
            bool _result = false;
            DataTable _dt_dochistory = new DataTable();
            SqlTracking.StartTracking();
            try
            {
                //get structure
                _dt_dochistory = DAL.DBDebitorFunc.GetDocHistoryEmty();
                // Only the column structure is needed, so any rows are cleared and the insert
                // below writes just the new row.
                _dt_dochistory.Rows.Clear();

                DataRow dr = _dt_dochistory.NewRow();

                //main record
                DbFunctionsAll.InitRecord(_dt_dochistory, dr);
                dr["Company"] = GlobalVar.ActiveId;
                dr["TableLink"] = (int)_linkFrom;
                dr["KontoLink"] = _kontoLink;
                dr["DocTextShort"] = _docTextShort;
                dr["DocTextLong"] = _docTextLong;
                dr["DocType"] = (int)_docType;
                dr["CurrentUserId"] = GlobalVar._CurrentUserId;
                dr["c_date"] = DateTime.Now;
                // DBNull is stored because this overload carries no file and no parent history id.
                dr["FileData"] = DBNull.Value;
                dr["DocHistory_Id"] = DBNull.Value;

                _dt_dochistory.Rows.Add(dr);
                _dt_dochistory.AcceptChanges();

                // The insert goes through GlobalVar's tracking connection and transaction rather
                // than a plain connection, and the commit or rollback that follows ends it.
                DbFunctionsAll.DoInsertTA(_dt_dochistory, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                SqlTracking.CommitTransAction();
                _result = true;
            }
            catch
            {
                SqlTracking.RollBackTracking();
                _result = false;
            }

            return _result;

        }
        /// <summary>
        /// Same as the overload above, but it stores the given file bytes and DocHistory_Id instead
        /// of nulls.
        /// </summary>
        public static Boolean CreateDocHistory(DocHistoryLinkFromModule _linkFrom, string _kontoLink, DocHistoryDocTypes _docType, string _docTextShort, string _docTextLong, byte[] _FileData, int _docHistory_Id)
        {
            bool _result = false;
            DataTable _dt_dochistory = new DataTable();
            //start sqltracking
            SqlTracking.StartTracking();
            try
            {
                //get structure
                _dt_dochistory = DAL.DBDebitorFunc.GetDocHistoryEmty();
                _dt_dochistory.Rows.Clear();

                DataRow dr = _dt_dochistory.NewRow();

                //main record
                DbFunctionsAll.InitRecord(_dt_dochistory, dr);
                dr["Company"] = GlobalVar.ActiveId;
                dr["TableLink"] = (int)_linkFrom;
                dr["KontoLink"] = _kontoLink;
                dr["DocTextShort"] = _docTextShort;
                dr["DocTextLong"] = _docTextLong;
                dr["DocType"] = (int)_docType;
                dr["CurrentUserId"] = GlobalVar._CurrentUserId;
                dr["c_date"] = DateTime.Now;
                // The byte array is stored as given in FileData.
                dr["FileData"] = _FileData;
                dr["DocHistory_Id"] = _docHistory_Id;

                _dt_dochistory.Rows.Add(dr);
                _dt_dochistory.AcceptChanges();

                DbFunctionsAll.DoInsertTA(_dt_dochistory, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                SqlTracking.CommitTransAction();
                _result = true;
            }
            catch
            {
                SqlTracking.RollBackTracking();
                _result = false;
            }

            return _result;

        }


        /// <summary>
        /// Opens the tracking connection through GlobalVar. A failure is logged and not rethrown,
        /// so callers continue into their try block even when opening failed.
        /// </summary>
        public static void StartTracking()
        {
            LogFile x = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                GlobalVar.ConnectWithTracking();
            }
            catch (Exception ex)
            {
                x.WriteToErrorFile("Start Transaction Tracking: " + ex.Message);
            }
        }

        /// <summary>
        /// disConnectTracking(false) commits and closes the tracking connection. Errors, and a
        /// failed commit, are logged and thrown.
        /// </summary>
        public static void CommitTransAction()
        {
            LogFile x = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                // A false return is turned into an exception so that a caller's catch block runs;
                // in the inventory method above, a failed commit therefore leads to
                // RollBackTracking.
                if (!GlobalVar.disConnectTracking(false))
                    throw new Exception("Commit failed");
            }
            catch (Exception ex)
            {
                x.WriteToErrorFile("Commit Transactions: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Passing true to disConnectTracking rolls back and closes the tracking connection. Errors
        /// are logged and swallowed, so a rollback called from a catch block does not throw a
        /// second exception.
        /// </summary>
        public static void RollBackTracking()
        {
            LogFile x = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                GlobalVar.disConnectTracking(true);
            }
            catch (Exception ex)
            {
                x.WriteToErrorFile("Rollback Transactions : " + ex.Message);
            }
        }


    }

}
