/*
 * Reads VareCustAvance rows and the debitor and vare avance-group tables through a short-lived
 * db_avance instance. Any exception goes to Log_files.Error_log_email, and the caller gets an
 * empty DataTable instead of the exception. Three string builders turn an item code and relation
 * plus an account code and relation into a parenthesised SELECT on VareCustAvance, scoped to
 * GlobalVar.ActiveId. get_avance_this_debitor and get_avance_this_item look up a product and a
 * debitor by number, read their id, AvanceGroupId and Gruppe columns, and join up to sixteen such
 * SELECTs with UNION plus one ORDER BY. They run that text through the string overload of
 * GetVareCustAvance.
 */
using System;
using Landaro.Utilities;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields; every member is static. Each data call creates and disposes its own
    /// db_avance, so no connection object outlives a single call here.
    /// </summary>
    public class db_avance_func
    {

        #region GetVareCustAvance = input da

        /// <summary>
        /// Hands the adapter to db_avance.GetVareCustAvance and returns its table. _dt starts as a
        /// new empty table and is only replaced if the call returns, so a thrown exception gives
        /// the caller a table with zero rows and no columns. The using block disposes db_avance on
        /// both paths.
        /// </summary>
        public static DataTable GetVareCustAvance(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetVareCustAvance(da);
                }
                catch (Exception e)
                {
                    // The log key is the current local time as text with slashes and spaces turned
                    // into underscores and colons removed. Its exact shape follows the current
                    // culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/","_").Replace(" ","_").Replace(":",""), "db_avance_func.cs GetVareCustAvance (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        #endregion GetVareCustAvance = input da

        #region GetVareCustAvance = with parameters

        // Vare
        // Debitor
        // Relationer til debitor og vare hierarki
        // Avancen for den her relation vare og debitor hierarki
        public static DataTable GetVareCustAvance(AvanceCode _itemCode, Int32 _itemRelation, AvanceCode _custCode, Int32 _custRelation, SqlDataAdapter da)
        {
            // Same wrap-and-log pattern for one item/account pair. The two codes and two relation
            // ids go unchanged to db_avance, which owns the query; on failure the result is an
            // empty table.
            DataTable _dt = new DataTable();

            using (db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetVareCustAvance(_itemCode, _itemRelation, _custCode, _custRelation, da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareCustAvance (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        #endregion GetVareCustAvance = with parameters

        #region get definition of the right execution of the avance field

        /// <summary>
        /// Builds the text only and does not run it. A relation column is matched only when its
        /// code is Specific, Group or GroupItemDeb; code All leaves that side unrestricted.
        /// Example: item Group with relation 4 and account All with relation 9 gives
        /// Company=ActiveId AND ItemCode=(int)Group AND ItemRelation=4 AND AccountCode=(int)All,
        /// and the 9 is not used.
        /// </summary>
        public static String GetVareCustAvance_sqlstr(AvanceCode _itemCode, Int32 _itemRelation, AvanceCode _custCode, Int32 _custRelation)
        {
            String _str = "";

            try
            {
                switch (_itemCode)
                {
                    case AvanceCode.Specific:
                    case AvanceCode.Group:
                    case AvanceCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // Both sides narrowed, so all four code and relation columns must
                                // match.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + ((int)_custCode) + " AND AccountRelation=" + _custRelation + "";
                                break;
                            case AvanceCode.All:
                                // The account side is All, so AccountRelation is left out and the
                                // custRelation argument has no effect.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                    case AvanceCode.All:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // The item side is All, so ItemRelation is left out and only the
                                // account relation narrows the rows.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + " AND AccountRelation=" + _custRelation + "";
                                break;
                            case AvanceCode.All:
                                // Neither relation is used; rows are picked by company and the two
                                // code values alone.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareCustAvance_sqlstr (#db_avance_func)", e, "");
            }
            // The leading space, parentheses and trailing space let callers join pieces with "
            // UNION " and append ORDER BY straight after the last piece without extra spacing.
            return " (" + _str + ") ";
        }

        #endregion get definition of the right execution of the avance field

        #region GetVareCustAvance = with string without parameters

        /// <summary>
        /// Runs caller-built SQL text through db_avance together with the table name. The text is
        /// passed as given, so the caller is responsible for its shape. The "02" in the log tag
        /// tells this overload apart from the other GetVareCustAvance entries in the log.
        /// </summary>
        public static DataTable GetVareCustAvance(String sql_str, String tablename, SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (db_avance _db_avance = new db_avance())
            {
                try
                { 
                    _dt = _db_avance.GetVareCustAvance(sql_str, tablename, da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareCustAvance 02 (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        #endregion GetVareCustAvance = with string without parameters

        #region get_cust_avance_str

        /// <summary>
        /// Account-side builder: it has no item relation parameter, so ItemRelation is never
        /// filtered and each piece covers every item relation under the given ItemCode.
        /// AccountRelation is added unless the account code is All. Example: (Specific, Group, 3)
        /// gives Company=ActiveId AND ItemCode=(int)Specific AND AccountCode=(int)Group AND
        /// AccountRelation=3.
        /// </summary>
        public static String get_cust_avance_str(AvanceCode _itemCode, AvanceCode _custCode, Int32 _custRelation)
        {
            String _str = "";

            try
            {
                switch (_itemCode)
                {
                    case AvanceCode.Specific:
                    case AvanceCode.Group:
                    case AvanceCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // The only relation filtered is the account one, because this
                                // builder takes no item relation.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + " AND AccountRelation=" + _custRelation + "";
                                break;
                            case AvanceCode.All:
                                // With account All, only the two code columns and the company
                                // filter remain.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                    case AvanceCode.All:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // The item All branch produces the same text as the branch above,
                                // because the item relation plays no part in this builder.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + " AND AccountRelation=" + _custRelation + "";
                                break;
                            case AvanceCode.All:
                                // Identical to the account-All text in the first branch; only the
                                // ItemCode value differs between the two.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Log tag names this method, so failures here can be told apart from the other
                // builders.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs get_cust_avance_str (#get_cust_avance_str)", e, "");
            }
            return " (" + _str + ") ";
        }

        #endregion get_cust_avance_str

        #region get_avance_this_debitor

        /// <summary>
        /// Gathers every VareCustAvance row that can apply to the debitor, across all four item
        /// codes. The product and debitor are looked up by number, and their first-row ids are
        /// read. For each item code, a piece is added per account level the debitor has, plus an
        /// unconditional account-All piece. The product's ids are read but do not enter the SQL
        /// text, because get_cust_avance_str takes no item relation.
        /// </summary>
        public static DataTable get_avance_this_debitor(String _vareNr, String _debitorNr, SqlDataAdapter da)
        {
            String _str = "";
            DataTable _dtTmp = new DataTable();
            DataTable _dtVare = new DataTable();
            DataTable _dtDebitor = new DataTable();
            // A value of -1 means "no row found", and the >= 0 tests below use it to leave out
            // pieces for levels the debitor lacks.
            Int32 _varekaNrId = -1;
            Int32 _debitornrid = -1;
            Int32 _avanceGroupId = -1;
            Int32 _debitorAvanceGroupId = -1;
            Int32 _varegruppeId = -1;
            Int32 _debitorgruppeId = -1;

            // Both lookups reuse the caller's adapter. Only the first row of each result is read
            // below.
            _dtVare = db_products_func.get_product_by_product_no(_vareNr, true, da);
            _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, da);

            // Int32.TryParse writes 0 when the text is not a number (a DBNull column reads as an
            // empty string), so the -1 default survives only when the lookup returned no row.
            if (_dtVare.Rows.Count != 0)
            {
                Int32.TryParse(_dtVare.Rows[0]["id"].ToString(), out _varekaNrId);
                Int32.TryParse(_dtVare.Rows[0]["AvanceGroupId"].ToString(), out _avanceGroupId);
                Int32.TryParse(_dtVare.Rows[0]["Gruppe"].ToString(), out _varegruppeId);
            }

            // Debitor id feeds the account Specific pieces, AvanceGroupId feeds the Group pieces,
            // and Gruppe feeds the GroupItemDeb pieces.
            if (_dtDebitor.Rows.Count != 0)
            {
                Int32.TryParse(_dtDebitor.Rows[0]["id"].ToString(), out _debitornrid);
                Int32.TryParse(_dtDebitor.Rows[0]["AvanceGroupId"].ToString(), out _debitorAvanceGroupId);
                Int32.TryParse(_dtDebitor.Rows[0]["Gruppe"].ToString(), out _debitorgruppeId);
            }

            #region Generate SQL string

            //Prioritets liste
            if (_debitornrid >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Specific, AvanceCode.Specific, _debitornrid) + " UNION ";
            // Each conditional piece depends only on its own id, so a debitor with a group but no
            // Gruppe still gets its Specific and Group pieces.
            if (_debitorAvanceGroupId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Specific, AvanceCode.Group, _debitorAvanceGroupId) + " UNION ";
            if (_debitorgruppeId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Specific, AvanceCode.GroupItemDeb, _debitorgruppeId) + " UNION ";
            // The account-All piece is added without a check. Its relation argument is not written
            // into the text because All skips AccountRelation.
            _str += db_avance_func.get_cust_avance_str(AvanceCode.Specific, AvanceCode.All, _debitorAvanceGroupId) + " UNION ";

            // The item Group block repeats the same four account pieces; since item relations are
            // ignored, only the ItemCode value differs from the block above.
            if (_debitornrid >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Group, AvanceCode.Specific, _debitornrid) + " UNION ";
            if (_debitorAvanceGroupId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Group, AvanceCode.Group, _debitorAvanceGroupId) + " UNION ";
            if (_debitorgruppeId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.Group, AvanceCode.GroupItemDeb, _debitorgruppeId) + " UNION ";
            // Same unconditional account-All piece, now for item code Group.
            _str += db_avance_func.get_cust_avance_str(AvanceCode.Group, AvanceCode.All, _debitorAvanceGroupId) + " UNION ";

            if (_debitornrid >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.GroupItemDeb, AvanceCode.Specific, _debitornrid) + " UNION ";
            if (_debitorAvanceGroupId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.GroupItemDeb, AvanceCode.Group, _debitorAvanceGroupId) + " UNION ";
            if (_debitorgruppeId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.GroupItemDeb, AvanceCode.GroupItemDeb, _debitorgruppeId) + " UNION ";
            // The relation passed here is also unused, for the same reason as the other
            // account-All pieces.
            _str += db_avance_func.get_cust_avance_str(AvanceCode.GroupItemDeb, AvanceCode.All, _debitorgruppeId) + " UNION ";

            // The item All block covers rows that apply to every item for this debitor's levels.
            if (_debitornrid >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.All, AvanceCode.Specific, _debitornrid) + " UNION ";
            if (_debitorAvanceGroupId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.All, AvanceCode.Group, _debitorAvanceGroupId) + " UNION ";
            if (_debitorgruppeId >= 0) _str += db_avance_func.get_cust_avance_str(AvanceCode.All, AvanceCode.GroupItemDeb, _debitorgruppeId) + " UNION ";
            // The last piece has no trailing UNION, so the string ends in ") " and the ORDER BY
            // below can follow directly.
            _str += db_avance_func.get_cust_avance_str(AvanceCode.All, AvanceCode.All, _debitornrid);

            // at the end needed for sort
            if (!String.IsNullOrEmpty(_str)) _str += "ORDER BY ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, AvanceType ASC, Qty ASC, Id ASC";

            #endregion Generate SQL string

            // Example: a debitor row with id 12, AvanceGroupId 3 and Gruppe 5 gives 16 pieces
            // joined by 15 UNIONs. With no debitor row, only the four account-All pieces remain,
            // with 3 UNIONs. UNION drops identical rows matched by more than one piece, and the
            // ORDER BY sorts the combined set, so the order of pieces above does not set the row
            // order.
            _dtTmp = GetVareCustAvance(_str, "VareCustAvance", da);

            return _dtTmp;
        }

        #endregion get_avance_this_debitor

        #region get_item_avance_str

        /// <summary>
        /// Item-side builder: ItemRelation is added unless the item code is All. AccountRelation is
        /// never filtered, so the account code only sets the AccountCode value. Example: (Group, 2,
        /// Specific) gives Company=ActiveId AND ItemCode=(int)Group AND ItemRelation=2 AND
        /// AccountCode=(int)Specific, for any account relation.
        /// </summary>
        public static String get_item_avance_str(AvanceCode _itemCode, Int32 _itemRelation, AvanceCode _custCode)
        {
            String _str = "";
            
            try
            {
                switch (_itemCode)
                {
                    case AvanceCode.Specific:
                    case AvanceCode.Group:
                    case AvanceCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // The non-All account branch matches every AccountRelation under
                                // that AccountCode, because no account relation is taken.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                            case AvanceCode.All:
                                // Same text as the branch above; the two account branches differ
                                // only in the AccountCode value they write.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                    case AvanceCode.All:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group:
                            case AvanceCode.GroupItemDeb:
                                // With item All, both the item relation and the account relation
                                // drop out, leaving company and the two codes.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                            case AvanceCode.All:
                                // Same text as the branch above, apart from the AccountCode value.
                                _str = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + ((int)_itemCode) + " AND AccountCode=" + ((int)_custCode) + "";
                                break;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures here are logged under this method's name, and the empty piece is still
                // wrapped and returned.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs get_item_avance_str (#db_avance_func)", e, "");
            }
            // Wrapped the same way as the other builders, so pieces from either side can be joined
            // with UNION.
            return " (" + _str + ") ";
        }

        #endregion get_item_avance_str

        #region get_avance_this_item

        /// <summary>
        /// Mirror of get_avance_this_debitor from the item side. The product's id feeds the item
        /// Specific pieces, AvanceGroupId feeds Group and Gruppe feeds GroupItemDeb. Each present
        /// level adds four pieces, one per account code, and the four item-All pieces are always
        /// added. The debitor is looked up and parsed too, but its ids do not enter the text,
        /// because get_item_avance_str takes no account relation.
        /// </summary>
        public static DataTable get_avance_this_item(String _vareNr, String _debitorNr, SqlDataAdapter da)
        {
            String _str = "";
            DataTable _dtTmp = new DataTable();
            DataTable _dtVare = new DataTable();
            DataTable _dtDebitor = new DataTable();
            // Sentinels as in the debitor version: -1 survives only if the lookup returns no row,
            // since TryParse writes 0 on a failed parse.
            Int32 _varekaNrId = -1;
            Int32 _debitornrid = -1;
            Int32 _avanceGroupId = -1;
            Int32 _debitorAvanceGroupId = -1;
            Int32 _varegruppeId = -1;
            Int32 _debitorgruppeId = -1;

            _dtVare = db_products_func.get_product_by_product_no(_vareNr, true, da);
            _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, da);

            // The first product row supplies the three item relations used to decide which item
            // blocks are added.
            if (_dtVare.Rows.Count != 0)
            {
                Int32.TryParse(_dtVare.Rows[0]["id"].ToString(), out _varekaNrId);
                Int32.TryParse(_dtVare.Rows[0]["AvanceGroupId"].ToString(), out _avanceGroupId);
                Int32.TryParse(_dtVare.Rows[0]["Gruppe"].ToString(), out _varegruppeId);
            }

            if (_dtDebitor.Rows.Count != 0)
            {
                Int32.TryParse(_dtDebitor.Rows[0]["id"].ToString(), out _debitornrid);
                Int32.TryParse(_dtDebitor.Rows[0]["AvanceGroupId"].ToString(), out _debitorAvanceGroupId);
                Int32.TryParse(_dtDebitor.Rows[0]["Gruppe"].ToString(), out _debitorgruppeId);

            }

            #region Generate SQL string

            // rækkefælgen er vigtigt
            // 0  --> Specific
            // 1  --> Debitor Group
            // 2  --> Hierarki
            // 3  --> Global Hierarki


            
            // Vare Enkelt
            // debitor enkelt
            if (_varekaNrId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Specific, _varekaNrId, AvanceCode.Specific) + " UNION ";
            // Debitor Gruppe
            if (_varekaNrId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Specific, _varekaNrId, AvanceCode.Group) + " UNION ";
            // Debitor Hierarki
            if (_varekaNrId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Specific, _varekaNrId, AvanceCode.GroupItemDeb) + " UNION ";
            // Global Hierarki
            if (_varekaNrId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Specific, _varekaNrId, AvanceCode.All) + " UNION ";

            // Varegruppe
            // debitor enkelt
            if (_avanceGroupId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Group, _avanceGroupId, AvanceCode.Specific) + " UNION ";
            // Debitor Gruppe
            if (_avanceGroupId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Group, _avanceGroupId, AvanceCode.Group) + " UNION ";
            // Debitor Hierarki
            if (_avanceGroupId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Group, _avanceGroupId, AvanceCode.GroupItemDeb) + " UNION ";
            // Global Hierarki
            if (_avanceGroupId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.Group, _avanceGroupId, AvanceCode.All) + " UNION ";

            // Varegruppe Hierarki
            // debitor enkelt
            if (_varegruppeId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.GroupItemDeb, _varegruppeId, AvanceCode.Specific) + " UNION ";
            // Debitor Gruppe
            if (_varegruppeId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.GroupItemDeb, _varegruppeId, AvanceCode.Group) + " UNION ";
            // Debitor Hierarki
            if (_varegruppeId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.GroupItemDeb, _varegruppeId, AvanceCode.GroupItemDeb) + " UNION ";
            // Global Hierarki
            if (_varegruppeId >= 0) _str += db_avance_func.get_item_avance_str(AvanceCode.GroupItemDeb, _varegruppeId, AvanceCode.All) + " UNION ";

            // Vare Hierarki
            _str += db_avance_func.get_item_avance_str(AvanceCode.All, _varekaNrId, AvanceCode.Specific) + " UNION ";
            // Debitor Gruppe
            _str += db_avance_func.get_item_avance_str(AvanceCode.All, _varekaNrId, AvanceCode.Group) + " UNION ";
            // Debitor Hierarki
            _str += db_avance_func.get_item_avance_str(AvanceCode.All, _varekaNrId, AvanceCode.GroupItemDeb) + " UNION ";
            // Global Hierarki
            _str += db_avance_func.get_item_avance_str(AvanceCode.All, _varekaNrId, AvanceCode.All);

            // at the end needed for sort
            if (!String.IsNullOrEmpty(_str)) _str += "ORDER BY ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, AvanceType ASC, Qty ASC, Id ASC";

            #endregion Generate SQL string

            // Example: a product row with id 40, AvanceGroupId 2 and Gruppe 6 gives 16 pieces.
            // Among them, the Group/Specific piece matches ItemRelation=2 with
            // AccountCode=(int)Specific for any account relation. With no product row, only the
            // four item-All pieces remain. The trailing ORDER BY sorts the union as a whole.
            _dtTmp = GetVareCustAvance(_str, "VareCustAvance", da);

            return _dtTmp;
        }

        #endregion get_avance_this_item

        #region GetDebitorAvanceGroup

        /// <summary>
        /// Same wrap-and-log pattern over db_avance.GetDebitorAvanceGroup; an empty table means
        /// either no rows or a logged failure.
        /// </summary>
        public static DataTable GetDebitorAvanceGroup(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetDebitorAvanceGroup(da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetDebitorAvanceGroup (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        /// <summary>
        /// By-id overload: the id goes unchanged to db_avance. The return behaves like the overload
        /// above, so an empty table cannot tell a missing id apart from a logged failure.
        /// </summary>
        public static DataTable GetDebitorAvanceGroup(Int32 _id, SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using (db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetDebitorAvanceGroup(_id, da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetDebitorAvanceGroup (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        #endregion GetDebitorAvanceGroup

        #region GetVareAvanceGroup

        /// <summary>
        /// Same pattern for db_avance.GetVareAvanceGroup, with db_avance disposed after each call.
        /// </summary>
        public static DataTable GetVareAvanceGroup(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using(db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetVareAvanceGroup(da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareAvanceGroup (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        /// <summary>
        /// By-id overload for the vare groups; on an exception it logs and returns the empty
        /// starting table.
        /// </summary>
        public static DataTable GetVareAvanceGroup(Int32 _id, SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();
            using(db_avance _db_avance = new db_avance())
            {
                try
                {
                    _dt = _db_avance.GetVareAvanceGroup(_id, da);
                }
                catch (Exception e)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareAvanceGroup (#db_avance_func)", e, "");
                }
            }
            return _dt;
        }

        #endregion GetVareAvanceGroup
    }
}
