/*
 * Finds a product by trying three lookups in turn, and reloads the shared product list held in
 * GlobalVar. get_product runs every lookup on one DBVare, while upd_product_list wraps a freshly
 * loaded table in a new DataSet and then swaps both shared references.
 */
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;


namespace Landaro.Functions
{
    public class product_tools
    {
        public product_tools() { }

        public static DataTable get_product(string _product_no)
        {
            DataTable dt = new DataTable();

            using (DBVare dbVare = new DBVare())
            {
                dt = dbVare.GetVareByVareNr(_product_no);

                // The barcode lookup runs only when the product number matched no rows, and the
                // quick number lookup comes last, so an input matching nothing returns its empty
                // table.
                if (dt.Rows.Count == 0)
                    dt = dbVare.GetVareByBarcode(_product_no);

                if (dt.Rows.Count == 0)
                    dt = dbVare.GetVareByQuickNr(_product_no);
            }

            return dt;
        }

        public static bool upd_product_list(active_status status)
        {
            bool _isOk = false;
            try
            {
                using (db_conn db_Conn = new db_conn())
                {
                    // The shared set and table are replaced, not cleared. If the load throws, the
                    // previous set and table are kept.
                    var _dtNew = DBVareFunc.GetVareNewList(status);
                    var _dsNew = new System.Data.DataSet();
                    _dsNew.Tables.Add(_dtNew);
                    _dsNew.AcceptChanges();
                    // The set and table are assigned as a pair, so the shared set always holds the
                    // shared table.
                    GlobalVar._dsStaticVare = _dsNew;
                    GlobalVar._dtStaticVare = _dtNew;
                }
                // Reached only when loading and swapping finished; any exception returns false
                // without its details.
                _isOk = true;
            }
            catch { _isOk = false; }

            return _isOk;
        }


    }

}
