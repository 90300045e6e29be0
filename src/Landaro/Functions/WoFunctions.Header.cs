using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Functions
{
    public partial class WoFunctions
    {
        /// <summary>
        /// Creates and saves a new work order for the customer (CreateWorkOrderHeaderFromDebitor),
        /// delivered to the customer's delivery address when it has exactly one. Currency and rate
        /// come back as set on the order.
        /// </summary>
        public static OPGHVD_TMP CreateWorkOrderHeaderFromInvoiceHeader(Debitor customer, List<Medarbejder> list_employees, List<BETALBET> list_payments, ref string CustomerCurrency, ref decimal CustomerCurrencyRate, bool _lock, annex_added_from _added_from, string title = "")
        {
            System.Data.DataTable delivery = null;
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var addresses = db.Addresses.Where(w => w.Company == GlobalVar.ActiveId && w.type == "debitor" && w.owner_id == customer.DebitorNr && w.addresseType == 4).ToList();
                if (addresses.Count == 1)
                    delivery = ListConverter.ListConverter_ToDataTable(addresses, "Addresses");
            }
            return CreateWorkOrderHeaderFromDebitor(customer, delivery, title, ref CustomerCurrency, ref CustomerCurrencyRate, _lock, _added_from);
        }

        /// <summary>
        /// Fills a new, empty work order line: the order it belongs to, its place, its type, one
        /// piece, no prices, the delivery date and the dimension. An empty product line is what
        /// the form removes again when it is left as it is.
        /// </summary>
        public static void NewLineDefault(OPGLIN_TMP line, SalesLineTypes line_type, short insert_at, int BilagsNr, int wo_head_id, System.DateTime delivery_date, string dimension, ref decimal error_step)
        {
            error_step = 6.1m;
            line.Company = GlobalVar.ActiveId;
            line.BilagsType = 0;
            line.BilagsNr = BilagsNr;
            line.wo_head_id = wo_head_id;
            line.LinieNr = insert_at;
            line.LinieType = (short)line_type;
            line.VareNr = "";
            line.Betegnelse = "";
            line.Antal = 1.00M;
            line.Enhed = "";
            line.RabatPct = 0.00M;
            line.Pris = 0.00M;
            line.Ialt = 0.00M;
            line.IaltRV = 0.00M;
            line.VareKøbsPris = 0.00M;
            line.LeveringsDato = delivery_date;
            line.Dim = dimension;
            line.is_sendt_to_invoice = false;
            line.c_date = System.DateTime.Now;
            line.c_by = GlobalVar._CurrentUserId;
            error_step = 6.2m;
        }

        /// <summary>
        /// Saves a new line on the work order from the product number, quantity and type the caller
        /// set: it is placed last, gets the product's text (unless one is given), unit, cost and the
        /// customer's price, and is calculated as the form does. Errors come back in line_error.
        /// No automatic purchase order is made here; run_auto_po is taken for the callers.
        /// </summary>
        public static bool CreateWorkOrderLine(OPGHVD_TMP header, ref OPGLIN_TMP line, ref string line_error, bool run_auto_po)
        {
            decimal error_step = 0;
            try
            {
                using (LandaroStdDirectoriesEntities entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
                {
                    int head_id = header.Id;
                    short line_no = (short)((entities.OPGLIN_TMP.Where(w => w.wo_head_id == head_id).Max(m => (short?)m.LinieNr) ?? 0) + 1);
                    string product_no = line.VareNr;
                    string text = line.Betegnelse;
                    decimal quantity = line.Antal;
                    NewLineDefault(line, (SalesLineTypes)(line.LinieType ?? 1), line_no, header.BilagsNr, header.Id, System.DateTime.Now.Date, header.Dim, ref error_step);
                    line.VareNr = product_no;
                    line.Antal = quantity;
                    System.Data.DataTable product = Landaro.DAL.db_products_func.get_product_by_product_no(product_no, false, conn.da);
                    if (product.Rows.Count == 0)
                    {
                        line_error = "Produkt " + product_no + " findes ikke.";
                        return false;
                    }
                    System.Data.DataRow p = product.Rows[0];
                    line.Betegnelse = string.IsNullOrEmpty(text) ? System.Convert.ToString(p["Navn"]) : text;
                    line.Enhed = System.Convert.ToString(p["Enhedsalg"]);
                    line.VareKøbsPris = p["StdKost"] != System.DBNull.Value ? (decimal)p["StdKost"] : 0.00M;
                    line.MomsPct = header.MomsPct ?? 0.00M;
                    error_step = 7;
                    decimal price = 0.00M;
                    decimal discount = 0.00M;
                    calc_salesprice(quantity, product_no, header.FakKundeNr, line.MomsPct, header.Valuta, header.Kurs ?? 100.00M, header.DebPrisKode, ref price, ref discount);
                    line.Pris = price;
                    line.PrisRV = price;
                    line.RabatPct = discount;
                    LineCalcProfit(null, header, line, conn, false);
                    error_step = 8;
                    entities.OPGLIN_TMP.Add(line);
                    entities.SaveChanges();
                }
                return true;
            }
            catch (System.Exception ex)
            {
                line_error = ex.Message;
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "WoFunctions.Header.cs CreateWorkOrderLine (#CreateWorkOrderLine)", ex, "error_step: " + error_step);
                return false;
            }
        }
    }
}
