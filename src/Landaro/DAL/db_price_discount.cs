/*
 * Reads discount rules and discount groups for the active company through a caller-supplied
 * SqlDataAdapter. A VareCustDiscount row pairs an item side (ItemCode with ItemRelation) with an
 * account side (AccountCode with AccountRelation), and each code holds a DiscountCode value. The
 * GetVareCustDiscount overloads return all rows, rows for one code pairing, every row that can
 * apply to one item and customer, or the result of SQL the caller supplies. The other methods list
 * DebitorDiscountGroup and VareDiscountGroup rows, either all of them or by Id. Each method clears
 * the SelectCommand's parameters, sets a text command and fills a new named DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.DAL
{
    #region db_price_discount
    public class db_price_discount : IDisposable
    {
        public db_price_discount() { }

        /// <summary>
        /// Alle poster i VareCustDiscount
        /// </summary>
        public DataTable GetVareCustDiscount(SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareCustDiscount");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Rows are sorted by item code, account code, item relation, account relation,
            // DiscType and Qty, with Id last so rows that tie on all of these still come back in a
            // fixed order.
            da.SelectCommand.CommandText = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " ORDER BY ItemCode ASC, AccountCode ASC, ItemRelation ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// 1.vare/kunde 2.gruppe/kunde 3.alle/kunde 
        /// </summary>
        public DataTable GetVareCustDiscount(DiscountCode _itemCode, int _itemRelation, DiscountCode _custCode, int _custRelation, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareCustDiscount");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "";
            // When both codes are Specific, both relations are matched. A Specific item with a
            // GroupItemDeb account matches only ItemRelation. A GroupItemDeb item with a Specific
            // account matches only AccountRelation. When both are GroupItemDeb, neither relation
            // is matched.
            switch (_itemCode)
            {
                case DiscountCode.Specific:
                    switch (_custCode)
                    {
                        case DiscountCode.Specific:
                            sql = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                            break;
                        case DiscountCode.GroupItemDeb:
                            sql = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                            break;
                    }
                    break;
                case DiscountCode.GroupItemDeb:
                    switch (_custCode)
                    {
                        case DiscountCode.Specific:
                            sql = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                            break;
                        case DiscountCode.GroupItemDeb:
                            sql = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                            break;
                    }
                    break;
            }
            // Any other pairing, including either code being All, leaves sql empty, and SqlCommand
            // rejects an empty command text with an exception during Fill.
            da.SelectCommand.CommandText = sql;
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Henter alle rabatkode der er relevante for varen og debitoren/alle_debitorer. 
        /// </summary>
        public DataTable GetVareCustDiscount(int _itemRelationId, int _itemRelationGrpId, int _custRelationId, int _custRelationGrpId, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareCustDiscount");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "";

            // Specific also serves as the code for a single customer on the account side, so
            // item_itemNo is used for both ItemCode and AccountCode.
            DiscountCode item_itemNo = DiscountCode.Specific;
            DiscountCode discGrp = DiscountCode.GroupItemDeb;
            DiscountCode discAll = DiscountCode.All;

            // Nine ORed branches cover every pairing of an item level with an account level. The
            // item level is the item itself (_itemRelationId), its group (_itemRelationGrpId) or
            // All; the account level is the customer (_custRelationId), its group
            // (_custRelationGrpId) or All. An All side ignores its relation column. For example,
            // item 12 in group 3 sold to customer 40 in group 5 matches a row with ItemCode
            // Specific, ItemRelation 12, AccountCode GroupItemDeb and AccountRelation 5. No sort
            // order is applied.
            sql = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId +
                " AND ((ItemCode=" + (int)item_itemNo + " AND ItemRelation=" + _itemRelationId + " AND AccountCode=" + (int)item_itemNo + " AND AccountRelation=" + _custRelationId + ")" +
                " OR (ItemCode=" + (int)item_itemNo + " AND ItemRelation=" + _itemRelationId + " AND AccountCode=" + (int)discGrp + " AND AccountRelation=" + _custRelationGrpId + ")" +
                " OR (ItemCode=" + (int)item_itemNo + " AND ItemRelation=" + _itemRelationId + " AND AccountCode=" + (int)discAll + ")" +
                " OR (ItemCode=" + (int)discGrp + " AND ItemRelation=" + _itemRelationGrpId + " AND AccountCode=" + (int)item_itemNo + " AND AccountRelation=" + _custRelationId + ")" +
                " OR (ItemCode=" + (int)discGrp + " AND ItemRelation=" + _itemRelationGrpId + " AND AccountCode=" + (int)discGrp + " AND AccountRelation=" + _custRelationGrpId + ")" +
                " OR (ItemCode=" + (int)discGrp + " AND ItemRelation=" + _itemRelationGrpId + " AND AccountCode=" + (int)discAll + ")" +
                " OR (ItemCode=" + (int)discAll + " AND AccountCode=" + (int)item_itemNo + " AND AccountRelation=" + _custRelationId + ")" +
                " OR (ItemCode=" + (int)discAll + " AND AccountCode=" + (int)discGrp + " AND AccountRelation=" + _custRelationGrpId + ")" +
                " OR (ItemCode=" + (int)discAll + " AND AccountCode=" + (int)discAll + "))";

            da.SelectCommand.CommandText = sql;
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Runs sql_str exactly as given, with no parameters, and names the table table_name. No
        /// company filter is added, so sql_str must include one if only active-company rows are
        /// wanted.
        /// </summary>
        public DataTable GetVareCustDiscount(string sql_str, string table_name, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable(table_name);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql_str;
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Hent alle debtor discount groups from database.
        /// </summary>
        public DataTable get_debtor_discount_groups(SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("DebitorDiscountGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM DebitorDiscountGroup  WHERE Company=" + GlobalVar.ActiveId + " ORDER BY DebitorDiscountGroup";
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Hent 1 debtor discount groups from database.
        /// </summary>
        public DataTable get_debtor_discount_groups(int _id, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("DebitorDiscountGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Returns the DebitorDiscountGroup rows whose Id equals _id within the active company,
            // so an empty table means no such group for this company.
            da.SelectCommand.CommandText = "SELECT * FROM DebitorDiscountGroup  WHERE Company=" + GlobalVar.ActiveId + " AND Id=" + _id + " ORDER BY DebitorDiscountGroup";
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Hent alle product discount groups from database.
        /// </summary>
        public DataTable get_product_discount_groups(SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareDiscountGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM VareDiscountGroup  WHERE Company=" + GlobalVar.ActiveId + " ORDER BY VareDiscountGroup";
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Hent 1 product discount group from database.
        /// </summary>
        public DataTable get_product_discount_groups(int _id, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareDiscountGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Follows the same pattern as get_debtor_discount_groups(int), but against
            // VareDiscountGroup and its id column.
            da.SelectCommand.CommandText = "SELECT * FROM VareDiscountGroup  WHERE Company=" + GlobalVar.ActiveId + " AND id=" + _id + " ORDER BY VareDiscountGroup";
            da.Fill(tbl);
            return tbl;
        }

        #region IDisposable
        public void Dispose() { Dispose(true); }
        protected void Dispose(bool disposing)
        {
        }
        #endregion
    }
    #endregion
}
