/*
 * Recomputes the stored inventory summary for one item number and writes the totals back to both
 * the database and the cached product table. The product is found in the "Vare" table of
 * GlobalVar._dsStaticVare and its standard cost is read. Per-location rows from
 * db_inven_sum_func.get_inven_sum_to_update are then merged into the stored summary records from
 * get_inven_sum, and new records are created for locations that have none. The merged records and
 * one product total are collected in two lists and written only afterwards, through cn: location
 * records first, then the product total together with its cached row. Each phase runs only if the
 * one before it succeeded, and an optional wait form shows progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ToolLib;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;

namespace Landaro.Functions
{

    public partial class module_functions
    {
        /// <summary>
        /// Returns true only when the product was found in the cache, its figures were built
        /// without an exception, and both write phases finished. An empty item number, an item
        /// missing from the cache, or any caught exception gives false. da is passed to the two
        /// read queries and cn to every write, and the caller supplies both.
        /// </summary>
        public static bool update_invensum_from_inven_transactions_one_product(string _item_no, SqlDataAdapter da, SqlConnection cn, bool _with_loader)
        {
            // Starts false and is reassigned by each phase, so every later phase can tell whether
            // the one before it finished.
            bool _ret_val = false;

            #region loader
            // The form is created in both cases. When no loader is wanted it is disposed at once,
            // and every later call on it is guarded by _with_loader, so the disposed object is
            // never touched.
            SplashScreen.CWaitFormSmall frm = new SplashScreen.CWaitFormSmall();

            if (_with_loader)
            {
                frm.Show();
                frm.Apptext(
                    Application.ProductName,
                    "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
            }
            else frm.Dispose();
            #endregion

            #region variables
            // _product_id holds -1 until the cached row is parsed. int.TryParse writes 0 on
            // failure, so an unparsable id ends as 0, and that product total is then skipped by
            // the final write, which only handles ids above 0.
            int _product_id = -1;
            string _item_no_current = "";
            // Standard cost per unit, used to turn quantities into values. It stays 0 for products
            // whose stock code is not one of the two handled codes, which makes every derived
            // value 0.
            decimal _std_cost = 0.00M;
            #endregion

            #region lists
            // Collects every location record to be saved, stored or new. Nothing in it is written
            // until all records are built and the build step has succeeded.
            List<inven_sum.invensum> _m_inven_sum_new_list = new List<inven_sum.invensum>();
            // Receives the product-level total for this item. It is filled before any write starts
            // and read only by the last phase.
            List<inven_sum.product_update_from_sum> _m_product_update_list = new List<inven_sum.product_update_from_sum>();
            #endregion

            #region product counter
            int _product_counter = 0;
            #endregion

            int _linecounter = 0;
            int _linecount = 1;

            _linecounter++;

            string _item_no_tmp = "";

            #region set variables and vars
            _item_no_tmp = "";
            _item_no_tmp = _item_no;
            #endregion

            // _item_no_current starts empty, so only an empty item number skips the work and
            // leaves the result false. A null item number passes this test and is searched as an
            // empty string by the lookup below.
            if (_item_no_tmp != _item_no_current)
            {
                _item_no_current = _item_no_tmp;

                // This local starts as IngenLagerstyring, which the check below accepts. The
                // product's own stock code is read and tested only after the cached row is found.
                Lagerkoder _lager_kode = Lagerkoder.IngenLagerstyring;
                if (_lager_kode == Lagerkoder.IngenLagerstyring || _lager_kode == Lagerkoder.VareBeholdning)
                {
                    _product_counter++;

                    // Single quotes are doubled so the item number stays one literal inside the
                    // DataTable.Select filter. For the item AB'12 the filter becomes
                    // VareNr='AB''12'.
                    DataRow[] _findrow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + (_item_no_tmp ?? "").Replace("'", "''") + "'");

                    // When no cached product matches, _ret_val stays false, so both write phases
                    // are skipped and nothing is saved.
                    if (_findrow.Length > 0)
                    {
                        // Progress text is only set on a shown form, and it reports the single
                        // line being processed.
                        if (_with_loader) frm.settext1("Beregner beholdninger - [ Behandler Linje " + _linecounter + "/" + _linecount + "]..");

                        // The row position is kept so the final phase can write the totals into
                        // this same cached row. If the item number occurs more than once, the
                        // first match is used.
                        int _rowIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_findrow[0]);
                        Lagerkoder _product_vh_kode = Lagerkoder.IngenLagerstyring;

                        _product_id = -1;
                        // The id is parsed from its string form, so a DBNull or non-numeric id
                        // ends as 0 rather than throwing.
                        int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_rowIndex]["id"].ToString(), out _product_id);

                        int _product_lagerkode = -1;
                        // A missing or unparsable Lagerkode becomes 0 before it is cast to
                        // Lagerkoder, because int.TryParse writes 0 on failure.
                        int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_rowIndex]["Lagerkode"].ToString(), out _product_lagerkode);

                        _product_vh_kode = (Lagerkoder)_product_lagerkode;
                        // Only products without stock control or with item stock get their
                        // standard cost. For example, StdKost 12.50 and an inventory of 4 later
                        // give an inventory_value of 50.00. Any other code keeps the cost at 0.
                        if (_product_vh_kode == Lagerkoder.IngenLagerstyring || _product_vh_kode == Lagerkoder.VareBeholdning)
                        {
                            _std_cost = 0.00M;
                            // An unparsable StdKost leaves the cost at 0, because decimal.TryParse
                            // writes 0 on failure.
                            decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[_rowIndex]["StdKost"].ToString(), out _std_cost);
                        }
                        else
                        {
                            _std_cost = 0.00M;
                        }

                        // Any exception while reading or merging, including an
                        // InvalidCastException from a column not stored as decimal, is caught
                        // below. It turns into a false result, and the write phases are skipped,
                        // so nothing is saved.
                        try
                        {
                            // _dt1 is read as rows keyed by location_id, each carrying the
                            // quantity columns copied below. Whether it has any rows decides
                            // between merging into the stored records and zeroing them.
                            DataTable _dt1 = db_inven_sum_func.get_inven_sum_to_update(GlobalVar.ActiveId, da, _item_no_tmp);

                            if (_dt1.Rows.Count > 0)
                            {
                                // Running totals over all location rows of this call. Once the
                                // loop ends they become the product-level figures.
                                decimal _sum_inventory = 0.00M;
                                decimal _sum_delivered = 0.00M;
                                decimal _sum_received = 0.00M;
                                decimal _sum_sales_line = 0.00M;
                                decimal _sum_purch_line = 0.00M;
                                decimal _sum_reserved = 0.00M;
                                decimal _sum_ordered = 0.00M;
                                decimal _sum_sales_work_line = 0.00M;
                                decimal _sum_sales_project_line = 0.00M;
                                decimal _sum_inventory_value = 0.00M;
                                decimal _sum_delivered_value = 0.00M;
                                decimal _sum_received_value = 0.00M;
                                decimal _sum_mps_line = 0.00M;
                                decimal _sum_mps_consumption = 0.00M;

                                DataTable _dt = new DataTable();
                                // The summary records already stored for the item are loaded and
                                // converted to objects, so a location that already has a record is
                                // updated in place rather than given a second one.
                                _dt = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, _item_no_tmp);

                                List<inven_sum.invensum> _m_inven_sum_list = new List<inven_sum.invensum>();
                                _m_inven_sum_list = list_converter.create_inven_sum_to_list(_dt);

                                foreach (DataRow _dr1 in _dt1.Rows)
                                {
                                    int _this_location_id = -1;
                                    // A null location_id leaves -1. That value then matches only a
                                    // stored record whose location_id is -1, or becomes the
                                    // location of a new record.
                                    if (!_dr1["location_id"].Equals(DBNull.Value)) int.TryParse(_dr1["location_id"].ToString(), out _this_location_id);

                                    // A default object is created for every row. It is replaced by
                                    // the matched record or a fresh one when stored records exist,
                                    // and is filled directly only on the outer else path.
                                    inven_sum.invensum _m_invensum_updated = new inven_sum.invensum();

                                    // When stored records exist, each row is matched by location.
                                    // When there are none at all, every row takes the new-record
                                    // path in the outer else.
                                    if (_m_inven_sum_list.Count > 0)
                                    {
                                        // FirstOrDefault picks the first stored record for this
                                        // location, or null when the location has no record yet.
                                        _m_invensum_updated = _m_inven_sum_list.Where(x => x.location_id == _this_location_id).FirstOrDefault();

                                        if (_m_invensum_updated != null)
                                        {
                                            // The direct (decimal) cast requires the column to
                                            // hold a decimal. DBNull is checked first and mapped
                                            // to 0.
                                            _m_invensum_updated.delivered = (_dr1["delivered"] != DBNull.Value ? (decimal)_dr1["delivered"] : 0.00M);
                                            // Values are quantity times standard cost, so 3
                                            // delivered at 12.50 gives 37.50. Only delivered,
                                            // inventory and received carry a value; the other
                                            // quantities are copied without one.
                                            _m_invensum_updated.delivered_value = _std_cost * _m_invensum_updated.delivered;

                                            _m_invensum_updated.inventory = (_dr1["inventory"] != DBNull.Value ? (decimal)_dr1["inventory"] : 0.00M);
                                            _m_invensum_updated.inventory_value = _std_cost * _m_invensum_updated.inventory;

                                            _m_invensum_updated.ordered = (_dr1["ordered"] != DBNull.Value ? (decimal)_dr1["ordered"] : 0.00M);
                                            _m_invensum_updated.purch_line = (_dr1["purch_line"] != DBNull.Value ? (decimal)_dr1["purch_line"] : 0.00M);

                                            _m_invensum_updated.received = (_dr1["received"] != DBNull.Value ? (decimal)_dr1["received"] : 0.00M);
                                            _m_invensum_updated.received_value = _std_cost * _m_invensum_updated.received;

                                            _m_invensum_updated.reserved = (_dr1["reserved"] != DBNull.Value ? (decimal)_dr1["reserved"] : 0.00M);
                                            _m_invensum_updated.sales_line = (_dr1["sales_line"] != DBNull.Value ? (decimal)_dr1["sales_line"] : 0.00M);
                                            _m_invensum_updated.sales_project_line = (_dr1["sales_project_line"] != DBNull.Value ? (decimal)_dr1["sales_project_line"] : 0.00M);
                                            _m_invensum_updated.sales_work_line = (_dr1["sales_work_line"] != DBNull.Value ? (decimal)_dr1["sales_work_line"] : 0.00M);
                                            _m_invensum_updated.mps_line = (_dr1["mps_line"] != DBNull.Value ? (decimal)_dr1["mps_line"] : 0.00M);
                                            _m_invensum_updated.mps_consumption = (_dr1["mps_consumption"] != DBNull.Value ? (decimal)_dr1["mps_consumption"] : 0.00M);

                                            // Each record's figures are added to the running
                                            // totals. With two locations holding 4 and 6 at a cost
                                            // of 12.50, the product ends with inventory 10 and
                                            // inventory_value 125.00.
                                            _sum_inventory = (_sum_inventory + (_m_invensum_updated.inventory ?? 0.00M));
                                            _sum_delivered = (_sum_delivered + (_m_invensum_updated.delivered ?? 0.00M));
                                            _sum_received = (_sum_received + (_m_invensum_updated.received ?? 0.00M));
                                            _sum_sales_line = (_sum_sales_line + (_m_invensum_updated.sales_line ?? 0.00M));
                                            _sum_purch_line = (_sum_purch_line + (_m_invensum_updated.purch_line ?? 0.00M));
                                            _sum_reserved = (_sum_reserved + (_m_invensum_updated.reserved ?? 0.00M));
                                            _sum_ordered = (_sum_ordered + (_m_invensum_updated.ordered ?? 0.00M));
                                            _sum_sales_work_line = (_sum_sales_work_line + (_m_invensum_updated.sales_work_line ?? 0.00M));
                                            _sum_sales_project_line = (_sum_sales_project_line + (_m_invensum_updated.sales_project_line ?? 0.00M));
                                            _sum_inventory_value = (_sum_inventory_value + (_m_invensum_updated.inventory_value ?? 0.00M));
                                            _sum_delivered_value = (_sum_delivered_value + (_m_invensum_updated.delivered_value ?? 0.00M));
                                            _sum_received_value = (_sum_received_value + (_m_invensum_updated.received_value ?? 0.00M));
                                            _sum_mps_line = (_sum_mps_line + (_m_invensum_updated.mps_line ?? 0.00M));
                                            _sum_mps_consumption = (_sum_mps_consumption + (_m_invensum_updated.mps_consumption ?? 0.00M));

                                            // A stored record keeps its creation fields and only
                                            // gets today's modification date and the current user.
                                            _m_invensum_updated.m_date = DateTime.Today;
                                            _m_invensum_updated.m_by = GlobalVar._CurrentMedarbejderId;

                                            // Stored records whose location is absent from _dt1
                                            // are never added here, so their stored figures are
                                            // left as they are.
                                            _m_inven_sum_new_list.Add(_m_invensum_updated);
                                        }
                                        else
                                        {
                                            #region new 
                                            // A fresh object replaces the null from
                                            // FirstOrDefault. Its id of 0 later sends it to the
                                            // create call instead of the update call.
                                            _m_invensum_updated = new inven_sum.invensum();
                                            _m_invensum_updated.id = 0;
                                            _m_invensum_updated.Company = GlobalVar.ActiveId;
                                            _m_invensum_updated.item_number = _item_no_tmp;
                                            _m_invensum_updated.location_id = _this_location_id;

                                            // Same mapping as for stored records: DBNull becomes
                                            // 0, and the three valued quantities are multiplied by
                                            // the standard cost.
                                            _m_invensum_updated.delivered = (_dr1["delivered"] != DBNull.Value ? (decimal)_dr1["delivered"] : 0.00M);
                                            _m_invensum_updated.delivered_value = _std_cost * _m_invensum_updated.delivered;

                                            _m_invensum_updated.inventory = (_dr1["inventory"] != DBNull.Value ? (decimal)_dr1["inventory"] : 0.00M);
                                            _m_invensum_updated.inventory_value = _std_cost * _m_invensum_updated.inventory;

                                            _m_invensum_updated.ordered = (_dr1["ordered"] != DBNull.Value ? (decimal)_dr1["ordered"] : 0.00M);
                                            _m_invensum_updated.purch_line = (_dr1["purch_line"] != DBNull.Value ? (decimal)_dr1["purch_line"] : 0.00M);

                                            _m_invensum_updated.received = (_dr1["received"] != DBNull.Value ? (decimal)_dr1["received"] : 0.00M);
                                            _m_invensum_updated.received_value = _std_cost * _m_invensum_updated.received;

                                            _m_invensum_updated.reserved = (_dr1["reserved"] != DBNull.Value ? (decimal)_dr1["reserved"] : 0.00M);
                                            _m_invensum_updated.sales_line = (_dr1["sales_line"] != DBNull.Value ? (decimal)_dr1["sales_line"] : 0.00M);
                                            _m_invensum_updated.sales_project_line = (_dr1["sales_project_line"] != DBNull.Value ? (decimal)_dr1["sales_project_line"] : 0.00M);
                                            _m_invensum_updated.sales_work_line = (_dr1["sales_work_line"] != DBNull.Value ? (decimal)_dr1["sales_work_line"] : 0.00M);
                                            _m_invensum_updated.mps_line = (_dr1["mps_line"] != DBNull.Value ? (decimal)_dr1["mps_line"] : 0.00M);
                                            _m_invensum_updated.mps_consumption = (_dr1["mps_consumption"] != DBNull.Value ? (decimal)_dr1["mps_consumption"] : 0.00M);

                                            _sum_inventory = (_sum_inventory + (_m_invensum_updated.inventory ?? 0.00M));
                                            _sum_delivered = (_sum_delivered + (_m_invensum_updated.delivered ?? 0.00M));
                                            _sum_received = (_sum_received + (_m_invensum_updated.received ?? 0.00M));
                                            _sum_sales_line = (_sum_sales_line + (_m_invensum_updated.sales_line ?? 0.00M));
                                            _sum_purch_line = (_sum_purch_line + (_m_invensum_updated.purch_line ?? 0.00M));
                                            _sum_reserved = (_sum_reserved + (_m_invensum_updated.reserved ?? 0.00M));
                                            _sum_ordered = (_sum_ordered + (_m_invensum_updated.ordered ?? 0.00M));
                                            _sum_sales_work_line = (_sum_sales_work_line + (_m_invensum_updated.sales_work_line ?? 0.00M));
                                            _sum_sales_project_line = (_sum_sales_project_line + (_m_invensum_updated.sales_project_line ?? 0.00M));
                                            _sum_inventory_value = (_sum_inventory_value + (_m_invensum_updated.inventory_value ?? 0.00M));
                                            _sum_delivered_value = (_sum_delivered_value + (_m_invensum_updated.delivered_value ?? 0.00M));
                                            _sum_received_value = (_sum_received_value + (_m_invensum_updated.received_value ?? 0.00M));
                                            _sum_mps_line = (_sum_mps_line + (_m_invensum_updated.mps_line ?? 0.00M));
                                            _sum_mps_consumption = (_sum_mps_consumption + (_m_invensum_updated.mps_consumption ?? 0.00M));

                                            // A new record gets creation fields instead of
                                            // modification fields.
                                            _m_invensum_updated.m_date = null;
                                            _m_invensum_updated.m_by = null;

                                            // Coverage type, maximum, minimum and period are not
                                            // derived from transactions, so a new record starts
                                            // them at 0.
                                            _m_invensum_updated.coverage_type = 0;
                                            _m_invensum_updated.c_by = GlobalVar._CurrentMedarbejderId;
                                            _m_invensum_updated.c_date = DateTime.Today;
                                            _m_invensum_updated.maximum = 0.00M;
                                            _m_invensum_updated.minimum = 0.00M;
                                            _m_invensum_updated.period = 0;

                                            _m_inven_sum_new_list.Add(_m_invensum_updated);
                                            #endregion new
                                        }
                                    }
                                    else
                                    {
                                        #region new 
                                        // No stored record exists for any location here, so the
                                        // object created at the top of the loop is filled
                                        // directly, with the same fields as the new-record path
                                        // above.
                                        _m_invensum_updated.id = 0;
                                        _m_invensum_updated.Company = GlobalVar.ActiveId;
                                        _m_invensum_updated.item_number = _item_no_tmp;
                                        _m_invensum_updated.location_id = _this_location_id;

                                        _m_invensum_updated.delivered = (_dr1["delivered"] != DBNull.Value ? (decimal)_dr1["delivered"] : 0.00M);
                                        _m_invensum_updated.delivered_value = _std_cost * _m_invensum_updated.delivered;

                                        _m_invensum_updated.inventory = (_dr1["inventory"] != DBNull.Value ? (decimal)_dr1["inventory"] : 0.00M);
                                        _m_invensum_updated.inventory_value = _std_cost * _m_invensum_updated.inventory;

                                        _m_invensum_updated.ordered = (_dr1["ordered"] != DBNull.Value ? (decimal)_dr1["ordered"] : 0.00M);
                                        _m_invensum_updated.purch_line = (_dr1["purch_line"] != DBNull.Value ? (decimal)_dr1["purch_line"] : 0.00M);

                                        _m_invensum_updated.received = (_dr1["received"] != DBNull.Value ? (decimal)_dr1["received"] : 0.00M);
                                        _m_invensum_updated.received_value = _std_cost * _m_invensum_updated.received;

                                        _m_invensum_updated.reserved = (_dr1["reserved"] != DBNull.Value ? (decimal)_dr1["reserved"] : 0.00M);
                                        _m_invensum_updated.sales_line = (_dr1["sales_line"] != DBNull.Value ? (decimal)_dr1["sales_line"] : 0.00M);
                                        _m_invensum_updated.sales_project_line = (_dr1["sales_project_line"] != DBNull.Value ? (decimal)_dr1["sales_project_line"] : 0.00M);
                                        _m_invensum_updated.sales_work_line = (_dr1["sales_work_line"] != DBNull.Value ? (decimal)_dr1["sales_work_line"] : 0.00M);
                                        _m_invensum_updated.mps_line = (_dr1["mps_line"] != DBNull.Value ? (decimal)_dr1["mps_line"] : 0.00M);
                                        _m_invensum_updated.mps_consumption = (_dr1["mps_consumption"] != DBNull.Value ? (decimal)_dr1["mps_consumption"] : 0.00M);

                                        _sum_inventory = (_sum_inventory + (_m_invensum_updated.inventory ?? 0.00M));
                                        _sum_delivered = (_sum_delivered + (_m_invensum_updated.delivered ?? 0.00M));
                                        _sum_received = (_sum_received + (_m_invensum_updated.received ?? 0.00M));
                                        _sum_sales_line = (_sum_sales_line + (_m_invensum_updated.sales_line ?? 0.00M));
                                        _sum_purch_line = (_sum_purch_line + (_m_invensum_updated.purch_line ?? 0.00M));
                                        _sum_reserved = (_sum_reserved + (_m_invensum_updated.reserved ?? 0.00M));
                                        _sum_ordered = (_sum_ordered + (_m_invensum_updated.ordered ?? 0.00M));
                                        _sum_sales_work_line = (_sum_sales_work_line + (_m_invensum_updated.sales_work_line ?? 0.00M));
                                        _sum_sales_project_line = (_sum_sales_project_line + (_m_invensum_updated.sales_project_line ?? 0.00M));
                                        _sum_inventory_value = (_sum_inventory_value + (_m_invensum_updated.inventory_value ?? 0.00M));
                                        _sum_delivered_value = (_sum_delivered_value + (_m_invensum_updated.delivered_value ?? 0.00M));
                                        _sum_received_value = (_sum_received_value + (_m_invensum_updated.received_value ?? 0.00M));
                                        _sum_mps_line = (_sum_mps_line + (_m_invensum_updated.mps_line ?? 0.00M));
                                        _sum_mps_consumption = (_sum_mps_consumption + (_m_invensum_updated.mps_consumption ?? 0.00M));

                                        _m_invensum_updated.m_date = null;
                                        _m_invensum_updated.m_by = null;

                                        _m_invensum_updated.coverage_type = 0;
                                        _m_invensum_updated.c_by = GlobalVar._CurrentMedarbejderId;
                                        _m_invensum_updated.c_date = DateTime.Today;
                                        _m_invensum_updated.maximum = 0.00M;
                                        _m_invensum_updated.minimum = 0.00M;
                                        _m_invensum_updated.period = 0;

                                        _m_inven_sum_new_list.Add(_m_invensum_updated);
                                        #endregion new
                                    }
                                }

                                // The product total takes the cached row index, the parsed id and
                                // the sums gathered above. It is the only entry added to the
                                // product list in this call.
                                inven_sum.product_update_from_sum _m_product_update = new inven_sum.product_update_from_sum();
                                _m_product_update.rowIndex = _rowIndex;
                                _m_product_update.id = _product_id;
                                _m_product_update.Company = GlobalVar.ActiveId;
                                _m_product_update.item_number = _item_no_tmp;

                                _m_product_update.current_user_id = GlobalVar._CurrentMedarbejderId;
                                // The product figures are exactly the location sums; no separate
                                // query supplies them.
                                _m_product_update.delivered = _sum_delivered;
                                _m_product_update.delivered_value = _sum_delivered_value;
                                _m_product_update.inventory = _sum_inventory;
                                _m_product_update.inventory_value = _sum_inventory_value;
                                _m_product_update.ordered = _sum_ordered;
                                _m_product_update.purch_line = _sum_purch_line;
                                _m_product_update.received = _sum_received;
                                _m_product_update.received_value = _sum_received_value;
                                _m_product_update.reserved = _sum_reserved;
                                _m_product_update.sales_line = _sum_sales_line;
                                _m_product_update.sales_project_line = _sum_sales_project_line;
                                _m_product_update.sales_work_line = _sum_sales_work_line;
                                // The mps totals collect from every location record, existing
                                // and new.
                                _m_product_update.mps_line = _sum_mps_line;
                                _m_product_update.mps_consumption = _sum_mps_consumption;

                                _m_product_update_list.Add(_m_product_update);
                            }
                            else
                            {
                                // With no location rows from _dt1, every total stays 0, so the
                                // product is written back with zero figures.
                                decimal _sum_inventory = 0.00M;
                                decimal _sum_delivered = 0.00M;
                                decimal _sum_received = 0.00M;
                                decimal _sum_sales_line = 0.00M;
                                decimal _sum_purch_line = 0.00M;
                                decimal _sum_reserved = 0.00M;
                                decimal _sum_ordered = 0.00M;
                                decimal _sum_sales_work_line = 0.00M;
                                decimal _sum_sales_project_line = 0.00M;
                                decimal _sum_inventory_value = 0.00M;
                                decimal _sum_delivered_value = 0.00M;
                                decimal _sum_received_value = 0.00M;
                                decimal _sum_mps_line = 0.00M;
                                decimal _sum_mps_consumption = 0.00M;

                                DataTable _dt = new DataTable();

                                _dt = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, _item_no_tmp);

                                // The stored records replace the save list and are zeroed below,
                                // so every stored location for the item shows zero when _dt1 has
                                // no rows for it. Records with an id above 0 go to the update
                                // call.
                                _m_inven_sum_new_list = list_converter.create_inven_sum_to_list(_dt);

                                if (_m_inven_sum_new_list.Count() > 0)
                                {
                                    foreach (inven_sum.invensum _invensum in _m_inven_sum_new_list)
                                    {

                                        _invensum.delivered = 0.00M;
                                        _invensum.delivered_value = 0.00M;

                                        _invensum.inventory = 0.00M;
                                        _invensum.inventory_value = 0.00M;

                                        _invensum.ordered = 0.00M;
                                        _invensum.purch_line = 0.00M;

                                        _invensum.received = 0.00M;
                                        _invensum.received_value = 0.00M;

                                        _invensum.reserved = 0.00M;
                                        _invensum.sales_line = 0.00M;
                                        _invensum.sales_project_line = 0.00M;
                                        _invensum.sales_work_line = 0.00M;
                                        _invensum.mps_line = 0.00M;
                                        _invensum.mps_consumption = 0.00M;
                                        // Each zeroed record is marked as modified today by the
                                        // current user.
                                        _invensum.m_date = DateTime.Today;
                                        _invensum.m_by = GlobalVar._CurrentMedarbejderId;
                                    }
                                }

                                // Built the same way as in the merge branch, but every figure is
                                // the zero it started with.
                                inven_sum.product_update_from_sum _m_product_update = new inven_sum.product_update_from_sum();
                                _m_product_update.rowIndex = _rowIndex;
                                _m_product_update.id = _product_id;
                                _m_product_update.Company = GlobalVar.ActiveId;
                                _m_product_update.item_number = _item_no_tmp;
                                _m_product_update.current_user_id = GlobalVar._CurrentMedarbejderId;
                                _m_product_update.delivered = _sum_delivered;
                                _m_product_update.delivered_value = _sum_delivered_value;
                                _m_product_update.inventory = _sum_inventory;
                                _m_product_update.inventory_value = _sum_inventory_value;
                                _m_product_update.ordered = _sum_ordered;
                                _m_product_update.purch_line = _sum_purch_line;
                                _m_product_update.received = _sum_received;
                                _m_product_update.received_value = _sum_received_value;
                                _m_product_update.reserved = _sum_reserved;
                                _m_product_update.sales_line = _sum_sales_line;
                                _m_product_update.sales_project_line = _sum_sales_project_line;
                                _m_product_update.sales_work_line = _sum_sales_work_line;
                                _m_product_update.mps_line = _sum_mps_line;
                                _m_product_update.mps_consumption = _sum_mps_consumption;
                                _m_product_update_list.Add(_m_product_update);
                            }

                            // Reached only after the product total was added to its list, which
                            // lets the write phases run.
                            _ret_val = true;
                        }
                        catch (Exception)
                        {
                            _ret_val = false;
                        }
                    }
                }
            }

            if (_ret_val)
            {
                // Success also requires something to save. If both lists are empty, the result
                // becomes false and both write phases are skipped.
                if (_m_inven_sum_new_list.Count() > 0 || _m_product_update_list.Count() > 0) _ret_val = true;
                else _ret_val = false;
            }

            if (_ret_val)
            {
                try
                {
                    // Reset first, so an exception during the loop leaves false and blocks the
                    // product phase.
                    _ret_val = false;

                    int _product_counter2 =0;

                    // Records are written one at a time over cn. If one fails, those already
                    // written stay written, because this method does not undo them.
                    foreach (inven_sum.invensum _invensum in _m_inven_sum_new_list)
                    {
                        _product_counter2++;
                        // The counter and the list size together show how many location records
                        // remain.
                        if (_with_loader) frm.settext1("Beholdninger - " + _invensum.item_number + " [ Behandler Linje " + _product_counter2 + "/" + _m_inven_sum_new_list.Count() + "]..");

                        // An id above 0 marks a stored record to update. An id of 0, set on every
                        // new record, creates one instead.
                        if (_invensum.id > 0) db_inven_sum_func.update_inven_sum(_invensum, cn);
                        else db_inven_sum_func.create_inven_sum_new(_invensum, cn);
                    }

                    _ret_val = true;
                }
                
                catch
                {
                    // Any failure while saving location records ends here, and the product phase
                    // below is skipped.
                    _ret_val = false;
                }
            }

            if (_ret_val)
            {
                try
                {
                    // Reset for the same reason as in the previous phase: only a loop that
                    // completes sets it back to true.
                    _ret_val = false;

                    int _product_counter3 = 0;

                    // Each call adds at most one product total, so this loop runs once when it
                    // runs at all.
                    foreach (inven_sum.product_update_from_sum _m_product in _m_product_update_list)
                    {
                        _product_counter3++;
                        if (_with_loader) frm.settext1("Beholdninger total - " + _m_product.item_number + " [ Behandler Linje " + _product_counter3 + "/" + _m_product_update_list.Count() + "]..");

                        // A product total with an id of 0 or less, such as one from an unparsable
                        // cached id, is neither written nor copied into the cache.
                        if (_m_product.id > 0)
                        {
                            // The database product row is updated before the cached row, so the
                            // cache only changes if that write did not throw.
                            db_inven_sum_func.update_pruduct_inventory(_m_product, cn );
                            // The cached row at the saved index receives the same totals plus
                            // today's date and the current user, which keeps the in-memory product
                            // list in step with the database.
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["m_date"] = DateTime.Today;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["inventory"] = _m_product.inventory;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["reserved"] = _m_product.reserved;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["ordered"] = _m_product.ordered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["delivered"] = _m_product.delivered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["received"] = _m_product.received;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["sales_line"] = _m_product.sales_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["purch_line"] = _m_product.purch_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["sales_work_line"] = _m_product.sales_work_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["sales_project_line"] = _m_product.sales_project_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["inventory_value"] = _m_product.inventory_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["delivered_value"] = _m_product.delivered_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["received_value"] = _m_product.received_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["mps_line"] = _m_product.mps_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_m_product.rowIndex]["mps_consumption"] = _m_product.mps_consumption;
                            
                            // AcceptChanges marks every row of the cached dataset as unchanged, so
                            // these in-memory edits are not treated as pending changes by a later
                            // data adapter update.
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                    }

                    _ret_val = true;
                }
                catch
                {
                    // A failure here comes after all location records were saved. Those records
                    // stay in place while the method returns false.
                    _ret_val = false;
                }
            }

            // The wait form is closed only if it was shown; otherwise it was already disposed at
            // the start.
            if (_with_loader)
            {
                frm.CloseWaitForm(10);
                frm.Dispose();
            }

            return _ret_val;
        }
    }
}
