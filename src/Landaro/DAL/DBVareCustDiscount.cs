/*
 * Builds and runs a query on VareCustDiscount for the active company from two DiscountCode values
 * and their relation ids. The item code decides whether ItemRelation is filtered, and the customer
 * code decides whether AccountRelation is. The statement then runs on the adapter opened in the
 * constructor. Dispose disposes that adapter and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBVareCustDiscount : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM VareCustDiscount";

        public DBVareCustDiscount()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBVareCustDiscount.cs DBVareCustDiscount");
        }
        public DataTable GetVareCustDiscount(DiscountCode _itemCode, int _itemRelation, DiscountCode _custCode, int _custRelation)
        {
            DataTable Varer = new DataTable("VareCustDiscount");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            string SQLCmd = "";
            // Specific, Group and GroupItemDeb filter on the relation id. All drops the relation
            // condition but still filters on the code's integer value, so it matches rows stored
            // with the All code, not every row. For example, a Group item with relation 5 and an
            // All customer gives ItemCode=(int)Group AND ItemRelation=5 AND AccountCode=(int)All.
            switch(_itemCode)
            {
                    case DiscountCode.Specific:
                    case DiscountCode.Group: case DiscountCode.GroupItemDeb:
                        switch (_custCode)
                        {
                            case DiscountCode.Specific:
                            case DiscountCode.Group: case DiscountCode.GroupItemDeb:
                                SQLCmd = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case DiscountCode.All:
                                SQLCmd = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND ItemRelation=" + _itemRelation + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                            break;
                        }
                    break;
                    case DiscountCode.All:
                        switch (_custCode)
                        {
                            case DiscountCode.Specific:
                            case DiscountCode.Group: case DiscountCode.GroupItemDeb:
                                SQLCmd = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode + " AND AccountRelation=" + _custRelation;
                                break;
                            case DiscountCode.All:
                                SQLCmd = "SELECT * FROM VareCustDiscount WHERE Company=" + GlobalVar.ActiveId + " AND ItemCode=" + (int)_itemCode + " AND AccountCode=" + (int)_custCode;
                                break;
                            default:
                                break;
                        }
                    break;
                     default:
                    break;
            }
            
            
            // Replaces the shared command's text; its parameters were cleared above and none are
            // added, because all values are inlined.
            da.SelectCommand.CommandText = SQLCmd;
            da.Fill(Varer);
            return Varer;
        }

        #region IDisposable Members

        /// <summary>
        /// Releases resources only when called from Dispose; on the finalizer path it does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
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
            // Stops the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        ~DBVareCustDiscount()
        {
            Dispose(false);
        }

        #endregion
    }
}
