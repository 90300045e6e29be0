/*
 * Static conversion routines that rewrite stored data in place. They create tax codes per company
 * and link customers and suppliers to them, fill header-id columns on line tables by matching
 * Company, BilagsType and BilagsNr, and derive RV amounts on invoice and journal rows from Kurs.
 * They also stamp shared guids on ledger, customer and supplier postings, and copy purchase
 * vouchers into purchase order tables. Most routines read through a DB_ToolBox adapter and write
 * each row over a fresh clsConnectSqlServer connection, logging failures and going on. Several
 * read GlobalVar.ActiveId as the company, and some read columns another routine fills, such as
 * Netto and unique_guid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Infragistics.Win.UltraWinProgressBar;
using ToolLib;
using MenuToolLib;
using SplashScreen;

namespace Landaro.Functions
{
    /// <summary>
    /// Holds the one-off conversion steps. Every method is static and opens its own connections.
    /// The wait form in the static _runWaitForm field is replaced at the start of each method, so
    /// two of these methods must not run at the same time.
    /// </summary>
    public class _temp_code 
    {
        #region Variabler
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Public and static, so every method here shares this one form. wait_form.set_counter
        /// receives it by ref. Most routines call settext1, CloseWaitForm and Dispose on whatever
        /// form the field holds at that moment.
        /// </summary>
        public static CWaitFormSmall _runWaitForm;
        #endregion

        #region

        //--------------------------------------------------------------------------------------------------------------------
        // Gets tax code id from short code
        //|--------------------------------------------------------------------------------------------------------------------
       
        public static int get_tax_code_id_from_short_code(DataTable _dt_tax_code_all, string _tax_short_code)
        {
            // Returns 0 when no row has the given short code. This includes an empty code, which
            // is what the callers pass for a Momskode outside 0..3.
            int RV = 0;

            // The string form of each row's vat_short_code is compared with ==, which is ordinal
            // and case-sensitive. A code stored as "u25" would therefore not match "U25".
            foreach (DataRow _row in _dt_tax_code_all.Rows)
            {
                if (_row["vat_short_code"].ToString() == _tax_short_code)
                {
                    // The first matching row wins. If id cannot be parsed, 0 is returned.
                    int.TryParse(_row["id"].ToString(), out RV);
                    break;
                }
            }

            return RV;
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Adds a numbered parameter to the list and returns its name
        //|--------------------------------------------------------------------------------------------------------------------

        private static string add_sql_param(List<SqlParameter> _prms, object _value)
        {
            // Parameter names are numbered by list position. An empty list gives @p0, and after
            // two additions the next name is @p2. Removing items from the list would reuse names.
            string _name = "@p" + _prms.Count;
            // A null value is sent as DBNull so the statement receives SQL NULL instead of failing
            // on a missing value.
            _prms.Add(new SqlParameter(_name, _value ?? DBNull.Value));
            // The caller splices this name into its SQL text and later hands the whole list to the
            // command with AddRange. The name only resolves if that same list, unchanged, is what
            // the command receives.
            return _name;
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Create tax code data
        // WILL ONLY RUN ONCE !!!!
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static bool create_tax_code(UltraProgressBar _ProgressBar)
        {
            // Starts true, so a company whose tax-code table already has rows goes straight on to
            // the customer and supplier steps. Each step below can set it to false.
            bool _return = true;

            DataTable _dt_tax_code = new DataTable();
            DataTable _dt_firminfo = new DataTable();

            // This wait form is local to the method and leaves the shared _runWaitForm alone. It
            // is shown before any database work and stays up for all companies.
            CWaitFormSmall _waitForm = new CWaitFormSmall();
            _waitForm.TopMost = true;
            _waitForm.Show();
            _waitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _waitForm.settext1("Opdatering.. [Landaro Business+]..", 500);

            try
            {
                // One db_conn serves every DAL read in this method through conn.da. It is disposed
                // when the company loop ends or an exception leaves the block. The inserts and
                // updates go through the tracking connection instead.
                using (db_conn conn = new db_conn())
                {
                    // The loop below runs the whole conversion once for each row returned here, in
                    // the order the DAL returns them.
                    _dt_firminfo = db_firminfo_func.get_all_firmInfo(conn.da);

                    foreach (DataRow _row in _dt_firminfo.Rows)
                    {
                        int _company_id = 0;
                        // A Company value that cannot be parsed leaves _company_id at 0, and the
                        // steps below then run with ActiveId 0.
                        int.TryParse(_row["Company"].ToString(), out _company_id);
                        // The DAL helpers below read the active company from this global, so it
                        // must be set before any per-company call.
                        GlobalVar.ActiveId = _company_id;                       // !!!!!! IMPORTANT 

                        // New rows are stamped with user 1 as creator and modifier.
                        GlobalVar._CurrentUserId = 1;                       // HACK MUST BE ADMIN

                        // Shows which company is being converted. The step texts below add the
                        // step name for the same company.
                        _waitForm.settext1("Opdatering.. [ Regnskab " + GlobalVar.ActiveId + " ]..");

                        // The standard VAT code and currency are loaded for the company just made
                        // active. After the method returns, these globals keep the last company's
                        // values, as do ActiveId and _CurrentUserId.
                        GlobalVar.ActiveStdMomsKode = db_firminfo_func.GetFirmInfoStdMomsKode(GlobalVar.ActiveId, conn.da); ;
                        GlobalVar.ActiveStdValuta = db_firminfo_func.GetFirmInfoStdValuta(GlobalVar.ActiveId, conn.da); ;

                        //------- check if table contain valid data
                        _dt_tax_code = db_tax_code_func.get_all_tax_code(conn.da);



                        //------- if table is empty above all missing records are inserted.
                        if (_dt_tax_code.Rows.Count == 0)
                        {
                            // Any exception from the enum read through to the commit lands in the
                            // catch below. That catch rolls back the tracked transaction and stops
                            // the company loop.
                            try
                            {
                                _waitForm.settext1("Opdatering.. Momskoder [ Regnskab " + GlobalVar.ActiveId + " ]..");

                                // Work variables for one tax code. They are reset at the top of
                                // each enum row and reused for the EU code after the loop.
                                string _vat_code_txt = "";
                                string _vat_account = "";
                                decimal _vat_rate = 0.00M;
                                decimal _vat_free_rate = 0.00M;
                                int _vat_type = 0;
                                string _vat_short_code = "";

                                // The enum value serves only to supply its type to
                                // EnumToDataTable.
                                Momskoder _momsKode_1 = 0;
                                DataTable dt_momsKode = new DataTable();

                                // One code is created per value of the Momskoder enum, in the
                                // order of the returned table. Values other than 0, 1 and 2 are
                                // inserted with an empty text and short code.
                                dt_momsKode = SystemEnums.EnumToDataTable(_momsKode_1.GetType());


                                // PerformStep runs once per enum row and once more for the EU
                                // code, so the number of steps is one more than Maximum.
                                _ProgressBar.Minimum = 0;
                                _ProgressBar.Maximum = dt_momsKode.Rows.Count;
                                _ProgressBar.Value = 0;

                                // All code inserts share one tracked transaction, so a failure
                                // rolls back every code for this company.
                                SqlTracking.StartTracking();

                                // Codes are inserted one at a time, in the order EnumToDataTable
                                // returns the enum rows.
                                foreach (DataRow _rowKode in dt_momsKode.Rows)
                                {
                                    // The -1 start does not survive. int.TryParse writes 0 when ID
                                    // cannot be parsed, so such a row is inserted with the MOMSFRI
                                    // values.
                                    int _momsKode = -1;

                                    int.TryParse(_rowKode["ID"].ToString(), out _momsKode);
                                    // Resetting here stops values chosen for the previous enum row
                                    // from carrying over to a row that matches none of the three
                                    // cases.
                                    _vat_code_txt = "";
                                    _vat_account = "";
                                    _vat_rate = 0.00M;
                                    _vat_free_rate = 0.00M;
                                    _vat_type = 0;
                                    _vat_short_code = "";

                                    // The three checks are separate ifs, but 0, 1 and 2 exclude
                                    // each other, so at most one branch fills the variables.
                                    if (_momsKode == 0)
                                    {
                                        _vat_code_txt = "Momsfri";
                                        _vat_account = "";
                                        _vat_rate = 0.00M;
                                        _vat_free_rate = 0.00M;
                                        _vat_type = 0;
                                        _vat_short_code = "MOMSFRI";
                                    }

                                    if (_momsKode == 1)
                                    {
                                        _vat_code_txt = "Udgående moms 25% (salg)";
                                        _vat_account = "";
                                        // Both 25% codes store 25.00 as a percentage.
                                        // vat_free_rate stays 0 for every code created here.
                                        _vat_rate = 25.00M;
                                        _vat_free_rate = 0.00M;
                                        // U25 is stored with vat_type 2. I25 and the EU code below
                                        // get vat_type 1.
                                        _vat_type = 2;
                                        _vat_short_code = "U25";
                                    }

                                    if (_momsKode == 2)
                                    {
                                        _vat_code_txt = "Indgående moms 25% (køb)";
                                        _vat_account = "";
                                        _vat_rate = 25.00M;
                                        _vat_free_rate = 0.00M;
                                        _vat_type = 1;
                                        _vat_short_code = "I25";
                                    }

                                    // The bar moves before the insert, so a failing insert still
                                    // counts as a step.
                                    _ProgressBar.PerformStep();

                                    // The table is cleared before each row, so each insert call
                                    // sends exactly row 0.
                                    _dt_tax_code.Clear();

                                    // NewRow takes the schema of the table returned by
                                    // get_all_tax_code, so every column name set below must exist
                                    // in that result.
                                    DataRow _row_tax_code = _dt_tax_code.NewRow();
                                    // Every code is written for the company made active above. The
                                    // stored Company is the only link between a code and its
                                    // company.
                                    _row_tax_code["Company"] = GlobalVar.ActiveId;
                                    _row_tax_code["vat_code_txt"] = _vat_code_txt;
                                    _row_tax_code["vat_account"] = _vat_account;
                                    // No code created here gets an import offset account.
                                    _row_tax_code["vat_import_offset_account"] = DBNull.Value;
                                    _row_tax_code["vat_rate"] = _vat_rate;
                                    _row_tax_code["vat_free_rate"] = _vat_free_rate;
                                    _row_tax_code["vat_type"] = _vat_type;
                                    // The creation and modification stamps each take the current
                                    // local time and user 1.
                                    _row_tax_code["c_date"] = DateTime.Now;
                                    _row_tax_code["c_by"] = GlobalVar._CurrentUserId;
                                    _row_tax_code["m_date"] = DateTime.Now;
                                    _row_tax_code["m_by"] = GlobalVar._CurrentUserId;
                                    _row_tax_code["vat_short_code"] = _vat_short_code;
                                    // After Add the table holds exactly one row, which is index 0
                                    // passed to the insert.
                                    _dt_tax_code.Rows.Add(_row_tax_code);
                                    // AcceptChanges is called before the insert because the insert
                                    // helper is handed the row by index, not by row state.
                                    _dt_tax_code.AcceptChanges();
                                    // Runs on GlobalVar.sqlTransactiontrackingConnection inside
                                    // GlobalVar.Transaction, both opened by
                                    // SqlTracking.StartTracking. The row therefore commits or
                                    // rolls back together with the rest of this company's codes.
                                    DbFunctionsAll.DoInsertTA(_dt_tax_code, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }

                                //------ needed after Momskode = 2 to get correct Id on EU Momskode = 1
                                _vat_code_txt = "EU moms 25% (salg)";
                                // The EU code reuses the loop's variables with its own values:
                                // rate 25.00, vat_type 1 and the short code EU25. The Momskode 3
                                // mapping below looks up that short code.
                                _vat_account = "";
                                _vat_rate = 25.00M;
                                _vat_free_rate = 0.00M;
                                _vat_type = 1;
                                _vat_short_code = "EU25";

                                // The last enum row is still in the table, so it is cleared before
                                // the EU row is added.
                                _dt_tax_code.Clear();

                                DataRow _row_tax_code_eu = _dt_tax_code.NewRow();
                                _row_tax_code_eu["Company"] = GlobalVar.ActiveId;
                                _row_tax_code_eu["vat_code_txt"] = _vat_code_txt;
                                _row_tax_code_eu["vat_account"] = _vat_account;
                                _row_tax_code_eu["vat_import_offset_account"] = DBNull.Value;
                                _row_tax_code_eu["vat_rate"] = _vat_rate;
                                _row_tax_code_eu["vat_free_rate"] = _vat_free_rate;
                                _row_tax_code_eu["vat_type"] = _vat_type;
                                _row_tax_code_eu["c_date"] = DateTime.Now;
                                _row_tax_code_eu["c_by"] = GlobalVar._CurrentUserId;
                                _row_tax_code_eu["m_date"] = DateTime.Now;
                                _row_tax_code_eu["m_by"] = GlobalVar._CurrentUserId;
                                _row_tax_code_eu["vat_short_code"] = _vat_short_code;
                                _dt_tax_code.Rows.Add(_row_tax_code_eu);
                                _dt_tax_code.AcceptChanges();

                                // This is the one PerformStep call beyond the enum rows.
                                _ProgressBar.PerformStep();
                                // Same insert call as in the loop, inside the same tracked
                                // transaction, so the EU code commits or rolls back with the
                                // others.
                                DbFunctionsAll.DoInsertTA(_dt_tax_code, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                // The commit makes every code for this company permanent before
                                // the customer step opens its own tracked transaction.
                                SqlTracking.CommitTransAction();
                                _return = true;
                            }
                            catch
                            {
                                // Rolls back every code inserted for this company. Companies
                                // processed earlier keep their committed codes, and the check
                                // below then ends the loop.
                                SqlTracking.RollBackTracking();
                                _return = false;
                            }
                        }

                        // A failed code insert stops all remaining companies. The outer loop is
                        // left with false.
                        if (!_return)
                        {
                            break;
                        }

                        //-------------------- Finans poster DEBITOR
                        //
                        if (_return)
                        {
                            // The codes are read again so the ids created by the insert just above
                            // can be looked up.
                            _dt_tax_code = db_tax_code_func.get_all_tax_code(conn.da);



                            // If the re-read finds no codes, the customer step is skipped and
                            // _return keeps its current value.
                            if (_dt_tax_code.Rows.Count > 0)
                            {
                                DataTable _dt_fin_deb;
                                // Customers are read with active_status.aktiv and "DebitorNr" as
                                // arguments. Only the rows this call returns are converted.
                                _dt_fin_deb = db_debitor_func.get_all_debitor(active_status.aktiv, "DebitorNr", conn.da);


                                _waitForm.settext1("Opdatering.. Debitorer [ Regnskab " + GlobalVar.ActiveId + " ]..");

                                try
                                {
                                    // With no customers no transaction is started, and _return
                                    // keeps its value.
                                    if (_dt_fin_deb.Rows.Count > 0)
                                    {
                                        _ProgressBar.Minimum = 0;
                                        // Maximum is Count - 1 while PerformStep runs Count times.
                                        // The last step stays at the maximum.
                                        _ProgressBar.Maximum = _dt_fin_deb.Rows.Count - 1;
                                        _ProgressBar.Value = 0;

                                        // All customer updates for one company share one
                                        // transaction. One failure rolls back every customer of
                                        // that company.
                                        SqlTracking.StartTracking();

                                        // Index-based because the update helper takes a row index.
                                        // The table does not change size inside the loop, so w
                                        // stays valid.
                                        for (int w = 0; w <= _dt_fin_deb.Rows.Count - 1; w++)
                                        {
                                            _ProgressBar.PerformStep();

                                            // Resets the flag for each row. Inside this loop only
                                            // the catch below can make it false.
                                            _return = true;

                                            int _momsKode = 0;
                                            // Old numeric codes map to short codes as 0 = MOMSFRI,
                                            // 1 = U25, 2 = I25, 3 = EU25. Any other value leaves
                                            // the short code empty, so vat_code is set to 0.
                                            int.TryParse(_dt_fin_deb.Rows[w]["Momskode"].ToString(), out _momsKode);

                                            // Starts empty, so a Momskode outside 0..3 keeps no
                                            // short code. An unparsable Momskode becomes 0 through
                                            // TryParse and so maps to MOMSFRI.
                                            string _vat_short_code = "";

                                            if (_momsKode == 0)
                                            {
                                                _vat_short_code = "MOMSFRI";
                                            }
                                            else
                                                if (_momsKode == 1)
                                                {
                                                    _vat_short_code = "U25";
                                                }
                                                else if (_momsKode == 2)
                                                {
                                                    _vat_short_code = "I25";
                                                }
                                                else if (_momsKode == 3)
                                                {
                                                    _vat_short_code = "EU25";
                                                }


                                            string _currency = _dt_fin_deb.Rows[w]["Valuta"].ToString();

                                            int tmp_tax_code_id = 0;

                                            // Searches the codes just re-read, so it sees the ids
                                            // created for this company moments earlier.
                                            tmp_tax_code_id = get_tax_code_id_from_short_code(_dt_tax_code, _vat_short_code);


                                            // The id found, or 0 when no code has this short code,
                                            // is written into this customer's vat_code column.
                                            _dt_fin_deb.Rows[w]["vat_code"] = tmp_tax_code_id;

                                            // AcceptChanges clears the pending change before the
                                            // update. The update helper is given the row index and
                                            // the key column "id" explicitly.
                                            _dt_fin_deb.AcceptChanges();

                                            // The row at index w is written by its id column
                                            // inside the customer transaction, on the tracking
                                            // connection opened by StartTracking.
                                            DbFunctionsAll.DoUpdateTA(_dt_fin_deb, w, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }

                                        // Commits every customer update of this company at once.
                                        // None of them is committed before this point.
                                        SqlTracking.CommitTransAction();
                                        _return = true;
                                    }
                                }
                                catch
                                {
                                    // Rolls back this company's customer updates only. Its tax
                                    // codes were committed earlier and stay.
                                    SqlTracking.RollBackTracking();
                                    _return = false;
                                }
                            }
                        }

                        // A failed customer step ends the loop before the suppliers of the same
                        // company are touched.
                        if (!_return)
                        {
                            break;
                        }

                        //-------------------- Finans poster KREDITOR
                        //
                        if (_return)
                        {
                            // Codes are read once more for the suppliers. This method writes no
                            // codes between the two reads.
                            _dt_tax_code = db_tax_code_func.get_all_tax_code(conn.da);

                            if (_dt_tax_code.Rows.Count > 0)
                            {
                                DataTable _dt_fin_kre;
                                // Suppliers are read with active_status.aktiv and "KreditorNr" as
                                // arguments.
                                _dt_fin_kre = db_creditor_func.get_all_creditor(active_status.aktiv, "KreditorNr", conn.da);


                                _waitForm.settext1("Opdatering.. Kreditorer [ Regnskab " + GlobalVar.ActiveId + " ]..");

                                try
                                {
                                    // With no suppliers the step is skipped and _return keeps its
                                    // value.
                                    if (_dt_fin_kre.Rows.Count > 0)
                                    {
                                        _ProgressBar.Minimum = 0;
                                        // As for customers, Maximum is one less than the number of
                                        // PerformStep calls made below.
                                        _ProgressBar.Maximum = _dt_fin_kre.Rows.Count - 1;
                                        _ProgressBar.Value = 0;

                                        // Same transaction rule as for customers. A supplier
                                        // failure rolls back only the supplier updates, because
                                        // the customer transaction is already committed.
                                        SqlTracking.StartTracking();

                                        // Same index-based loop as for customers, needed because
                                        // DoUpdateTA takes the row index.
                                        for (int w = 0; w <= _dt_fin_kre.Rows.Count - 1; w++)
                                        {
                                            _ProgressBar.PerformStep();

                                            _return = true;

                                            int _momsKode = 0;
                                            // Same mapping as for customers: 0 = MOMSFRI, 1 = U25,
                                            // 2 = I25, 3 = EU25, otherwise 0.
                                            int.TryParse(_dt_fin_kre.Rows[w]["Momskode"].ToString(), out _momsKode);

                                            // Stays empty for a Momskode outside 0..3. That gives
                                            // vat_code 0 through the lookup below.
                                            string _vat_short_code = "";

                                            if (_momsKode == 0)
                                            {
                                                _vat_short_code = "MOMSFRI";
                                            }
                                            else
                                                if (_momsKode == 1)
                                                {
                                                    _vat_short_code = "U25";
                                                }
                                                else
                                                    if (_momsKode == 2)
                                                    {
                                                        _vat_short_code = "I25";
                                                    }
                                                    else
                                                        if (_momsKode == 3)
                                                    {
                                                        _vat_short_code = "EU25";
                                                    }


                                            string _currency = _dt_fin_kre.Rows[w]["Valuta"].ToString();

                                            int tmp_tax_code_id = 0;

                                            // Looks up the supplier's code id among the codes just
                                            // read for this company.
                                            tmp_tax_code_id = get_tax_code_id_from_short_code(_dt_tax_code, _vat_short_code);


                                            // The found id, or 0, goes into this supplier's
                                            // vat_code.
                                            _dt_fin_kre.Rows[w]["vat_code"] = tmp_tax_code_id;

                                            // Clears the row state before the helper writes row w
                                            // by its id column, as in the customer step.
                                            _dt_fin_kre.AcceptChanges();

                                            // Sent inside the supplier transaction on the tracking
                                            // connection.
                                            DbFunctionsAll.DoUpdateTA(_dt_fin_kre, w, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }

                                        // Commits this company's supplier updates. No break
                                        // follows, so the loop goes on with the next company.
                                        SqlTracking.CommitTransAction();
                                        _return = true;
                                    }
                                }
                                catch
                                {
                                    // Sets _return to false and the loop moves to the next
                                    // company. There, the check after the tax-code step ends the
                                    // loop, unless that company's code insert runs and succeeds
                                    // and sets _return back to true.
                                    SqlTracking.RollBackTracking();
                                    _return = false;
                                }
                            }
                        }
                        //--------------------
                    }
                }


                // Reached after all companies, and also after a break on failure. The return value
                // tells the two apart.
                _waitForm.settext1("Opdatering.. Succesfuldt..  [ 'ok' ]", 200);
                // The form is closed with 200 and then disposed. The catch below closes and
                // disposes it the same way.
                _waitForm.CloseWaitForm(200);

                _waitForm.Dispose();
            }
            catch
            {
                // Catches failures outside the step try blocks, such as get_all_firmInfo,
                // get_all_tax_code or the customer and supplier reads. The method then returns
                // false.
                _return = false;

                _waitForm.settext1("Opdatering.. [ 'fejl' ]", 200);
                _waitForm.CloseWaitForm(200);

                _waitForm.Dispose();
            }


            // Returns what _return holds when the loop ends. A break leaves it false, and so does
            // a supplier failure in the last company or the outer catch.
            return _return;

        }







        //--------------------------------------------------------------------------------------------------------------------
        // Find bruger id til medarbejder 
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void set_medarbejder_bruger()
        {
            // Links each employee to the application user that names it. AppUsers.MedarbejderId
            // selects the employee, and AppUsers.id is written to its user_id.
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM FAKLIN_tmp ";

            // Both objects are replaced through ref by Open_DBConnection. The select text passed
            // in is replaced before the adapter's first Fill below.
            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs set_medarbejder_bruger");

            //  Get records and loop recordset
            DataTable _dt = new DataTable();

            // Clearing the parameters and setting CommandType.Text prepares the adapter's
            // SelectCommand for the plain text query that follows.
            _da_ms.SelectCommand.Parameters.Clear();
            _da_ms.SelectCommand.CommandType = CommandType.Text;

            string sqlCommand = "SELECT * FROM AppUsers";

            _da_ms.SelectCommand.CommandText = sqlCommand;

            // Every application user row is loaded, with no company filter. A user therefore links
            // an employee across companies by MedarbejderId alone.
            _da_ms.Fill(_dt);

            foreach (DataRow _row in _dt.Rows)
            {
                // Users with no employee id are skipped.
                if (!string.IsNullOrEmpty(_row["MedarbejderId"].ToString()))
                {
                    // Get connection to SQL SERVER
                    clsConnectSqlServer _cn = new clsConnectSqlServer();
                    clsSingleQuote _san = new clsSingleQuote();

                    string sqlString2 = "UPDATE [dbo].[Medarbejder] SET [user_id]=@user_id WHERE id=@id;";

                    // Each user with an employee id gets its own command and its own
                    // clsConnectSqlServer instance.
                    SqlCommand command = new SqlCommand(sqlString2, _cn.sqlCon);
                    // AddWithValue takes the SQL type from the value read. @user_id gets the type
                    // of AppUsers.id, and @id the type of MedarbejderId.
                    command.Parameters.AddWithValue("@user_id", _row["id"]);
                    command.Parameters.AddWithValue("@id", _row["MedarbejderId"]);

                    try
                    {
                        // The connection is opened just before execution. The command, created on
                        // _cn.sqlCon, is pointed at it again after connect.
                        _cn.connect();
                        command.Connection = _cn.sqlCon;
                        // Each update opens and closes its own connection. A failing row is logged
                        // and the next row is still processed.
                        command.ExecuteScalar();

                    }
                    catch (Exception ex)
                    {
                        // A failure is logged under a timestamp from DateTime.Now in the current
                        // culture, with slashes and spaces turned into underscores and colons
                        // removed. The loop then continues with the next user.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton5_Click (#Click)", ex, "");
                    }
                    finally
                    {
                        // Closes this user's connection and disposes the command, whether or not
                        // the update ran.
                        _cn.disConnect();
                        command.Dispose();
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Set Wo_head_id on OPGLIN
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_wo_head_id(UltraProgressBar _ProgressBar)
        {
            // A fresh wait form goes into the shared field. It is shown only for large runs but
            // disposed on both the normal and the exception path.
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM OPGLIN ";

            // Both objects are replaced through ref by Open_DBConnection and closed in the finally
            // block at the end.
            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                // Opening the connection sits inside the try, so a failure here reaches the catch
                // and the finally still calls Close_DBConnection.
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_wo_head_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Grouping gives one row per voucher, so each header is looked up once however
                // many lines it has.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM OPGLIN WHERE (wo_head_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                // Each group row gives the three key values used in both the header lookup and the
                // update below.
                _da_ms.Fill(_dt);

                // When no lines lack wo_head_id, nothing is shown or logged, and the method only
                // disposes the form.
                if (_dt.Rows.Count != 0)
                {


                    // The wait form is shown only for more than 100 vouchers. For smaller runs,
                    // Show is never called.
                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.TopMost = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                        _runWaitForm.settext1("Tilføjer wo_head_id", 5);
                    }


                    // Missing headers are logged under a folder with this name and a subfolder
                    // named after the start time. All entries of one run therefore share one
                    // location.
                    string _fejlmapper = "LandaroStartError";
                    // The subfolder name is the current time in the culture's default format, with
                    // slashes and spaces turned into underscores and colons removed.
                    string _SubFolder = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    // Turns true at the first logged voucher, so the heading is written only once
                    // per run.
                    bool _log = false;
                    // Counts vouchers without a header. The number appears in each log line, so
                    // entries are numbered 1, 2, 3 in the order found.
                    int _count_err = 0;
                    // The bar runs from 0 to Count - 1, and PerformStep runs once per voucher.
                    _ProgressBar.Minimum = 0;
                    _ProgressBar.Maximum = _dt.Rows.Count - 1;
                    _ProgressBar.Value = 0;

                    // Post-incremented inside the set_counter call, so the first voucher is shown
                    // as 0.
                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        // The bar advances before the lookup, so a voucher counts as done even if
                        // its update fails.
                        _ProgressBar.PerformStep();

                        // The counter text is updated under the same test that decided to show the
                        // form, so a hidden form is never written to here.
                        if (_dt.Rows.Count > 100)
                            wait_form.set_counter(_counter++, _dt.Rows.Count, ref _runWaitForm, "Tilføjer wo_head_id, Company:"
                                + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (", ")");



                        // Fill appends to whatever a table already holds. A new table per voucher
                        // keeps Rows[0] as this voucher's header, not one from an earlier lookup.
                        DataTable _dt_head = new DataTable();

                        // The same adapter is reused for every lookup, so its parameters are
                        // cleared before each new query.
                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // The header is matched on the same three keys that grouped the lines.
                        sqlCommand = "SELECT * FROM OPGHVD WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        // The lookup reuses the adapter's open connection, while the update below
                        // opens a separate one.
                        _da_ms.Fill(_dt_head);

                        // If a header is found, its id is written to all lines of this voucher. If
                        // not, the voucher is counted and logged.
                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // The update is not limited to lines whose wo_head_id is NULL. Every
                            // line with these keys gets the header id.
                            SqlCommand _command = new SqlCommand("UPDATE OPGLIN SET " +
                                                                 "wo_head_id = @wo_head_id " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            // The id goes in as an int parameter. The other three take their types
                            // from the header's values through AddWithValue.
                            SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id", SqlDbType.Int);
                            _wo_head_id_prm.Direction = ParameterDirection.Input;
                            // When several headers match, the first one returned is used. The cast
                            // requires id to be an int column.
                            _wo_head_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            // The update's WHERE uses the header's key values, which are the same
                            // values just used in the lookup.
                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                // ExecuteScalar runs the UPDATE. Its return value is not used.
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                // A failed update is logged and the loop moves on. This voucher's
                                // lines keep NULL and are selected again on the next run.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_id (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                // Disconnects and disposes for this voucher only. The adapter's
                                // connection stays open for the next lookup.
                                _cn.disConnect();
                                _command.Dispose();

                            }
                        }
                        else
                        {
                            // A voucher with lines but no header is counted and written to the
                            // error log. Its lines keep a NULL wo_head_id and are selected again
                            // on the next run.
                            _count_err += 1;

                            // The log file is opened once per missing header. The heading is
                            // written only before the first entry of the run.
                            using (StreamWriter newTask = Log_files.create_log_file(_fejlmapper, _SubFolder, ""))
                            {
                                if (!_log)
                                {
                                    _log = true;
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                    Log_files.write_line(newTask, "Bemærk, der kan findes flere linjer pr. bilagsnr.");
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                }
                                // Each entry names the company and the voucher number but not the
                                // BilagsType, so two vouchers that differ only by type give
                                // entries that look alike.
                                Log_files.write_line(newTask, "Error: " + _count_err.ToString() + " -Fakturalinje(r) til: (RegnskabsID:" + _row["Company"] +
                                                              " Bilagsnr: " + _row["BilagsNr"] + ")");
                            }
                        }
                    }

                    // These calls also run when the form was never shown because there were 100
                    // vouchers or fewer.
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);


                    if (_log)
                    {
                        string _logPath = GlobalCacheMenu.Instance._appPath + "log\\" + _fejlmapper + "\\" + _SubFolder;
                    }

                }

                // Disposed on the normal path, whether or not any lines were found.
                _runWaitForm.Dispose();
            }
            catch
            {
                // An exception from the reads, the progress bar or the log writer ends the loop
                // here. Vouchers after the failing one are left for a later run.
                _runWaitForm.settext1("Fejl i (Tilføjer wo_head_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                // Runs after both paths, so the adapter's connection is closed even after an
                // exception.
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }






        }

     
        /// <summary>
        /// Same procedure as Set_wo_head_id, but for OPGLIN_tmp lines and OPGHVD_tmp headers. A
        /// voucher whose header is missing is skipped with no log entry, so its lines keep a NULL
        /// wo_head_id.
        /// </summary>
        public static void Set_wo_head_tmp_id( UltraProgressBar _ProgressBar)
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM OPGLIN_tmp ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                // Opens the adapter connection used by the grouping query and by every header
                // lookup.
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_wo_head_tmp_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Groups the temporary lines that still lack wo_head_id, one row per Company,
                // BilagsType and BilagsNr.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM OPGLIN_tmp WHERE (wo_head_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    // The 100-voucher threshold decides both whether the form is shown and whether
                    // the counter text is updated.
                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.TopMost = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer wo_head_id_tmp", 500);
                    }
                    // Same 0..Count - 1 range as in Set_wo_head_id, with one PerformStep per
                    // voucher.
                    _ProgressBar.Minimum = 0;
                    _ProgressBar.Maximum = _dt.Rows.Count - 1;
                    _ProgressBar.Value = 0;

                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        _ProgressBar.PerformStep();

                        if (_dt.Rows.Count > 100)
                            wait_form.set_counter(_counter++, _dt.Rows.Count, ref _runWaitForm, "Tilføjer wo_head_id, Company:"
                                + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (", ")");


                        // A new table per lookup, because Fill would otherwise add this header
                        // after the previous one.
                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // Headers come from OPGHVD_tmp, to match the temporary lines.
                        sqlCommand = "SELECT * FROM OPGHVD_tmp WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        _da_ms.Fill(_dt_head);

                        // Without a header row nothing happens for this voucher, because there is
                        // no else branch.
                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // The parameter is named @wo_head_id_tmp, but the column it fills is
                            // wo_head_id.
                            SqlCommand _command = new SqlCommand("UPDATE OPGLIN_tmp SET " +
                                                                 "wo_head_id = @wo_head_id_tmp " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id_tmp", SqlDbType.Int);
                            _wo_head_id_prm.Direction = ParameterDirection.Input;
                            // The first header's id is cast to int. A NULL or non-int id throws,
                            // which ends the loop through the outer catch.
                            _wo_head_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                // Logged under the label Set_wo_head_id_tmp. The loop then
                                // continues with the next voucher.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_id_tmp (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                    }

                    // The done text and the close are inside the Count check. Dispose below runs
                    // on every normal path.
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer wo_head_id_tmp)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Set Wo_head_id on OPGLIN_DEL
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_wo_head_del_id( UltraProgressBar _ProgressBar)
        {
            // Fills wo_head_id on OPGLIN_DEL lines from the live header table OPGHVD, the same
            // header table Set_wo_head_id uses.
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM OPGLIN_DEL ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_wo_head_del_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Only OPGLIN_DEL lines with no wo_head_id are grouped, so lines set on an earlier
                // run are not read again.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM OPGLIN_DEL WHERE (wo_head_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.TopMost = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                        _runWaitForm.settext1("Tilføjer wo_head_id", 5);
                    }


                    // Shares its log folder name with Set_wo_head_id and Set_fakhvd_id. Only the
                    // time-based subfolder separates their runs.
                    string _fejlmapper = "LandaroStartError";
                    string _SubFolder = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    bool _log = false;
                    int _count_err = 0;
                    _ProgressBar.Minimum = 0;
                    _ProgressBar.Maximum = _dt.Rows.Count - 1;
                    _ProgressBar.Value = 0;

                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        _ProgressBar.PerformStep();

                        if (_dt.Rows.Count > 100)
                            wait_form.set_counter(_counter++, _dt.Rows.Count, ref _runWaitForm, "Tilføjer wo_head_id, Company:"
                                + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (", ")");



                        // A new table per voucher, for the same append reason as in
                        // Set_wo_head_id.
                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // The lookup is in OPGHVD. OPGLIN_DEL lines whose keys are not found there
                        // are logged below.
                        sqlCommand = "SELECT * FROM OPGHVD WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        _da_ms.Fill(_dt_head);

                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // Writes the header id to every OPGLIN_DEL line with these keys,
                            // including any already set.
                            SqlCommand _command = new SqlCommand("UPDATE OPGLIN_DEL SET " +
                                                                 "wo_head_id = @wo_head_id " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id", SqlDbType.Int);
                            _wo_head_id_prm.Direction = ParameterDirection.Input;
                            _wo_head_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                // The failure is logged and the next voucher is processed.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_id (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();

                            }
                        }
                        else
                        {
                            // Counts this voucher. The count numbers the log entries in order.
                            _count_err += 1;

                            // The writer is opened and disposed again for each missing header.
                            using (StreamWriter newTask = Log_files.create_log_file(_fejlmapper, _SubFolder, ""))
                            {
                                if (!_log)
                                {
                                    _log = true;
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                    Log_files.write_line(newTask, "Bemærk, der kan findes flere linjer pr. bilagsnr.");
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                }
                                Log_files.write_line(newTask, "Error: " + _count_err.ToString() + " -Fakturalinje(r) til: (RegnskabsID:" + _row["Company"] +
                                                              " Bilagsnr: " + _row["BilagsNr"] + ")");
                            }
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);


                    if (_log)
                    {
                        string _logPath = GlobalCacheMenu.Instance._appPath + "log\\" + _fejlmapper + "\\" + _SubFolder;
                    }

                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer wo_head_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Set Wo_head_id on OPGLIN_DEL from OPGHVD_tmp
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_wo_head_tmp_del_id( UltraProgressBar _ProgressBar)
        {
            // Fills wo_head_id on OPGLIN_DEL from OPGHVD_tmp. This method and Set_wo_head_del_id
            // both select only lines that are still NULL, so whichever runs first sets the lines
            // it can match and the other handles the rest.
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM OPGLIN_DEL ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_wo_head_tmp_del_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Same grouping as Set_wo_head_del_id. Lines already set by that method are not
                // read again.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM OPGLIN_DEL WHERE (wo_head_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.TopMost = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer wo_head_id_tmp", 500);
                    }
                    _ProgressBar.Minimum = 0;
                    _ProgressBar.Maximum = _dt.Rows.Count - 1;
                    _ProgressBar.Value = 0;

                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        _ProgressBar.PerformStep();

                        if (_dt.Rows.Count > 100)
                            wait_form.set_counter(_counter++, _dt.Rows.Count, ref _runWaitForm, "Tilføjer wo_head_id, Company:"
                                + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (", ")");


                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // Looks in OPGHVD_tmp on the three keys.
                        sqlCommand = "SELECT * FROM OPGHVD_tmp WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        _da_ms.Fill(_dt_head);

                        // No header: nothing is logged and the lines keep NULL.
                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // wo_head_id is set through the @wo_head_id_tmp parameter.
                            SqlCommand _command = new SqlCommand("UPDATE OPGLIN_DEL SET " +
                                                                 "wo_head_id = @wo_head_id_tmp " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id_tmp", SqlDbType.Int);
                            _wo_head_id_prm.Direction = ParameterDirection.Input;
                            // If several temporary headers share the keys, the first one returned
                            // wins.
                            _wo_head_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                // Logged under the Set_wo_head_id_tmp label. The next voucher is
                                // processed.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_id_tmp (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer wo_head_id_tmp)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Set OpgaveId on OPGMedarbejder to the id of the work order head
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_wo_head_tmp_employees_id(UltraProgressBar _ProgressBar)
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM OPGMedarbejder ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_wo_head_tmp_employees_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // This reads every row, not only unconverted ones. Rows already holding a header
                // id are looked up again by that value as if it were a voucher number.
                string sqlCommand = "SELECT Id, Company, OpgaveId FROM OPGMedarbejder ORDER BY Company, OpgaveId";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                // Rows come ordered by Company and OpgaveId, so rows that share an OpgaveId are
                // adjacent.
                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.TopMost = true;
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Retter opgave_Id", 500);
                    }


                    // The progress bar is optional here, unlike the other methods.
                    if (_ProgressBar != null)
                    {
                        _ProgressBar.Minimum = 0;
                        _ProgressBar.Maximum = _dt.Rows.Count - 1;
                        _ProgressBar.Value = 0;
                    }

                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        // The null check is repeated for each row because the bar is optional
                        // here.
                        if (_ProgressBar != null) _ProgressBar.PerformStep();

                        // The form text shows OpgaveId where the other methods show BilagsNr.
                        if (_dt.Rows.Count > 100)
                            wait_form.set_counter(_counter++, _dt.Rows.Count, ref _runWaitForm, "Tilføjer wo_head_id, Company:"
                                + _row["Company"] + " bilagsnr: " + _row["OpgaveId"] + " (", ")");


                        // A fresh table per row, since Fill appends.
                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // Only company and voucher number are matched, with no voucher type, so
                        // the first header with that number wins.
                        sqlCommand = "SELECT * FROM OPGHVD_tmp WHERE (Company = @Company) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        // OpgaveId is passed as the BilagsNr to look up.
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["OpgaveId"]);

                        _da_ms.Fill(_dt_head);

                        // If the number is found in OPGHVD_tmp, that header's id is used.
                        // Otherwise OPGHVD is tried below.
                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // Updates all the company's rows with that OpgaveId in one statement,
                            // including later rows of _dt that share the value.
                            SqlCommand _command = new SqlCommand("UPDATE OPGMedarbejder SET " +
                                                                 "OpgaveId = @wo_head_id_tmp " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (OpgaveId = @OpgaveId)", _cn.sqlCon);

                            SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id_tmp", SqlDbType.Int);
                            _wo_head_id_prm.Direction = ParameterDirection.Input;
                            // The new OpgaveId is the header's int id.
                            _wo_head_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            // The WHERE uses the header's BilagsNr, which is the OpgaveId value
                            // that matched in the lookup.
                            _command.Parameters.AddWithValue("@OpgaveId", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_tmp_employees_id (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                        else
                        {
                            // Fallback: the live header table OPGHVD is searched with the same
                            // company and number.
                            DataTable _dt_head_final = new DataTable();

                            _da_ms.SelectCommand.Parameters.Clear();
                            _da_ms.SelectCommand.CommandType = CommandType.Text;

                            sqlCommand = "SELECT * FROM OPGHVD WHERE (Company = @Company) AND (BilagsNr = @BilagsNr); ";

                            _da_ms.SelectCommand.CommandText = sqlCommand;
                            _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                            _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["OpgaveId"]);

                            _da_ms.Fill(_dt_head_final);

                            // If neither table has the number, the row is left as it is, with no
                            // log entry.
                            if (_dt_head_final.Rows.Count != 0)
                            {
                                // Get connection to SQL SERVER
                                clsConnectSqlServer _cn = new clsConnectSqlServer();
                                clsSingleQuote _san = new clsSingleQuote();

                                // Same update as above, but with the id taken from OPGHVD.
                                SqlCommand _command = new SqlCommand("UPDATE OPGMedarbejder SET " +
                                                                     "OpgaveId = @wo_head_id " +
                                                                     "WHERE (Company = @Company" +
                                                                     ") AND (OpgaveId = @OpgaveId)", _cn.sqlCon);

                                SqlParameter _wo_head_id_prm = _command.Parameters.Add("@wo_head_id", SqlDbType.Int);
                                _wo_head_id_prm.Direction = ParameterDirection.Input;
                                _wo_head_id_prm.Value = (int)_dt_head_final.Rows[0]["id"];

                                _command.Parameters.AddWithValue("@Company", _dt_head_final.Rows[0]["Company"]);
                                _command.Parameters.AddWithValue("@OpgaveId", _dt_head_final.Rows[0]["BilagsNr"]);


                                try
                                {
                                    _cn.connect();
                                    _command.Connection = _cn.sqlCon;
                                    _command.ExecuteScalar();

                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_wo_head_employees_id (#SQLconnect)", ex, "");
                                }
                                finally
                                {
                                    _cn.disConnect();
                                    _command.Dispose();
                                }
                            }
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer wo_head_id_tmp)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Set FakHvd_id on FAKLIN
        // 
        //|--------------------------------------------------------------------------------------------------------------------
       
        public static void Set_fakhvd_id()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM FAKLIN ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_fakhvd_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Groups FAKLIN lines without FakHvd_id by Company, BilagsType and BilagsNr, one
                // row per invoice.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM FAKLIN WHERE (FakHvd_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {
                    // Unlike the OPGLIN routines, this form is not set TopMost, and the method
                    // takes no progress bar.
                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer FakHvd_id", 5);
                    }

                    // Missing invoice headers are logged under the same folder name as the OPGLIN
                    // routines use.
                    string _fejlmapper = "LandaroStartError";
                    string _SubFolder = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    bool _log = false;
                    int _count_err = 0;

                    // Post-incremented inside the text, so the first invoice shows 0 of the total.
                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        if (_dt.Rows.Count > 100)
                            _runWaitForm.settext1("Tilføjer FakHvd_id, Company:" + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (" + _counter++ + " af " + _dt.Rows.Count + ")");


                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // The header lookup in FAKHVD uses the three keys.
                        sqlCommand = "SELECT * FROM FAKHVD WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        _da_ms.Fill(_dt_head);

                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // Sets FakHvd_id on every FAKLIN line with these keys, whether or not
                            // it was NULL.
                            SqlCommand _command = new SqlCommand("UPDATE FAKLIN SET " +
                                                                 "FakHvd_id = @FakHvd_id " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            SqlParameter _FakHvd_id_prm = _command.Parameters.Add("@FakHvd_id", SqlDbType.Int);
                            _FakHvd_id_prm.Direction = ParameterDirection.Input;
                            // The first matching header's id. The int cast needs a non-null int
                            // value.
                            _FakHvd_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_fakhvd_id (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                        else
                        {
                            // A missing header is counted and written to the run's log. Its lines
                            // stay NULL and are selected again next time.
                            _count_err += 1;

                            using (StreamWriter newTask = Log_files.create_log_file(_fejlmapper, _SubFolder, ""))
                            {
                                if (!_log)
                                {
                                    _log = true;
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                    Log_files.write_line(newTask, "Bemærk, der kan findes flere linjer pr. bilagsnr.");
                                    Log_files.write_line(newTask, "-------------------------------------------------");
                                }
                                Log_files.write_line(newTask, "Error: " + _count_err.ToString() + " -Fakturalinje(r) til: (RegnskabsID:" + _row["Company"] +
                                                              " Bilagsnr: " + _row["BilagsNr"] + ")");
                            }
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);


                    if (_log)
                    {
                        string _logPath = GlobalCacheMenu.Instance._appPath + "log\\" + _fejlmapper + "\\" + _SubFolder;
                    }

                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }



        //--------------------------------------------------------------------------------------------------------------------
        // Set FakHvd_id on FAKLIN_tmp
        // 
        //|--------------------------------------------------------------------------------------------------------------------
       
        public static void Set_fakhvd_tmp_id()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM FAKLIN_tmp ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_fakhvd_tmp_id");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Temporary invoice lines without FakHvd_id, one row per Company, BilagsType and
                // BilagsNr.
                string sqlCommand = "SELECT Company, BilagsType, BilagsNr FROM FAKLIN_tmp WHERE (FakHvd_id IS NULL) GROUP BY Company, BilagsType, BilagsNr";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {
                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer FakHvd_tmp_id", 500);
                    }

                    // No position counter is kept. Each voucher is handled once, in the order the
                    // grouping returns.
                    foreach (DataRow _row in _dt.Rows)
                    {
                        if (_dt.Rows.Count > 100)
                            _runWaitForm.settext1("Tilføjer FakHvd_tmp_id, bilagsnr: " + _row["BilagsNr"] + "/" + _dt.Rows.Count, 5);

                        DataTable _dt_head = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        // Headers come from FAKHVD_tmp.
                        sqlCommand = "SELECT * FROM FAKHVD_tmp WHERE (Company = @Company) AND (BilagsType = @BilagsType) AND (BilagsNr = @BilagsNr); ";

                        _da_ms.SelectCommand.CommandText = sqlCommand;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", _row["Company"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsType", _row["BilagsType"]);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@BilagsNr", _row["BilagsNr"]);

                        _da_ms.Fill(_dt_head);

                        // A voucher without a temporary header is skipped with no log entry.
                        if (_dt_head.Rows.Count != 0)
                        {
                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // The FakHvd_id column is filled through the @FakHvd_tmp_id parameter.
                            SqlCommand _command = new SqlCommand("UPDATE FAKLIN_tmp SET " +
                                                                 "FakHvd_id = @FakHvd_tmp_id " +
                                                                 "WHERE (Company = @Company" +
                                                                 ") AND (BilagsType = @BilagsType" +
                                                                 ") AND (BilagsNr = @BilagsNr)", _cn.sqlCon);

                            SqlParameter _FakHvd_id_prm = _command.Parameters.Add("@FakHvd_tmp_id", SqlDbType.Int);
                            _FakHvd_id_prm.Direction = ParameterDirection.Input;
                            _FakHvd_id_prm.Value = (int)_dt_head.Rows[0]["id"];

                            _command.Parameters.AddWithValue("@Company", _dt_head.Rows[0]["Company"]);
                            _command.Parameters.AddWithValue("@BilagsType", _dt_head.Rows[0]["BilagsType"]);
                            _command.Parameters.AddWithValue("@BilagsNr", _dt_head.Rows[0]["BilagsNr"]);


                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();

                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_fakhvd_tmp_id (#SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_tmp_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Converts the old order status texts on FAKHVD_TMP to the new status values
        //|--------------------------------------------------------------------------------------------------------------------
        // 
        public static void change_ordrestatus_old_to_new()
        {
            DataTable _dt = new DataTable();
            
            // One clsConnectSqlServer runs the whole batch.
            clsConnectSqlServer _cn = new clsConnectSqlServer();
            clsSingleQuote _san = new clsSingleQuote();
            
            // The statements run in this order as one batch. Each maps only its own old text, so
            // no row is changed twice.
            SqlCommand _command = new SqlCommand(
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Oprettet', OrdreStatus_id = 0 WHERE OrdreStatus IS NULL;" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Oprettet', OrdreStatus_id = 0 WHERE OrdreStatus = 'Oprettet';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Tilbud', OrdreStatus_id = 1 WHERE OrdreStatus = 'Tilbud';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Ordre', OrdreStatus_id = 2 WHERE OrdreStatus = 'Bekræftet';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Følgeseddel', OrdreStatus_id = 3 WHERE OrdreStatus = 'Leveret';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Ordre', OrdreStatus_id = 2 WHERE OrdreStatus = 'Restordre';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Udlæst faktura', OrdreStatus_id = 4 WHERE OrdreStatus = 'Faktureret';" +
                "UPDATE FAKHVD_TMP SET OrdreStatus = 'Ordre', OrdreStatus_id = 2 WHERE OrdreStatus = 'Spærret';", _cn.sqlCon);

            try
            {
                _cn.connect();
                _command.Connection = _cn.sqlCon;
                // All eight statements run as one batch, with no Company filter, and the result is
                // not used. On a later run, rows already mapped to 'Ordre', 'Følgeseddel' or
                // 'Udlæst faktura', and texts not listed, keep their OrdreStatus_id.
                _command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // A failure is logged. Statements before the failing one have already run.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs change_ordrestatus_old_to_new (#SQLconnect)", ex, "");
            }
            finally
            {
                _cn.disConnect();
                _command.Dispose();
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Create KasseKladderBogf - Part of money flow rework
        // # Thu 30 May 2019 15:48
        //|--------------------------------------------------------------------------------------------------------------------
        // 
        public static void create_KasseKladderBogf()
        {
            _runWaitForm = new CWaitFormSmall();
            
            //  Open connection to remote database
            string _cSQL = "SELECT * FROM KasseKladdeBogf ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs create_KasseKladderBogf");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Only lines without a header id (NULL or 0) are grouped. The latest line date
                // becomes the header's cdate.
                string sqlCommand = "SELECT Company, KladdeId, Max(cdate) as cdate FROM KasseKladdeBogf WHERE (KasseKladderBogf_id IS NULL OR KasseKladderBogf_id = 0)" +
                                    "GROUP BY Company, KladdeId ORDER BY Company, KladdeId";

                _da_ms.SelectCommand.CommandText = sqlCommand;

                // Each row is one journal (Company, KladdeId) that has lines without a header id.
                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {
                    // Shown for any non-empty result. There is no 100-row threshold in this
                    // method.
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Tilføjer KasseKladderBogf_id", 5);

                    // Create connection to update    
                    clsConnectSqlServer _cn = new clsConnectSqlServer();

                    // Starts at 1, so the first journal shows as 1 of the total.
                    int _counter = 1;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        // Reset for each journal. It stays 0 when the insert throws or returns
                        // text that TryParse rejects.
                        int _scope_identity = 0;

                        wait_form.set_counter(_counter, _dt.Rows.Count, ref _runWaitForm, "Tilføjer, ", " - KladdeId: " + _row["KladdeId"]);
                        _counter++;

                        DateTime _cdate;
                        // A missing or unparsable date is stored as 1 January 1900.
                        if (!DateTime.TryParse(_row["cdate"].ToString(), out _cdate)) _cdate = new DateTime(1900, 1, 1, 0, 0, 0);

                        // The id returned is IDENT_CURRENT for the table, the last identity issued
                        // in any session, not one tied to this insert.
                        string sqlString_inner = "INSERT INTO [dbo].[KasseKladderBogf] ([company],[kladdeId],[name],[cdate]) VALUES (@company, @kladdeId, @name, @cdate); " +
                                                  "SELECT IDENT_CURRENT('KasseKladderBogf') AS LastIdentity;";

                        SqlCommand command_inner = new SqlCommand(sqlString_inner, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        // Reads column kladdeId from the grouped row. DataRow lookup by name
                        // ignores case, so it finds KladdeId.
                        command_inner.Parameters.AddWithValue("@company", _row["Company"]);
                        command_inner.Parameters.AddWithValue("@kladdeId", _row["kladdeId"]);
                        // The header name is the fixed prefix followed by the journal number.
                        command_inner.Parameters.AddWithValue("@name", "Kassekladde: " + _row["kladdeId"]);
                        // Typed explicitly as DateTime, so the fallback date is also sent as a
                        // date value.
                        command_inner.Parameters.Add("@cdate", SqlDbType.DateTime).Value = _cdate;

                        try
                        {
                            _cn.connect();
                            command_inner.Connection = _cn.sqlCon;
                            // The transaction given in the constructor is replaced when Connection
                            // is set on the next line's object. The insert then runs on _cn's own
                            // connection.
                            string _scope_identity_txt = command_inner.ExecuteScalar().ToString();
                            // An id text that is not an integer leaves _scope_identity at 0.
                            int.TryParse(_scope_identity_txt, out _scope_identity);
                        }
                        catch (Exception ex)
                        {
                            // The log carries the insert text. The method then goes on to update
                            // the lines with whatever id it has.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs create_KasseKladderBogf (#KasseKladderBogf_id)", ex, sqlString_inner);
                        }

                        string sqlString = "";
                        SqlCommand command = new SqlCommand(sqlString, _cn.sqlCon);

                        // Create connection to update    
                        SqlCommand _command = new SqlCommand("UPDATE KasseKladdeBogf SET KasseKladderBogf_id = @KasseKladderBogf_id WHERE (Company = @Company" +
                            ") AND (KladdeId = @KladdeId)", _cn.sqlCon);

                        SqlParameter _FakHvd_id_prm = _command.Parameters.Add("@KasseKladderBogf_id", SqlDbType.Int);
                        _FakHvd_id_prm.Direction = ParameterDirection.Input;
                        // If the insert failed, _scope_identity stays 0 and the lines are still
                        // updated to 0. They are then selected again on the next run.
                        _FakHvd_id_prm.Value = _scope_identity;

                        _command.Parameters.AddWithValue("@Company", _row["Company"]);
                        _command.Parameters.AddWithValue("@KladdeId", _row["KladdeId"]);

                        try
                        {
                            _cn.connect();
                            _command.Connection = _cn.sqlCon;
                            _command.ExecuteScalar();

                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs create_KasseKladderBogf (#SQLconnect)", ex, "");
                        }
                        finally
                        {
                            _cn.disConnect();
                            _command.Dispose();

                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);

                    _runWaitForm.Dispose();
                }
            }
            catch
            {
                // The error text gets 2000 instead of the 100 used elsewhere.
                _runWaitForm.settext1("Fejl i (Tilføjer KasseKladderBogf_id)", 2000);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }



        //--------------------------------------------------------------------------------------------------------------------
        // Moves booked purchase voucher to ordinary purch order
        // 
        //|--------------------------------------------------------------------------------------------------------------------
        // 
        public static bool Move_lreg_to_purch(int _bilagsNr, int _bilagsType)
        {
            // Starts false. Only the path that finds exactly one header sets it to true.
            bool _return = false;

           
            
            {
                try
                {
                    // The voucher is read by type and number, with the header and the lines coming
                    // from separate calls.
                    DataTable _dtHeadOwn = DBKøbsBilagFunc.GetBookedKøbsbilagHoved(_bilagsType, _bilagsNr);
                    DataTable _dtLine = DBKøbsBilagFunc.GetBeloningBookedLinier(_bilagsType, _bilagsNr);

                    // The call with 0 is used for the table it returns. Clear empties it, so only
                    // its columns are kept as the template for NewRow.
                    DataTable _dtPurchTable = DBPurchFunc.GetPurchTable_ById(0);
                    _dtPurchTable.Clear();

                    // The same template approach is used for the line table.
                    DataTable _dt_PurchLine = DBPurchFunc.GetPurchLine_ByPurchTableId(0);
                    _dt_PurchLine.Clear();

                    //---- Tilføje Purchtable
                    if (_dtHeadOwn.Rows.Count == 1)
                    {


                        // The row is filled column by column from the voucher header. Some names
                        // differ between source and target, as the pairs below show.
                        DataRow _newRow = _dtPurchTable.NewRow();
                        _newRow["Company"] = _dtHeadOwn.Rows[0]["Company"];                                                                 //Company
                        _newRow["BilagsType"] = _dtHeadOwn.Rows[0]["BilagsType"];                                                           //BilagsType     
                        _newRow["BilagsNr"] = _dtHeadOwn.Rows[0]["BilagsNr"];                                                               //BilagsNr       
                        // New orders start unlocked, with no locking user.
                        _newRow["Locked"] = false;                                                                                          //Locked         
                        _newRow["LockedBy"] = "";                                                                                           //LockedBy       
                        _newRow["BilagsDato"] = _dtHeadOwn.Rows[0]["BilagsDato"];                                                           //BilagsDato     
                        _newRow["ForfaldsDato"] = _dtHeadOwn.Rows[0]["ForfaldsDato"];                                                       //ForfaldsDato   
                        _newRow["LeveringsDato"] = _dtHeadOwn.Rows[0]["LeveringsDato"];                                                     //LeveringsDato  
                        _newRow["MomsKode"] = _dtHeadOwn.Rows[0]["MomsKode"];                                                               //MomsKode       
                        _newRow["StdMomsKtoNr"] = _dtHeadOwn.Rows[0]["StdMomsKtoNr"];                                                       //StdMomsKtoNr   
                        _newRow["FakKundeNr"] = _dtHeadOwn.Rows[0]["FakKundeNr"];                                                           //FakKundeNr     
                        _newRow["FakKundeNavn"] = _dtHeadOwn.Rows[0]["FakKundeNavn"];                                                       //FakKundeNavn   
                        _newRow["FakKundeAtt"] = _dtHeadOwn.Rows[0]["FakKundeAtt"];                                                         //FakKundeAtt    
                        _newRow["FakKundeAdr1"] = _dtHeadOwn.Rows[0]["FakKundeAdr1"];                                                       //FakKundeAdr1   
                        _newRow["FakKundeAdr2"] = _dtHeadOwn.Rows[0]["FakKundeAdr2"];                                                       //FakKundeAdr2   
                        _newRow["FakKundePostNr"] = _dtHeadOwn.Rows[0]["FakKundePostNr"];                                                   //FakKundePostNr 
                        _newRow["FakKundeBy"] = _dtHeadOwn.Rows[0]["FakKundeBy"];                                                           //FakKundeBy     
                        _newRow["FakKundeGruppe"] = _dtHeadOwn.Rows[0]["FakKundeGruppe"];                                                   //FakKundeGruppe 
                        _newRow["KreditorFinansKonto"] = _dtHeadOwn.Rows[0]["KreditorFinansKonto"];                                         //KreditorFinansKonto
                        _newRow["FakKundeDim"] = _dtHeadOwn.Rows[0]["FakKundeDim"];                                                         //FakKundeDim    
                        _newRow["LevKundeNr"] = _dtHeadOwn.Rows[0]["LevKundeNr"];                                                           //LevKundeNr     
                        _newRow["LevKundeNavn"] = _dtHeadOwn.Rows[0]["LevKundeNavn"];                                                       //LevKundeNavn   
                        _newRow["LevKundeAtt"] = _dtHeadOwn.Rows[0]["LevKundeAtt"];                                                         //LevKundeAtt    
                        _newRow["LevKundeAdr1"] = _dtHeadOwn.Rows[0]["LevKundeAdr1"];                                                       //LevKundeAdr1   
                        _newRow["LevKundeAdr2"] = _dtHeadOwn.Rows[0]["LevKundeAdr2"];                                                       //LevKundeAdr2   
                        _newRow["LevKundePostNr"] = _dtHeadOwn.Rows[0]["LevKundePostNr"];                                                   //LevKundePostNr 
                        _newRow["LevKundeBy"] = _dtHeadOwn.Rows[0]["LevKundeBy"];                                                           //LevKundeBy     
                        _newRow["LevKundeGruppe"] = _dtHeadOwn.Rows[0]["LevKundeGruppe"];                                                   //LevKundeGruppe 
                        // The source price code column is DebPrisKode. It is stored as the
                        // supplier price code.
                        _newRow["KrePrisKode"] = _dtHeadOwn.Rows[0]["DebPrisKode"];                                                         //KrePrisKode    
                        _newRow["BetalBetNr"] = _dtHeadOwn.Rows[0]["BetalBetNr"];                                                           //BetalBetNr     
                        _newRow["BetalBetTxt"] = _dtHeadOwn.Rows[0]["BetalBetTxt"];                                                         //BetalBetTxt    
                        _newRow["Levering"] = _dtHeadOwn.Rows[0]["Levering"];                                                               //Levering       
                        _newRow["OrdreNr"] = _dtHeadOwn.Rows[0]["OrdreNr"];                                                                 //OrdreNr        
                        _newRow["Valuta"] = _dtHeadOwn.Rows[0]["Valuta"];                                                                   //Valuta         
                        _newRow["Kurs"] = _dtHeadOwn.Rows[0]["Kurs"];                                                                       //Kurs           
                        _newRow["Subtotal"] = _dtHeadOwn.Rows[0]["Subtotal"];                                                               //Subtotal       
                        _newRow["BundRabatPct"] = _dtHeadOwn.Rows[0]["BundRabatPct"];                                                       //BundRabatPct   
                        _newRow["Fragt"] = _dtHeadOwn.Rows[0]["Fragt"];                                                                     //Fragt          
                        _newRow["Momspligtigt"] = _dtHeadOwn.Rows[0]["Momspligtigt"];                                                       //Momspligtigt   
                        _newRow["MomsPct"] = _dtHeadOwn.Rows[0]["MomsPct"];                                                                 //MomsPct        
                        _newRow["Moms"] = _dtHeadOwn.Rows[0]["Moms"];                                                                       //Moms           
                        _newRow["Ialt"] = _dtHeadOwn.Rows[0]["Ialt"];                                                                       //Ialt           
                        _newRow["Alfa1"] = _dtHeadOwn.Rows[0]["Alfa1"];                                                                     //Alfa1          
                        _newRow["Alfa2"] = _dtHeadOwn.Rows[0]["Alfa2"];                                                                     //Alfa2          
                        _newRow["Alfa3"] = _dtHeadOwn.Rows[0]["Alfa3"];                                                                     //Alfa3          
                        _newRow["Weight"] = _dtHeadOwn.Rows[0]["VægtIalt"];                                                                 //Weight         
                        _newRow["TransaktionsArt"] = _dtHeadOwn.Rows[0]["TransaktionsArt"];                                                 //TransaktionsArt
                        _newRow["TransportMaade"] = _dtHeadOwn.Rows[0]["TransportMåde"];                                                   //TransportMaade 
                        _newRow["ProjNr"] = _dtHeadOwn.Rows[0]["ProjNr"];                                                                   //ProjNr         
                        _newRow["KontantRabat"] = _dtHeadOwn.Rows[0]["KontantRabat"];                                                       //KontantRabat   
                        _newRow["EkspNr"] = _dtHeadOwn.Rows[0]["EkspNr"];                                                                   //EkspNr         
                        _newRow["Kasse"] = _dtHeadOwn.Rows[0]["Kasse"];                                                                     //Kasse          
                        _newRow["PBSNr"] = _dtHeadOwn.Rows[0]["PBSNr"];                                                                     //PBSNr          
                        _newRow["EDato"] = _dtHeadOwn.Rows[0]["EDato"];                                                                     //EDato          
                        _newRow["PDFviaEmail"] = _dtHeadOwn.Rows[0]["PDFviaEmail"];                                                         //PDFviaEmail    
                        _newRow["PDFEmail"] = _dtHeadOwn.Rows[0]["PDFEmail"];                                                               //PDFEmail       
                        _newRow["ReportFile_Id"] = _dtHeadOwn.Rows[0]["ReportFile_Id"];                                                     //ReportFile_Id  
                        _newRow["Betalingskontrol"] = _dtHeadOwn.Rows[0]["Betalingskontrol"];                                               //Betalingskontrol
                        _newRow["FIK_ID"] = _dtHeadOwn.Rows[0]["FIK_ID"];                                                                   //FIK_ID         
                        _newRow["EANNr"] = _dtHeadOwn.Rows[0]["EANNr"];                                                                     //EANNr          
                        _newRow["EANKontakt"] = _dtHeadOwn.Rows[0]["EANKontakt"];                                                           //EANKontakt     
                        _newRow["KreBilagsNr"] = _dtHeadOwn.Rows[0]["KreBilagsNr"];                                                         //KreBilagsNr
                        // The country is not taken from the voucher and is stored empty.
                        _newRow["FakKundeLand"] = "";                                                                                       //FakKundeLand
                        PurchOrdreCreatedFrom _orderStatus_0 = PurchOrdreCreatedFrom.Søgning;
                        // CreatedFrom holds the int value of the Søgning enum member.
                        _newRow["CreatedFrom"] = (int)_orderStatus_0;                                       //CreatedFrom
                        // The order is stored as already printed.
                        _newRow["IsPrinted"] = true;                                                                                     //IsPrinted          
                        _newRow["OrdreReference"] = "";                                                                                     //OrdreReference
                        _newRow["KundeReference"] = "";                                                                                     //kundereference
                        // A booked voucher becomes an invoiced order.
                        PurchStatus _orderStatus = PurchStatus.Faktureret;
                        // OrdreStatus stores the enum's description text and OrdreStatus_id its
                        // int value, so both columns describe the same status.
                        _newRow["OrdreStatus"] = SystemEnums.GetDescription(_orderStatus);                                                  //OrdreStatus
                        _newRow["OrdreStatus_id"] = (int)_orderStatus;                                       //OrdreStatus_id
                            _newRow["FinansKontoNo"] = "";                                                                                  //FinansKontoNo
                        _newRow["TransAkt"] = _dtHeadOwn.Rows[0]["TransAkt"];                                      //TransAkt
                        // The voucher's TransAkt and unique_guid are carried over unchanged.
                        _newRow["unique_guid"] = _dtHeadOwn.Rows[0]["unique_guid"];                                //unique_guid  
                        // Creation date and user are carried over from the voucher. The
                        // modification stamp is today and the current user.
                        _newRow["c_date"] = _dtHeadOwn.Rows[0]["cdate"];                                                                    //c_date         
                        _newRow["c_by"] = _dtHeadOwn.Rows[0]["AppUsers_id"];                                                                //c_by           
                        _newRow["m_date"] = DateTime.Today;                                                                                 //m_date         
                        _newRow["m_by"] = GlobalVar._CurrentUserId;                                                                         //m_by           
                        // The header table holds only this row, so index 0 passed below is this
                        // row.
                        _dtPurchTable.Rows.Add(_newRow);
                        _dtPurchTable.AcceptChanges();
                        // The order lines need the new header id. With an id of 0 or less no lines
                        // are inserted and the voucher is kept.
                        int newPurch_id = DbFunctionsAll.DoInsert(_dtPurchTable, 0, 1, true);
                        if (newPurch_id > 0)
                        {
                            if (_dtLine.Rows.Count > 0)
                            {
                                // Lines are inserted one at a time, in the voucher's line order.
                                for (int i = 0; i < _dtLine.Rows.Count; i++)
                                {
                                    DataRow _newLinRow = _dt_PurchLine.NewRow();
                                    _newLinRow["Company"] = _dtLine.Rows[i]["Company"];                                                                    // Company         
                                    // Each line points at the new order header through Hvd_id.
                                    _newLinRow["Hvd_id"] = newPurch_id;                                                                                   // Hvd_id          
                                    _newLinRow["BilagsType"] = _dtLine.Rows[i]["BilagsType"];                                                          // BilagsType      
                                    _newLinRow["BilagsNr"] = _dtLine.Rows[i]["BilagsNr"];                                                              // BilagsNr        
                                    // LinieNr is copied, so the order keeps the voucher's line
                                    // numbering.
                                    _newLinRow["LinieNr"] = _dtLine.Rows[i]["LinieNr"];                                                                // LinieNr         
                                    _newLinRow["LinieType"] = _dtLine.Rows[i]["LinieType"];                                                            // LinieType       
                                    _newLinRow["VareNr"] = _dtLine.Rows[i]["VareNr"];                                                                  // VareNr          
                                    _newLinRow["Betegnelse"] = _dtLine.Rows[i]["Betegnelse"];                                                          // Betegnelse      
                                    _newLinRow["Antal"] = _dtLine.Rows[i]["Antal"];                                                                    // Antal           
                                    _newLinRow["Enhed"] = _dtLine.Rows[i]["Enhed"];                                                                    // Enhed           
                                    _newLinRow["RabatPct"] = _dtLine.Rows[i]["RabatPct"];                                                              // RabatPct        
                                    _newLinRow["Pris"] = _dtLine.Rows[i]["Pris"];                                                                      // Pris            
                                    _newLinRow["Ialt"] = _dtLine.Rows[i]["Ialt"];                                                                      // Ialt            
                                    _newLinRow["VareMomsKode"] = _dtLine.Rows[i]["VareMomsKode"];                                                      // VareMomsKode    
                                    _newLinRow["VareGruppe"] = _dtLine.Rows[i]["VareGruppe"];                                                          // VareGruppe      
                                    _newLinRow["ItemPrics"] = _dtLine.Rows[i]["VareKøbsPris"];                                                         // ItemPrics    
                                    _newLinRow["VareSalgsFinansNr"] = _dtLine.Rows[i]["VareSalgsFinansNr"];                                            // VareSalgsFinansNr
                                    // The source column LagerRegFinansNr is stored as
                                    // VareForbrugFinansNr.
                                    _newLinRow["VareForbrugFinansNr"] = _dtLine.Rows[i]["LagerRegFinansNr"];                                            // VareForbrugFinansNr
                                    _newLinRow["LagerFinansNr"] = _dtLine.Rows[i]["LagerFinansNr"];                                                    // LagerFinansNr   
                                    _newLinRow["LeveringsDato"] = _dtLine.Rows[i]["LeveringsDato"];                                                    // LeveringsDato   
                                    _newLinRow["WeightPrEnhed"] = _dtLine.Rows[i]["VægtPrEnhed"];                                                      // WeightPrEnhed   
                                    _newLinRow["LagerKode"] = _dtLine.Rows[i]["LagerKode"];                                                            // LagerKode       
                                    _newLinRow["Lokation"] = _dtLine.Rows[i]["Lokation"];                                                              // Lokation        
                                    // IntrastatLøbeNr is stored as IntrastatNr.
                                    _newLinRow["IntrastatNr"] = _dtLine.Rows[i]["IntrastatLøbeNr"];                                                    // IntrastatNr     
                                    _newLinRow["TransaktionsArt"] = _dtLine.Rows[i]["TransaktionsArt"];                                                // TransaktionsArt 
                                    _newLinRow["TransportMaade"] = _dtLine.Rows[i]["TransportMåde"];                                                  // TransportMaade  
                                    _newLinRow["Lager"] = _dtLine.Rows[i]["Lager"];                                                                    // Lager           
                                    _newLinRow["BatchNr"] = _dtLine.Rows[i]["BatchNr"];                                                                // BatchNr         
                                    _newLinRow["SnBnKode"] = _dtLine.Rows[i]["SnBnKode"];                                                              // SnBnKode        
                                    _newLinRow["MomsPct"] = _dtLine.Rows[i]["MomsPct"];                                                                // MomsPct         
                                    _newLinRow["Moms"] = _dtLine.Rows[i]["Moms"];                                                                      // Moms            
                                    _newLinRow["AfgiftPrEnhed"] = _dtLine.Rows[i]["AfgiftPrEnhed"];                                                    // AfgiftPrEnhed   
                                    _newLinRow["EkspNr"] = _dtLine.Rows[i]["EkspNr"];                                                                  // EkspNr          
                                    _newLinRow["StrTab"] = _dtLine.Rows[i]["StrTab"];                                                                  // StrTab          
                                    _newLinRow["StrKod"] = _dtLine.Rows[i]["StrKod"];                                                                  // StrKod          
                                    _newLinRow["Varetype"] = _dtLine.Rows[i]["VareType"];                                                              // Varetype        
                                    _newLinRow["HovedVareNr"] = _dtLine.Rows[i]["HovedVareNr"];                                                        // HovedVareNr     
                                    _newLinRow["OrdreAntal"] = _dtLine.Rows[i]["OrdreAntal"];                                                          // OrdreAntal      
                                    _newLinRow["LevAntal"] = _dtLine.Rows[i]["LevAntal"];                                                              // LevAntal        
                                    _newLinRow["RestAntal"] = _dtLine.Rows[i]["RestAntal"];                                                            // RestAntal       
                                    _newLinRow["InColli"] = _dtLine.Rows[i]["InColli"];                                                                // InColli         
                                    // The counters that track later invoicing and delivery start
                                    // at zero on the new line.
                                    _newLinRow["FakAntal"] = 0.00M;                                                                                   // FakAntal        
                                    _newLinRow["FlgseddelAntal"] = 0.00M;                                                                         // FlgseddelAntal  
                                    _newLinRow["LevAntal_tmp"] = 0.00M;                                                                              // LevAntal_tmp    
                                    _newLinRow["Avance"] = 0.00M;                                                                                    // Avance          
                                    _newLinRow["list_price"] = 0.00M;                                                                                // list_price      
                                    // No article, employee or project is linked to the new line.
                                    _newLinRow["art_id"] = DBNull.Value;                                                                           // art_id          
                                    _newLinRow["TransAkt"] = _dtLine.Rows[i]["TransAkt"];                                                              // TransAkt        
                                    _newLinRow["Employee_id"] = DBNull.Value;                                                                      // Employee_id     
                                    _newLinRow["Proj_hvd_id"] = DBNull.Value;                                                                      // Proj_hvd_id     
                                    _newLinRow["unique_guid"] = _dtLine.Rows[i]["unique_guid"];                                                        // unique_guid     
                                    // Line creation date and user come from the voucher line. No
                                    // modification stamp is set on lines here.
                                    _newLinRow["c_date"] = _dtLine.Rows[i]["cdate"];                                                                   // c_date   
                                    _newLinRow["c_by"] = _dtLine.Rows[i]["AppUsers_id"];                                                               // c_by     
                                    _dt_PurchLine.Rows.Add(_newLinRow);
                                    _dt_PurchLine.AcceptChanges();
                                    // The line table keeps every added row, so row i is the one
                                    // just added.
                                    int _wo_LinID = DbFunctionsAll.DoInsert(_dt_PurchLine, i, 1, true);
                                }
                            }


                            //--- store Fakboliin 
                            if (DBKøbsBilagFunc.SletBilag(_bilagsType, _bilagsNr))
                            {
                                // The voucher is removed only after the order and all its lines
                                // were inserted. An exception before that point leaves the voucher
                                // in place.
                                _return = true;
                            }
                        }
                        // Set true whenever exactly one header was found and no exception
                        // occurred, whatever the insert and the delete returned.
                        _return = true;
                    }
                    else
                    {
                        // With no header or more than one, nothing is inserted.
                        _return = false;
                    }

                    // Disposes _runWaitForm, which this method never creates or shows. It is the
                    // form left by the last method that set it.
                    _runWaitForm.Dispose();
                }
                catch
                {
                    // Any exception gives false. Rows inserted before it are not removed here.
                    _return = false;
                }
            }

            return _return;
        }







        //--------------------------------------------------------------------------------------------------------------------
        // Moves open purchase voucher to temporary purch order
        // 
        //|--------------------------------------------------------------------------------------------------------------------
        // 
        public static bool Move_lreg_tmp_to_purch(int _bilagsNr, int _bilagsType)
        {
            bool _return = false;

            // This method creates its own form in the shared field and shows it before reading.
            _runWaitForm = new CWaitFormSmall();

            {
                try
                {
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Overflytter åbne indkøbordre " + _bilagsNr, 5);


                    // Reads the open voucher by type and number.
                    DataTable _dtHeadOwn = DBKøbsBilagFunc.GetKøbsbilagHoved(_bilagsType, _bilagsNr);
                    DataTable _dtLine = DBKøbsBilagFunc.GetBeloningKøbsbilagLinier(_bilagsType, _bilagsNr);

                    // The _TMP purchase tables are the target. Id 0 again only supplies the table
                    // layout.
                    DataTable _dtPurchTable = DBPurchFunc.GetPurchTable_TMP_ById(0);
                    _dtPurchTable.Clear();

                    DataTable _dt_PurchLine = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
                    _dt_PurchLine.Clear();

                    //---- Tilføje Purchtable
                    if (_dtHeadOwn.Rows.Count == 1)
                    {


                        DataRow _newRow = _dtPurchTable.NewRow();
                        _newRow["Company"] = _dtHeadOwn.Rows[0]["Company"];                                                                 //Company
                        _newRow["BilagsType"] = _dtHeadOwn.Rows[0]["BilagsType"];                                                           //BilagsType     
                        _newRow["BilagsNr"] = _dtHeadOwn.Rows[0]["BilagsNr"];                                                               //BilagsNr       
                        _newRow["Locked"] = false;                                                                                          //Locked         
                        _newRow["LockedBy"] = "";                                                                                           //LockedBy       
                        _newRow["BilagsDato"] = _dtHeadOwn.Rows[0]["BilagsDato"];                                                           //BilagsDato     
                        _newRow["ForfaldsDato"] = _dtHeadOwn.Rows[0]["ForfaldsDato"];                                                       //ForfaldsDato   
                        _newRow["LeveringsDato"] = _dtHeadOwn.Rows[0]["LeveringsDato"];                                                     //LeveringsDato  
                        _newRow["MomsKode"] = _dtHeadOwn.Rows[0]["MomsKode"];                                                               //MomsKode       
                        _newRow["StdMomsKtoNr"] = _dtHeadOwn.Rows[0]["StdMomsKtoNr"];                                                       //StdMomsKtoNr   
                        _newRow["FakKundeNr"] = _dtHeadOwn.Rows[0]["FakKundeNr"];                                                           //FakKundeNr     
                        _newRow["FakKundeNavn"] = _dtHeadOwn.Rows[0]["FakKundeNavn"];                                                       //FakKundeNavn   
                        _newRow["FakKundeAtt"] = _dtHeadOwn.Rows[0]["FakKundeAtt"];                                                         //FakKundeAtt    
                        _newRow["FakKundeAdr1"] = _dtHeadOwn.Rows[0]["FakKundeAdr1"];                                                       //FakKundeAdr1   
                        _newRow["FakKundeAdr2"] = _dtHeadOwn.Rows[0]["FakKundeAdr2"];                                                       //FakKundeAdr2   
                        _newRow["FakKundePostNr"] = _dtHeadOwn.Rows[0]["FakKundePostNr"];                                                   //FakKundePostNr 
                        _newRow["FakKundeBy"] = _dtHeadOwn.Rows[0]["FakKundeBy"];                                                           //FakKundeBy     
                        _newRow["FakKundeGruppe"] = _dtHeadOwn.Rows[0]["FakKundeGruppe"];                                                   //FakKundeGruppe 
                        _newRow["KreditorFinansKonto"] = _dtHeadOwn.Rows[0]["KreditorFinansKonto"];                                         //KreditorFinansKonto
                        _newRow["FakKundeDim"] = _dtHeadOwn.Rows[0]["FakKundeDim"];                                                         //FakKundeDim    
                        _newRow["LevKundeNr"] = _dtHeadOwn.Rows[0]["LevKundeNr"];                                                           //LevKundeNr     
                        _newRow["LevKundeNavn"] = _dtHeadOwn.Rows[0]["LevKundeNavn"];                                                       //LevKundeNavn   
                        _newRow["LevKundeAtt"] = _dtHeadOwn.Rows[0]["LevKundeAtt"];                                                         //LevKundeAtt    
                        _newRow["LevKundeAdr1"] = _dtHeadOwn.Rows[0]["LevKundeAdr1"];                                                       //LevKundeAdr1   
                        _newRow["LevKundeAdr2"] = _dtHeadOwn.Rows[0]["LevKundeAdr2"];                                                       //LevKundeAdr2   
                        _newRow["LevKundePostNr"] = _dtHeadOwn.Rows[0]["LevKundePostNr"];                                                   //LevKundePostNr 
                        _newRow["LevKundeBy"] = _dtHeadOwn.Rows[0]["LevKundeBy"];                                                           //LevKundeBy     
                        _newRow["LevKundeGruppe"] = _dtHeadOwn.Rows[0]["LevKundeGruppe"];                                                   //LevKundeGruppe 
                        // DebPrisKode is stored as KrePrisKode, as in Move_lreg_to_purch.
                        _newRow["KrePrisKode"] = _dtHeadOwn.Rows[0]["DebPrisKode"];                                                         //KrePrisKode    
                        _newRow["BetalBetNr"] = _dtHeadOwn.Rows[0]["BetalBetNr"];                                                           //BetalBetNr     
                        _newRow["BetalBetTxt"] = _dtHeadOwn.Rows[0]["BetalBetTxt"];                                                         //BetalBetTxt    
                        _newRow["Levering"] = _dtHeadOwn.Rows[0]["Levering"];                                                               //Levering       
                        _newRow["OrdreNr"] = _dtHeadOwn.Rows[0]["OrdreNr"];                                                                 //OrdreNr        
                        _newRow["Valuta"] = _dtHeadOwn.Rows[0]["Valuta"];                                                                   //Valuta         
                        _newRow["Kurs"] = _dtHeadOwn.Rows[0]["Kurs"];                                                                       //Kurs           
                        _newRow["Subtotal"] = _dtHeadOwn.Rows[0]["Subtotal"];                                                               //Subtotal       
                        _newRow["BundRabatPct"] = _dtHeadOwn.Rows[0]["BundRabatPct"];                                                       //BundRabatPct   
                        _newRow["Fragt"] = _dtHeadOwn.Rows[0]["Fragt"];                                                                     //Fragt          
                        _newRow["Momspligtigt"] = _dtHeadOwn.Rows[0]["Momspligtigt"];                                                       //Momspligtigt   
                        _newRow["MomsPct"] = _dtHeadOwn.Rows[0]["MomsPct"];                                                                 //MomsPct        
                        _newRow["Moms"] = _dtHeadOwn.Rows[0]["Moms"];                                                                       //Moms           
                        _newRow["Ialt"] = _dtHeadOwn.Rows[0]["Ialt"];                                                                       //Ialt           
                        _newRow["Alfa1"] = _dtHeadOwn.Rows[0]["Alfa1"];                                                                     //Alfa1          
                        _newRow["Alfa2"] = _dtHeadOwn.Rows[0]["Alfa2"];                                                                     //Alfa2          
                        _newRow["Alfa3"] = _dtHeadOwn.Rows[0]["Alfa3"];                                                                     //Alfa3          
                        _newRow["Weight"] = _dtHeadOwn.Rows[0]["VægtIalt"];                                                                 //Weight         
                        _newRow["TransaktionsArt"] = _dtHeadOwn.Rows[0]["TransaktionsArt"];                                                 //TransaktionsArt
                        _newRow["TransportMaade"] = _dtHeadOwn.Rows[0]["TransportMåde"];                                                   //TransportMaade 
                        _newRow["ProjNr"] = _dtHeadOwn.Rows[0]["ProjNr"];                                                                   //ProjNr         
                        _newRow["KontantRabat"] = _dtHeadOwn.Rows[0]["KontantRabat"];                                                       //KontantRabat   
                        _newRow["EkspNr"] = _dtHeadOwn.Rows[0]["EkspNr"];                                                                   //EkspNr         
                        _newRow["Kasse"] = _dtHeadOwn.Rows[0]["Kasse"];                                                                     //Kasse          
                        _newRow["PBSNr"] = _dtHeadOwn.Rows[0]["PBSNr"];                                                                     //PBSNr          
                        _newRow["EDato"] = _dtHeadOwn.Rows[0]["EDato"];                                                                     //EDato          
                        _newRow["PDFviaEmail"] = _dtHeadOwn.Rows[0]["PDFviaEmail"];                                                         //PDFviaEmail    
                        _newRow["PDFEmail"] = _dtHeadOwn.Rows[0]["PDFEmail"];                                                               //PDFEmail       
                        _newRow["ReportFile_Id"] = _dtHeadOwn.Rows[0]["ReportFile_Id"];                                                     //ReportFile_Id  
                        _newRow["Betalingskontrol"] = _dtHeadOwn.Rows[0]["Betalingskontrol"];                                               //Betalingskontrol
                        _newRow["FIK_ID"] = _dtHeadOwn.Rows[0]["FIK_ID"];                                                                   //FIK_ID         
                        _newRow["EANNr"] = _dtHeadOwn.Rows[0]["EANNr"];                                                                     //EANNr          
                        _newRow["EANKontakt"] = _dtHeadOwn.Rows[0]["EANKontakt"];                                                           //EANKontakt     
                        _newRow["KreBilagsNr"] = _dtHeadOwn.Rows[0]["KreBilagsNr"];                                                         //KreBilagsNr
                        _newRow["FakKundeLand"] = "";                                                                                       //FakKundeLand
                        PurchOrdreCreatedFrom _orderCreatedFrom_0 = PurchOrdreCreatedFrom.Søgning;
                        _newRow["CreatedFrom"] = (int)_orderCreatedFrom_0;                                       //CreatedFrom
                        _newRow["IsPrinted"] = true;                            //Is printed
                        _newRow["OrdreReference"] = "";                                                                                     //OrdreReference
                        _newRow["KundeReference"] = "";                                                                                     //kundereference
                        // Open vouchers start as created orders. TransAkt and unique_guid are left
                        // empty, and creation is stamped as today and the current user.
                        PurchStatus _orderStatus = PurchStatus.Oprettet;
                            _newRow["OrdreStatus"] = SystemEnums.GetDescription(_orderStatus);                                              //OrdreStatus
                            _newRow["OrdreStatus_id"] = (int)_orderStatus;                                                                  //OrdreStatus_id
                            _newRow["FinansKontoNo"] = "";                                                                                  //FinansKontoNo
                        _newRow["TransAkt"] = DBNull.Value;                                      //TransAkt
                        _newRow["unique_guid"] = DBNull.Value;                                //unique_guid  
                        _newRow["c_date"] = DateTime.Today;                                                                    //c_date         
                        _newRow["c_by"] = GlobalVar._CurrentUserId;                                                                //c_by           
                        _newRow["m_date"] = DateTime.Today;                                                                                 //m_date         
                        _newRow["m_by"] = GlobalVar._CurrentUserId;                                                                         //m_by           
                        _dtPurchTable.Rows.Add(_newRow);
                        _dtPurchTable.AcceptChanges();
                        // A positive id means the header was inserted. Lines are then linked to it
                        // through Hvd_id.
                        int newPurch_id = DbFunctionsAll.DoInsert(_dtPurchTable, 0, 1, true);
                        if (newPurch_id > 0)
                        {
                            if (_dtLine.Rows.Count > 0)
                            {
                                // Each line is added to the template table and inserted by its
                                // index i.
                                for (int i = 0; i < _dtLine.Rows.Count; i++)
                                {
                                    
                                    DataRow _newLinRow = _dt_PurchLine.NewRow();
                                    _newLinRow["Company"] = _dtLine.Rows[i]["Company"];                                                                    // Company         
                                    _newLinRow["Hvd_id"] = newPurch_id;                                                                                   // Hvd_id          
                                    _newLinRow["BilagsType"] = _dtLine.Rows[i]["BilagsType"];                                                          // BilagsType      
                                    _newLinRow["BilagsNr"] = _dtLine.Rows[i]["BilagsNr"];                                                              // BilagsNr        
                                    _newLinRow["LinieNr"] = _dtLine.Rows[i]["LinieNr"];                                                                // LinieNr         
                                    _newLinRow["LinieType"] = _dtLine.Rows[i]["LinieType"];                                                            // LinieType       
                                    _newLinRow["VareNr"] = _dtLine.Rows[i]["VareNr"];                                                                  // VareNr          
                                    _newLinRow["Betegnelse"] = _dtLine.Rows[i]["Betegnelse"];                                                          // Betegnelse      
                                    _newLinRow["Antal"] = _dtLine.Rows[i]["Antal"];                                                                    // Antal           
                                    _newLinRow["Enhed"] = _dtLine.Rows[i]["Enhed"];                                                                    // Enhed           
                                    _newLinRow["RabatPct"] = _dtLine.Rows[i]["RabatPct"];                                                              // RabatPct        
                                    _newLinRow["Pris"] = _dtLine.Rows[i]["Pris"];                                                                      // Pris            
                                    _newLinRow["Ialt"] = _dtLine.Rows[i]["Ialt"];                                                                      // Ialt            
                                    _newLinRow["VareMomsKode"] = _dtLine.Rows[i]["VareMomsKode"];                                                      // VareMomsKode    
                                    _newLinRow["VareGruppe"] = _dtLine.Rows[i]["VareGruppe"];                                                          // VareGruppe      
                                    _newLinRow["ItemPrics"] = _dtLine.Rows[i]["VareKøbsPris"];                                                         // ItemPrics    
                                    _newLinRow["VareSalgsFinansNr"] = _dtLine.Rows[i]["VareSalgsFinansNr"];                                            // VareSalgsFinansNr
                                    _newLinRow["VareForbrugFinansNr"] = _dtLine.Rows[i]["LagerRegFinansNr"];                                            // VareForbrugFinansNr
                                    _newLinRow["LagerFinansNr"] = _dtLine.Rows[i]["LagerFinansNr"];                                                    // LagerFinansNr   
                                    _newLinRow["LeveringsDato"] = _dtLine.Rows[i]["LeveringsDato"];                                                    // LeveringsDato   
                                    _newLinRow["WeightPrEnhed"] = _dtLine.Rows[i]["VægtPrEnhed"];                                                      // WeightPrEnhed   
                                    _newLinRow["LagerKode"] = _dtLine.Rows[i]["LagerKode"];                                                            // LagerKode       
                                    _newLinRow["Lokation"] = _dtLine.Rows[i]["Lokation"];                                                              // Lokation        
                                    _newLinRow["IntrastatNr"] = _dtLine.Rows[i]["IntrastatLøbeNr"];                                                    // IntrastatNr     
                                    _newLinRow["TransaktionsArt"] = _dtLine.Rows[i]["TransaktionsArt"];                                                // TransaktionsArt 
                                    _newLinRow["TransportMaade"] = _dtLine.Rows[i]["TransportMåde"];                                                  // TransportMaade  
                                    _newLinRow["Lager"] = _dtLine.Rows[i]["Lager"];                                                                    // Lager           
                                    _newLinRow["BatchNr"] = _dtLine.Rows[i]["BatchNr"];                                                                // BatchNr         
                                    _newLinRow["SnBnKode"] = _dtLine.Rows[i]["SnBnKode"];                                                              // SnBnKode        
                                    _newLinRow["MomsPct"] = _dtLine.Rows[i]["MomsPct"];                                                                // MomsPct         
                                    _newLinRow["Moms"] = _dtLine.Rows[i]["Moms"];                                                                      // Moms            
                                    _newLinRow["AfgiftPrEnhed"] = _dtLine.Rows[i]["AfgiftPrEnhed"];                                                    // AfgiftPrEnhed   
                                    _newLinRow["EkspNr"] = _dtLine.Rows[i]["EkspNr"];                                                                  // EkspNr          
                                    _newLinRow["StrTab"] = _dtLine.Rows[i]["StrTab"];                                                                  // StrTab          
                                    _newLinRow["StrKod"] = _dtLine.Rows[i]["StrKod"];                                                                  // StrKod          
                                    _newLinRow["Varetype"] = _dtLine.Rows[i]["VareType"];                                                              // Varetype        
                                    _newLinRow["HovedVareNr"] = _dtLine.Rows[i]["HovedVareNr"];                                                        // HovedVareNr     
                                    _newLinRow["OrdreAntal"] = _dtLine.Rows[i]["OrdreAntal"];                                                          // OrdreAntal      
                                    _newLinRow["LevAntal"] = _dtLine.Rows[i]["LevAntal"];                                                              // LevAntal        
                                    _newLinRow["RestAntal"] = _dtLine.Rows[i]["RestAntal"];                                                            // RestAntal       
                                    _newLinRow["InColli"] = _dtLine.Rows[i]["InColli"];                                                                // InColli         
                                    _newLinRow["FakAntal"] = 0.00M;                                                        // FakAntal        
                                    _newLinRow["FlgseddelAntal"] = 0.00M;                                              // FlgseddelAntal  
                                    _newLinRow["LevAntal_tmp"] = 0.00M;                                                                                // LevAntal_tmp    
                                    _newLinRow["Avance"] = 0.00M;                                                                                      // Avance          
                                    _newLinRow["list_price"] = 0.00M;                                                                                  // list_price      
                                    _newLinRow["art_id"] = DBNull.Value;                                                                             // art_id          
                                    // TransAkt and unique_guid are left empty on each line, as on
                                    // the header.
                                    _newLinRow["TransAkt"] = DBNull.Value;                                                                             // TransAkt        
                                    _newLinRow["Employee_id"] = DBNull.Value;                                                                        // Employee_id     
                                    _newLinRow["Proj_hvd_id"] = DBNull.Value;                                                                        // Proj_hvd_id     
                                    _newLinRow["unique_guid"] = DBNull.Value;                                                                        // unique_guid     
                                    // Lines are stamped with today and the current user, not with
                                    // the voucher line's values.
                                    _newLinRow["c_date"] = DateTime.Today;                                                                             // c_date   
                                    _newLinRow["c_by"] = GlobalVar._CurrentUserId;                                                                     // c_by     
                                    _dt_PurchLine.Rows.Add(_newLinRow);
                                    _dt_PurchLine.AcceptChanges();
                                    int _wo_LinID = DbFunctionsAll.DoInsert(_dt_PurchLine, i, 1, true);
                                }
                            }


                            //--- store Fakboliin 
                            if (DBKøbsBilagFunc.SletTempBilag(_bilagsType, _bilagsNr))
                            {
                                // SletTempBilag removes the open voucher once the order exists.
                                _return = true;
                            }
                        }
                        // True whenever one header existed and nothing threw.
                        _return = true;
                    }
                    else
                    {
                        _return = false;
                    }

                    // On the normal path the form is disposed without CloseWaitForm.
                    _runWaitForm.Dispose();
                }
                catch
                {
                    // On an exception the form shows an error text, then is closed and disposed.
                    _return = false;

                    _runWaitForm.settext1("Fejl i (Overflytter Indkøbordre)", 100);
                    _runWaitForm.CloseWaitForm(500);

                    _runWaitForm.Dispose();
                }
            }

            return _return;
        }




        //--------------------------------------------------------------------------------------------------------------------
        // Removed all the "OphaevetUdligning" entiries from Udligninger, "canceled payments", 
        // Purpose is to save space and it's no longer used 
        // Should be run only once for each company at each location
        // # Thu 06 Jun 2019 15:48
        //|--------------------------------------------------------------------------------------------------------------------
        // 
        public static void del_OphaevetUdligning()
        {
            DataTable _dt = new DataTable();

            clsConnectSqlServer _cn = new clsConnectSqlServer();
            clsSingleQuote _san = new clsSingleQuote();

            SqlCommand _command = new SqlCommand(
                "DELETE " +
                "FROM [dbo].[Udligninger] WHERE Ophaevet = 1;", _cn.sqlCon);

            try
            {
                _cn.connect();
                _command.Connection = _cn.sqlCon;
                // The DELETE has no Company filter, so rows with Ophaevet = 1 are removed for
                // every company. A second run finds none.
                _command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // A failed DELETE is logged. As a single statement it removes either all matching
                // rows or none.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs del_OphaevetUdligning (#SQLconnect)", ex, "");
            }
            finally
            {
                _cn.disConnect();
                _command.Dispose();
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Set RV amounts on FAKHVD and FAKLIN
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_RV_amount_on_FAK()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM FAKLIN ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                // Collects a text for every header whose lines do not belong to it. The collected
                // text is sent as one log entry after the loop.
                string _error = "";

                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_RV_amount_on_FAK");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;



                // Only the active company's invoices with a non-zero total and no RV total are
                // converted. A rerun skips those with a non-zero IaltRV.
                string sqlCommand = "SELECT * FROM FAKHVD WHERE Company = @Company" +
                                    " AND (IaltRV = 0 OR IaltRV IS NULL) AND Ialt <> 0";

                _da_ms.SelectCommand.CommandText = sqlCommand;
                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer RV Beløb");
                    }


                    int _counter = 0;
                    // This try wraps the whole loop. See the catch below.
                    try
                    {
                        foreach (DataRow _row in _dt.Rows)
                        {
                            if (_dt.Rows.Count > 100) _runWaitForm.settext1("Tilføjer RV Beløb, Company:" + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " (" + _counter++ + " af " + _dt.Rows.Count + ")");

                            // An empty currency is treated as the company's standard currency. For
                            // those invoices, the stored amounts are copied unchanged.
                            string _currency = _row["Valuta"].ToString() != "" ? _row["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                            decimal _kurs = 0.00M;
                            // A Kurs that cannot be parsed becomes 0, which makes every scaled
                            // amount of this invoice 0.
                            decimal.TryParse(_row["Kurs"].ToString(), out _kurs);

                            decimal _percent = 0.00M;
                            // The header's VAT percent is used only for foreign-currency headers
                            // below.
                            decimal.TryParse(_row["MomsPct"].ToString(), out _percent);


                            int _momskode = 0;
                            // An unparsable MomsKode becomes 0, which gives header VAT 0 for a
                            // foreign invoice.
                            int.TryParse(_row["MomsKode"].ToString(), out _momskode);

                            int _fakHvd_id = 0;
                            int.TryParse(_row["id"].ToString(), out _fakHvd_id);

                            // The lines are trusted only if the first line carries the same
                            // voucher number as the header. Otherwise the header is reported in
                            // the error text and left unchanged.
                            DataTable _dt_fak_lin = DBSalgsbilagFunc.get_all_faklin_by_FakHvd_id(_fakHvd_id);

                            if (_dt_fak_lin.Rows.Count != 0 && _row["BilagsNr"].ToString() == _dt_fak_lin.Rows[0]["BilagsNr"].ToString())
                            {
                                // _IaltRV sums the totals of lines that carry VAT, and _momsrv
                                // sums every line total. For foreign invoices they become
                                // MomspligtigtRV and SubtotalRV.
                                decimal _IaltRV = 0.00M;
                                decimal _momsrv = 0.00M;

                                //---- New lines with updated rates/ RV amounts
                                foreach (DataRow _row_one in _dt_fak_lin.Rows)
                                {
                                    decimal _beloning_Pris = 0.00M;
                                    decimal _beloning_Ialt = 0.00M;
                                    decimal _beloning_Moms = 0.00M;

                                    DataTable _dt_vare_moms_type = new DataTable();

                                    // The article is looked up by VareNr for every line.
                                    _dt_vare_moms_type = DBVareFunc.GetVareByVareNr(_row_one["VareNr"].ToString());

                                    // An article found on file means foreign amounts are rebuilt
                                    // from price and quantity. A line whose article is not found
                                    // has its stored amounts scaled by the rate instead.
                                    if (_dt_vare_moms_type.Rows.Count != 0)
                                    {
                                        // Standard currency: the stored line amounts are taken as
                                        // they are, with no rounding.
                                        if (_currency == GlobalVar.ActiveStdValuta)
                                        {
                                            decimal.TryParse(_row_one["Pris"].ToString(), out _beloning_Pris);
                                            decimal.TryParse(_row_one["Ialt"].ToString(), out _beloning_Ialt);
                                            decimal.TryParse(_row_one["Moms"].ToString(), out _beloning_Moms);
                                        }
                                        else
                                        {
                                            decimal __row_one_pris = 0.00M;
                                            decimal.TryParse(_row_one["Pris"].ToString(), out __row_one_pris);

                                            decimal __row_one_ialt = 0.00M;
                                            decimal.TryParse(_row_one["Ialt"].ToString(), out __row_one_ialt);

                                            decimal __row_one_moms = 0.00M;
                                            decimal.TryParse(_row_one["Moms"].ToString(), out __row_one_moms);

                                            decimal __row_one_antal = 0.00M;
                                            decimal.TryParse(_row_one["Antal"].ToString(), out __row_one_antal);

                                            // The rate is per 100 units of currency. A price of
                                            // 10.00 at rate 745.50 gives 74.55. A line total of 3
                                            // times 74.55 gives 223.65, with each step rounded to
                                            // 2 decimals away from zero.
                                            _beloning_Pris = Math.Round(__row_one_pris * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                            // The total is rebuilt from quantity times the
                                            // converted price, not from the stored Ialt.
                                            _beloning_Ialt = Math.Round(__row_one_antal * _beloning_Pris, 2, MidpointRounding.AwayFromZero);

                                            int _vareMomsType = -1;
                                            // The -1 start is overwritten. TryParse gives 0 for a
                                            // missing or unparsable Salgsmomskode, so such an
                                            // article is treated as type 0.
                                            int.TryParse(_dt_vare_moms_type.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsType);

                                            decimal _vareMomsPercent = 0.00M;
                                            // The percent comes from the invoice line, not from
                                            // the article.
                                            decimal.TryParse(_row_one["MomsPct"].ToString(), out _vareMomsPercent);

                                            // VAT type 0 adds VAT on top: 223.65 at 25% gives
                                            // 55.91.
                                            if (_vareMomsType == 0)
                                            {
                                                decimal _beloning_Moms1 = _beloning_Ialt * _vareMomsPercent / 100;
                                                _beloning_Moms = Math.Round(_beloning_Moms1, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (_vareMomsType == 1)
                                            {
                                                // VAT type 1 means the total already contains VAT.
                                                // 125.00 at 25% gives 125 - 125 / 1.25 = 25.00.
                                                decimal _beloning_Moms1 = _beloning_Ialt - (_beloning_Ialt / (1 + _vareMomsPercent / 100));
                                                _beloning_Moms = Math.Round(_beloning_Moms1, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (_vareMomsType == 2)
                                            {
                                                // VAT type 2 is VAT-free. Any other type keeps VAT
                                                // at 0.
                                                _beloning_Moms = 0.00M;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Article not found: the stored amounts are multiplied by
                                        // Kurs / 100 in any currency. With Kurs 100 they stay
                                        // unchanged, and with Kurs 0 they become 0.
                                        decimal.TryParse(_row_one["Pris"].ToString(), out _beloning_Pris);

                                        decimal __row_one_ialt = 0.00M;
                                        decimal.TryParse(_row_one["Ialt"].ToString(), out _beloning_Ialt);

                                        decimal __row_one_moms = 0.00M;
                                        decimal.TryParse(_row_one["Moms"].ToString(), out _beloning_Moms);

                                        // A scaled amount is rounded separately, so the total can
                                        // differ by a cent from price times quantity.
                                        _beloning_Pris = Math.Round(_beloning_Pris * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                        _beloning_Ialt = Math.Round(_beloning_Ialt * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                        // Moms 7.50 at rate 745.50 gives 55.9125, rounded to
                                        // 55.91.
                                        _beloning_Moms = Math.Round(_beloning_Moms * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                    }

                                    // Only lines that carry VAT count toward the VAT-liable base.
                                    // Every line counts toward the subtotal.
                                    if (_beloning_Moms != 0.00M) _IaltRV += _beloning_Ialt;

                                    // Every line total, with or without VAT, adds to the subtotal
                                    // sum.
                                    _momsrv += _beloning_Ialt;

                                    // Lines whose base total comes out as 0 are not written.
                                    if (_beloning_Ialt != 0.00M)
                                    {
                                        // Get connection to SQL SERVER
                                        clsConnectSqlServer _cn = new clsConnectSqlServer();
                                        clsSingleQuote _san = new clsSingleQuote();



                                        //---- Update fak_lin with updated amount
                                        SqlCommand _command_fak_lin = new SqlCommand("UPDATE FAKLIN SET " +
                                                                                     "PrisRV = @PrisRV, IaltRV = @IaltRV, MomsRV = @MomsRV" +
                                                                                     " WHERE (id = @id)", _cn.sqlCon);

                                        // Decimal parameters carry the rounded values, and each
                                        // line is updated by its own id.
                                        SqlParameter _PrisRV_prm = _command_fak_lin.Parameters.Add("@PrisRV", SqlDbType.Decimal);
                                        _PrisRV_prm.Direction = ParameterDirection.Input;
                                        _PrisRV_prm.Value = _beloning_Pris;


                                        SqlParameter _IaltRV_lin_prm = _command_fak_lin.Parameters.Add("@IaltRV", SqlDbType.Decimal);
                                        _IaltRV_lin_prm.Direction = ParameterDirection.Input;
                                        _IaltRV_lin_prm.Value = _beloning_Ialt;


                                        SqlParameter _MomsRV_lin_prm = _command_fak_lin.Parameters.Add("@MomsRV", SqlDbType.Decimal);
                                        _MomsRV_lin_prm.Direction = ParameterDirection.Input;
                                        _MomsRV_lin_prm.Value = _beloning_Moms;

                                        _command_fak_lin.Parameters.AddWithValue("@id", _row_one["id"]);

                                        try
                                        {
                                            _cn.connect();
                                            _command_fak_lin.Connection = _cn.sqlCon;
                                            _command_fak_lin.ExecuteScalar();
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed line update is logged. The header is still
                                            // updated from the computed sums.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK (#LIN SQLconnect)", ex, "");
                                        }
                                        finally
                                        {
                                            _cn.disConnect();
                                            _command_fak_lin.Dispose();
                                        }
                                    }




                                }

                                // Header sums start at 0 and are filled by one of the two branches
                                // below.
                                decimal _Subtotal = 0.00M;
                                decimal _Momspligtigt = 0.00M;
                                decimal _Moms = 0.00M;
                                decimal _Ialt = 0.00M;

                                // Standard currency: the header's own amounts are copied to the RV
                                // columns.
                                if (_currency == GlobalVar.ActiveStdValuta)
                                {
                                    decimal.TryParse(_row["Subtotal"].ToString(), out _Subtotal);
                                    decimal.TryParse(_row["Momspligtigt"].ToString(), out _Momspligtigt);
                                    decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                    decimal.TryParse(_row["Ialt"].ToString(), out _Ialt);
                                }
                                else
                                {
                                    // Foreign currency: the subtotal and the VAT-liable base come
                                    // from the converted line sums.
                                    _Subtotal = _momsrv;
                                    _Momspligtigt = _IaltRV;

                                    // For foreign invoices the header VAT is recomputed from the
                                    // VAT-liable base. Codes 1 and 2 both apply the header
                                    // percentage, and code 0 or no percentage gives 0.
                                    if (_percent > 0.00M)
                                    {
                                        // Codes 1 and 2 round the same way. Any other code with a
                                        // positive percent leaves VAT at its starting 0.
                                        if (_momskode == 1)
                                            _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                        else if (_momskode == 2)
                                            _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                        else if (_momskode == 0)
                                            _Moms = 0.00M;
                                    }
                                    else
                                        _Moms = 0.00M;

                                    // This value is replaced in both branches of the discount
                                    // check below.
                                    _Ialt = _momsrv + _Moms;

                                    decimal _bundRabatPct = 0.00M;
                                    decimal.TryParse(_row["BundRabatPct"].ToString(), out _bundRabatPct);

                                    // A discount needs a positive percent and a non-zero subtotal.
                                    if (_bundRabatPct > 0.00M && _Subtotal != 0.00M)
                                    {
                                        // Calculating the header discount
                                        decimal _linDiscount = 0.00M;
                                        // The header discount is taken from the base subtotal.
                                        // Subtotal 1000.00 at 10% gives 100.00. A VAT-liable base
                                        // of 800.00 becomes 700.00, and 25% VAT on it gives
                                        // 175.00. The total is 1000.00 - 100.00 + 175.00 =
                                        // 1075.00.
                                        decimal _discountAmount = Math.Round((_Subtotal / 100) * _bundRabatPct, 2, MidpointRounding.AwayFromZero);


                                        // The discount is taken off the VAT-liable base only when
                                        // that base is positive. Credit notes with a negative base
                                        // keep their VAT before the discount.
                                        if (_Momspligtigt > 0.00M)
                                        {
                                            // The recomputed VAT uses the header percent without
                                            // checking MomsKode.
                                            _Momspligtigt -= _discountAmount;
                                            _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                        }

                                        // The total is subtotal less discount plus VAT, however
                                        // VAT was found.
                                        _Ialt = _Subtotal - _discountAmount + _Moms;
                                    }
                                    else
                                    {
                                        // No discount: the total is subtotal plus VAT, the same
                                        // value set just above.
                                        _Ialt = _Subtotal + _Moms;
                                    }

                                }

                                // Get connection to SQL SERVER
                                clsConnectSqlServer _cn_fakhvd = new clsConnectSqlServer();
                                clsSingleQuote _san_fakhvd = new clsSingleQuote();

                                SqlCommand _command = new SqlCommand("UPDATE FAKHVD SET " +
                                                                     "SubtotalRV = @SubtotalRV, MomspligtigtRV = @MomspligtigtRV, MomsRV = @MomsRV, IaltRV = @IaltRV" +
                                                                     " WHERE (id = @id)", _cn_fakhvd.sqlCon);

                                // The four RV header columns are written in one statement keyed on
                                // the header id.
                                SqlParameter _SubtotalRV_prm = _command.Parameters.Add("@SubtotalRV", SqlDbType.Decimal);
                                _SubtotalRV_prm.Direction = ParameterDirection.Input;
                                _SubtotalRV_prm.Value = _Subtotal;

                                SqlParameter _MomspligtigtRV_prm = _command.Parameters.Add("@MomspligtigtRV", SqlDbType.Decimal);
                                _MomspligtigtRV_prm.Direction = ParameterDirection.Input;
                                _MomspligtigtRV_prm.Value = _Momspligtigt;

                                SqlParameter _MomsRV_prm = _command.Parameters.Add("@MomsRV", SqlDbType.Decimal);
                                _MomsRV_prm.Direction = ParameterDirection.Input;
                                _MomsRV_prm.Value = _Moms;

                                SqlParameter _IaltRV_prm = _command.Parameters.Add("@IaltRV", SqlDbType.Decimal);
                                _IaltRV_prm.Direction = ParameterDirection.Input;
                                _IaltRV_prm.Value = _Ialt;

                                _command.Parameters.AddWithValue("@id", _row["id"]);


                                try
                                {
                                    _cn_fakhvd.connect();
                                    _command.Connection = _cn_fakhvd.sqlCon;
                                    _command.ExecuteScalar();
                                }
                                catch (Exception ex)
                                {
                                    // A failed header update is logged. IaltRV stays 0 or NULL, so
                                    // the header is picked up again on the next run.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK (#HVD SQLconnect)", ex, "");
                                }
                                finally
                                {
                                    _cn_fakhvd.disConnect();
                                    _command.Dispose();
                                }
                            }
                            else
                                _error += "FakHvd med id " + _fakHvd_id + " findes ikke, men der findes FakLin med FakHvd_ID " + _fakHvd_id + System.Environment.NewLine + System.Environment.NewLine;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here ends the loop for all remaining headers, not only the
                        // current one.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK (#foreach)", ex, "");
                    }

                    // All mismatched headers go out in one log entry, with a null exception.
                    if (!string.IsNullOrEmpty(_error)) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK (#error msg)", null, _error);
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                // Reached only for failures outside the loop's own try, such as the connection or
                // the header query.
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Set RV amounts on FAKHVD_TMP and FAKLIN_TMP
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_RV_amount_on_FAK_TMP()
        {
            // A db_conn is held for the whole method. Its adapter serves the line reads, while the
            // header query uses the DB_ToolBox adapter.
            using (db_conn _conn = new db_conn())
            {
                _runWaitForm = new CWaitFormSmall();

                //  Open connection to remote database
                string _cSQL = "SELECT * FROM FAKLIN_TMP ";

                SqlConnection _sqlConn_ms = new SqlConnection();
                SqlDataAdapter _da_ms = new SqlDataAdapter();

                try
                {
                    string _error = "";

                    DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_RV_amount_on_FAK_TMP");

                    //  Get records and loop recordset
                    DataTable _dt = new DataTable();

                    _da_ms.SelectCommand.Parameters.Clear();
                    _da_ms.SelectCommand.CommandType = CommandType.Text;



                    // Unlike the live table, a NULL IaltRV is not selected here, only exactly 0.
                    string sqlCommand = "SELECT * FROM FAKHVD_TMP WHERE Company = @Company AND (IaltRV = 0) AND Ialt <> 0";

                    _da_ms.SelectCommand.CommandText = sqlCommand;
                    _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                    _da_ms.Fill(_dt);

                    if (_dt.Rows.Count != 0)
                    {


                        if (_dt.Rows.Count > 100)
                        {
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Tilføjer RV Beløb");
                        }


                        int _counter = 0;
                        try
                        {
                            foreach (DataRow _row in _dt.Rows)
                            {
                                if (_dt.Rows.Count > 100) _runWaitForm.settext1("Tilføjer RV Beløb, Company:" + _row["Company"] + " bilagsnr: " + _row["BilagsNr"] + " | " + _counter++ + "/" + _dt.Rows.Count);

                                // An empty Valuta falls back to the company's standard currency,
                                // whose amounts are copied as stored.
                                string _currency = _row["Valuta"].ToString() != "" ? _row["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                                decimal _kurs = 0.00M;
                                // An unparsable Kurs becomes 0 here too, which zeroes the scaled
                                // amounts.
                                decimal.TryParse(_row["Kurs"].ToString(), out _kurs);

                                decimal _percent = 0.00M;
                                decimal.TryParse(_row["MomsPct"].ToString(), out _percent);


                                int _momskode = 0;
                                int.TryParse(_row["MomsKode"].ToString(), out _momskode);

                                int _fakHvd_tmp_id = 0;
                                int.TryParse(_row["id"].ToString(), out _fakHvd_tmp_id);


                                // Lines of the temporary header are read through the held
                                // connection's adapter.
                                DataTable _dt_fak_lin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fakHvd_tmp_id, _conn.da);



                                // Same BilagsNr check against the first line as on the live
                                // tables.
                                if (_dt_fak_lin.Rows.Count != 0 && _row["BilagsNr"].ToString() == _dt_fak_lin.Rows[0]["BilagsNr"].ToString())
                                {
                                    decimal _IaltRV = 0.00M;
                                    decimal _momsrv = 0.00M;

                                    //---- New lines with updated rates/ RV amounts
                                    foreach (DataRow _row_one in _dt_fak_lin.Rows)
                                    {
                                        decimal _beloning_Pris = 0.00M;
                                        decimal _beloning_Ialt = 0.00M;
                                        decimal _beloning_Moms = 0.00M;

                                        DataTable _dt_vare_moms_type = new DataTable();

                                        _dt_vare_moms_type = DBVareFunc.GetVareByVareNr(_row_one["VareNr"].ToString());

                                        if (_dt_vare_moms_type.Rows.Count != 0)
                                        {
                                            if (_currency == GlobalVar.ActiveStdValuta)
                                            {
                                                decimal.TryParse(_row_one["Pris"].ToString(), out _beloning_Pris);
                                                decimal.TryParse(_row_one["Ialt"].ToString(), out _beloning_Ialt);
                                                decimal.TryParse(_row_one["Moms"].ToString(), out _beloning_Moms);
                                            }
                                            else
                                            {
                                                decimal __row_one_pris = 0.00M;
                                                decimal.TryParse(_row_one["Pris"].ToString(), out __row_one_pris);

                                                decimal __row_one_ialt = 0.00M;
                                                decimal.TryParse(_row_one["Ialt"].ToString(), out __row_one_ialt);

                                                decimal __row_one_moms = 0.00M;
                                                decimal.TryParse(_row_one["Moms"].ToString(), out __row_one_moms);

                                                decimal __row_one_antal = 0.00M;
                                                decimal.TryParse(_row_one["Antal"].ToString(), out __row_one_antal);

                                                // Price 10.00 at rate 745.50 gives 74.55, and
                                                // quantity 3 then gives a total of 223.65.
                                                _beloning_Pris = Math.Round(__row_one_pris * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                                _beloning_Ialt = Math.Round(__row_one_antal * _beloning_Pris, 2, MidpointRounding.AwayFromZero);

                                                int _vareMomsType = -1;
                                                // An unparsable Salgsmomskode gives 0, so VAT is
                                                // added on top.
                                                int.TryParse(_dt_vare_moms_type.Rows[0]["Salgsmomskode"].ToString(), out _vareMomsType);

                                                decimal _vareMomsPercent = 0.00M;
                                                decimal.TryParse(_row_one["MomsPct"].ToString(), out _vareMomsPercent);

                                                if (_vareMomsType == 0)
                                                {
                                                    // 223.65 at 25% gives 55.9125, rounded to 55.91.
                                                    decimal _beloning_Moms1 = _beloning_Ialt * _vareMomsPercent / 100;
                                                    _beloning_Moms = Math.Round(_beloning_Moms1, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else if (_vareMomsType == 1)
                                                {
                                                    // Type 1: 125.00 at 25% gives 25.00.
                                                    decimal _beloning_Moms1 = _beloning_Ialt - (_beloning_Ialt / (1 + _vareMomsPercent / 100));
                                                    _beloning_Moms = Math.Round(_beloning_Moms1, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else if (_vareMomsType == 2)
                                                {
                                                    _beloning_Moms = 0.00M;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Missing article: the stored amounts are scaled by
                                            // Kurs / 100, even in the standard currency.
                                            decimal.TryParse(_row_one["Pris"].ToString(), out _beloning_Pris);

                                            decimal __row_one_ialt = 0.00M;
                                            decimal.TryParse(_row_one["Ialt"].ToString(), out _beloning_Ialt);

                                            decimal __row_one_moms = 0.00M;
                                            decimal.TryParse(_row_one["Moms"].ToString(), out _beloning_Moms);

                                            _beloning_Pris = Math.Round(_beloning_Pris * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                            _beloning_Ialt = Math.Round(_beloning_Ialt * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                            _beloning_Moms = Math.Round(_beloning_Moms * (_kurs / 100), 2, MidpointRounding.AwayFromZero);
                                        }

                                        // Lines with VAT add to the VAT-liable base.
                                        if (_beloning_Moms != 0.00M) _IaltRV += _beloning_Ialt;

                                        _momsrv += _beloning_Ialt;

                                        if (_beloning_Ialt != 0.00M)
                                        {
                                            // Get connection to SQL SERVER
                                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                                            clsSingleQuote _san = new clsSingleQuote();

                                            // The line id is passed as a string, so AddWithValue
                                            // sends it as text and the server converts it for the
                                            // comparison.
                                            string  _fakLin_id = _row_one["id"].ToString();

                                            //---- Update fak_lin with updated amount
                                            SqlCommand _command_fak_lin = new SqlCommand("UPDATE FAKLIN_TMP SET " +
                                                                                         "PrisRV = @PrisRV, IaltRV = @IaltRV, MomsRV = @MomsRV" +
                                                                                         " WHERE (id = @id)", _cn.sqlCon);

                                            SqlParameter _PrisRV_prm = _command_fak_lin.Parameters.Add("@PrisRV", SqlDbType.Decimal);
                                            _PrisRV_prm.Direction = ParameterDirection.Input;
                                            _PrisRV_prm.Value = _beloning_Pris;


                                            SqlParameter _IaltRV_lin_prm = _command_fak_lin.Parameters.Add("@IaltRV", SqlDbType.Decimal);
                                            _IaltRV_lin_prm.Direction = ParameterDirection.Input;
                                            _IaltRV_lin_prm.Value = _beloning_Ialt;


                                            SqlParameter _MomsRV_lin_prm = _command_fak_lin.Parameters.Add("@MomsRV", SqlDbType.Decimal);
                                            _MomsRV_lin_prm.Direction = ParameterDirection.Input;
                                            _MomsRV_lin_prm.Value = _beloning_Moms;

                                            _command_fak_lin.Parameters.AddWithValue("@id", _fakLin_id);

                                            try
                                            {
                                                _cn.connect();
                                                _command_fak_lin.Connection = _cn.sqlCon;
                                                _command_fak_lin.ExecuteScalar();
                                            }
                                            catch (Exception ex)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK_TMP (#LIN SQLconnect)", ex, "");
                                            }
                                            finally
                                            {
                                                _cn.disConnect();
                                                _command_fak_lin.Dispose();
                                            }
                                        }




                                    }

                                    decimal _Subtotal = 0.00M;
                                    decimal _Momspligtigt = 0.00M;
                                    decimal _Moms = 0.00M;
                                    decimal _Ialt = 0.00M;

                                    // Standard-currency headers copy their stored amounts.
                                    if (_currency == GlobalVar.ActiveStdValuta)
                                    {
                                        decimal.TryParse(_row["Subtotal"].ToString(), out _Subtotal);
                                        decimal.TryParse(_row["Momspligtigt"].ToString(), out _Momspligtigt);
                                        decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                        decimal.TryParse(_row["Ialt"].ToString(), out _Ialt);
                                    }
                                    else
                                    {
                                        _Subtotal = _momsrv;
                                        _Momspligtigt = _IaltRV;

                                        if (_percent > 0.00M)
                                        {
                                            if (_momskode == 1)
                                                _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                            else if (_momskode == 2)
                                                _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                            else if (_momskode == 0)
                                                _Moms = 0.00M;
                                        }
                                        else
                                            _Moms = 0.00M;

                                        _Ialt = _momsrv + _Moms;

                                        decimal _bundRabatPct = 0.00M;
                                        decimal.TryParse(_row["BundRabatPct"].ToString(), out _bundRabatPct);

                                        if (_bundRabatPct > 0.00M && _Subtotal != 0.00M)
                                        {
                                            // Calculating the header discount
                                            decimal _linDiscount = 0.00M;
                                            // Subtotal 1000.00 with a 10% discount gives 100.00.
                                            decimal _discountAmount = Math.Round((_Subtotal / 100) * _bundRabatPct, 2, MidpointRounding.AwayFromZero);


                                            // Only a positive VAT-liable base is reduced by the
                                            // discount.
                                            if (_Momspligtigt > 0.00M)
                                            {
                                                _Momspligtigt -= _discountAmount;
                                                _Moms = Math.Round(_Momspligtigt * _percent / 100, 2, MidpointRounding.AwayFromZero);
                                            }

                                            _Ialt = _Subtotal - _discountAmount + _Moms;
                                        }
                                        else
                                        {
                                            _Ialt = _Subtotal + _Moms;
                                        }

                                    }

                                    // Get connection to SQL SERVER
                                    clsConnectSqlServer _cn_fakhvd = new clsConnectSqlServer();
                                    clsSingleQuote _san_fakhvd = new clsSingleQuote();

                                    // The header id is passed as a string, like the line id above.
                                    string _fakHvd_id = _row["id"].ToString();

                                    SqlCommand _command = new SqlCommand("UPDATE FAKHVD_TMP SET " +
                                                                         "SubtotalRV = @SubtotalRV, MomspligtigtRV = @MomspligtigtRV, MomsRV = @MomsRV, IaltRV = @IaltRV" +
                                                                         " WHERE (id = @id)", _cn_fakhvd.sqlCon);

                                    SqlParameter _SubtotalRV_prm = _command.Parameters.Add("@SubtotalRV", SqlDbType.Decimal);
                                    _SubtotalRV_prm.Direction = ParameterDirection.Input;
                                    _SubtotalRV_prm.Value = _Subtotal;

                                    SqlParameter _MomspligtigtRV_prm = _command.Parameters.Add("@MomspligtigtRV", SqlDbType.Decimal);
                                    _MomspligtigtRV_prm.Direction = ParameterDirection.Input;
                                    _MomspligtigtRV_prm.Value = _Momspligtigt;

                                    SqlParameter _MomsRV_prm = _command.Parameters.Add("@MomsRV", SqlDbType.Decimal);
                                    _MomsRV_prm.Direction = ParameterDirection.Input;
                                    _MomsRV_prm.Value = _Moms;

                                    SqlParameter _IaltRV_prm = _command.Parameters.Add("@IaltRV", SqlDbType.Decimal);
                                    _IaltRV_prm.Direction = ParameterDirection.Input;
                                    _IaltRV_prm.Value = _Ialt;

                                    _command.Parameters.AddWithValue("@id", _fakHvd_id);


                                    try
                                    {
                                        _cn_fakhvd.connect();
                                        _command.Connection = _cn_fakhvd.sqlCon;
                                        _command.ExecuteScalar();
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK_TMP (#HVD SQLconnect)", ex, "");
                                    }
                                    finally
                                    {
                                        _cn_fakhvd.disConnect();
                                        _command.Dispose();
                                    }
                                }
                                else
                                    _error += "FakHvd med id " + _fakHvd_tmp_id + " findes ikke, men der findes FakLin med FakHvd_ID " + _fakHvd_tmp_id + System.Environment.NewLine + System.Environment.NewLine;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception inside the loop ends it. Headers after that one stay
                            // for the next run.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAK_TMP (#Foreach)", ex, "");
                        }

                        if (!string.IsNullOrEmpty(_error)) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_FAKLIN (#error msg)", null, _error);
                        _runWaitForm.settext1("Done..", 100);
                        _runWaitForm.CloseWaitForm(500);
                    }

                    _runWaitForm.Dispose();
                }
                catch
                {
                    _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                    _runWaitForm.CloseWaitForm(500);

                    _runWaitForm.Dispose();
                }
                finally
                {
                    DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
                }
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Set Netto amount on KasseKladdeBogf
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_netto_amount_on_KasseKladdeBogf()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM KasseKladdeBogf";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                string _error = "";

                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_netto_amount_on_KasseKladdeBogf");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;



                // Rows of the active company whose Netto is 0 or NULL and whose Belob is not 0.
                string sqlCommand = "SELECT * FROM KasseKladdeBogf WHERE Company = @Company AND (Netto = 0 OR Netto IS NULL) AND Belob <> 0 ";

                _da_ms.SelectCommand.CommandText = sqlCommand;
                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer Netto");
                    }


                    int _counter = 0;
                    try
                    {
                        foreach (DataRow _row in _dt.Rows)
                        {
                            if (_dt.Rows.Count > 100) _runWaitForm.settext1("Tilføjer Netto, Company:" + _row["Company"] + " KladdeId: " + _row["KladdeId"] + " | " + _counter++ + "/" + _dt.Rows.Count);
                            decimal _momsPct = 100.00M;
                            // Moms is read as an amount, not a percentage. TryParse sets it to 0
                            // when the value is empty or unparsable, so the 100 never survives.
                            // Belob 125.00 with Moms 25.00 gives Netto 100.00.
                            decimal.TryParse(_row["Moms"].ToString(), out _momsPct);

                            decimal _belob = 0.00M;
                            // An unparsable Belob becomes 0, which makes Netto minus the Moms
                            // amount.
                            decimal.TryParse(_row["Belob"].ToString(), out _belob);

                            decimal _netto = _belob - _momsPct;

                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            // The id is passed as a string for the WHERE.
                            string _kk_id = _row["id"].ToString();

                            // Netto is written row by row. A result of 0, when Belob equals Moms,
                            // leaves the row selectable on the next run.
                            SqlCommand _command = new SqlCommand("UPDATE KasseKladdeBogf SET " +
                                                                 "Netto = @Netto" +
                                                                 " WHERE (id = @id)", _cn.sqlCon);

                            SqlParameter _Netto_prm = _command.Parameters.Add("@Netto", SqlDbType.Decimal);
                            _Netto_prm.Direction = ParameterDirection.Input;
                            _Netto_prm.Value = _netto;

                            _command.Parameters.AddWithValue("@id", _kk_id);

                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#HVD SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception outside the per-row try ends the loop and is logged.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#Foreach)", ex, "");
                    }

                    if (!string.IsNullOrEmpty(_error)) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#error msg)", null, _error);
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }



        //--------------------------------------------------------------------------------------------------------------------
        // Set RV amount on KasseKladdeBogf - Part of kassekladde rework to KK + batch
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_RV_amount_on_KasseKladdeBogf()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM KasseKladdeBogf";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                string _error = "";

                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_RV_amount_on_KasseKladdeBogf");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;



                // Active-company rows with a non-zero Belob and a BelobRV of 0 or NULL.
                string sqlCommand = "SELECT * FROM KasseKladdeBogf WHERE Company = @Company AND (BelobRV = 0 OR BelobRV IS NULL) AND Belob <> 0";

                _da_ms.SelectCommand.CommandText = sqlCommand;
                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer RV Beløb");
                    }


                    int _counter = 0;
                    try
                    {
                        foreach (DataRow _row in _dt.Rows)
                        {
                            if (_dt.Rows.Count > 100) _runWaitForm.settext1("Tilføjer RV Beløb, Company:" + _row["Company"] + " KladdeId: " + _row["KladdeId"] + " | " + _counter++ + "/" + _dt.Rows.Count);

                            // An empty Valuta counts as the standard currency, and such rows copy
                            // Belob and Netto as they are.
                            string _currency = _row["Valuta"].ToString() != "" ? _row["Valuta"].ToString() : GlobalVar.ActiveStdValuta;

                            decimal _kurs = 100.00M;
                            // TryParse overwrites the 100 with 0 when Kurs cannot be parsed, so
                            // such a foreign line gets base amounts of 0.
                            decimal.TryParse(_row["Kurs"].ToString(), out _kurs);

                            decimal _belob = 0.00M;
                            decimal.TryParse(_row["Belob"].ToString(), out _belob);

                            decimal _netto = 0.00M;
                            // Netto is read as stored. Rows whose Netto is still 0 or NULL get
                            // NettoRV 0.
                            decimal.TryParse(_row["Netto"].ToString(), out _netto);

                            decimal _belob_rv = 0.00M;
                            decimal _netto_rv = 0.00M;

                            if (_currency == GlobalVar.ActiveStdValuta)
                            {
                                decimal.TryParse(_row["Belob"].ToString(), out _belob_rv);
                                decimal.TryParse(_row["Netto"].ToString(), out _netto_rv);
                            }
                            else
                            {
                                // The rate is per 100. Belob 200.00 at rate 745.00 gives 1490.00
                                // and is rounded to 2 decimals away from zero.
                                _belob_rv = Math.Round(_kurs / 100 * _belob, 2, MidpointRounding.AwayFromZero);

                                // Netto 160.00 at rate 745.00 gives 1192.00.
                                _netto_rv = Math.Round(_kurs / 100 * _netto, 2, MidpointRounding.AwayFromZero);
                            }

                            // Get connection to SQL SERVER
                            clsConnectSqlServer _cn = new clsConnectSqlServer();
                            clsSingleQuote _san = new clsSingleQuote();

                            string _kk_id = _row["id"].ToString();

                            // BelobRV and NettoRV are written together by row id.
                            SqlCommand _command = new SqlCommand("UPDATE KasseKladdeBogf SET " +
                                                                 "BelobRV = @BelobRV, NettoRV = @NettoRV" +
                                                                 " WHERE (id = @id)", _cn.sqlCon);

                            SqlParameter _BelobRV_prm = _command.Parameters.Add("@BelobRV", SqlDbType.Decimal);
                            _BelobRV_prm.Direction = ParameterDirection.Input;
                            _BelobRV_prm.Value = _belob_rv;

                            SqlParameter _NettoRV_prm = _command.Parameters.Add("@NettoRV", SqlDbType.Decimal);
                            _NettoRV_prm.Direction = ParameterDirection.Input;
                            _NettoRV_prm.Value = _netto_rv;

                            _command.Parameters.AddWithValue("@id", _kk_id);

                            try
                            {
                                _cn.connect();
                                _command.Connection = _cn.sqlCon;
                                _command.ExecuteScalar();
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#HVD SQLconnect)", ex, "");
                            }
                            finally
                            {
                                _cn.disConnect();
                                _command.Dispose();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged under this method's name. Remaining rows wait for the next run.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#Foreach)", ex, "");
                    }

                    if (!string.IsNullOrEmpty(_error)) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#error msg)", null, _error);
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }







        //--------------------------------------------------------------------------------------------------------------------
        // Set unique_guid on Finansposter, Debpost and Krepost - Part of kassekladde rework to KK + batch + groups posts
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_unique_guid_on_finans_deb_kre_poster()
        {
            using (db_conn _conn = new db_conn())
            {
                _runWaitForm = new CWaitFormSmall();

                //  Open connection to remote database
                string _cSQL = "SELECT * FROM Finansposter";

                SqlConnection _sqlConn_ms = new SqlConnection();
                SqlDataAdapter _da_ms = new SqlDataAdapter();

                try
                {
                    string _error = "";

                    DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms,
                        "_temo_code.cs Set_unique_guid_on_finans_deb_kre_poster");

                    //-------------------  Find Deb grupper 
                    DataTable _dtDebGrp = db_debitor_func.get_all_debitor_groups(_conn.da);
                    // The customer and supplier groups are reduced to their distinct collective
                    // account numbers. These are used below to decide which ledger rows also have
                    // a customer or supplier posting.
                    var Debgrp = _dtDebGrp.AsEnumerable()
                        .GroupBy(b => b.Field<string>("SamleFinansNr"))
                        .Select(g => new {Value = g.Key})
                        .ToList();

                    //-------------------  Find Kre grupper 
                    DataTable _dtKreGrp = DBKregrpFunc.GetKreditorGrupper();
                    // Same reduction for the supplier groups. A group without a SamleFinansNr
                    // gives a null key, which no KontoNr string can equal.
                    var Kregrp = _dtKreGrp.AsEnumerable()
                        .GroupBy(b => b.Field<string>("SamleFinansNr"))
                        .Select(g => new {Value = g.Key})
                        .ToList();


                    //  Get records and loop recordset
                    DataTable _dt = new DataTable();

                    _da_ms.SelectCommand.Parameters.Clear();
                    _da_ms.SelectCommand.CommandType = CommandType.Text;
                    // Only lists of type 'K' that still have rows without a guid are processed, so
                    // a second run picks up only what the first run left.
                    string sqlCommand = "SELECT PosteringsListeNr FROM Finansposter WHERE (Company = @Company) AND (PostType = 'K') AND (unique_guid IS NULL) GROUP BY PosteringsListeNr ORDER BY PosteringsListeNr";
                    _da_ms.SelectCommand.CommandText = sqlCommand;
                    _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    _da_ms.Fill(_dt);
                    if (_dt.Rows.Count != 0)
                    {
                        if (_dt.Rows.Count > 100)
                        {
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName,
                                "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                100);
                            _runWaitForm.settext1("Tilføjer unique_guid til finansposter");
                        }


                        // Post-incremented inside the text, and only for lists that are actually
                        // processed.
                        int _counter = 0;
                        try
                        {
                            foreach (DataRow _row in _dt.Rows)
                            {
                                int _kk_kladdeId = 0;
                                int.TryParse(_row["PosteringsListeNr"].ToString(), out _kk_kladdeId);

                                // A posting list number that is 0 or cannot be parsed is skipped.
                                if (_kk_kladdeId != 0)
                                {
                                    if (_dt.Rows.Count > 100)
                                        _runWaitForm.settext1("Tilføjer unique_guid til finansposter, KladdeId: " +
                                                              _kk_kladdeId + " | " + _counter++ + "/" + _dt.Rows.Count);

                                    DataTable _dt_lin_fin_post = new DataTable();

                                    _da_ms.SelectCommand.Parameters.Clear();
                                    _da_ms.SelectCommand.CommandType = CommandType.Text;
                                    sqlCommand = "SELECT * FROM Finansposter WHERE (Company = @Company" +
                                                 ") AND (PosteringsListeNr = @PosteringsListeNr" +
                                                 ") AND (unique_guid IS NULL)" +
                                                 "ORDER BY id";
                                    _da_ms.SelectCommand.CommandText = sqlCommand;
                                    _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                    _da_ms.SelectCommand.Parameters.AddWithValue("@PosteringsListeNr", _kk_kladdeId);
                                    // Rows of the list without a guid, in id order. The grouping
                                    // below depends on that order.
                                    _da_ms.Fill(_dt_lin_fin_post);

                                    if (_dt_lin_fin_post.Rows.Count != 0)
                                    {
                                        // Counts down to 0 to find the last row of the list.
                                        int _count = _dt_lin_fin_post.Rows.Count;
                                        int _firstCounter = 0;
                                        // False until the first row sets the start of the first
                                        // group.
                                        bool _firstRun = false;
                                        int _last_id = 0;
                                        // Starts at 0. The first row stays in the group through
                                        // the seeded id, whatever its BilagsNr.
                                        int _last_bilagsNr = 0;

                                        foreach (DataRow _row_one in _dt_lin_fin_post.Rows)
                                        {
                                            // _count reaches 0 on the last row, and that forces
                                            // the final group to be closed.
                                            _count--;
                                            int _currid = 0;
                                            // An unparsable id becomes 0.
                                            int.TryParse(_row_one["id"].ToString(), out _currid);

                                            int _currBilagsNr = 0;
                                            // An unparsable BilagsNr becomes 0.
                                            int.TryParse(_row_one["BilagsNr"].ToString(), out _currBilagsNr);

                                            if (!_firstRun)
                                            {
                                                _firstCounter = _currid;
                                                _firstRun = true;

                                                // Seeding _last_id with one less than the first id
                                                // makes the first row count as "next in sequence",
                                                // so it never closes an empty group.
                                                _last_id = _currid - 1;
                                            }



                                            // A new group of ledger postings starts when the id is
                                            // not next in sequence and the voucher number is not
                                            // within one of the previous row's number. A group
                                            // also ends at the last row. For example, ids 10, 11,
                                            // 12 with BilagsNr 5, 5, 6 stay in one group. An id
                                            // jump to 20 with BilagsNr 9 closes the group 10..12
                                            // and starts a new one at 20.
                                            if (!(_currid == _last_id + 1 || (_currBilagsNr - 1 == _last_bilagsNr ||
                                                                            _currBilagsNr == _last_bilagsNr ||
                                                                            _currBilagsNr + 1 == _last_bilagsNr)) ||
                                                _count == 0)
                                            {
                                                // On the last row the range must include this row,
                                                // so the upper bound moves to the current id before
                                                // the range is read.
                                                if (_count == 0)
                                                    _last_id = _currid;


                                                // A new table for each closed group, because Fill
                                                // appends.
                                                DataTable _dt_ongoning_kk_bilag = new DataTable();

                                                _da_ms.SelectCommand.Parameters.Clear();
                                                _da_ms.SelectCommand.CommandType = CommandType.Text;
                                                // The range is read again from the database, limited
                                                // to rows that still have no guid. Rows already
                                                // stamped by an earlier group or an earlier run are
                                                // skipped.
                                                sqlCommand = "SELECT * FROM Finansposter WHERE (Company = @Company" +
                                                             ") AND (PosteringsListeNr = @PosteringsListeNr" +
                                                             ") AND (unique_guid IS NULL)" + " AND (id >= @first_id" +
                                                             " AND id <= @last_id)";
                                                _da_ms.SelectCommand.CommandText = sqlCommand;
                                                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                                _da_ms.SelectCommand.Parameters.AddWithValue("@PosteringsListeNr", _kk_kladdeId);
                                                // @first_id is the open group's start. When the last
                                                // row also breaks the sequence, the range still runs
                                                // from that start to the last row, so the last row
                                                // joins the open group.
                                                _da_ms.SelectCommand.Parameters.AddWithValue("@first_id", _firstCounter);
                                                // @last_id is the previous row's id after a break,
                                                // or the current id on the last row.
                                                _da_ms.SelectCommand.Parameters.AddWithValue("@last_id", _last_id);
                                                _da_ms.Fill(_dt_ongoning_kk_bilag);

                                                // The next group starts at the row that broke the
                                                // sequence, because that row is not part of the
                                                // range just closed.
                                                _firstCounter = _currid;

                                                // An empty range, such as one whose rows all have a
                                                // guid already, writes nothing.
                                                if (_dt_ongoning_kk_bilag.Rows.Count != 0)
                                                {
                                                    //---  Creating unique GUID
                                                    Guid _guid_Header = Guid.NewGuid();

                                                    string sqlString_inner = "";
                                                    // The parameter list must be built in the same pass
                                                    // as the SQL text, because add_sql_param names each
                                                    // parameter from the current list size.
                                                    List<SqlParameter> _prms = new List<SqlParameter>();
                                                    // The company and guid parameters are added first,
                                                    // so they become @p0 and @p1 and are reused by every
                                                    // statement in the batch.
                                                    string _company_prm = add_sql_param(_prms, GlobalVar.ActiveId);
                                                    string _guid_prm = add_sql_param(_prms, _guid_Header.ToString());

                                                    // The first and last rows are taken as returned. The
                                                    // range query sets no ORDER BY.
                                                    DataRow _row_one_first = _dt_ongoning_kk_bilag.Rows[0];

                                                    DataRow _row_one_last =
                                                        _dt_ongoning_kk_bilag.Rows[
                                                            _dt_ongoning_kk_bilag.Rows.Count - 1];


                                                    // These casts require int ids.
                                                    int _first_id = (int) _row_one_first["id"];
                                                    int _last_id_one = (int) _row_one_last["id"];

                                                    // Each ledger row of the group may add one customer
                                                    // UPDATE and one supplier UPDATE to the batch.
                                                    foreach (DataRow _row_one_kk in _dt_ongoning_kk_bilag.Rows)
                                                    {
                                                        bool _deb;
                                                        // A ledger row belongs to a customer posting when
                                                        // its account is the collective account of any
                                                        // customer group. The same test against supplier
                                                        // groups follows. One row can match both and then
                                                        // updates both tables.
                                                        _deb = Debgrp.Any(x =>
                                                            x.Value == _row_one_kk["KontoNr"].ToString());

                                                        // A customer posting is matched on voucher number,
                                                        // base-currency amount and type, and only while it
                                                        // has no guid yet. Two postings with identical
                                                        // values on the same voucher both receive this
                                                        // group's guid.
                                                        if (_deb)
                                                            sqlString_inner = sqlString_inner +
                                                                              "UPDATE [dbo].[Debpost] SET [unique_guid] = " +
                                                                              _guid_prm + " WHERE (Company = " +
                                                                              _company_prm + ") AND (BilagsNr = "
                                                                              + add_sql_param(_prms, _row_one_kk["BilagsNr"]) +
                                                                              ") AND (BelobRV = " +
                                                                              add_sql_param(_prms, _row_one_kk["BelobRV"]) +
                                                                              ") AND (BilagsType = " +
                                                                              add_sql_param(_prms, _row_one_kk["PostType"]) +
                                                                              ") AND (unique_guid IS NULL);";

                                                        bool _kre;
                                                        // Same test against the collective accounts of the
                                                        // supplier groups.
                                                        _kre = Kregrp.Any(x =>
                                                            x.Value == _row_one_kk["KontoNr"].ToString());

                                                        if (_kre)
                                                            sqlString_inner = sqlString_inner +
                                                                              "UPDATE [dbo].[Krepost] SET [unique_guid] = " +
                                                                              _guid_prm + " WHERE (Company = " +
                                                                              _company_prm + ") AND (BilagsNr = "
                                                                              + add_sql_param(_prms, _row_one_kk["BilagsNr"]) +
                                                                              ") AND (BelobRV = " +
                                                                              add_sql_param(_prms, _row_one_kk["BelobRV"]) +
                                                                              ") AND (BilagsType = " +
                                                                              add_sql_param(_prms, _row_one_kk["PostType"]) +
                                                                              ") AND (unique_guid IS NULL);";
                                                    }


                                                    // The ledger rows are stamped by the id range read for
                                                    // this group, limited as that read is to the company,
                                                    // the posting list and rows that have no guid yet.
                                                    sqlString_inner = sqlString_inner +
                                                                      "UPDATE [dbo].[Finansposter] SET [unique_guid] = " +
                                                                      _guid_prm + " WHERE (Company = " + _company_prm + ") AND (PosteringsListeNr = " +
                                                                      add_sql_param(_prms, _kk_kladdeId) + ") AND (unique_guid IS NULL) AND id >= " + add_sql_param(_prms, _first_id) +
                                                                      " AND id <= " + add_sql_param(_prms, _last_id_one) + ";";

                                                    // Get connection to SQL SERVER
                                                    clsConnectSqlServer _cn_fakhvd = new clsConnectSqlServer();
                                                    clsSingleQuote _san_fakhvd = new clsSingleQuote();

                                                    // The batch text and the parameter list built
                                                    // together above go into one command.
                                                    SqlCommand _command = new SqlCommand(sqlString_inner,
                                                        _cn_fakhvd.sqlCon);
                                                    // AddRange hands over every parameter named by
                                                    // add_sql_param, in the order they were named.
                                                    _command.Parameters.AddRange(_prms.ToArray());


                                                    try
                                                    {
                                                        _cn_fakhvd.connect();
                                                        _command.Connection = _cn_fakhvd.sqlCon;
                                                        // All statements for one group run as a single
                                                        // batch. If the batch fails, it is logged and the
                                                        // loop continues with the next group.
                                                        _command.ExecuteScalar();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Log_files.Error_log_email("TryCatch",
                                                            DateTime.Now.ToString().Replace("/", "_")
                                                                .Replace(" ", "_")
                                                                .Replace(":", ""),
                                                            "_temp_code.cs Set_unique_guid_on_finan_deb_kre_poster (#SQLconnect)",
                                                            ex, "Update_str: " + sqlString_inner);
                                                    }
                                                    finally
                                                    {
                                                        _cn_fakhvd.disConnect();
                                                        _command.Dispose();
                                                    }
                                                }
                                            }

                                            // The previous row's id and BilagsNr are what the next
                                            // row is compared with.
                                            _last_id = _currid;
                                            _last_bilagsNr = _currBilagsNr;

                                            
                                        }

                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception outside the per-group try ends all remaining lists and
                            // is logged.
                            Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#Foreach)", ex, "");
                        }

                        if (!string.IsNullOrEmpty(_error))
                            Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#error msg)", null, _error);
                        _runWaitForm.settext1("Done..", 100);
                        _runWaitForm.CloseWaitForm(500);
                    }

                    _runWaitForm.Dispose();
                }
                catch
                {
                    _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                    _runWaitForm.CloseWaitForm(500);

                    _runWaitForm.Dispose();
                }
                finally
                {
                    DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
                }
            }
        }



        //--------------------------------------------------------------------------------------------------------------------
        // Attach unique_guid to KasseKladderBogf - Part of kassekladde rework from KL to KK + batch
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_KasseKladderBogf_cleanup()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM Finansposter";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                string _error = "";

                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_KasseKladderBogf_cleanup");

                //  Get records and loop recordset

                DBKassekladde objKK = new DBKassekladde();

                // The whole date range is requested, so every booked journal header of the active
                // company is visited.
                DataTable _dt = objKK.GetKasseKladderBogf_period(DateTime.MinValue, DateTime.MaxValue);

                if (_dt.Rows.Count != 0)
                {


                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Unique_guid til bogførte kassekladder");
                    }


                    int _counter = 0;
                    try
                    {
                        foreach (DataRow _row in _dt.Rows)
                        {
                            int _kk_kladdeId = 0;
                            // The journal number of this booked header. A value of 0, or one that
                            // cannot be parsed, skips it.
                            int.TryParse(_row["kladdeId"].ToString(), out _kk_kladdeId);

                            if (_dt.Rows.Count > 100) _runWaitForm.settext1("Unique_guid til bogførte kassekladder, KladdeId: " + _kk_kladdeId + " | " + _counter++ + "/" + _dt.Rows.Count);

                            if (_kk_kladdeId != 0)
                            {
                                DataTable _dt_lin_fin_post = new DataTable();

                                _da_ms.SelectCommand.Parameters.Clear();
                                _da_ms.SelectCommand.CommandType = CommandType.Text;
                                // One row per distinct guid within the journal, ordered by the
                                // lowest ledger id. The group date is its earliest posting date.
                                string sqlCommand = "SELECT Company, PostType, PosteringsListeNr, unique_guid, MIN(Dato) AS Dato FROM Finansposter GROUP BY Company, PostType, PosteringsListeNr, unique_guid HAVING (Company = @Company) AND (PosteringsListeNr = @KladdeId" +
                                                    ") AND (PostType = 'K') ORDER BY MIN(id)";
                                _da_ms.SelectCommand.CommandText = sqlCommand;
                                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                _da_ms.SelectCommand.Parameters.AddWithValue("@KladdeId", _kk_kladdeId);
                                // Each row is one guid group of the journal's 'K' ledger rows,
                                // including a group whose unique_guid is NULL.
                                _da_ms.Fill(_dt_lin_fin_post);

                                DataTable _dt_kk = new DataTable();

                                _da_ms.SelectCommand.Parameters.Clear();
                                _da_ms.SelectCommand.CommandType = CommandType.Text;
                                sqlCommand = "SELECT id FROM KasseKladderBogf WHERE (kladdeId = @KladdeId) AND (company = @Company)";
                                _da_ms.SelectCommand.CommandText = sqlCommand;
                                _da_ms.SelectCommand.Parameters.AddWithValue("@KladdeId", _kk_kladdeId);
                                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                // Existing header ids of this journal. No ORDER BY is given, so
                                // they are reused in the order the server returns them.
                                _da_ms.Fill(_dt_kk);

                                // Without ledger groups the journal is left as it is.
                                if (_dt_lin_fin_post.Rows.Count > 0)
                                {
                                    DataTable _dt_kk_del = new DataTable();

                                    _da_ms.SelectCommand.Parameters.Clear();
                                    _da_ms.SelectCommand.CommandType = CommandType.Text;
                                    sqlCommand = "SELECT * FROM KasseKladdeBogf WHERE (KladdeId = @KladdeId) AND (Company = @Company);";
                                    _da_ms.SelectCommand.CommandText = sqlCommand;
                                    _da_ms.SelectCommand.Parameters.AddWithValue("@KladdeId", _kk_kladdeId);
                                    _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                    // All lines of this journal. The inner loop consumes them run
                                    // by run.
                                    _da_ms.Fill(_dt_kk_del);

                                    // The number of existing headers that can be reused before new
                                    // ones are inserted.
                                    int _count_del = _dt_kk.Rows.Count;
                                    string sqlString_inner = "";
                                    List<SqlParameter> _prms = new List<SqlParameter>();
                                    // @p0 holds the journal number and is used by every statement
                                    // in this batch.
                                    string _kladdeId_prm = add_sql_param(_prms, _kk_kladdeId);

                                    foreach (DataRow _row_one in _dt_lin_fin_post.Rows)
                                    {
                                        // While existing headers remain, each guid group takes
                                        // over the next one and the header's date becomes the
                                        // group date. Later groups get newly inserted headers.
                                        if (_count_del > 0)
                                        {
                                            DateTime _date_one = new DateTime();
                                            // The group date. An unparsable value leaves the
                                            // default DateTime.
                                            DateTime.TryParse(_row_one["Dato"].ToString(), out _date_one);

                                            // yyyyMMdd with CONVERT style 102 is read back by the
                                            // server as the same date, whatever the server's
                                            // language settings.
                                            string _datoStr = _date_one.ToString("yyyyMMdd");

                                            // A NULL guid group gives the header a NULL guid,
                                            // because DBNull passes straight through
                                            // add_sql_param.
                                            sqlString_inner = sqlString_inner +
                                                              "UPDATE [dbo].[KasseKladderBogf] SET [unique_guid] = " + add_sql_param(_prms, _row_one["unique_guid"]) + ", [cdate] = CONVERT(DATETIME, " + add_sql_param(_prms, _datoStr) + ", 102) " +
                                                              "WHERE (kladdeId = " + _kladdeId_prm + ") AND (id = " +
                                                              add_sql_param(_prms, _dt_kk.Rows[0]["id"]) + "); ";

                                            // Removing row 0 moves the next existing header to the
                                            // front for the next group.
                                            _dt_kk.Rows.RemoveAt(0);
                                        }
                                        else
                                        {
                                            DateTime _cdate = DateTime.MinValue;
                                            // The source header's cdate. An empty or unparsable
                                            // value leaves DateTime.MinValue.
                                            DateTime.TryParse(_row["cdate"].ToString(), out _cdate);

                                            // A new header takes the group date only when the
                                            // source header has a date. Otherwise the column's
                                            // default applies.
                                            if (_cdate != DateTime.MinValue)
                                            {
                                                DateTime _date_one = new DateTime();
                                                DateTime.TryParse(_row_one["Dato"].ToString(), out _date_one);
                                                string _datoStr = _date_one.ToString("yyyyMMdd");

                                                // The new header copies company and name from the
                                                // booked header row and takes the group's date and
                                                // guid.
                                                sqlString_inner = sqlString_inner +
                                                                  "INSERT INTO [dbo].[KasseKladderBogf] ([company],[kladdeId],[name],[cdate],[unique_guid]) VALUES (" +
                                                                  add_sql_param(_prms, _row["company"]) + ", " + _kladdeId_prm + ", " + add_sql_param(_prms, _row["name"]) + ", CONVERT(DATETIME, " + add_sql_param(_prms, _datoStr) + ", 102), " + add_sql_param(_prms, _row_one["unique_guid"]) + "); ";
                                            }
                                            else
                                            {
                                                // Same insert without cdate.
                                                sqlString_inner = sqlString_inner +
                                                                  "INSERT INTO [dbo].[KasseKladderBogf] ([company],[kladdeId],[name],[unique_guid]) VALUES (" +
                                                                  add_sql_param(_prms, _row["company"]) + ", " + _kladdeId_prm + ", " + add_sql_param(_prms, _row["name"]) + ", " + add_sql_param(_prms, _row_one["unique_guid"]) + "); ";
                                            }
                                        }



                                        //---------- Update finans_poster
                                        int _count = _dt_kk_del.Rows.Count;
                                        // _count counts down to 0 on the last remaining journal
                                        // line. _firstCounter and _last_id frame the current run.
                                        int _firstCounter = 0;
                                        bool _firstRun = false;
                                        int _last_id = 0;
                                        // Collects the indexes of the lines in the run. Only its
                                        // count is used when rows are removed.
                                        List<int> _kk_del_to_remove = new List<int>();


                                        // Runs over the lines still left for this journal and
                                        // stops at the first closed run.
                                        for (int i = 0; i <= _dt_kk_del.Rows.Count - 1; i++)
                                        {
                                            

                                            _count--;
                                            int _currid = 0;
                                            int.TryParse(_dt_kk_del.Rows[i]["id"].ToString(), out _currid);

                                            // Run once to attached first counter
                                            if (!_firstRun)
                                            {
                                                _firstCounter = _currid;
                                                _firstRun = true;

                                                // Seeded so the first line counts as consecutive.
                                                _last_id = _currid - 1;
                                            }




                                            // Journal lines are consumed in runs of consecutive
                                            // ids. The first break in the sequence, or the last
                                            // line, closes the run, which receives this group's
                                            // guid.
                                            if (_currid != _last_id + 1 || _count == 0)
                                            {
                                                if (_count == 0) _last_id = _currid;

                                                // A run of a single line is limited to that line's
                                                // id.
                                                if (_kk_del_to_remove.Count == 1) _last_id = _firstCounter;

                                                // The run's lines get this group's guid by id range
                                                // within the journal.
                                                sqlString_inner = sqlString_inner +
                                                                  "UPDATE [dbo].[KasseKladdeBogf] SET [unique_guid] = " + add_sql_param(_prms, _row_one["unique_guid"]) + " WHERE (KladdeId = " + _kladdeId_prm + ") AND id >= " +
                                                                  add_sql_param(_prms, _firstCounter) + " AND id <= " + add_sql_param(_prms, _last_id) + "; ";

                                                // Remove from original list if on the beginning will list get corupt,
                                                // indexes is attached to original
                                                _firstCounter = _currid;



                                                // The consumed lines are removed from the front so
                                                // the next guid group starts with the next run. The
                                                // loop exits after one run per group.
                                                foreach (int _index in _kk_del_to_remove) _dt_kk_del.Rows.RemoveAt(0);
                                                _kk_del_to_remove.Clear();
                                                break;
                                            }

                                            _kk_del_to_remove.Add(i);
                                            _last_id = _currid;
                                        }

                                        // One fewer header left to reuse, whether or not one was
                                        // reused this time.
                                        _count_del--;
                                    }


                                    // Get connection to SQL SERVER
                                    clsConnectSqlServer _cn_fakhvd = new clsConnectSqlServer();
                                    clsSingleQuote _san_fakhvd = new clsSingleQuote();

                                    // All updates and inserts for one journal run as a single
                                    // batch. A failure is logged with the full statement text.
                                    SqlCommand _command = new SqlCommand(sqlString_inner, _cn_fakhvd.sqlCon);
                                    // Every parameter named while building the batch is added at
                                    // once.
                                    _command.Parameters.AddRange(_prms.ToArray());

                                    try
                                    {
                                        _cn_fakhvd.connect();
                                        _command.Connection = _cn_fakhvd.sqlCon;
                                        // One batch per journal, run after all its groups have
                                        // been added.
                                        _command.ExecuteScalar();
                                    }
                                    catch (Exception ex)
                                    {
                                        // The full batch text goes with the log entry.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_KasseKladderBogf_cleanup (#SQLconnect)", ex, "Update_str: " + sqlString_inner);
                                    }
                                    finally
                                    {
                                        _cn_fakhvd.disConnect();
                                        _command.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#Foreach)", ex, "");
                    }

                    if (!string.IsNullOrEmpty(_error)) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_RV_amount_on_KasseKladdeBogf (#error msg)", null, _error);
                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Set account currency to defalut in company
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void Set_account_default_Currency()
        {
            _runWaitForm = new CWaitFormSmall();

            //  Open connection to remote database
            string _cSQL = "SELECT * FROM FAKLIN ";

            SqlConnection _sqlConn_ms = new SqlConnection();
            SqlDataAdapter _da_ms = new SqlDataAdapter();

            try
            {
                DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs Set_account_default_Currency");

                //  Get records and loop recordset
                DataTable _dt = new DataTable();

                _da_ms.SelectCommand.Parameters.Clear();
                _da_ms.SelectCommand.CommandType = CommandType.Text;

                // Accounts of type 'konto' in the active company that have no currency.
                string sqlCommand = "SELECT * FROM FinansKonti WHERE (KontoType = 'konto') AND (Company = @Company) AND (Valuta = '' OR Valuta IS NULL)";

                _da_ms.SelectCommand.CommandText = sqlCommand;
                _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

                _da_ms.Fill(_dt);

                if (_dt.Rows.Count != 0)
                {
                    if (_dt.Rows.Count > 100)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Tilføjer FakHvd_id", 5);
                    }

                    string _fejlmapper = "LandaroStartError";
                    string _SubFolder = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    bool _log = false;
                    int _count_err = 0;

                    int _counter = 0;
                    foreach (DataRow _row in _dt.Rows)
                    {
                        if (_dt.Rows.Count > 100)
                            _runWaitForm.settext1("Tilføjer valute " + GlobalVar.ActiveStdValuta + " til " + _row["account_no"] + " (" + _counter++ + " af " + _dt.Rows.Count + ")");

                        // Get connection to SQL SERVER
                        clsConnectSqlServer _cn = new clsConnectSqlServer();
                        clsSingleQuote _san = new clsSingleQuote();

                        // Each account is updated by company and account_no.
                        SqlCommand _command = new SqlCommand("UPDATE FinansKonti SET " +
                                                             "Valuta = @Valuta " +
                                                             "WHERE (Company = @Company) AND (account_no = @account_no) ", _cn.sqlCon);

                        // The company's standard currency is sent as a VarChar parameter.
                        SqlParameter _FakHvd_id_prm = _command.Parameters.Add("@Valuta", SqlDbType.VarChar);
                        _FakHvd_id_prm.Direction = ParameterDirection.Input;
                        _FakHvd_id_prm.Value = GlobalVar.ActiveStdValuta;

                        _command.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        _command.Parameters.AddWithValue("@account_no", _row["account_no"]);


                        try
                        {
                            _cn.connect();
                            _command.Connection = _cn.sqlCon;
                            _command.ExecuteScalar();

                        }
                        catch (Exception ex)
                        {
                            // Logged. The next account is still processed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs Set_account_default_Currency (#SQLconnect)", ex, "");
                        }
                        finally
                        {
                            _cn.disConnect();
                            _command.Dispose();
                        }
                    }

                    _runWaitForm.settext1("Done..", 100);
                    _runWaitForm.CloseWaitForm(500);
                }

                _runWaitForm.Dispose();
            }
            catch
            {
                _runWaitForm.settext1("Fejl i (Tilføjer FakHvd_id)", 100);
                _runWaitForm.CloseWaitForm(500);

                _runWaitForm.Dispose();
            }
            finally
            {
                DB_ToolBox.Close_DBConnection(_sqlConn_ms, _da_ms);
            }
        }


        //--------------------------------------------------------------------------------------------------------------------
        // Checks that the ledger postings in the account year balance to zero
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        public static void check_account_sum()
        {
            // Tracks how far the check got, for the log entry in the catch.
            int _step = 0;

            try
            {
                using (db_conn _conn = new db_conn())
                {
                    // Settings are read through a db_conn that is disposed at the end of the using
                    // block.
                    DataTable dt_settings = db_account_year_func.get_account_settings(_conn.da);
                    _step = 1;
                    if (dt_settings.Rows.Count != 0)
                    {
                        DateTime _startDato = new DateTime();
                        DateTime.TryParse(dt_settings.Rows[0]["StartDate"].ToString(), out _startDato);
                        // Dates go to the server as yyyyMMdd strings, a form SQL Server reads the
                        // same under every language setting. A missing setting parses to 1 January
                        // year 1.
                        string _startDateStr = _startDato.ToString("yyyyMMdd");
                        _step = 2;
                        DateTime _endDato = new DateTime();
                        DateTime.TryParse(dt_settings.Rows[0]["EndDate"].ToString(), out _endDato);
                        // Same format for the end date.
                        string _endDateStr = _endDato.ToString("yyyyMMdd");
                        _step = 3;

                        // Only accounts numbered 0 to 1000000 are summed. A balanced ledger sums
                        // to exactly 0.
                        string _sqlString_accountL = "SELECT ISNULL(SUM(BelobRV), 0) AS Saldo_balance_sum FROM [Finansposter] WHERE (KontoNr >= 0 AND KontoNr <= 1000000) " +
                                                     "AND Company = @Company AND ([Finansposter].[Dato] Between @StartDate AND @EndDate)";

                        // Passed to Open_DBConnection. The command text is replaced by the summing
                        // query before Fill.
                        string _cSQL = "SELECT TOP (200) * FROM Finansposter ";

                        SqlConnection _sqlConn_ms = new SqlConnection();
                        SqlDataAdapter _da_ms = new SqlDataAdapter();

                        DB_ToolBox.Open_DBConnection(_cSQL, ref _sqlConn_ms, ref _da_ms, "_temo_code.cs check_account_sum");
                        _step = 4;

                        //  Get records and loop recordset
                        DataTable _dt = new DataTable();

                        _da_ms.SelectCommand.Parameters.Clear();
                        _da_ms.SelectCommand.CommandType = CommandType.Text;

                        _da_ms.SelectCommand.CommandText = _sqlString_accountL;
                        _da_ms.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                        // BETWEEN includes both ends. The end string converts to midnight of the
                        // end date.
                        _da_ms.SelectCommand.Parameters.AddWithValue("@StartDate", _startDateStr);
                        _da_ms.SelectCommand.Parameters.AddWithValue("@EndDate", _endDateStr);

                        _da_ms.Fill(_dt);
                        _step = 5;
                        if (_dt.Rows.Count != 0)
                        {
                            _step = 6;

                            decimal _saldo = 0.00M;
                            // ISNULL in the query gives 0 when nothing matches. An aggregate
                            // without GROUP BY returns one row.
                            string _saveBalance = _dt.Rows[0]["Saldo_balance_sum"].ToString();
                            decimal.TryParse(_saveBalance, out _saldo);
                            _step = 7;

                            // The imbalance is reported only when the license key differs from
                            // this value and the current user is user 1.
                            if (LicenseUtils.LicenseKey != "LICENSE-KEY-PLACEHOLDER")
                            {
                                // Only a non-zero balance is reported, and only when the current
                                // user is user 1.
                                if (_saldo != 0.00M && GlobalVar._CurrentUserId == 1) Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UBALANCE I KONTOPLAN: " + _saldo, null, "Saldo_balance_sum: " + _saldo);

                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // _step records how far the check got before an exception: 1 = settings read, 4 =
                // connection open, 7 = balance parsed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs check_account_sum (#check_account_sum)", ex, "error_step: " + _step);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        // Copies account_no to KontoNr on FinansKonti
        // 
        //|--------------------------------------------------------------------------------------------------------------------
      
        // Callers that hold an open connection; the update runs on its own connection.
        public static void SetFinance_KontoNr_to_AccountNo(db_conn _conn_caller)
        {
            // Forwards to the overload below without using _conn_caller.
            SetFinance_KontoNr_to_AccountNo();
        }

        public static void SetFinance_KontoNr_to_AccountNo()
        {
            int _step = 0;

            try
            {
                using (db_conn _conn = new db_conn())
                {
                    // Get connection to SQL SERVER
                    clsConnectSqlServer _cn = new clsConnectSqlServer();
                    clsSingleQuote _san = new clsSingleQuote();

                    _step = 1;
                    // Running this again gives the same result, because the value always comes
                    // from account_no.
                    string sqlString2 = "UPDATE[dbo].[FinansKonti] SET[KontoNr] = [account_no]";

                    SqlCommand command = new SqlCommand(sqlString2, _cn.sqlCon);
                    _step = 2;
                    try
                    {
                        _cn.connect();
                        command.Connection = _cn.sqlCon;
                        // The update has no WHERE, so every FinansKonti row of every company gets
                        // KontoNr = account_no.
                        command.ExecuteScalar();
                        _step = 3;
                    }
                    catch (Exception ex)
                    {
                        // Failures of the update are logged here. The outer catch sees only
                        // failures outside this try.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DataBase_check.cs ultraButton5_Click (#Click)", ex, "");
                    }
                    finally
                    {
                        _cn.disConnect();
                        command.Dispose();
                    }

                    _step = 4;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_temp_code.cs SetFinance_KontoNr_to_AccountNo (#FULL)", ex, "error_step: " + _step);
            }
        }

        #endregion

            #region header ids, RV amounts and VAT on lines

        /// <summary>
        /// Sets the header id of the lines from their header (same company and keys); with
        /// only_company only that company's lines. timeout_minutes is the command's time limit.
        /// Returns the number of lines set.
        /// </summary>
        private static int SetLinesHeaderId(string line_table, string line_col, string head_table, string head_id, string keys, bool only_company, int company, int timeout_minutes)
        {
            // With keys "Company,BilagsType,BilagsNr" and line table FAKLIN this gives "h.Company
            // = FAKLIN.Company AND h.BilagsType = FAKLIN.BilagsType AND h.BilagsNr =
            // FAKLIN.BilagsNr". The names are spliced in as text.
            string match = string.Join(" AND ", keys.Split(',').Select(k => "h." + k + " = " + line_table + "." + k));
            // MAX picks the highest header id when several match, and EXISTS stops lines without a
            // header from being set to NULL. Lines that already hold an id are set again. The
            // unqualified Company in the outer filter is the line table's.
            string sql = "UPDATE " + line_table + " SET " + line_col + " = (SELECT MAX(h." + head_id + ") FROM " + head_table + " h WHERE " + match + ")" +
                         " WHERE EXISTS (SELECT 1 FROM " + head_table + " h WHERE " + match + ")" + (only_company ? " AND Company = @Company" : "");
            // The statement always receives @Company. Without only_company it is simply not
            // referenced.
            return ExecuteForCompany(sql, company, timeout_minutes);
        }

        /// <summary>
        /// FAKLIN_TMP lines get FakHvd_id from FAKHVD_TMP on the three voucher keys. The other
        /// wrappers differ only in table, column and key names.
        /// </summary>
        public static int SetSoTmpHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("FAKLIN_TMP", "FakHvd_id", "FAKHVD_TMP", "id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        public static int SetSoHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("FAKLIN", "FakHvd_id", "FAKHVD", "id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        public static int SetPoTmpHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("PurchLine_TMP", "Hvd_id", "PurchTable_TMP", "id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        public static int SetPoHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("PurchLine", "Hvd_id", "PurchTable", "id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        /// <summary>
        /// Work order headers use the column name Id for the key that the line column wo_head_id
        /// receives.
        /// </summary>
        public static int SetWoTmpHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("OPGLIN_TMP", "wo_head_id", "OPGHVD_TMP", "Id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        public static int SetWoHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("OPGLIN", "wo_head_id", "OPGHVD", "Id", "Company,BilagsType,BilagsNr", only_company, company, timeout_minutes); }
        /// <summary>
        /// The mps tables match on Company and annex_no only.
        /// </summary>
        public static int SetMpsTmpHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("mps_line_tmp", "hvd_id", "mps_table_tmp", "id", "Company,annex_no", only_company, company, timeout_minutes); }
        public static int SetMpsHeaderId(bool only_company, int company, int timeout_minutes) { return SetLinesHeaderId("mps_line", "hvd_id", "mps_table", "id", "Company,annex_no", only_company, company, timeout_minutes); }

        /// <summary>
        /// Runs one statement with the company as @Company (timeout_minutes 0: the default time limit);
        /// returns the rows changed.
        /// </summary>
        private static int ExecuteForCompany(string sql, int company, int timeout_minutes = 0)
        {
            // A new db_conn per call. The command runs on its cn connection, and both are disposed
            // when the method returns.
            using (db_conn conn = new db_conn())
            using (SqlCommand cmd = new SqlCommand(sql, conn.cn))
            {
                // Minutes become seconds, so 5 gives 300. With 0 or less, the SqlCommand default
                // of 30 seconds stays.
                if (timeout_minutes > 0) cmd.CommandTimeout = timeout_minutes * 60;
                cmd.Parameters.AddWithValue("@Company", company);
                // ExecuteNonQuery returns the number of rows the statement changed.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Uses the active company and the default timeout.
        /// </summary>
        private static int ExecuteForActiveCompany(string sql) { return ExecuteForCompany(sql, GlobalVar.ActiveId); }

        /// <summary>
        /// The RV amounts (price, total, VAT) of the active company's work order lines that have
        /// none: the line amounts at the order's exchange rate (Kurs per 100; none is 100).
        /// </summary>
        private static int SetRVOnWoLines(string line_table, string head_table)
        {
            // The rate is the highest Kurs among the line's matching headers. NULLIF turns a 0
            // into NULL, and COALESCE then gives 100, as it does for a missing header, because MAX
            // over no rows is NULL.
            string kurs = "(SELECT COALESCE(NULLIF(MAX(h.Kurs), 0), 100) FROM " + head_table + " h WHERE h.Company = " + line_table + ".Company AND h.BilagsType = " + line_table + ".BilagsType AND h.BilagsNr = " + line_table + ".BilagsNr)";
            // Each amount is scaled by Kurs / 100 and rounded to 2 places: Pris 10.00 at Kurs
            // 745.50 gives 74.55. Standard-currency lines are scaled too, and stay unchanged only
            // when the rate is 100. A NULL IaltRV fails IaltRV = 0, so such lines are not
            // selected.
            return ExecuteForActiveCompany("UPDATE " + line_table + " SET PrisRV = ROUND(Pris * " + kurs + " / 100, 2), IaltRV = ROUND(Ialt * " + kurs + " / 100, 2), MomsRV = ROUND(Moms * " + kurs + " / 100, 2)" +
                                           " WHERE Company = @Company AND IaltRV = 0 AND Ialt <> 0");
        }

        public static int SetRVOnWoTmpLines() { return SetRVOnWoLines("OPGLIN_TMP", "OPGHVD_TMP"); }
        public static int SetRVOnWoLines() { return SetRVOnWoLines("OPGLIN", "OPGHVD"); }

        /// <summary>
        /// The VAT of the active company's invoice lines from their total and VAT percent, and the
        /// RV VAT at the invoice's exchange rate (Kurs per 100; none is 100).
        /// </summary>
        public static int UpdInvoiceVatOnLines()
        {
            // Same rate rule as in SetRVOnWoLines, applied against FAKHVD.
            string kurs = "(SELECT COALESCE(NULLIF(MAX(h.Kurs), 0), 100) FROM FAKHVD h WHERE h.Company = FAKLIN.Company AND h.BilagsType = FAKLIN.BilagsType AND h.BilagsNr = FAKLIN.BilagsNr)";
            // Every line of the company is recomputed. Ialt 200.00 at 25% gives Moms 50.00, and at
            // Kurs 745.50 MomsRV 372.75. VAT is always added on top of Ialt, with no article VAT
            // type consulted, and a NULL Ialt or MomsPct counts as 0.
            return ExecuteForActiveCompany("UPDATE FAKLIN SET Moms = ROUND(COALESCE(Ialt, 0) * COALESCE(MomsPct, 0) / 100, 2), MomsRV = ROUND(ROUND(COALESCE(Ialt, 0) * COALESCE(MomsPct, 0) / 100, 2) * " + kurs + " / 100, 2)" +
                                           " WHERE Company = @Company");
        }

        /// <summary>
        /// The order status of the company's stock transactions of order lines (3 sales, 4 purchase,
        /// 7 work order) from their open order (annex_no is the order number); with only_null only
        /// transactions without one.
        /// </summary>
        public static int Set_InvenTransactions_OrderStatus(int company, bool only_null)
        {
            int count = 0;
            // Three passes: line_status 3 reads FAKHVD_TMP.OrdreStatus_id, 4 reads
            // PurchTable_TMP.OrdreStatus_id and 7 reads OPGHVD_TMP.OpgStatus. Each pass is a
            // separate statement on its own connection.
            foreach (var (line_status, head_table, status_col) in new[] { (3, "FAKHVD_TMP", "OrdreStatus_id"), (4, "PurchTable_TMP", "OrdreStatus_id"), (7, "OPGHVD_TMP", "OpgStatus") })
            {
                // Headers match on Company and on BilagsNr = annex_no only. When several
                // BilagsTypes share a number, MAX takes the highest status among them.
                string match = "h.Company = InvenTransactions.Company AND h.BilagsNr = InvenTransactions.annex_no";
                // EXISTS keeps transactions without a matching order from being set to NULL. With
                // only_null, transactions that already have a status are skipped.
                string sql = "UPDATE InvenTransactions SET order_status = (SELECT MAX(h." + status_col + ") FROM " + head_table + " h WHERE " + match + ")" +
                             " WHERE Company = @Company AND line_status = " + line_status + (only_null ? " AND order_status IS NULL" : "") +
                             " AND EXISTS (SELECT 1 FROM " + head_table + " h WHERE " + match + ")";
                // The counts add up over the three passes. A failure in a later pass throws after
                // the earlier passes have already changed rows.
                count += ExecuteForCompany(sql, company);
            }
            return count;
        }

        #endregion
    }
}
