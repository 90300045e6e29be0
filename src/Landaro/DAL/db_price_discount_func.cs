/*
 * Reads rows of the VareCustDiscount table, which pairs an item code and relation with an account
 * code and relation, and reads the debtor and product discount groups. Most methods create a
 * db_price_discount in a using block and call it. They log any exception through
 * Utilities.Log_files.Error_log_email and return an empty DataTable instead of throwing. The
 * string builders turn two DiscountCode values into one parenthesised SELECT limited to
 * Utilities.GlobalVar.ActiveId. get_discount_this_debitor and get_discount_this_item look up the
 * product and debtor, join many such SELECTs with UNION and one ORDER BY, and run the text through
 * the raw-SQL GetVareCustDiscount overload.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Landaro.DAL
{
    public class db_price_discount_func
    {
        #region VARE/KUNDE RABAT GROUP
        /// <summary>
        /// Returns what db_price_discount.GetVareCustDiscount yields for the adapter. On any
        /// exception the error is logged and the empty table created first is returned, so callers
        /// see a failure the same way as no rows.
        /// </summary>
        public static DataTable GetVareCustDiscount(SqlDataAdapter da)
        {
            // Created before the call so the method still returns a usable, empty table when the
            // call throws.
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.GetVareCustDiscount(da);
                }
                catch (Exception cyEx)
                {

                    // The second argument is a timestamp from DateTime.Now.ToString() with slashes
                    // and spaces turned into underscores and colons removed. Its exact form
                    // follows the current culture.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes the item code and relation and the account code and relation on to
        /// db_price_discount, with the same catch, log and return-empty behaviour as the overload
        /// above.
        /// </summary>
        public static DataTable GetVareCustDiscount(Utilities.DiscountCode _itemCode, int _itemRelation, Utilities.DiscountCode _custCode, int _custRelation, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.GetVareCustDiscount(_itemCode, _itemRelation, _custCode, _custRelation, da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }
        /// <summary>
        /// Hands plain ids for item, item group, customer and customer group to db_price_discount
        /// unchanged. A failure is logged and gives an empty table.
        /// </summary>
        public static DataTable GetVareCustDiscount(int _itemRelationId, int _itemGroupRelation, int _custRelationId, int _custGroupRelation, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.GetVareCustDiscount(_itemRelationId, _itemGroupRelation, _custRelationId, _custGroupRelation, da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds one SELECT on VareCustDiscount for the active company and wraps it as " (...) "
        /// so several results can be joined with UNION. An item code of Specific, Group or
        /// GroupItemDeb adds an ItemRelation filter, and item code All leaves it out. In the same
        /// way, any customer code other than All adds an AccountRelation filter. A code outside
        /// these four leaves the text empty, and the method returns " () ".
        /// </summary>
        public static string GetVareCustDiscount_str(Utilities.DiscountCode _itemCode, int _itemRelation, Utilities.DiscountCode _custCode, int _custRelation)
        {
            string _Str = "";

            try
            {
                // The enum values go into the SQL as their integer values through the (int) casts.
                switch (_itemCode)
                {
                    #region Vare
                    case Utilities.DiscountCode.Specific:
                    case Utilities.DiscountCode.Group:
                    case Utilities.DiscountCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                // Example: item Group with relation 5 and customer Specific with
                                // relation 7 give a WHERE on Company, ItemCode, ItemRelation=5,
                                // AccountCode and AccountRelation=7.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case Utilities.DiscountCode.All:
                                // With customer code All, _custRelation is not used, so every row
                                // stored with that account code matches.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    #region Vare empty
                    case Utilities.DiscountCode.All:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                // With item code All, _itemRelation is not used, and only the
                                // customer side is narrowed by relation.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case Utilities.DiscountCode.All:
                                // When both codes are All, only Company, ItemCode and AccountCode
                                // are filtered, and both relation arguments are ignored.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    default:
                        break;
                }//STOP OUTER
            }//STOP TRY
            catch (Exception cyEx)
            {

                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount_str (#db_price_discount_func)", cyEx, "");
            }


            // The leading and trailing spaces keep the fragment apart from " UNION " and from an
            // ORDER BY appended after it.
            return " (" + _Str + ") ";

        }
        #endregion

        /// <summary>
        /// Runs a ready SQL string through db_price_discount into a table of the given name. The
        /// two get_discount_this_* builders use it. Any exception is logged and an empty table
        /// comes back.
        /// </summary>
        public static DataTable GetVareCustDiscount(string sql_str, string tablename, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.GetVareCustDiscount(sql_str, tablename, da);
                }
                catch (Exception es)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_avance_func.cs GetVareCustDiscount 02 (#db_avance_func)", es, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Works like GetVareCustDiscount_str but takes no item relation. Each fragment matches
        /// every item stored under the given item code, narrowed on the customer side by
        /// _custRelation unless _custCode is All.
        /// </summary>
        public static string get_cust_discount_str(Utilities.DiscountCode _itemCode, Utilities.DiscountCode _custCode, int _custRelation)
        {
            string _Str = "";

            try
            {
                switch (_itemCode)
                {
                    #region Vare
                    case Utilities.DiscountCode.Specific:
                    case Utilities.DiscountCode.Group:
                    case Utilities.DiscountCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                // Item codes Specific, Group and GroupItemDeb all produce the same
                                // WHERE shape here, and only the ItemCode value differs.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case Utilities.DiscountCode.All:
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    #region Vare empty
                    case Utilities.DiscountCode.All:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case Utilities.DiscountCode.All:
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    default:
                        break;

                }//STOP OUTER 
            }//STOP TRY
            catch (Exception cyEx)
            {

                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount_str (#db_price_discount_func)", cyEx, "");
            }


            return " (" + _Str + ") ";

        }

        /// <summary>
        /// Collects every discount row that can apply to one debtor. It reads the debtor's id,
        /// DiscountGroupId and Gruppe. Then, for each of the four item codes, it adds one fragment
        /// per customer code, joins the fragments with UNION and sorts the result.
        /// </summary>
        public static DataTable get_discount_this_debitor(string _vareNr, string _debitorNr, SqlDataAdapter da)
        {
            string _SqlStr = "";
            DataTable cyTemp = new DataTable();
            DataTable varTemp = new DataTable();
            DataTable debTemp = new DataTable();

            // -1 marks a value that was not found. The checks below add a fragment only when a
            // value is 0 or more.
            int _vareId = -1, _debId = -1, _vareGroupeId = -1, _debGroupeId = -1, _vareGroup = -1, _debGroup = -1;

            // Only the first row of each lookup is read below. When a lookup finds no row, its ids
            // stay -1.
            varTemp = Landaro.DAL.db_products_func.get_product_by_product_no(_vareNr, true, da);
            debTemp = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debitorNr, da);

            // The Rows.Count guards stop a missing product or debtor from throwing on Rows[0].
            if (varTemp.Rows.Count != 0)
            {
                // TryParse sets the target to 0 when the text is not a number, such as the empty
                // string from DBNull. A null column therefore yields 0, which passes the >= 0
                // checks, instead of keeping -1.
                Int32.TryParse(varTemp.Rows[0]["id"].ToString(), out _vareId);
                Int32.TryParse(varTemp.Rows[0]["DiscountGroupId"].ToString(), out _vareGroupeId);
                Int32.TryParse(varTemp.Rows[0]["Gruppe"].ToString(), out _vareGroup);
            }
            if (debTemp.Rows.Count != 0)
            {
                Int32.TryParse(debTemp.Rows[0]["id"].ToString(), out _debId);
                Int32.TryParse(debTemp.Rows[0]["DiscountGroupId"].ToString(), out _debGroupeId);
                Int32.TryParse(debTemp.Rows[0]["Gruppe"].ToString(), out _debGroup);

            }

            #region build the managestr
            if (_debId >= 0)
            {
                // Example: debtor id 7, DiscountGroupId 3 and Gruppe 2 give 16 fragments, four per
                // item code. A debtor that is not found gives only the four customer-All
                // fragments.
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Specific, Utilities.DiscountCode.Specific, _debId) + " UNION ";
            }
            if (_debGroupeId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Specific, Utilities.DiscountCode.Group, _debGroupeId) + " UNION ";
            }
            if (_debGroup >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Specific, Utilities.DiscountCode.GroupItemDeb, _debGroup) + " UNION ";
            }
            // The customer-All fragment is always added. get_cust_discount_str ignores its
            // relation argument, as it does at the other customer-All calls.
            _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Specific, Utilities.DiscountCode.All, _debGroupeId) + " UNION ";

            if (_debId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Group, Utilities.DiscountCode.Specific, _debId) + " UNION ";
            }
            if (_debGroupeId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Group, Utilities.DiscountCode.Group, _debGroupeId) + " UNION ";
            }
            if (_debGroup >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Group, Utilities.DiscountCode.GroupItemDeb, _debGroup) + " UNION ";
            }
            _SqlStr += get_cust_discount_str(Utilities.DiscountCode.Group, Utilities.DiscountCode.All, _debGroupeId) + " UNION ";

            if (_debId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.GroupItemDeb, Utilities.DiscountCode.Specific, _debId) + " UNION ";
            }
            if (_debGroupeId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.GroupItemDeb, Utilities.DiscountCode.Group, _debGroupeId) + " UNION ";
            }
            if (_debGroup >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.GroupItemDeb, Utilities.DiscountCode.GroupItemDeb, _debGroup) + " UNION ";
            }
            _SqlStr += get_cust_discount_str(Utilities.DiscountCode.GroupItemDeb, Utilities.DiscountCode.All, _debGroup) + " UNION ";

            if (_debId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.All, Utilities.DiscountCode.Specific, _debId) + " UNION ";
            }
            if (_debGroupeId >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.All, Utilities.DiscountCode.Group, _debGroupeId) + " UNION ";
            }
            if (_debGroup >= 0)
            {
                _SqlStr += get_cust_discount_str(Utilities.DiscountCode.All, Utilities.DiscountCode.GroupItemDeb, _debGroup) + " UNION ";
            }
            // The last fragment has no trailing UNION, so the string ends with ") ", ready for the
            // ORDER BY.
            _SqlStr += get_cust_discount_str(Utilities.DiscountCode.All, Utilities.DiscountCode.All, _debId);

            // The unconditional customer-All fragments make the string non-empty at this point.
            // UNION returns identical rows once. The sort runs on codes and relations first, then
            // DiscType, Qty and Id.
            if (!string.IsNullOrEmpty(_SqlStr)) _SqlStr += "ORDER BY ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
            #endregion

            // Goes through the raw-SQL overload, so a failing query is logged and an empty table
            // is returned.
            cyTemp = GetVareCustDiscount(_SqlStr, "VareCustDiscount", da);

            return cyTemp;
        }

        /// <summary>
        /// Mirrors get_cust_discount_str for the item side. It filters ItemCode and, unless the
        /// item code is All, ItemRelation, but never AccountRelation. Each fragment therefore
        /// covers every account stored under the given account code.
        /// </summary>
        public static string get_item_discount_str(Utilities.DiscountCode _itemCode, int _itemRelation, Utilities.DiscountCode _custCode)
        {
            string _Str = "";

            try
            {
                switch (_itemCode)
                {
                    #region Vare
                    case Utilities.DiscountCode.Specific:
                    case Utilities.DiscountCode.Group:
                    case Utilities.DiscountCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                // The All case below builds the same text, so the customer code
                                // changes only the AccountCode value.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                                break;
                            case Utilities.DiscountCode.All:
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    #region Vare empty
                    case Utilities.DiscountCode.All:
                        switch (_custCode)
                        {
                            case Utilities.DiscountCode.Specific:
                            case Utilities.DiscountCode.Group:
                            case Utilities.DiscountCode.GroupItemDeb:
                                // Item code All ignores _itemRelation, so every row with that item
                                // code and account code in the active company matches.
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            case Utilities.DiscountCode.All:
                                _Str = "SELECT * FROM VareCustDiscount WHERE Company=" + Utilities.GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }//STOP INNER
                        break;
                    #endregion
                    default:
                        break;

                }//STOP OUTER 
            }//STOP TRY
            catch (Exception cyEx)
            {

                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs GetVareCustDiscount_str (#db_price_discount_func)", cyEx, "");
            }


            return " (" + _Str + ") ";

        }

        /// <summary>
        /// Collects every discount row that can apply to one item. For each of the product's id,
        /// DiscountGroupId and Gruppe that is found, it adds four fragments, one per customer code.
        /// It then adds four item-All fragments, joins everything with UNION and sorts.
        /// </summary>
        public static DataTable get_discount_this_item(string _vareNr, string _debitorNr, SqlDataAdapter da)
        {
            string _SqlStr = "";
            DataTable cyTemp = new DataTable();
            DataTable varTemp = new DataTable();
            DataTable debTemp = new DataTable();

            // Uses the same -1 defaults, first-row reads and TryParse-to-0 handling as
            // get_discount_this_debitor.
            int _vareId = -1, _debId = -1, _vareGroupeId = -1, _debGroupeId = -1, _vareGroup = -1, _debGroup = -1;

            varTemp = Landaro.DAL.db_products_func.get_product_by_product_no(_vareNr, true, da);
            debTemp = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debitorNr, da);

            if (varTemp.Rows.Count != 0)
            {
                Int32.TryParse(varTemp.Rows[0]["id"].ToString(), out _vareId);
                Int32.TryParse(varTemp.Rows[0]["DiscountGroupId"].ToString(), out _vareGroupeId);
                Int32.TryParse(varTemp.Rows[0]["Gruppe"].ToString(), out _vareGroup);
            }
            if (debTemp.Rows.Count != 0)
            {
                Int32.TryParse(debTemp.Rows[0]["id"].ToString(), out _debId);
                Int32.TryParse(debTemp.Rows[0]["DiscountGroupId"].ToString(), out _debGroupeId);
                Int32.TryParse(debTemp.Rows[0]["Gruppe"].ToString(), out _debGroup);

            }

            #region build the managestr
            // Example: product id 12, DiscountGroupId 4 and Gruppe 1 give 16 fragments. An unknown
            // product number leaves all three at -1, and only the four item-All fragments at the
            // end remain.
            if (_vareId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Specific, _vareId, Utilities.DiscountCode.Specific) + " UNION ";
            }
            if (_vareId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Specific, _vareId, Utilities.DiscountCode.Group) + " UNION ";
            }
            if (_vareId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Specific, _vareId, Utilities.DiscountCode.GroupItemDeb) + " UNION ";
            }
            if (_vareId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Specific, _vareId, Utilities.DiscountCode.All) + " UNION ";
            }

            if (_vareGroupeId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Group, _vareGroupeId, Utilities.DiscountCode.Specific) + " UNION ";
            }
            if (_vareGroupeId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Group, _vareGroupeId, Utilities.DiscountCode.Group) + " UNION ";
            }
            if (_vareGroupeId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Group, _vareGroupeId, Utilities.DiscountCode.GroupItemDeb) + " UNION ";
            }
            if (_vareGroupeId >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.Group, _vareGroupeId, Utilities.DiscountCode.All) + " UNION ";
            }

            if (_vareGroup >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.GroupItemDeb, _vareGroup, Utilities.DiscountCode.Specific) + " UNION ";
            }
            if (_vareGroup >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.GroupItemDeb, _vareGroup, Utilities.DiscountCode.Group) + " UNION ";
            }
            if (_vareGroup >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.GroupItemDeb, _vareGroup, Utilities.DiscountCode.GroupItemDeb) + " UNION ";
            }
            if (_vareGroup >= 0)
            {
                _SqlStr += get_item_discount_str(Utilities.DiscountCode.GroupItemDeb, _vareGroup, Utilities.DiscountCode.All) + " UNION ";
            }

            // These are always added. _vareId is passed through, but get_item_discount_str ignores
            // the relation when the item code is All, so these rows match whatever the product.
            _SqlStr += get_item_discount_str(Utilities.DiscountCode.All, _vareId, Utilities.DiscountCode.Specific) + " UNION ";
            _SqlStr += get_item_discount_str(Utilities.DiscountCode.All, _vareId, Utilities.DiscountCode.Group) + " UNION ";
            _SqlStr += get_item_discount_str(Utilities.DiscountCode.All, _vareId, Utilities.DiscountCode.GroupItemDeb) + " UNION ";
            // There is no trailing UNION, so the ORDER BY follows straight after ") ".
            _SqlStr += get_item_discount_str(Utilities.DiscountCode.All, _vareId, Utilities.DiscountCode.All);

            if (!string.IsNullOrEmpty(_SqlStr)) _SqlStr += "ORDER BY ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
            #endregion

            cyTemp = GetVareCustDiscount(_SqlStr, "VareCustDiscount", da);

            return cyTemp;
        }

        /// <summary>
        /// All debtor discount groups, with the same swallow-and-log error handling as above.
        /// </summary>
        /// <summary>
        /// The debtor discount groups of the given company, ordered by group name.
        /// </summary>
        public static DataTable get_debtor_discount_groups(SqlDataAdapter da, int company) =>
            db_sql.fill(da, "DebitorDiscountGroup", "SELECT * FROM DebitorDiscountGroup WHERE Company = @Company ORDER BY DebitorDiscountGroup", new SqlParameter("@Company", SqlDbType.Int) { Value = company });

        /// <summary>
        /// Reads all debtor discount groups through db_price_discount. An exception is logged and
        /// an empty table is returned.
        /// </summary>
        public static DataTable get_debtor_discount_groups(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.get_debtor_discount_groups(da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs get_debtor_discount_groups (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes _id on to db_price_discount.get_debtor_discount_groups, with the same logging and
        /// empty-table result on failure.
        /// </summary>
        public static DataTable get_debtor_discount_groups(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.get_debtor_discount_groups(_id, da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs get_debtor_discount_groups (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }
        /// <summary>
        /// Works like get_debtor_discount_groups but reads product discount groups, with the same
        /// error handling.
        /// </summary>
        public static DataTable get_product_discount_groups(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.get_product_discount_groups(da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs get_product_discount_groups (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Looks up product discount groups by _id, with the same catch, log and return-empty
        /// pattern.
        /// </summary>
        public static DataTable get_product_discount_groups(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_price_discount d = new db_price_discount())
            {
                try
                {
                    dt = d.get_product_discount_groups(_id, da);
                }
                catch (Exception cyEx)
                {

                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_discount_func.cs get_product_discount_groups (#db_price_discount_func)", cyEx, "");
                }
            }
            return dt;
        }

    }
}
