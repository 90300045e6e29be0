/*
 * Loads, in one call of fill_lists, the data the count import works from: the chosen location ids
 * as strings, the calculation settings table, and the active company's counting lines, stock rows
 * and products. Products are narrowed by the item numbers of the stock rows and counting lines, so
 * those two lists must be read first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Vare
    {
    /// <summary>
    /// What the count import reads after OK: the chosen locations, and the stock, the products
    /// and the existing counting lines of the company together with the calculation settings.
    /// </summary>
    public partial class InvenGetStockLocation_promt
        {
        public Infragistics.Win.UltraWinGrid.UltraCombo ImportProfile;
        public string FileName = string.Empty;
        public List<string> list_location_ids = new List<string>();
        public List<Landaro.Utilities.EF.Vare> list_products = new List<Landaro.Utilities.EF.Vare>();
        public List<InvenSum> list_invenSum = new List<InvenSum>();
        public List<inven_counting> list_inven_counting = new List<inven_counting>();
        public DataSet _dsInvenRegCalculate_settings = new DataSet();

        /// <summary>
        /// Each call replaces every list and the settings DataSet, so readers see only the last
        /// load.
        /// </summary>
        private void fill_lists()
            {
            // The ids are kept as strings, one per entry of int_list_location_ids, in the same
            // order.
            list_location_ids = int_list_location_ids.Select(s => Convert.ToString(s)).ToList();

            using (db_conn conn = new db_conn())
                {
                _dsInvenRegCalculate_settings = new DataSet();
                _dsInvenRegCalculate_settings.Tables.Add(db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(conn.da));
                }

            using (LandaroInventoryEntities context = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InvenGetStockLocation_promt: fill_lists")))
                {
                list_inven_counting = context.inven_counting.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                list_invenSum = context.InvenSum.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                // Item numbers from stock rows and counting lines together; a product found in
                // neither is left out of list_products.
                List<string> items = list_invenSum.Select(s => s.item_number).Union(list_inven_counting.Select(s => s.VareNr)).Distinct().ToList();
                // The type and stock code filter runs in the database; the first ToList ends the
                // query, so the Contains check on items runs in memory.
                list_products = context.Vare.Where(w => w.Company == GlobalVar.ActiveId
                                    && (w.VareType == 5 || w.VareType == 0 || w.VareType == 4)
                                    && (w.Lagerkode == 1 || w.Lagerkode == 2)).ToList()
                                    .Where(w => items.Contains(w.VareNr)).ToList();
                }
            }
        }
    }
