/*
 * Wraps number-series and identifier lookups, item price lookup, line-table schemas and the
 * copying of lines into a task voucher, all scoped to the company in GlobalVar.ActiveId. The
 * number-series and identifier methods each open a DBNummerSerie in a using block, so the
 * data-access object is disposed as soon as the value comes back. The GetPrisVare overloads form a
 * chain: item number, then item table, then price group or standard price. The two Create methods
 * only build empty DataTable schemas. MoveToFinishToProject reads the voucher's existing type 7
 * lines, appends description lines and then the given lines with running line numbers, and inserts
 * each row on its own through DbFunctionsAll.DoInsert.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using System.Data;
using GlobalCacheAll;
using Infragistics.Win.Misc;
using ToolLib;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        #region transaktionsakt
        /// <summary>
        /// Returns the next transaction number from DBNummerSerie; each call creates and disposes
        /// its own DBNummerSerie, so nothing is cached between calls.
        /// </summary>
        public static long Get_Next_TransAkt()
        {
            long _TransAkt = 0;
            using (DBNummerSerie _dtbfkall = new DBNummerSerie())
            {
                _TransAkt = _dtbfkall.Get_Next_TransAkt();
            }
            return _TransAkt;
        }
        #endregion
        #region Gets Next Identification Id
        /// <summary>
        /// Same pattern as Get_Next_TransAkt, but returns the next identification id; the value is
        /// whatever DBNummerSerie hands out, and the method adds no checks of its own.
        /// </summary>
        public static long Get_Next_identification_id()
        {
            long _identification_id = 0;
            using (DBNummerSerie _dtbfkall = new DBNummerSerie())
            {
                _identification_id = _dtbfkall.Get_Next_identification_id();
            }
            return _identification_id;
        }
        #endregion
        /// <summary>
        /// Returns the next number of the series named by _bilagName within _modul, always for the
        /// active company, because GlobalVar.ActiveId is passed as the first argument instead of
        /// being taken from the caller.
        /// </summary>
        public static int NummerSerie_Next_No(string _bilagName, string _modul)
        {
            int _returnBilagNo = 0;
            using (DBNummerSerie _dtbfuncall = new DBNummerSerie())
            {
                _returnBilagNo = _dtbfuncall.NummerSerie_Next_No(GlobalVar.ActiveId, _bilagName, _modul);
            }
            return _returnBilagNo;
        }
        /// <summary>
        /// Unlike the other series methods, this one does not open a DBNummerSerie in a using
        /// block; it calls db_no_serie_func directly with the active company, the series name and
        /// the module.
        /// </summary>
        public static int NummerSerie_Next_No_TA(string _bilagName, string _modul)
        {
            int _returnBilagNo = 0;
            _returnBilagNo = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, _bilagName, _modul);
            return _returnBilagNo;
        }
        /// <summary>
        /// Passes the caller's number _thisNo to the data layer together with the active company,
        /// the series and the module, and returns the data layer's int result unchanged.
        /// </summary>
        public static int NummerSerie_NotUsed_No(string _bilagName, string _modul, int _thisNo)
        {
            int _returnValue = 0;
            using (DBNummerSerie _dtbfuncall = new DBNummerSerie())
            {
                _returnValue = _dtbfuncall.NummerSerie_NotUsed_No(GlobalVar.ActiveId, _bilagName, _modul, _thisNo);
            }
            return _returnValue;
        }
        /// <summary>
        /// Instance method, unlike most of the series methods, so a GlobalFunctions object is
        /// needed; returns the table DBNummerSerie gives for the series and module in the active
        /// company.
        /// </summary>
        public DataTable GetCurrentNummerSerie(string _bilagName, string _modul)
        {
            DataTable _returnDt = new DataTable();
            using (DBNummerSerie _dtbfuncall = new DBNummerSerie())
            {
                _returnDt = _dtbfuncall.GetCurrentNummerSerie(GlobalVar.ActiveId, _bilagName, _modul);
            }
            return _returnDt;
        }
        /// <summary>
        /// Instance method that sends _bilagNo for the named series in the active company to the
        /// data layer and returns its int result; note the argument order here is name, number,
        /// module, while the data-layer call takes company first.
        /// </summary>
        public int NummerSerie_Upd(string _bilagName, int _bilagNo, string _modul)
        {
            int _returnUpd = 0;
            using (DBNummerSerie _dtbfuncall = new DBNummerSerie())
            {
                _returnUpd = _dtbfuncall.NummerSerie_Upd (GlobalVar.ActiveId, _bilagName, _bilagNo, _modul);
            }
            return _returnUpd;
        }
        /// <summary>
        /// Returns every number series of one module for the active company; the data-layer method
        /// called is GetNummerSerieByModul, not a by-module variant of GetCurrentNummerSerie.
        /// </summary>
        public static DataTable  GetAllNummerSerieByModule(string _modul)
        {
            DataTable _returnDt = new DataTable();
            using (DBNummerSerie _dtbfuncall = new DBNummerSerie())
            {
                _returnDt = _dtbfuncall.GetNummerSerieByModul(GlobalVar.ActiveId, _modul);
            }
            return _returnDt;
        }
        /// <summary>
        /// Convenience overload that passes an empty VAT percent, so the inclusive-VAT reduction
        /// further down is skipped and a VAT-inclusive group price is returned as stored.
        /// </summary>
        public decimal GetPrisVare(string _vareNr, string _prisKode) { return GetPrisVare(_vareNr, _prisKode, ""); }
        /// <summary>
        /// An empty item number returns 0 without any database call; otherwise the item is fetched
        /// by number and the table overload does the pricing.
        /// </summary>
        public decimal GetPrisVare(string _vareNr, string _prisKode, string _momsProcent)
        {
            if (_vareNr != "")
            {
                DataTable _dtVaren = new DataTable();
                _dtVaren = DBVareFunc.GetVareByVareNr(_vareNr);
                return GetPrisVare(_dtVaren, _prisKode, _momsProcent);
            }
            return 0;
        }
        /// <summary>
        /// Uses the first item row only. With an empty price code, or a price code that has no
        /// price row for this item and company, the result is StdSalg. With a matching price row,
        /// the result is VarePris, reduced by VAT when that price code is marked InklMoms and a VAT
        /// percent is given.
        /// </summary>
        public decimal GetPrisVare(DataTable _dtVaren, string _prisKode, string _momsProcent) //henter varepris fra prisgruppen hvis den bruges, ellers standard salgspris.
        {
            decimal _returnPris = 0.00M;
            try
            {
                // An empty item table leaves the price at 0, so an unknown item number prices as
                // zero rather than raising.
                if (_dtVaren.Rows.Count != 0)
                {
                    DataTable dtOCC = new DataTable();
                    DataTable DtOPK = new DataTable();
                    if (_prisKode != "")
                    {
                        // The item number and company for both lookups come from the item row
                        // itself, not from GlobalVar.ActiveId, so the price group is read for the
                        // company the item belongs to.
                        dtOCC = DBPrisKodeFunc.GetVareSalgPris(_dtVaren.Rows[0]["VareNr"].ToString(), _prisKode, (int)_dtVaren.Rows[0]["Company"]);
                        // Loads all price codes of the company so the InklMoms flag of the
                        // requested code can be found in the loop below.
                        DtOPK = DBPrisKodeFunc.GetAllVareSalgPrisKode((int)_dtVaren.Rows[0]["Company"]);
                        if (dtOCC.Rows.Count > 0)
                        {
                            // The direct cast requires VarePris to be stored as decimal; any other
                            // type throws and lands in the outer catch, which logs and returns the
                            // value set so far.
                            _returnPris = (decimal)dtOCC.Rows[0]["VarePris"];
                            if (DtOPK.Rows.Count > 0)
                            {
                                foreach (DataRow _r in DtOPK.Rows)
                                {
                                    // Only the row whose PrisKode equals the requested code
                                    // matters; for a code that is not InklMoms the loop simply
                                    // runs on without changing the price.
                                    if (_r["PrisKode"].ToString() == _prisKode)
                                    {
                                        if ((bool)_r["InklMoms"])
                                        {
                                            try
                                            {
                                                // With an empty VAT percent the VAT-inclusive price
                                                // is returned unchanged.
                                                if (_momsProcent != "")
                                                {
                                                    // Turns a percentage into a divisor: for "25", (25 +
                                                    // 100) / 100 = 1.25, so a stored price of 125.00
                                                    // becomes 125.00 / 1.25 = 100.00.
                                                    decimal _prct = ((Convert.ToDecimal(_momsProcent) + 100) / 100);
                                                    _returnPris = _returnPris / _prct;
                                                }
                                            }
                                            catch { }
                                            // Stops after the first matching InklMoms code. A VAT
                                            // percent that Convert.ToDecimal cannot parse is
                                            // swallowed by the empty catch just before, so the
                                            // gross price is kept.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A price code with no price row for this item falls back to the
                            // item's standard sales price.
                            _returnPris = (decimal)_dtVaren.Rows[0]["StdSalg"];
                        }
                    }
                    else
                    {
                        _returnPris = (decimal)_dtVaren.Rows[0]["StdSalg"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text with slashes and spaces turned
                // into underscores and colons removed; the price returned after this is whatever
                // had been set before the exception, often 0.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs GetPrisVare (#_returnPris)", ex, "");
            }
            return _returnPris;
        }
        #region GetFakturaLinier
        /// <summary>
        /// Builds an empty "FakLines" table for invoice lines. Most columns are non-nullable with a
        /// default of "" or 0, so a NewRow can be added after setting only the fields a caller
        /// knows. art_id, employee_id, lineDate, location_id and time_entry_id default to DBNull.
        /// </summary>
        public DataTable CreateFakturaLineDataTable()
        {
            DataTable dtb = new DataTable();
            try
            {
                // Clearing a newly created table removes no rows; the schema comes only from the
                // columns added below.
                dtb.Clear();
                dtb.TableName = "FakLines";
                DataColumn _dc = new DataColumn("VareNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("LineType");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Tekst");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Antal");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Pris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                // The price in the order's currency, the discount kind (0 a percentage) and the order handling
                // (0 in the order) of a line, which the work order booking writes and the invoice lines read.
                _dc = new DataColumn("PrisRV");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("line_disc_type_more");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("order_editing_type");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("RabatPct");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("avance");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("list_price");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("art_id");
                _dc.DataType = typeof(int);
                // Nullable with DBNull as default, so a line with no item id can be added without
                // setting it.
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("EkspNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = true;
                // EkspNr and KreBilagsNr accept DBNull, but a new row starts with "" unless the
                // caller sets DBNull.
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KreBilagsNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("employee_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("lineDate");
                _dc.DataType = typeof(DateTime);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KostPris");
                _dc.DataType = typeof(decimal);
                // KostPris is nullable in this schema yet defaults to 0, so only an explicit
                // DBNull leaves it empty.
                _dc.AllowDBNull = true;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("note");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("came_from");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("location_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("time_entry_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Dim");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
            }
            catch
            {
                // The fallback schema has no PrisRV, line_disc_type_more or order_editing_type
                // columns and makes KostPris non-nullable, so code that reads those three columns
                // depends on the try block completing.
                dtb.Clear();
                dtb.TableName = "FakLines";
                DataColumn _dc = new DataColumn("VareNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("LineType");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Tekst");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Antal");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Pris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("RabatPct");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("avance");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("list_price");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("art_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("EkspNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KreBilagsNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("employee_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("lineDate");
                _dc.DataType = typeof(DateTime);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KostPris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("note");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("came_from");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("location_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("time_entry_id");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = true;
                _dc.DefaultValue = System.DBNull.Value;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Dim");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
            }
            return dtb;
        }
        /// <summary>
        /// Builds the task-line table, also named "FakLines". Apart from KostPris and Dim, no
        /// column has a default, so VareNr, LineType, Tekst, Antal, Pris, RabatPct and LineDate
        /// must be set before Rows.Add, or the non-null rule throws.
        /// </summary>
        public DataTable CreateOpgaveLineDataTable()
        {
            DataTable dtb = new DataTable();
            try
            {
                dtb.Clear();
                dtb.TableName = "FakLines";
                DataColumn _dc = new DataColumn("VareNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("LineType");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Tekst");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Antal");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Pris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("RabatPct");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                // Spelled LineDate and, below, Avance, where the invoice schema uses lineDate and
                // avance; DataColumnCollection name lookups ignore case when only one column
                // matches, so the same code can read both tables.
                _dc = new DataColumn("LineDate");
                _dc.DataType = typeof(DateTime);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                // note, came_from, Avance and list_price may stay DBNull here, unlike the invoice
                // schema, where note and came_from default to "".
                _dc = new DataColumn("note");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("came_from");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Avance");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("list_price");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KostPris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Dim");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
            }
            catch
            {
                // Same column set as the try block; unlike the invoice method, the fallback here
                // does not narrow the schema.
                dtb.Clear();
                dtb.TableName = "FakLines";
                DataColumn _dc = new DataColumn("VareNr");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("LineType");
                _dc.DataType = typeof(int);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Tekst");
                _dc.DataType = typeof(String);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Antal");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Pris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("RabatPct");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("LineDate");
                _dc.DataType = typeof(DateTime);
                _dc.AllowDBNull = false;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("note");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("came_from");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Avance");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("list_price");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = true;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("KostPris");
                _dc.DataType = typeof(decimal);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = 0.00M;
                dtb.Columns.Add(_dc);
                _dc = new DataColumn("Dim");
                _dc.DataType = typeof(string);
                _dc.AllowDBNull = false;
                _dc.DefaultValue = "";
                dtb.Columns.Add(_dc);
            }
            return dtb;
        }
        #endregion
        /// <summary>
        /// Writes task voucher lines of voucher type 7 for _bilagsnr. First, if requested, the
        /// Normal rows of _dtBeskrivelse become text-only lines; then every row of _TmpFaklin is
        /// copied. Each new row is added to the table read from the database and inserted on its
        /// own. The method returns true whenever it completes; exceptions are not caught.
        /// </summary>
        public bool MoveToFinishToProject(DataTable _TmpFaklin, int _bilagsnr, DataTable _dtBeskrivelse, bool _udskrivBeskrivelse)
        {
            int X;
            int Ktype = 7; // 7 Opgavefødsel
            string varenr = "";
            string Tekst = "";
            decimal Antal = 0.00M, pris = 0.00M, vrpct = 0.00M;
            FakturaLineTypes _lineType;
            DataTable _dt_projbilag = new DataTable();
            // Loads the lines already stored for this voucher; the new rows are added to this
            // table, so they share its column set.
            _dt_projbilag = DBProjbilagFunc.GetAllProjbilagLinierByType(Ktype, _bilagsnr);
            int vregstrlinnr = 0;
            if (_dt_projbilag.Rows.Count > 0)
            {
                int temp = 0;
                // Continues the numbering after the last row returned: a last LinieNr of 4 gives
                // 5. An unparsable LinieNr leaves temp at 0, so numbering restarts at 1; a voucher
                // with no lines starts at 0.
                int.TryParse(_dt_projbilag.Rows[_dt_projbilag.Rows.Count - 1]["LinieNr"].ToString(), out temp);
                vregstrlinnr = temp + 1;
            }
            else
            {
                vregstrlinnr = 0;
            }
            // The single & evaluates both sides, so _dtBeskrivelse is read even when
            // _udskrivBeskrivelse is false and must therefore not be null.
            if (_dtBeskrivelse.Rows.Count > 0 & _udskrivBeskrivelse)
            {
                int _lastBeskrivelsesLine = 0;
                foreach (DataRow _r in _dtBeskrivelse.Rows)
                {
                    // No try block: LineType must parse as int, and Antal, Pris and RabatPct must
                    // convert to decimal, or the exception leaves the method after any rows
                    // already inserted.
                    _lineType = (FakturaLineTypes)int.Parse(_r["LineType"].ToString());
                    varenr = _r["VareNr"].ToString();
                    Tekst = _r["Tekst"].ToString();
                    Antal = Convert.ToDecimal(_r["Antal"].ToString());
                    pris = Convert.ToDecimal(_r["Pris"].ToString());
                    vrpct = Convert.ToDecimal(_r["RabatPct"].ToString());

                    // Only Normal description rows produce a line; rows of any other type are read
                    // and then skipped.
                    switch (_lineType)
                    {
                        case FakturaLineTypes.Normal:
                            // A description line keeps only the text in Betegnelse. It has no
                            // item, quantity 1, price and total 0, delivered quantity 1,
                            // TransaktionsArt "F" and today's date as delivery date.
                            DataRow _dr = _dt_projbilag.NewRow();
                            _dr["Company"] = GlobalVar.ActiveId;
                            _dr["BilagsType"] = Ktype;
                            _dr["BilagsNr"] = _bilagsnr;
                            _dr["LinieNr"] = vregstrlinnr;
                            _dr["LinieType"] = 0;
                            _dr["art_id"] = System.DBNull.Value;
                            _dr["VareNr"] = "";
                            _dr["Betegnelse"] = Tekst;
                            _dr["Antal"] = 1.00M;
                            _dr["Pris"] = 0.00M;
                            _dr["Enhed"] = "";
                            _dr["RabatPct"] = 0.00M;
                            _dr["Ialt"] = 0.00M;
                            _dr["VareMomsKode"] = System.DBNull.Value;
                            _dr["VareGruppe"] = System.DBNull.Value;
                            _dr["VareKøbsPris"] = 0.00M;
                            _dr["VareSalgsFinansNr"] = System.DBNull.Value;
                            _dr["VareForbrugFinansNr"] = System.DBNull.Value;
                            _dr["LagerFinansNr"] = System.DBNull.Value;
                            _dr["LeveringsDato"] = DateTime.Now.Date;
                            _dr["VægtPrEnhed"] = 0.00M;
                            _dr["LagerKode"] = System.DBNull.Value;
                            _dr["Lokation"] = System.DBNull.Value;
                            _dr["IntrastatLøbeNr"] = 0.00M;
                            _dr["TransaktionsArt"] = "F";
                            _dr["TransportMåde"] = System.DBNull.Value;
                            _dr["Lager"] = "";
                            _dr["BatchNr"] = 0;
                            _dr["SnBnKode"] = 0;
                            _dr["MomsPct"] = System.DBNull.Value;
                            _dr["Moms"] = System.DBNull.Value;
                            _dr["AfgiftPrEnhed"] = 0.00M;
                            _dr["EkspNr"] = "";
                            _dr["StrTab"] = 0;
                            _dr["StrKod"] = 0;
                            _dr["Varetype"] = 0;
                            _dr["HovedVareNr"] = "";
                            _dr["OrdreAntal"] = 0.00M;
                            _dr["LevAntal"] = 1.00M;
                            _dr["RestAntal"] = 0.00M;
                            _dr["InColli"] = System.DBNull.Value;
                            _dt_projbilag.Rows.Add(_dr);
                            // AcceptChanges right after Add marks the row Unchanged in the local
                            // table; the database write is the DoInsert call below.
                            _dt_projbilag.AcceptChanges();
                            _lastBeskrivelsesLine = _dt_projbilag.Rows.IndexOf(_dr);
                            // Advances the number only for rows actually added, so the numbers
                            // stay consecutive even when non-Normal rows are skipped.
                            vregstrlinnr++;
                            break;
                    }
                    if (_lineType == FakturaLineTypes.Normal && _dt_projbilag.Rows.Count > 0)
                    {
                        // Rows.Add appends, so Rows.Count - 1 is the row just built, and each
                        // description line goes to DoInsert on its own.
                        int _insNr = DbFunctionsAll.DoInsert(_dt_projbilag, _dt_projbilag.Rows.Count - 1, 1, true);
                    }
                }
            }
            // Reloads the voucher lines so numbering continues after what was just stored: with
            // existing lines up to 4 and two description lines written as 5 and 6, the copied
            // lines start at 7.
            _dt_projbilag = DBProjbilagFunc.GetAllProjbilagLinierByType(Ktype, _bilagsnr);
            vregstrlinnr = 0;
            if (_dt_projbilag.Rows.Count > 0)
            {
                int _temp = 0;
                int.TryParse(_dt_projbilag.Rows[_dt_projbilag.Rows.Count - 1]["LinieNr"].ToString(), out _temp);
                vregstrlinnr = _temp + 1;
            }
            else
            {
                vregstrlinnr = 0;
            }
            // _TmpFaklin must have the project-line columns read below (LinieType, Betegnelse,
            // Enhed, Ialt and the rest), not the FakLines column set; naming a column that is
            // absent throws ArgumentException.
            for (int i = 0; i < _TmpFaklin.Rows.Count; i++)
            {
                DataRow _dr = _dt_projbilag.NewRow();
                _dr["Company"] = GlobalVar.ActiveId;
                // Written as the literal 7, the same voucher type that Ktype holds for the
                // lookups.
                _dr["BilagsType"] = 7; //Opgavefødsel
                _dr["BilagsNr"] = _bilagsnr;
                _dr["LinieNr"] = vregstrlinnr;
                _dr["LinieType"] = _TmpFaklin.Rows[i]["LinieType"];
                _dr["art_id"] = _TmpFaklin.Rows[i]["art_id"];
                _dr["VareNr"] = _TmpFaklin.Rows[i]["VareNr"];
                _dr["Betegnelse"] = _TmpFaklin.Rows[i]["Betegnelse"];
                _dr["RabatPct"] = _TmpFaklin.Rows[i]["RabatPct"];
                _dr["Enhed"] = _TmpFaklin.Rows[i]["Enhed"];
                _dr["Antal"] = _TmpFaklin.Rows[i]["Antal"];
                // The delivered quantity is set equal to the quantity, while OrdreAntal and
                // RestAntal are set to 0 below, so every copied line counts as fully delivered.
                _dr["LevAntal"] = _TmpFaklin.Rows[i]["Antal"];
                _dr["Ialt"] = _TmpFaklin.Rows[i]["Ialt"];
                _dr["VareMomsKode"] = _TmpFaklin.Rows[i]["VareMomsKode"];
                _dr["VareGruppe"] = _TmpFaklin.Rows[i]["VareGruppe"];
                _dr["VareKøbsPris"] = _TmpFaklin.Rows[i]["VareKøbsPris"];
                _dr["VareSalgsFinansNr"] = _TmpFaklin.Rows[i]["VareSalgsFinansNr"];
                _dr["VareForbrugFinansNr"] = _TmpFaklin.Rows[i]["VareForbrugFinansNr"];
                _dr["LagerFinansNr"] = _TmpFaklin.Rows[i]["LagerFinansNr"];
                _dr["LeveringsDato"] = _TmpFaklin.Rows[i]["LeveringsDato"];
                _dr["VægtPrEnhed"] = _TmpFaklin.Rows[i]["VægtPrEnhed"];
                _dr["LagerKode"] = _TmpFaklin.Rows[i]["LagerKode"];
                _dr["Lokation"] = _TmpFaklin.Rows[i]["Lokation"];
                _dr["TransaktionsArt"] = _TmpFaklin.Rows[i]["TransaktionsArt"];
                _dr["TransportMåde"] = _TmpFaklin.Rows[i]["TransPortMåde"];
                _dr["Lager"] = _TmpFaklin.Rows[i]["Lager"];
                _dr["BatchNr"] = _TmpFaklin.Rows[i]["BatchNr"];
                _dr["SnBnKode"] = _TmpFaklin.Rows[i]["SnBnKode"];
                _dr["IntrastatLøbeNr"] = _TmpFaklin.Rows[i]["IntrastatLøbeNr"];
                _dr["Pris"] = _TmpFaklin.Rows[i]["Pris"];
                _dr["MomsPct"] = _TmpFaklin.Rows[i]["MomsPct"];
                _dr["Moms"] = _TmpFaklin.Rows[i]["Moms"];
                _dr["AfgiftPrEnhed"] = _TmpFaklin.Rows[i]["AfgiftPrEnhed"];
                _dr["EkspNr"] = _TmpFaklin.Rows[i]["EkspNr"];
                _dr["StrTab"] = _TmpFaklin.Rows[i]["StrTab"];
                _dr["StrKod"] = _TmpFaklin.Rows[i]["StrKod"];
                _dr["Varetype"] = _TmpFaklin.Rows[i]["Varetype"];
                _dr["HovedVareNr"] = _TmpFaklin.Rows[i]["HovedVareNr"];
                _dr["OrdreAntal"] = 0.00M;
                _dr["RestAntal"] = 0.00M;
                // InColli is always set to DBNull rather than copied from the source row.
                _dr["InColli"] = System.DBNull.Value;
                _dt_projbilag.Rows.Add(_dr);
                _dt_projbilag.AcceptChanges();
                int _lastRow = _dt_projbilag.Rows.IndexOf(_dr);
                // As in the description loop, the row just appended is inserted by its index, one
                // DoInsert call per source row, so an exception on a later row leaves the earlier
                // rows stored.
                X = DbFunctionsAll.DoInsert(_dt_projbilag, _dt_projbilag.Rows.Count - 1, 1, true);
                // Line numbers stay consecutive with the description lines, since both loops
                // number from the same stored sequence.
                vregstrlinnr++;
            }
            return true;
        }
    }
}
