/*
 * Reads markup rules and the customer and item markup group lists for the active company. The
 * constructor gets a connection and adapter from DB_ToolBox, and every query then rewrites
 * da.SelectCommand before calling Fill, so each method's results depend only on its own arguments
 * and GlobalVar.ActiveId. The four-argument lookup picks one of four filter shapes from the item
 * and customer codes. Callers must call Dispose to release the adapter and close the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Reads markup rules and markup groups. It shares one adapter across all calls, so each call
    /// resets the parameters and the command text.
    /// </summary>
    public class DBVareCustAvance : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM VareCustAvance";

        public DBVareCustAvance()
        {
            // cn and da are passed by ref, so the fields hold whatever Open_DBConnection assigns
            // to them, and every query below relies on da having a SelectCommand.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVareCustAvance.cs DBVareCustAvance");
        }

        public DataTable GetVareCustAvance()
        {
            DataTable Varer = new DataTable("VareCustAvance");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The sort keeps rules for the same item and account combination together and, within
            // one markup type, lists them by ascending Qty and then Id, so a caller can step
            // through quantity breaks in order.
            da.SelectCommand.CommandText = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId.ToString()
                + " ORDER BY ItemCode ASC, AccountCode ASC, ItemRelation ASC, AccountRelation ASC, AvanceType ASC, Qty ASC, Id ASC";
            da.Fill(Varer);
            return Varer;
        }
        /// <summary>
        /// Builds the filter from the item and customer codes. When a code is ALLE, its relation
        /// value is left out of the query.
        /// </summary>
        public DataTable GetVareCustAvance(AvanceCode _itemCode, int _itemRelation, AvanceCode _custCode, int _custRelation)
        {
            DataTable Varer = new DataTable("VareCustAvance");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            string SQLCmd = "";
            // For example, a Specific item with relation 12 and an All customer code gives a
            // filter on ItemCode, ItemRelation=12 and AccountCode, with no AccountRelation
            // condition.
            switch(_itemCode)
            {
                    case AvanceCode.Specific:
                    case AvanceCode.Group: case AvanceCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group: case AvanceCode.GroupItemDeb:
                                // The codes are written into the SQL as their integer values, and
                                // the relations are plain ints joined into the string.
                                SQLCmd = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case AvanceCode.All:
                                SQLCmd = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                            // An unlisted customer code leaves SQLCmd empty, and Fill then runs
                            // with empty command text.
                            break;
                        }
                        break;
                    // With an All item code, ItemRelation is never part of the filter, whatever
                    // value _itemRelation has.
                    case AvanceCode.All:
                        switch (_custCode)
                        {
                            case AvanceCode.Specific:
                            case AvanceCode.Group: case AvanceCode.GroupItemDeb:
                                SQLCmd = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case AvanceCode.All:
                                SQLCmd = "SELECT * FROM VareCustAvance WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }
                        break;
                     // An item code outside the listed cases leaves SQLCmd as the empty string,
                     // just as an unlisted customer code does.
                     default:
                    break;
            }
            
            // The new text replaces whatever the previous call left on the shared command, because
            // CommandText is assigned on every path.
            da.SelectCommand.CommandText = SQLCmd;
            da.Fill(Varer);
            return Varer;
        }

        public DataTable GetDebitorAvanceGroup()
        {
            DataTable Arbejdsordre = new DataTable("DebitorAvanceGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Rows come back sorted on the DebitorAvanceGroup column, and the returned table is
            // named after the source table.
            da.SelectCommand.CommandText = "SELECT * FROM DebitorAvanceGroup WHERE Company=" + GlobalVar.ActiveId + " ORDER BY DebitorAvanceGroup";
            da.Fill(Arbejdsordre);
            return Arbejdsordre;
        }
        public DataTable GetVareAvanceGroup()
        {
            DataTable Arbejdsordre = new DataTable("VareAvanceGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Same shape as the customer group list, sorted on the VareAvanceGroup column.
            da.SelectCommand.CommandText = "SELECT * FROM VareAvanceGroup WHERE Company=" + GlobalVar.ActiveId + " ORDER BY VareAvanceGroup";
            da.Fill(Arbejdsordre);
            return Arbejdsordre;
        }
        #region IDisposable Members

        /// <summary>
        /// Closes the connection without a null check on cn, and only when Dispose is called
        /// explicitly.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // When this is false, as it is when the finalizer calls it, nothing is released.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        ~DBVareCustAvance()
        {
            // Passing false means the finalizer path never touches da or cn.
            Dispose(false);
        }

        #endregion
    }
}
