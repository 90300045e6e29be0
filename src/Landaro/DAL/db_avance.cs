/*
 * Reads rows from the VareCustAvance, DebitorAvanceGroup and VareAvanceGroup tables into new
 * DataTables. Every method reuses the SelectCommand of the SqlDataAdapter supplied by the caller.
 * It clears the parameters, sets plain text, writes the query, and fills a table named after the
 * source table. Apart from the raw-SQL overload, each query is limited to the company in
 * GlobalVar.ActiveId. Each call overwrites the command text and parameters left by the previous
 * call on the same adapter, so the adapter carries no state from one call to the next.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// The class has no fields. It implements IDisposable so it can be created in using blocks, but
    /// the caller's adapter is never disposed here.
    /// </summary>
    public class db_avance : IDisposable
    {
        #region Constructors

        public db_avance()
        {
        }
        #endregion Constructors

        //#################################### C O M M O N ####################################
        public DataTable GetVareCustAvance(SqlDataAdapter da)
        {
            // The table is named after the source table, so callers can find it by name if it is
            // added to a DataSet.
            DataTable avanceDt = new DataTable("VareCustAvance");

            // The adapter is shared, so the previous call's parameters would otherwise stay on the
            // command next to the new @Company.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // The sort keeps the rules for one item and account pair together, then orders them by
            // relation, type and quantity. Id comes last as a tie-breaker, so equal rows come back
            // in a stable order.
            da.SelectCommand.CommandText = "SELECT * FROM VareCustAvance WHERE Company=@Company ORDER BY ItemCode ASC, AccountCode ASC, ItemRelation ASC, AccountRelation ASC, AvanceType ASC, Qty ASC, Id ASC";
            // The company filter comes from global state at call time, not from an argument.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// Builds the filter from the item and customer codes. With AvanceCode.All on a side, that
        /// side's relation column is left out of the WHERE clause, so rules for every relation of
        /// that code match. The code column itself is always filtered. If a code matches no listed
        /// case, sql_str stays empty and the fill is run with empty command text.
        /// </summary>
        public DataTable GetVareCustAvance(AvanceCode _itemCode, int _itemRelation, AvanceCode _custCode, int _custRelation, SqlDataAdapter da)
        {
            DataTable avanceDt = new DataTable("VareCustAvance");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql_str = "";

            // Worked case: with _itemCode Specific and _custCode All, the second query is used.
            // ItemRelation must match, AccountRelation is not filtered, and rules for every
            // account relation of that code come back.
            switch (_itemCode)
            {
                case AvanceCode.Specific:
                case AvanceCode.GroupItemDeb:
                case AvanceCode.Group:
                    switch (_custCode)
                    {
                        case AvanceCode.Specific:
                        case AvanceCode.GroupItemDeb:
                        case AvanceCode.Group:
                            {
                                // Only here are both relation columns filtered, so one exact
                                // item-relation and account-relation pair is matched.
                                sql_str =
                                    "SELECT * FROM VareCustAvance WHERE " +
                                    "Company=@Company AND " +
                                    "ItemCode=@ItemCode AND " +
                                    "ItemRelation=@ItemRelation AND " +
                                    "AccountCode=@AccountCode AND " +
                                    "AccountRelation=@AccountRelation";

                                break;
                            }
                        case AvanceCode.All:
                            {
                                sql_str =
                                    "SELECT * FROM VareCustAvance WHERE " +
                                    "Company=@Company AND " +
                                    "ItemCode=@ItemCode AND " +
                                    "ItemRelation=@ItemRelation AND " +
                                    "AccountCode=@AccountCode";

                                break;
                            }
                    }

                    break;
                // With the item side on All, ItemRelation is dropped from both inner queries,
                // while ItemCode is still compared against the All value itself.
                case AvanceCode.All:
                    {
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.GroupItemDeb:
                            case AvanceCode.Group:
                                {
                                    sql_str =
                                    "SELECT * FROM VareCustAvance WHERE " +
                                    "Company=@Company AND " +
                                    "ItemCode=@ItemCode AND " +
                                    "AccountCode=@AccountCode AND " +
                                    "AccountRelation=@AccountRelation";

                                    break;
                                }
                            case AvanceCode.All:
                                {
                                    sql_str =
                                    "SELECT * FROM VareCustAvance WHERE " +
                                    "Company=@Company AND " +
                                    "ItemCode=@ItemCode AND " +
                                    "AccountCode=@AccountCode";

                                    break;
                                }
                        }
                        break;
                    }
            }

            // All five parameters are added whichever branch ran, including relations that the
            // chosen text does not reference. Those simply go unused.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // The enum is sent as its numeric value, so the ItemCode and AccountCode columns hold
            // integers and the enum values must match them.
            da.SelectCommand.Parameters.AddWithValue("@ItemCode", (int)_itemCode);
            da.SelectCommand.Parameters.AddWithValue("@ItemRelation", _itemRelation);
            da.SelectCommand.Parameters.AddWithValue("@AccountCode", (int)_custCode);
            da.SelectCommand.Parameters.AddWithValue("@AccountRelation", _custRelation);

            // The text is set after the parameters; both are read only when Fill runs the command.
            da.SelectCommand.CommandText = sql_str;

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// This overload runs the caller's text unchanged. The parameters are cleared and none are
        /// added, so any @ placeholder in sql_str has no value, and no company filter applies
        /// unless the text has one.
        /// </summary>
        public DataTable GetVareCustAvance(string sql_str, string table_name, SqlDataAdapter da)
        {
            // The table name is taken from the caller because the query can read any table.
            DataTable avanceDt = new DataTable(table_name);

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = sql_str;

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// It returns all customer discount groups of the active company, sorted by group name.
        /// </summary>
        public DataTable GetDebitorAvanceGroup(SqlDataAdapter da)
        {
            DataTable avanceDt = new DataTable("DebitorAvanceGroup");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "SELECT * FROM DebitorAvanceGroup WHERE Company=@Company ORDER BY DebitorAvanceGroup";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// The company filter stays on, so an id belonging to another company returns an empty
        /// table.
        /// </summary>
        public DataTable GetDebitorAvanceGroup(int _id, SqlDataAdapter da)
        {
            DataTable avanceDt = new DataTable("DebitorAvanceGroup");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "SELECT * FROM DebitorAvanceGroup WHERE Company=@Company AND id=@Id ORDER BY DebitorAvanceGroup";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Id", _id);

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// It mirrors GetDebitorAvanceGroup for item discount groups.
        /// </summary>
        public DataTable GetVareAvanceGroup(SqlDataAdapter da)
        {
            DataTable avanceDt = new DataTable("VareAvanceGroup");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "SELECT * FROM VareAvanceGroup WHERE Company=@Company ORDER BY VareAvanceGroup";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);

            da.Fill(avanceDt);

            return avanceDt;
        }
        /// <summary>
        /// As with the customer groups, the id only matches within the active company.
        /// </summary>
        public DataTable GetVareAvanceGroup(int _id, SqlDataAdapter da)
        {
            DataTable avanceDt = new DataTable("VareAvanceGroup");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            da.SelectCommand.CommandText = "SELECT * FROM VareAvanceGroup WHERE Company=@Company AND id=@Id ORDER BY VareAvanceGroup";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Id", _id);

            da.Fill(avanceDt);

            return avanceDt;
        }

         #region IDisposable Members

        /// <summary>
        /// It forwards to Dispose(true). The class owns nothing, so the call releases no resource
        /// and the adapter stays with the caller.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
        /// <summary>
        /// It only changes its own parameter, so calling it any number of times has no effect.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {                   // true if called manually and false if called by the finalizer
                disposing = true;
            }
        }

        #endregion IDisposable Members
    }
}
