using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class SalesFunctions
    {
        /// <summary>
        /// Saves a line that the caller has filled (head id, voucher number, prices and totals) on the
        /// invoice head; returns it with its new id.
        /// </summary>
        public static FAKLIN_TMP CreateInvoiceLine(FAKHVD_TMP _invoice_head, FAKLIN_TMP _invoice_line)
        {
            using (var db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                db.FAKLIN_TMP.Add(_invoice_line);
                db.SaveChanges();
            }
            return _invoice_line;
        }
    }
}
