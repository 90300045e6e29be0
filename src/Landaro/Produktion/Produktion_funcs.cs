/*
 * Builds stock replenishment proposals and inventory-count preparation lines, one item per call.
 * Each method reads one settings row into flags that choose which order-line columns join the
 * on-hand figure and where results go. It then loads or filters the item's product data and
 * per-location stock summary rows and walks the requested locations. For each matching location it
 * computes an expected or missing quantity. The DataTable-based methods insert proposal or count
 * rows through ToolLib.DbFunctionsAll, while the LINQ-based methods queue inven_counting entities
 * on a DataContext. Counters passed by ref add up across calls, and exceptions in the main body
 * are written to a log file instead of being rethrown.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;



#endregion Using directives

namespace Landaro.Produktion
{
  /// <summary>
  /// A stateless holder of static routines. The only values shared between calls are the ref
  /// counters the caller passes in and the global settings read through GlobalVar and
  /// inventory_settings.
  /// </summary>
  public class Produktion_funcs
  {
    /// <summary>
    /// Computes purchase proposals for one item across the given locations and loads its own
    /// settings, creditor list and proposal table from the adapter. It returns true whenever
    /// exactly one product row and at least one summary row exist, even if no proposal was needed.
    /// It returns false when those rows are missing or an exception is logged. _count_proposal_this
    /// counts evaluated coverage rows, and _count_proposal_created_this counts inserted proposal
    /// rows.
    /// </summary>
    public static bool create_inven_reg_calculate(string _item_number  , string _locations_ids_run, DataTable _locations_to_run, ref int _count_proposal_created_this, ref int _count_proposal_this, ref string error_msg, ref StreamWriter _logfile, SqlDataAdapter da, SqlConnection cn)
    {
      bool return_value = false;

      bool run_SalesOrder = false;
      bool run_PurchOrder = false;
      bool run_WorkOrder = false;
      bool run_ProjectOrder = false;
      bool minimize_proposal = false;
      bool run_to_default_location = false;
      // with_order is not changed anywhere in this method, so the quantity calculations below
      // always take the minimum-based branch.
      bool with_order = false;

      // A value of -1 marks "not read yet". _default_location in particular stays -1 until
      // inventory settings are consulted, and the minimize step tests for that value.
      int _inven_sum_location_id = -1;
      int _product_location_id = -1;
      int _default_location = -1;

      string GrpNr = "";
      string StockItemText = "";

      LagerVareTyper ProductType = default(LagerVareTyper);
      int ivProductType = -1;

      string CreditorName = "";

      coverage_type _coverage_type = coverage_type.none;
      int ivCoverageType = -1;

      decimal _inventory = 0.00m;
      decimal _reserved = 0.00m;
      decimal _ordered = 0.00m;
      decimal _sales_line = 0.00m;
      decimal _sales_work_line = 0.00m;
      decimal _sales_project_line = 0.00m;
      decimal _purch_line = 0.00m;
      decimal _delivered = 0.00m;
      decimal _received = 0.00m;
      decimal _minimum_s = 0.00m;
      decimal _maximum_s = 0.00m;
      int _period_s = 0;
      decimal _Kollikøb = 0.00m;
      decimal _Faktorkøb = 0.00m;

      try
      {
        // The product row, the per-location summary rows for the item and the settings table are
        // all fetched through the same adapter. The product must come back as exactly one row for
        // any work to be done.
        DataTable _dt = Landaro.DAL.db_products_func.get_product_by_product_no(_item_number, true, da);
        DataTable _dtInvenSum = Landaro.DAL.db_inven_sum_func.get_inven_sum_list(da, _item_number);
        DataTable _dtInvenRegCalculate_settings = Landaro.DAL.db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(da);

        // The rows fetched here are discarded on the next line. The table is kept as the column
        // layout for new proposal rows and as the buffer that collects them.
        DataTable _dt_inven_proposal = Landaro.DAL.db_inven_proposal_func.get_inven_proposal_marked_to_create_by_creditor("", da);
        DataTable _dt_creditor = Landaro.DAL.db_creditor_func.get_all_creditor(active_status.all, null, da);

        _dt_inven_proposal.Clear();

        // The settings are used only when exactly one row exists; with zero or several rows every
        // flag stays false. bool.TryParse also yields false for text it cannot read. With all
        // flags false, only on-hand inventory counts, one row is inserted per location, and the
        // summary row's own location is used.
        if (_dtInvenRegCalculate_settings.Rows.Count == 1)
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;

          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_project_order"].ToString(), out run_ProjectOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_to_default_location"].ToString(), out run_to_default_location);
        }
        else
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
        }

        // Both conditions must hold. Otherwise the method returns false without touching the
        // database, and this is distinct from the true returned when the item simply needs
        // nothing.
        if (_dtInvenSum.Rows.Count > 0 && _dt.Rows.Count == 1)
        {
          GrpNr = "";
          // LevNr is the vendor number copied into each proposal, and it is also the key for
          // finding the vendor name in the creditor table.
          GrpNr = _dt.Rows[0]["LevNr"].ToString();

          CreditorName = "";
          try
          {
            if (GrpNr != "")
            {
              // Single quotes are doubled because the value is embedded in a DataTable.Select
              // filter string. For example, A'1 becomes KreditorNr='A''1'. Any failure in the
              // lookup is swallowed and leaves the vendor name empty.
              DataRow[] _creditorRows = _dt_creditor.Select("KreditorNr='" + GrpNr.Replace("'", "''") + "'");
              if (_creditorRows.Length > 0) CreditorName = _creditorRows[0]["Navn"].ToString();
            }
          }
          catch { }

          StockItemText = "";
          StockItemText = _dt.Rows[0]["Navn"].ToString();

          ProductType = LagerVareTyper.Fysisk;
          ivProductType = -1;
          // When the text does not parse, int.TryParse sets ivProductType to 0, and that 0 is what
          // gets cast to LagerVareTyper. The earlier assignment of Fysisk is always overwritten by
          // the cast.
          int.TryParse(_dt.Rows[0]["VareType"].ToString(), out ivProductType);
          ProductType = (LagerVareTyper)ivProductType;

          // Kollikøb is the pack size used for rounding below. A value of 0 or 1, or text that
          // fails to parse (which gives 0), means no pack rounding. Faktorkøb is read here but not
          // used by the calculations in this method.
          decimal.TryParse(_dt.Rows[0]["Kollikøb"].ToString(), out _Kollikøb);
          decimal.TryParse(_dt.Rows[0]["Faktorkøb"].ToString(), out _Faktorkøb);

          // Only these three product types are evaluated. Any other type falls through to return
          // true with no proposal written.
          if (ProductType == LagerVareTyper.Fysisk 
              || ProductType == LagerVareTyper.Handling
              || ProductType == LagerVareTyper.Salgslager
            )
          {
            // _get_inven_settings is called before inventory_settings.default_location is read.
            // When this flag is off, _default_location stays -1 until the minimize step needs it.
            if (run_to_default_location)
            {
              landaro_products._get_inven_settings();
              _default_location = inventory_settings.default_location;
            }

            // Every requested location is compared with every summary row, and work is done only
            // where the ids match. A requested location with no summary row produces nothing. Two
            // summary rows with the same location id would each be evaluated and could each yield
            // a proposal.
            for (int i = 0; i <= _locations_to_run.Rows.Count - 1; i++)
            {
              foreach (DataRow row_inven_sum_line_this in _dtInvenSum.Rows)
              {
                _inven_sum_location_id = -1;
                int.TryParse(row_inven_sum_line_this["location_id"].ToString(), out _inven_sum_location_id);


                _product_location_id = -1;
                int.TryParse(_locations_to_run.Rows[i]["id"].ToString(), out _product_location_id);

                if (_inven_sum_location_id == _product_location_id)
                {
                  // A coverage_type that fails to parse becomes 0 through TryParse. The ">= 0"
                  // test therefore only replaces negative stored values with none.
                  _coverage_type = coverage_type.none;
                  ivCoverageType = -1;
                  int.TryParse(row_inven_sum_line_this["coverage_type"].ToString(), out ivCoverageType);
                  if (ivCoverageType >= 0) _coverage_type = (coverage_type)ivCoverageType; else _coverage_type = coverage_type.none;

                  _minimum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["minimum"].ToString(), out _minimum_s);

                  _maximum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["maximum"].ToString(), out _maximum_s);

                  _period_s = 0;
                  int.TryParse(row_inven_sum_line_this["period"].ToString(), out _period_s);

                  _inventory = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["inventory"].ToString(), out _inventory);

                  _reserved = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["reserved"].ToString(), out _reserved);

                  _ordered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["ordered"].ToString(), out _ordered);

                  _sales_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_line"].ToString(), out _sales_line);

                  _sales_work_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_work_line"].ToString(), out _sales_work_line);

                  _sales_project_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_project_line"].ToString(), out _sales_project_line);

                  _purch_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["purch_line"].ToString(), out _purch_line);

                  _delivered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["delivered"].ToString(), out _delivered);

                  _received = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["received"].ToString(), out _received);

                  switch (_coverage_type)
                  {
                    case coverage_type.none:
                      /**********************************************
                      *  Definition 0
                      **********************************************/

                      break;

                    // Under this rule a proposal is raised when expected stock drops below the
                    // stored minimum. The evaluation counter rises even when the stock turns out
                    // to be sufficient.
                    case coverage_type.below_minimum:  
                      /**********************************************
                       *  Definition 3
                       **********************************************/

                      _count_proposal_this += 1;

                      // The expected stock is on-hand inventory plus each order-line column whose
                      // flag is set. For example, inventory 5, sales_line -3 and purch_line 2,
                      // with sales and purchase flags on, gives 4.
                      decimal _sum_inven_types3 = _inventory;

                      if (run_SalesOrder) _sum_inven_types3 += _sales_line;
                      if (run_WorkOrder) _sum_inven_types3 += _sales_work_line;
                      if (run_ProjectOrder) _sum_inven_types3 += _sales_project_line;
                      if (run_PurchOrder) _sum_inven_types3 += _purch_line;

                      // Only a strictly lower sum triggers a proposal. A sum equal to the minimum
                      // produces none.
                      if (_sum_inven_types3 < _minimum_s)
                      {
                        // Without minimizing, the buffer is emptied so that it holds exactly this
                        // one row when DoInsert runs. When minimizing, earlier rows are kept so
                        // they can be summed into one proposal after the location loop.
                        if (!minimize_proposal) _dt_inven_proposal.Clear();

                        decimal quantity = new decimal(0.00);
                        // Because with_order is false, the quantity is the shortfall to the
                        // minimum. With minimum 10 and sum 4 it is 6.
                        if (with_order) quantity = _maximum_s + (_sum_inven_types3 * -1);
                        else if (!with_order) quantity = _minimum_s + (_sum_inven_types3 * -1);

                        // With a pack size above 1 the quantity is raised to whole packs. With a
                        // pack size of 1 or less the quantity is only checked against the maximum.
                        if (_Kollikøb > 1)
                        {
                          // A shortfall no larger than one pack orders exactly one pack. A
                          // shortfall of 4 with pack size 6 becomes 6.
                          if (quantity <= _Kollikøb)
                          {
                            quantity = _Kollikøb;
                          }
                          else if (quantity > _Kollikøb)
                          {
                            decimal _int_check = 0.00m;
                            int _int_check_int = 0;

                            // These steps round the quotient up to the next whole pack count. For
                            // 23 units and pack size 10, 2.3 floors to 2; since 2.3 is greater
                            // than 2 the count becomes 3, and the quantity becomes 30.
                            _int_check = quantity / _Kollikøb;
                            int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                            if (_int_check > _int_check_int)
                            {
                              _int_check_int += 1;
                            }

                            quantity = _int_check_int * _Kollikøb;

                            // When whole-pack rounding pushes the order above the stored maximum,
                            // an alternative quantity is tried. It is based only on the enabled
                            // order-line columns and leaves on-hand inventory out.
                            if (quantity > _maximum_s)
                            {
                              decimal _sum_inventory = 0.00m;
                              decimal _new_quantity_for_maximum = 0.00m;

                              if (run_SalesOrder) _sum_inventory += _sales_line;
                              if (run_WorkOrder) _sum_inventory += _sales_work_line;
                              if (run_ProjectOrder) _sum_inventory += _sales_project_line;
                              if (run_PurchOrder) _sum_inventory += _purch_line;

                              // The order-line sum is negated. Sales lines of -8 therefore give 8,
                              // which is the amount the lines take away.
                              _sum_inventory *= -1;

                              // The alternative is the maximum minus that amount. With maximum 25
                              // and 8, it is 17.
                              _new_quantity_for_maximum = _maximum_s - _sum_inventory;

                              // The alternative is considered only when it exceeds minimum plus
                              // the same amount. With minimum 5, 17 exceeds 13, so it is rounded
                              // up to packs next.
                              if (_new_quantity_for_maximum > _minimum_s + _sum_inventory)
                              {
                                _int_check = 0.00m;
                                _int_check_int = 0;

                                _int_check = _new_quantity_for_maximum / _Kollikøb;
                                int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                                if (_int_check > _int_check_int)
                                {
                                  _int_check_int += 1;
                                }

                                _new_quantity_for_maximum = _int_check_int * _Kollikøb;

                                // The pack-rounded alternative replaces the quantity only when it
                                // is smaller. For example, 17 rounds to 20 with pack size 10, and
                                // 20 replaces 30.
                                if (_new_quantity_for_maximum < quantity)
                                {
                                  quantity = _new_quantity_for_maximum;
                                }
                              }
                            }
                          }
                        }
                        else if (_Kollikøb <= 1)
                        {
                          // Without pack rounding, a shortfall above the maximum is replaced by
                          // the same maximum-minus-order-lines value, when that value exceeds
                          // minimum plus the order-line amount. Here the value is used directly,
                          // with no rounding.
                          if (quantity > _maximum_s)
                          {
                            decimal _sum_inventory = 0.00m;
                            decimal _new_quantity_for_maximum = 0.00m;

                            if (run_SalesOrder) _sum_inventory += _sales_line;
                            if (run_WorkOrder) _sum_inventory += _sales_work_line;
                            if (run_ProjectOrder) _sum_inventory += _sales_project_line;
                            if (run_PurchOrder) _sum_inventory += _purch_line;

                            _sum_inventory *= -1;

                            _new_quantity_for_maximum = _maximum_s - _sum_inventory;

                            if (_new_quantity_for_maximum > _minimum_s + _sum_inventory)
                            {
                              quantity = _new_quantity_for_maximum;
                            }
                          }
                        }

                        DataRow row_inven_proposal;
                        // The new row takes its columns from the proposal table. Company and the
                        // creating/modifying user come from GlobalVar, the date columns use today
                        // and now, and proposal_type and the usage flags start at 0.
                        row_inven_proposal = _dt_inven_proposal.NewRow();

                        row_inven_proposal["Company"] = GlobalVar.ActiveId;

                        row_inven_proposal["item_number"] = _item_number;
                        row_inven_proposal["use_proposal"] = 0;
                        row_inven_proposal["item_text"] = StockItemText;
                        row_inven_proposal["date_"] = System.DateTime.Today;

                        // With run_to_default_location the proposal goes to the configured default
                        // location. Otherwise it goes to the location currently being evaluated.
                        if(run_to_default_location) row_inven_proposal["location_id"] = _default_location;
                        else if (!run_to_default_location) row_inven_proposal["location_id"] = _product_location_id;

                        row_inven_proposal["quantity"] = quantity;
                        row_inven_proposal["primary_vendor"] = GrpNr;
                        row_inven_proposal["vendor_name"] = CreditorName;
                        row_inven_proposal["proposal_type"] = 0;
                        row_inven_proposal["coverage_type"] = _coverage_type;

                        row_inven_proposal["is_used_proposal"] = 0;
                        row_inven_proposal["c_date"] = System.DateTime.Now;
                        row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                        row_inven_proposal["m_date"] = System.DateTime.Now;
                        row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                        _dt_inven_proposal.Rows.Add(row_inven_proposal);
                        // AcceptChanges marks the added row as unchanged in the DataTable before
                        // the table is handed to DoInsert.
                        _dt_inven_proposal.AcceptChanges();

                        if (!minimize_proposal)
                        {
                          // The insert happens immediately for each location only when not
                          // minimizing. Only these inserts, and the single combined insert below,
                          // raise _count_proposal_created_this.
                          ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                          _count_proposal_created_this += 1;
                        }

                      }

                      break;



                    // Under this rule a proposal is raised only when expected stock is negative.
                    // The order covers just the deficit, is rounded up to whole packs, and has no
                    // maximum cap.
                    case coverage_type.physical_below_minimum:
                      /**********************************************
                      *  Definition 1
                      **********************************************/

                      _count_proposal_this += 1;

                      decimal _sum_inven_types1 = _inventory;

                      if (run_SalesOrder) _sum_inven_types1 += _sales_line;
                      if (run_WorkOrder) _sum_inven_types1 += _sales_work_line;
                      if (run_ProjectOrder) _sum_inven_types1 += _sales_project_line;
                      if (run_PurchOrder) _sum_inven_types1 += _purch_line;

                      if (_sum_inven_types1 < 0.00m)
                      {
                        if (!minimize_proposal) _dt_inven_proposal.Clear();

                        decimal quantity = new decimal(0.00);
                        // The deficit becomes the quantity. A sum of -7 gives 7, and with pack
                        // size 5 that rounds to 10 further down.
                        quantity = _sum_inven_types1 * -1;

                        if (_Kollikøb > 1)
                        {
                          if (quantity <= _Kollikøb)
                          {
                            quantity = _Kollikøb;
                          }
                          else if (quantity > _Kollikøb)
                          {
                            decimal _int_check = 0.00m;
                            int _int_check_int = 0;

                            _int_check = quantity / _Kollikøb;
                            int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                            if (_int_check > _int_check_int)
                            {
                              _int_check_int += 1;
                            }

                            quantity = _int_check_int * _Kollikøb;
                          }
                        }

                        DataRow row_inven_proposal;
                        row_inven_proposal = _dt_inven_proposal.NewRow();

                        row_inven_proposal["Company"] = GlobalVar.ActiveId;

                        row_inven_proposal["item_number"] = _item_number;
                        row_inven_proposal["use_proposal"] = 0;
                        row_inven_proposal["item_text"] = StockItemText;
                        row_inven_proposal["date_"] = System.DateTime.Today;

                        if(run_to_default_location) row_inven_proposal["location_id"] = _default_location;
                        else if (!run_to_default_location) row_inven_proposal["location_id"] = _product_location_id;

                        row_inven_proposal["quantity"] = quantity;
                        row_inven_proposal["primary_vendor"] = GrpNr;
                        row_inven_proposal["vendor_name"] = CreditorName;
                        row_inven_proposal["proposal_type"] = 0;
                        row_inven_proposal["coverage_type"] = _coverage_type;

                        row_inven_proposal["is_used_proposal"] = 0;
                        row_inven_proposal["c_date"] = System.DateTime.Now;
                        row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                        row_inven_proposal["m_date"] = System.DateTime.Now;
                        row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                        _dt_inven_proposal.Rows.Add(row_inven_proposal);

                        _dt_inven_proposal.AcceptChanges();

                        if (!minimize_proposal)
                        {
                          ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                          _count_proposal_created_this += 1;
                        }

                      }

                      break;



                    case coverage_type.minimum_to_maximum:
                      /**********************************************
                       *  Definition 2
                       **********************************************/

                      break;

                    default:
                      break;
                  }
                }
              }
            }

            // In minimize mode the rows collected across all locations are merged into one
            // proposal at the default location. When no location needed stock, nothing is written.
            if (minimize_proposal)
            {
              if (_dt_inven_proposal.Rows.Count > 0)
              {
                // The default location may not be loaded yet when run_to_default_location was off,
                // so it is fetched here.
                if (_default_location == -1)
                {
                  landaro_products._get_inven_settings();
                  _default_location = inventory_settings.default_location;
                }

                decimal _quantity = 0.00m;

                // The merged quantity is the sum of the collected quantities. Rows of 6 and 10
                // give 16.
                foreach (DataRow rowTemp in _dt_inven_proposal.Rows)
                {
                  decimal _tempQuantity = 0.00m;
                  decimal.TryParse(rowTemp["quantity"].ToString(), out _tempQuantity);

                  _quantity += _tempQuantity;
                }

                // The coverage type for the merged row is taken from the summary row at the
                // default location. When several rows match, the last one wins. With no match, the
                // value left by the location loop is kept.
                foreach (DataRow row_inven_sum_line_this in _dtInvenSum.Rows)
                {
                  _product_location_id = -1;
                  int.TryParse(row_inven_sum_line_this["location_id"].ToString(), out _product_location_id);

                  if (_product_location_id == _default_location)
                  {
                    _coverage_type = coverage_type.none;
                    ivCoverageType = -1;
                    int.TryParse(row_inven_sum_line_this["coverage_type"].ToString(), out ivCoverageType);
                    if (ivCoverageType >= 0) _coverage_type = (coverage_type)ivCoverageType; else _coverage_type = coverage_type.none;
                  }
                }

                // The collected rows are removed so that only the merged row is present when
                // DoInsert runs. _count_proposal_created_this therefore rises by one per item in
                // this mode.
                _dt_inven_proposal.Clear();

                DataRow row_inven_proposal;
                row_inven_proposal = _dt_inven_proposal.NewRow();

                row_inven_proposal["Company"] = GlobalVar.ActiveId;

                row_inven_proposal["item_number"] = _item_number;
                row_inven_proposal["use_proposal"] = 0;
                row_inven_proposal["item_text"] = StockItemText;
                row_inven_proposal["date_"] = System.DateTime.Today;
                row_inven_proposal["location_id"] = _default_location;
                row_inven_proposal["quantity"] = _quantity;
                row_inven_proposal["primary_vendor"] = GrpNr;
                row_inven_proposal["vendor_name"] = CreditorName;
                row_inven_proposal["proposal_type"] = 0;
                row_inven_proposal["coverage_type"] = _coverage_type;

                row_inven_proposal["is_used_proposal"] = 0;
                row_inven_proposal["c_date"] = System.DateTime.Now;
                row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                row_inven_proposal["m_date"] = System.DateTime.Now;
                row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                _dt_inven_proposal.Rows.Add(row_inven_proposal);

                _dt_inven_proposal.AcceptChanges();

                ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                _count_proposal_created_this += 1;

              }

              /**********************************************
              *  End
              **********************************************/
            }
          }

          // Reaching this point means the item was evaluated, whether or not any proposal was
          // created.
          return_value = true;
        }
        else
        {
          return_value = false;
        }
      }
      catch (Exception e)
      {
        // A new log writer is opened, the line with the time, item number and full exception text
        // is written, and the writer is disposed. The caller's _logfile reference ends up pointing
        // at that disposed writer, and the method returns false.
        _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_calc, GlobalVar.log_file_inven_calc);
        Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + _item_number + " -FEJL: [" + e + "]");
        _logfile.Dispose();

      }


      return return_value;
    }

    /// <summary>
    /// Runs the same proposal calculation as the first overload. The settings, the proposal table
    /// and the creditor table are supplied by the caller, so they can be loaded once for many
    /// items. The caller's proposal table is emptied and reused as the buffer. _count_item_run is
    /// set to 1 once any requested location matches a summary row.
    /// </summary>
    public static bool create_inven_reg_calculate(string _item_number, string _locations_ids_run, DataTable _locations_to_run,
      DataTable _dtInvenRegCalculate_settings, DataTable _dt_inven_proposal,  DataTable _dt_creditor, 
      ref int _count_proposal_created_this, ref int _count_proposal_this, ref int _count_item_run, ref string error_msg,
      ref StreamWriter _logfile, SqlDataAdapter da, SqlConnection cn)
    {
      bool return_value = false;

      bool run_SalesOrder = false;
      bool run_PurchOrder = false;
      bool run_WorkOrder = false;
      bool run_ProjectOrder = false;
      bool minimize_proposal = false;
      bool run_to_default_location = false;
      bool with_order = false;

      int _inven_sum_location_id = -1;
      int _product_location_id = -1;
      int _default_location = -1;

      string GrpNr = "";
      string StockItemText = "";

      LagerVareTyper ProductType = default(LagerVareTyper);
      int ivProductType = -1;

      string CreditorName = "";

      coverage_type _coverage_type = coverage_type.none;
      int ivCoverageType = -1;

      decimal _inventory = 0.00m;
      decimal _reserved = 0.00m;
      decimal _ordered = 0.00m;
      decimal _sales_line = 0.00m;
      decimal _sales_work_line = 0.00m;
      decimal _sales_project_line = 0.00m;
      decimal _purch_line = 0.00m;
      decimal _delivered = 0.00m;
      decimal _received = 0.00m;
      decimal _minimum_s = 0.00m;
      decimal _maximum_s = 0.00m;
      int _period_s = 0;

      decimal _Kollikøb = 0.00m;
      decimal _Faktorkøb = 0.00m;

      try 
      {
        DataTable _dt = Landaro.DAL.db_products_func.get_product_by_product_no(_item_number, true, da);
        DataTable _dtInvenSum = Landaro.DAL.db_inven_sum_func.get_inven_sum_list(da, _item_number);

        // This removes every row from the table the caller passed in. The caller should not rely
        // on its contents after the call.
        _dt_inven_proposal.Clear();

        // As in the first overload, the caller's settings table must have exactly one row, or all
        // flags stay false.
        if (_dtInvenRegCalculate_settings.Rows.Count == 1)
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;

          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_project_order"].ToString(), out run_ProjectOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_to_default_location"].ToString(), out run_to_default_location);
        }
        else
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
        }

        if (_dtInvenSum.Rows.Count > 0 && _dt.Rows.Count == 1)
        {
          GrpNr = "";
          GrpNr = _dt.Rows[0]["LevNr"].ToString();

          CreditorName = "";
          try
          {
            if (GrpNr != "")
            {
              // The vendor name comes from the caller's creditor table. When no KreditorNr
              // matches, or the lookup throws, the name stays empty.
              DataRow[] _creditorRows = _dt_creditor.Select("KreditorNr='" + GrpNr.Replace("'", "''") + "'");
              if (_creditorRows.Length > 0) CreditorName = _creditorRows[0]["Navn"].ToString();
            }
          }
          catch { }

          StockItemText = "";
          StockItemText = _dt.Rows[0]["Navn"].ToString();

          ProductType = LagerVareTyper.Fysisk;
          ivProductType = -1;
          int.TryParse(_dt.Rows[0]["VareType"].ToString(), out ivProductType);
          ProductType = (LagerVareTyper)ivProductType;

          decimal.TryParse(_dt.Rows[0]["Kollikøb"].ToString(), out _Kollikøb);
          decimal.TryParse(_dt.Rows[0]["Faktorkøb"].ToString(), out _Faktorkøb);

          if (ProductType == LagerVareTyper.Fysisk
              || ProductType == LagerVareTyper.Handling
              || ProductType == LagerVareTyper.Salgslager
            )
          {
            // The default location is read up front only when proposals are to be placed there.
            // Otherwise it is read on demand in the minimize step.
            if (run_to_default_location)
            {
              landaro_products._get_inven_settings();
              _default_location = inventory_settings.default_location;
            }

            // Only pairs of a requested location and a summary row with the same location id are
            // evaluated.
            for (int i = 0; i <= _locations_to_run.Rows.Count - 1; i++)
            {
              foreach (DataRow row_inven_sum_line_this in _dtInvenSum.Rows)
              {
                _inven_sum_location_id = -1;
                int.TryParse(row_inven_sum_line_this["location_id"].ToString(), out _inven_sum_location_id);


                _product_location_id = -1;
                int.TryParse(_locations_to_run.Rows[i]["id"].ToString(), out _product_location_id);

                if (_inven_sum_location_id == _product_location_id)
                {
                  // This is an assignment, not an increment. Across many calls the caller sees 1
                  // if any call matched a location, unless the caller resets the value.
                  _count_item_run = 1;

                  _coverage_type = coverage_type.none;
                  ivCoverageType = -1;
                  int.TryParse(row_inven_sum_line_this["coverage_type"].ToString(), out ivCoverageType);
                  if (ivCoverageType >= 0) _coverage_type = (coverage_type)ivCoverageType; else _coverage_type = coverage_type.none;

                  _minimum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["minimum"].ToString(), out _minimum_s);

                  _maximum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["maximum"].ToString(), out _maximum_s);

                  _period_s = 0;
                  int.TryParse(row_inven_sum_line_this["period"].ToString(), out _period_s);

                  _inventory = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["inventory"].ToString(), out _inventory);

                  _reserved = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["reserved"].ToString(), out _reserved);

                  _ordered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["ordered"].ToString(), out _ordered);

                  _sales_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_line"].ToString(), out _sales_line);

                  _sales_work_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_work_line"].ToString(), out _sales_work_line);

                  _sales_project_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_project_line"].ToString(), out _sales_project_line);

                  _purch_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["purch_line"].ToString(), out _purch_line);

                  _delivered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["delivered"].ToString(), out _delivered);

                  _received = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["received"].ToString(), out _received);

                  switch (_coverage_type)
                  {
                    case coverage_type.none:
                      /**********************************************
                      *  Definition 0
                      **********************************************/

                      break;

                    case coverage_type.below_minimum:  
                      /**********************************************
                       *  Definition 3
                       **********************************************/

                      _count_proposal_this += 1;

                      // The expected stock is inventory plus the enabled sales, work, project and
                      // purchase line columns, exactly as in the first overload.
                      decimal _sum_inven_types3 = _inventory;

                      if (run_SalesOrder) _sum_inven_types3 += _sales_line;
                      if (run_WorkOrder) _sum_inven_types3 += _sales_work_line;
                      if (run_ProjectOrder) _sum_inven_types3 += _sales_project_line;
                      if (run_PurchOrder) _sum_inven_types3 += _purch_line;

                      if (_sum_inven_types3 < _minimum_s)
                      {
                        // Clearing keeps the buffer to one row per insert unless proposals are
                        // being merged.
                        if (!minimize_proposal) _dt_inven_proposal.Clear();

                        decimal quantity = new decimal(0.00);
                        if (with_order) quantity = _maximum_s + (_sum_inven_types3 * -1);
                        else if (!with_order) quantity = _minimum_s + (_sum_inven_types3 * -1);

                        if (_Kollikøb > 1)
                        {
                          if (quantity <= _Kollikøb)
                          {
                            quantity = _Kollikøb;
                          }
                          else if (quantity > _Kollikøb)
                          {
                            decimal _int_check = 0.00m;
                            int _int_check_int = 0;

                            // The pack count is rounded up. 15 units with pack size 4 gives 3.75,
                            // which becomes 4 packs, or 16 units.
                            _int_check = quantity / _Kollikøb;
                            int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                            if (_int_check > _int_check_int)
                            {
                              _int_check_int += 1;
                            }

                            quantity = _int_check_int * _Kollikøb;

                            if (quantity > _maximum_s)
                            {
                              decimal _sum_inventory = 0.00m;
                              decimal _new_quantity_for_maximum = 0.00m;

                              if (run_SalesOrder) _sum_inventory += _sales_line;
                              if (run_WorkOrder) _sum_inventory += _sales_work_line;
                              if (run_ProjectOrder) _sum_inventory += _sales_project_line;
                              if (run_PurchOrder) _sum_inventory += _purch_line;

                              _sum_inventory *= -1;

                              _new_quantity_for_maximum = _maximum_s - _sum_inventory;

                              // The capped alternative is used only if it exceeds minimum plus the
                              // negated order-line sum, and, with packs, only when it is smaller
                              // after rounding.
                              if (_new_quantity_for_maximum > _minimum_s + _sum_inventory)
                              {
                                _int_check = 0.00m;
                                _int_check_int = 0;

                                _int_check = _new_quantity_for_maximum / _Kollikøb;
                                int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                                if (_int_check > _int_check_int)
                                {
                                  _int_check_int += 1;
                                }

                                _new_quantity_for_maximum = _int_check_int * _Kollikøb;

                                if (_new_quantity_for_maximum < quantity)
                                {
                                  quantity = _new_quantity_for_maximum;
                                }
                              }
                            }
                          }
                        }
                        else if (_Kollikøb <= 1)
                        {
                          if (quantity > _maximum_s)
                          {
                            decimal _sum_inventory = 0.00m;
                            decimal _new_quantity_for_maximum = 0.00m;

                            if (run_SalesOrder) _sum_inventory += _sales_line;
                            if (run_WorkOrder) _sum_inventory += _sales_work_line;
                            if (run_ProjectOrder) _sum_inventory += _sales_project_line;
                            if (run_PurchOrder) _sum_inventory += _purch_line;

                            _sum_inventory *= -1;

                            _new_quantity_for_maximum = _maximum_s - _sum_inventory;

                            if (_new_quantity_for_maximum > _minimum_s + _sum_inventory)
                            {
                              quantity = _new_quantity_for_maximum;
                            }
                          }
                        }

                        DataRow row_inven_proposal;
                        row_inven_proposal = _dt_inven_proposal.NewRow();

                        row_inven_proposal["Company"] = GlobalVar.ActiveId;

                        row_inven_proposal["item_number"] = _item_number;
                        row_inven_proposal["use_proposal"] = 0;
                        row_inven_proposal["item_text"] = StockItemText;
                        row_inven_proposal["date_"] = System.DateTime.Today;

                        if(run_to_default_location) row_inven_proposal["location_id"] = _default_location;
                        else if (!run_to_default_location) row_inven_proposal["location_id"] = _product_location_id;

                        row_inven_proposal["quantity"] = quantity;
                        row_inven_proposal["primary_vendor"] = GrpNr;
                        row_inven_proposal["vendor_name"] = CreditorName;
                        row_inven_proposal["proposal_type"] = 0;
                        row_inven_proposal["coverage_type"] = _coverage_type;

                        row_inven_proposal["is_used_proposal"] = 0;
                        row_inven_proposal["c_date"] = System.DateTime.Now;
                        row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                        row_inven_proposal["m_date"] = System.DateTime.Now;
                        row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                        _dt_inven_proposal.Rows.Add(row_inven_proposal);
                        _dt_inven_proposal.AcceptChanges();

                        if (!minimize_proposal)
                        {
                          ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                          _count_proposal_created_this += 1;
                        }

                      }

                      break;



                    case coverage_type.physical_below_minimum:
                      /**********************************************
                      *  Definition 1
                      **********************************************/

                      _count_proposal_this += 1;

                      decimal _sum_inven_types1 = _inventory;

                      if (run_SalesOrder) _sum_inven_types1 += _sales_line;
                      if (run_WorkOrder) _sum_inven_types1 += _sales_work_line;
                      if (run_ProjectOrder) _sum_inven_types1 += _sales_project_line;
                      if (run_PurchOrder) _sum_inven_types1 += _purch_line;

                      if (_sum_inven_types1 < 0.00m)
                      {
                        if (!minimize_proposal) _dt_inven_proposal.Clear();

                        decimal quantity = new decimal(0.00);
                        // Only the deficit is ordered, rounded up to full packs when the pack size
                        // exceeds 1. The maximum is not consulted under this rule.
                        quantity = _sum_inven_types1 * -1;

                        if (_Kollikøb > 1)
                        {
                          if (quantity <= _Kollikøb)
                          {
                            quantity = _Kollikøb;
                          }
                          else if (quantity > _Kollikøb)
                          {
                            decimal _int_check = 0.00m;
                            int _int_check_int = 0;

                            _int_check = quantity / _Kollikøb;
                            int.TryParse(Math.Floor(_int_check).ToString(), out _int_check_int);
                            if (_int_check > _int_check_int)
                            {
                              _int_check_int += 1;
                            }

                            quantity = _int_check_int * _Kollikøb;
                          }
                        }

                        DataRow row_inven_proposal;
                        row_inven_proposal = _dt_inven_proposal.NewRow();

                        row_inven_proposal["Company"] = GlobalVar.ActiveId;

                        row_inven_proposal["item_number"] = _item_number;
                        row_inven_proposal["use_proposal"] = 0;
                        row_inven_proposal["item_text"] = StockItemText;
                        row_inven_proposal["date_"] = System.DateTime.Today;

                        if(run_to_default_location) row_inven_proposal["location_id"] = _default_location;
                        else if (!run_to_default_location) row_inven_proposal["location_id"] = _product_location_id;

                        row_inven_proposal["quantity"] = quantity;
                        row_inven_proposal["primary_vendor"] = GrpNr;
                        row_inven_proposal["vendor_name"] = CreditorName;
                        row_inven_proposal["proposal_type"] = 0;
                        row_inven_proposal["coverage_type"] = _coverage_type;

                        row_inven_proposal["is_used_proposal"] = 0;
                        row_inven_proposal["c_date"] = System.DateTime.Now;
                        row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                        row_inven_proposal["m_date"] = System.DateTime.Now;
                        row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                        _dt_inven_proposal.Rows.Add(row_inven_proposal);

                        _dt_inven_proposal.AcceptChanges();

                        if (!minimize_proposal)
                        {
                          ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                          _count_proposal_created_this += 1;
                        }
                      }

                      break;



                    case coverage_type.minimum_to_maximum:
                      /**********************************************
                       *  Definition 2
                       **********************************************/

                      break;

                    default:
                      break;
                  }
                }
              }
            }

            // The collected rows are merged into one row at the default location, with the summed
            // quantity, and inserted once.
            if (minimize_proposal)
            {
              if (_dt_inven_proposal.Rows.Count > 0)
              {
                if (_default_location == -1)
                {
                  landaro_products._get_inven_settings();
                  _default_location = inventory_settings.default_location;
                }

                decimal _quantity = 0.00m;

                foreach (DataRow rowTemp in _dt_inven_proposal.Rows)
                {
                  decimal _tempQuantity = 0.00m;
                  decimal.TryParse(rowTemp["quantity"].ToString(), out _tempQuantity);

                  _quantity += _tempQuantity;
                }

                foreach (DataRow row_inven_sum_line_this in _dtInvenSum.Rows)
                {
                  _product_location_id = -1;
                  int.TryParse(row_inven_sum_line_this["location_id"].ToString(), out _product_location_id);

                  if (_product_location_id == _default_location)
                  {
                    _coverage_type = coverage_type.none;
                    ivCoverageType = -1;
                    int.TryParse(row_inven_sum_line_this["coverage_type"].ToString(), out ivCoverageType);
                    if (ivCoverageType >= 0) _coverage_type = (coverage_type)ivCoverageType; else _coverage_type = coverage_type.none;
                  }
                }

                // The buffer is emptied before the merged row is added, so DoInsert sees a single
                // row.
                _dt_inven_proposal.Clear();

                DataRow row_inven_proposal;
                row_inven_proposal = _dt_inven_proposal.NewRow();

                row_inven_proposal["Company"] = GlobalVar.ActiveId;

                row_inven_proposal["item_number"] = _item_number;
                row_inven_proposal["use_proposal"] = 0;
                row_inven_proposal["item_text"] = StockItemText;
                row_inven_proposal["date_"] = System.DateTime.Today;
                row_inven_proposal["location_id"] = _default_location;
                row_inven_proposal["quantity"] = _quantity;
                row_inven_proposal["primary_vendor"] = GrpNr;
                row_inven_proposal["vendor_name"] = CreditorName;
                row_inven_proposal["proposal_type"] = 0;
                row_inven_proposal["coverage_type"] = _coverage_type;

                row_inven_proposal["is_used_proposal"] = 0;
                row_inven_proposal["c_date"] = System.DateTime.Now;
                row_inven_proposal["c_by"] = GlobalVar._CurrentUserId;
                row_inven_proposal["m_date"] = System.DateTime.Now;
                row_inven_proposal["m_by"] = GlobalVar._CurrentUserId;

                _dt_inven_proposal.Rows.Add(row_inven_proposal);

                _dt_inven_proposal.AcceptChanges();

                ToolLib.DbFunctionsAll.DoInsert(_dt_inven_proposal, 0, 1, true);
                _count_proposal_created_this += 1;

              }

              /**********************************************
              *  End
              **********************************************/
            }
          }

          return_value = true;
        }
        else
        {
          return_value = false;
        }
      }
      catch (Exception e)
      {
        _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_calc, GlobalVar.log_file_inven_calc);
        Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + _item_number + " -FEJL: [" + e + "]");
        _logfile.Dispose();
      }


      return return_value;
    }



    /// <summary>
    /// Writes inventory-count preparation rows for one item, one per requested location that has a
    /// summary row. Each row is inserted through DoInsert_WOC on the given connection. The expected
    /// quantity is on-hand stock plus the enabled sales, work and project line columns. The method
    /// returns true when the product and summary rows exist, and false when they are missing or an
    /// exception is logged.
    /// </summary>
    public static bool create_inven_reg_countion(string _item_number, string _locations_ids_run, DataTable _locations_to_run,
      DataTable _dtInvenRegCalculate_settings, ref int _count_proposal_created_this, ref int _count_proposal_this, ref int _count_item_run, ref string error_msg,
      ref StreamWriter _logfile, SqlDataAdapter da, SqlConnection cn)
    {
      // _dt_inven_count only supplies the column layout. Each row to insert is built in a fresh
      // clone, _dt_inven_count_this.
      DataTable _dt_inven_count = new DataTable();
      DataTable _dt_inven_count_this = new DataTable();

      bool return_value = false;

      bool run_SalesOrder = false;
      bool run_PurchOrder = false;
      bool run_WorkOrder = false;
      bool run_ProjectOrder = false;
      bool minimize_proposal = false;
      bool run_to_default_location = false;
      bool update_current_draft = false;

      int _product_location_id = -1;
      int _inven_sum_location_id = -1;

      int _inven_sum_item_location_id = -1;
      int _inven_sum_item_location_id_check = -1;


      int _default_location = -1;

      LagerVareTyper ProductType = default(LagerVareTyper);
      int ivProductType = -1;

      coverage_type _coverage_type = coverage_type.none;
      int ivCoverageType = -1;

      decimal _inventory = 0.00m;
      decimal _reserved = 0.00m;
      decimal _ordered = 0.00m;
      decimal _sales_line = 0.00m;
      decimal _sales_work_line = 0.00m;
      decimal _sales_project_line = 0.00m;
      decimal _purch_line = 0.00m;
      decimal _delivered = 0.00m;
      decimal _received = 0.00m;
      decimal _minimum_s = 0.00m;
      decimal _maximum_s = 0.00m;
      int _period_s = 0;

      decimal _Kollikøb = 0.00m;
      decimal _Faktorkøb = 0.00m;

      // This load runs before the try block, so an exception here reaches the caller instead of
      // the log file.
      _dt_inven_count = Landaro.DAL.db_inven_counting_func.get_all_inven_count(da);

      try 
      {
        DataTable _dt = Landaro.DAL.db_products_func.get_product_by_product_no(_item_number, true, da);
        DataTable _dtInvenSum = Landaro.DAL.db_inven_sum_func.get_inven_sum_list(da, _item_number);

        // update_current_draft is forced to false in both branches and is not read from the
        // settings row.
        if (_dtInvenRegCalculate_settings.Rows.Count == 1)
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
          update_current_draft = false;

          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_project_order"].ToString(), out run_ProjectOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_to_default_location"].ToString(), out run_to_default_location);
        }
        else
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
          update_current_draft = false;
        }

        // Exactly one product row and at least one summary row are required. Otherwise the method
        // returns false without inserting anything.
        if (_dtInvenSum.Rows.Count > 0 && _dt.Rows.Count == 1)
        {
          string StockItemText = "";
          StockItemText = _dt.Rows[0]["Navn"].ToString();

          ProductType = LagerVareTyper.Fysisk;
          ivProductType = -1;
          int.TryParse(_dt.Rows[0]["VareType"].ToString(), out ivProductType);
          ProductType = (LagerVareTyper)ivProductType;

          decimal.TryParse(_dt.Rows[0]["Kollikøb"].ToString(), out _Kollikøb);
          decimal.TryParse(_dt.Rows[0]["Faktorkøb"].ToString(), out _Faktorkøb);

          // As in the proposal methods, only these three product types produce count rows. Other
          // types return true with nothing written.
          if (ProductType == LagerVareTyper.Fysisk
              || ProductType == LagerVareTyper.Handling
              || ProductType == LagerVareTyper.Salgslager
            )
          {
            // Every requested location is paired with every summary row. A location without a
            // summary row gets no count line.
            for (int i = 0; i <= _locations_to_run.Rows.Count - 1; i++)
            {
              foreach (DataRow row_inven_sum_line_this in _dtInvenSum.Rows)
              {
                _inven_sum_location_id = -1;
                int.TryParse(row_inven_sum_line_this["location_id"].ToString(), out _inven_sum_location_id);


                _product_location_id = -1;
                int.TryParse(_locations_to_run.Rows[i]["id"].ToString(), out _product_location_id);

                if (_inven_sum_location_id == _product_location_id)
                {
                  _count_item_run = 1;

                  _minimum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["minimum"].ToString(), out _minimum_s);

                  _maximum_s = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["maximum"].ToString(), out _maximum_s);

                  _period_s = 0;
                  int.TryParse(row_inven_sum_line_this["period"].ToString(), out _period_s);

                  _inventory = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["inventory"].ToString(), out _inventory);

                  _reserved = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["reserved"].ToString(), out _reserved);

                  _ordered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["ordered"].ToString(), out _ordered);

                  _sales_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_line"].ToString(), out _sales_line);

                  _sales_work_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_work_line"].ToString(), out _sales_work_line);

                  _sales_project_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["sales_project_line"].ToString(), out _sales_project_line);

                  _purch_line = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["purch_line"].ToString(), out _purch_line);

                  _delivered = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["delivered"].ToString(), out _delivered);

                  _received = 0.00m;
                  decimal.TryParse(row_inven_sum_line_this["received"].ToString(), out _received);

                  // The counter rises for every matched location, before it is known whether a
                  // line will be written.
                  _count_proposal_this += 1;

                  decimal _sum_inven_types3 = _inventory;

                  // Both branches add the same enabled columns, so the sign of the on-hand figure
                  // does not change the result. Purchase lines are never added here. For example,
                  // inventory 10 and sales_line -4 with the sales flag on gives 6.
                  if (_sum_inven_types3 <= 0.00m)
                  {
                    if (run_SalesOrder) _sum_inven_types3 += _sales_line;
                    if (run_WorkOrder) _sum_inven_types3 += _sales_work_line;
                    if (run_ProjectOrder) _sum_inven_types3 += _sales_project_line;
                  }
                  else if (_sum_inven_types3 > 0.00m)
                  {
                    if (run_SalesOrder) _sum_inven_types3 += _sales_line;
                    if (run_WorkOrder) _sum_inven_types3 += _sales_work_line;
                    if (run_ProjectOrder) _sum_inven_types3 += _sales_project_line;
                  }

                  // A line is written when the expected stock is not zero, or whenever the
                  // purchase flag is on, even at zero. With stock 0 and the flag off the location
                  // is skipped.
                  if (_sum_inven_types3 != 0.00m || run_PurchOrder)
                  {

                    // Clone copies the columns without data, so the table starts empty. Each
                    // insert therefore carries exactly one row.
                    _dt_inven_count_this = _dt_inven_count.Clone();
                    _dt_inven_count_this.Clear();

                    DataRow row_inven_proposal_count;
                    row_inven_proposal_count = _dt_inven_count_this.NewRow();

                    row_inven_proposal_count["Company"] = GlobalVar.ActiveId;

                    row_inven_proposal_count["VareNr"] = _item_number;
                    // Lokation takes the requested location id. Barcodes, pack size, name and
                    // standard cost are copied from the product row, and Beholdning holds the
                    // expected quantity computed above.
                    row_inven_proposal_count["Lokation"] = _product_location_id;
                    row_inven_proposal_count["serial_number"] = "";
                    row_inven_proposal_count["batch_number"] = "";

                    row_inven_proposal_count["Barstk"] = _dt.Rows[0]["Barcode"];
                    row_inven_proposal_count["BarKolli"] = _dt.Rows[0]["BarcodeKolli"];
                    row_inven_proposal_count["StkInKolli"] = _dt.Rows[0]["Kollikøb"];
                    row_inven_proposal_count["Betegnelse"] = _dt.Rows[0]["Navn"];
                    row_inven_proposal_count["Beholdning"] = _sum_inven_types3;
                    row_inven_proposal_count["Klargjort"] = System.DateTime.Now;

                    // The counted quantity starts at 0 and the count and scan times start as
                    // DBNull. ScannerId holds the fixed marker text Klargøring, so these lines are
                    // prepared but not yet counted.
                    row_inven_proposal_count["OptaltAntal"] = 0.00m;
                    row_inven_proposal_count["OptaltTid"] = System.DBNull.Value;
                    row_inven_proposal_count["Opdateret"] = false;
                    row_inven_proposal_count["ScannerId"] = "Klargøring";
                    row_inven_proposal_count["ScanTime"] = System.DBNull.Value;
                    row_inven_proposal_count["KostPris"] = _dt.Rows[0]["StdKost"];

                    _dt_inven_count_this.Rows.Add(row_inven_proposal_count);
                    _dt_inven_count_this.AcceptChanges();

                    try
                    {
                      // The index passed is Rows.Count - 1, which is 0 for the single row. Any
                      // insert failure is rethrown with the item number in the message; the outer
                      // catch then logs it and the method returns false.
                      int _nbrw = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_inven_count_this, (_dt_inven_count_this.Rows.Count - 1), 1, true, cn);
                    }
                    catch (Exception ex_insert) { throw new Exception(_item_number + " fejler!", ex_insert); }

                    // Lines are counted as created only when not minimizing, although the row has
                    // been inserted either way.
                    if (!minimize_proposal)
                    {
                      _count_proposal_created_this += 1;
                    }
                  }
                }
              }
            }
          }

          return_value = true;
        }
        else
        {
          return_value = false; 
        }
      }
      catch (Exception e)
      {
        // The error goes to the counting log rather than the calculation log, using the same open,
        // write and dispose sequence.
        _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_counting, GlobalVar.log_file_inven_counting);
        Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + _item_number + " -FEJL: [" + e + "]");
        _logfile.Dispose();
      }


      return return_value;
    }





    /// <summary>
    /// Prepares inventory-count lines for one product using in-memory summary and counting lists
    /// and a LINQ to SQL DataContext. New lines are queued with InsertOnSubmit and existing draft
    /// lines are updated in place; this method does not call SubmitChanges, so the caller must do
    /// so for anything to be stored. The expected quantity is on-hand stock plus the enabled sales
    /// and work line columns. The method returns true when summary data and the product exist.
    /// </summary>
    public static bool create_inven_reg_counting(
      System.Data.Linq.DataContext dc_inventories, System.Collections.Generic.List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum, System.Collections.Generic.List<Landaro.Utilities.Data_class.Inventory.inven_counting> list_inven_counting,
      Landaro.Utilities.Data_class.Products.Vare product, System.Collections.Generic.List<int> int_locations_to_run,
      DataTable _dtInvenRegCalculate_settings, bool update_current_draft, ref int _count_proposal_created_this, ref int _count_proposal_this, ref int _count_item_run, ref string error_msg,
      ref StreamWriter _logfile )
    {
      DataTable _dt_inven_count_this = new DataTable();

      bool return_value = false;

      bool run_SalesOrder = false;
      bool run_PurchOrder = false;
      bool run_WorkOrder = false;
      bool run_ProjectOrder = false;
      bool minimize_proposal = false;
      bool run_to_default_location = false;

      int _inven_sum_location_id = -1;

      int _int_inven_sum_location_id = -1;

      LagerVareTyper ProductType = default(LagerVareTyper);
      int ivProductType = -1;

      decimal _inventory = 0.00m;
      decimal _reserved = 0.00m;
      decimal _ordered = 0.00m;
      decimal _sales_line = 0.00m;
      decimal _sales_work_line = 0.00m;
      decimal _sales_project_line = 0.00m;
      decimal _purch_line = 0.00m;
      decimal _delivered = 0.00m;
      decimal _received = 0.00m;
      decimal _minimum_s = 0.00m;
      decimal _maximum_s = 0.00m;
      int _period_s = 0;

      decimal _Kollikøb = 0.00m;
      decimal _Faktorkøb = 0.00m;

      // This holds the summary rows for this product and the requested locations. When none exist,
      // it is filled with zero-valued rows created below.
      List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum_ = new List<Landaro.Utilities.Data_class.Inventory.InvenSum>();

      try
      {
        if (_dtInvenRegCalculate_settings.Rows.Count == 1)
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;

          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_project_order"].ToString(), out run_ProjectOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_to_default_location"].ToString(), out run_to_default_location);
        }
        else
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
        }

        // Only summary rows for this product at one of the requested location ids are kept. An
        // empty location list therefore keeps nothing.
        list_invenSum_ = list_invenSum.Where(pro => pro.item_number == product.VareNr && int_locations_to_run.Contains(pro.location_id)).ToList();

        //Check if data exists...
        if (list_invenSum_.Count == 0)
        {
          // When the product has no summary rows at the requested locations, zero-valued rows are
          // created in memory so count lines can still be prepared. These rows are not saved.
          List<int> in_locations_ = new List<int>();
          // This copies the reference, not the list, so in_locations_ and int_locations_to_run are
          // the same list object.
          in_locations_ = int_locations_to_run;
          if (in_locations_.Count() > 0)
          {
            foreach (int row_location in in_locations_)
            {
              int _product_location_id_ = row_location;

              // A location id of 0 or below stands for the configured default location.
              if (_product_location_id_ <=0) _product_location_id_ = Landaro.Parameters.inventory_settings.default_location;

              List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum__ = new List<Landaro.Utilities.Data_class.Inventory.InvenSum>();
              // The check looks at rows added earlier in this same loop. Requested ids 0 and -1
              // both map to the default location, say 5, and only one zero row for 5 is created.
              list_invenSum__ = list_invenSum_.Where(w => w.location_id == _product_location_id_).ToList();
              if (list_invenSum__.Count == 0)
              {
                // No row is created when the default location is itself 0 or below.
                if (_product_location_id_ > 0)
                {
                  // The synthetic row has every quantity, value, minimum, maximum, period and
                  // coverage type at zero, so it yields an expected quantity of 0.
                  Landaro.Utilities.Data_class.Inventory.InvenSum invenSum = new Landaro.Utilities.Data_class.Inventory.InvenSum();
                  invenSum.Company = Landaro.Utilities.GlobalVar.ActiveId;
                  invenSum.item_number = product.VareNr;
                  invenSum.location_id = _product_location_id_;
                  invenSum.inventory = Convert.ToDecimal(0.00);
                  invenSum.reserved = Convert.ToDecimal(0.00);
                  invenSum.ordered = Convert.ToDecimal(0.00);
                  invenSum.delivered = Convert.ToDecimal(0.00);
                  invenSum.received = Convert.ToDecimal(0.00);
                  invenSum.sales_line = Convert.ToDecimal(0.00);
                  invenSum.purch_line = Convert.ToDecimal(0.00);
                  invenSum.sales_work_line = Convert.ToDecimal(0.00);
                  invenSum.sales_project_line = Convert.ToDecimal(0.00);
                  invenSum.inventory_value = Convert.ToDecimal(0.00);
                  invenSum.delivered_value = Convert.ToDecimal(0.00);
                  invenSum.received_value = Convert.ToDecimal(0.00);
                  invenSum.coverage_type = 0;
                  invenSum.period = 0;
                  invenSum.minimum = Convert.ToDecimal(0.00);
                  invenSum.maximum = Convert.ToDecimal(0.00);
                  invenSum.c_date = DateTime.Now;
                  invenSum.c_by = GlobalVar._CurrentUserId;
                  invenSum.m_date = DateTime.Now;
                  invenSum.m_by = GlobalVar._CurrentUserId;

                  list_invenSum_.Add(invenSum);
                }
              }
            }
          }
        }

        // The product null check comes after the filter above, which already reads product.VareNr.
        if (list_invenSum_.Count > 0 && product != null )
        {

          ProductType = LagerVareTyper.Fysisk;
          ivProductType = -1;
          int.TryParse(Convert.ToString( product.VareType) , out ivProductType);
          ProductType = (LagerVareTyper)ivProductType;

          decimal.TryParse(Convert.ToString(product.Kollikøb) , out _Kollikøb);
          decimal.TryParse(Convert.ToString(product.Faktorkøb) , out _Faktorkøb);

          // Unlike the DataTable methods, every product type except these two is accepted.
          if (ProductType != LagerVareTyper.Servicè
              && ProductType != LagerVareTyper.Serienummer
            )
          {
            if (int_locations_to_run.Count() == 0)
            {
              foreach (Landaro.Utilities.Data_class.Inventory.InvenSum row_inven_sum_line_this_ in list_invenSum_)
              {
                int_locations_to_run.Add(row_inven_sum_line_this_.location_id);
              }
            }

            decimal _sum_inven_types = 0.00m;
            // all_created_locations records each location already given a new line during this
            // call. This stops two requested ids that resolve to the same location from producing
            // two lines.
            List<int> all_created_locations = new List<int>();

            for (int i = 0; i <= int_locations_to_run.Count() - 1; i++)
            {
              // The sum is reset for each location. A location with no matching summary row
              // therefore carries 0, not the previous location's value.
              _sum_inven_types = 0.00m;

              System.Data.Linq.Table<Landaro.Utilities.Data_class.Inventory.inven_counting> entity = dc_inventories.GetTable<Landaro.Utilities.Data_class.Inventory.inven_counting>();
              
              _int_inven_sum_location_id = int_locations_to_run[i];
              // A non-positive id becomes the default location only when no summary row carries
              // that exact id. For example, 0 with summary rows only for 5 becomes the default,
              // but 0 with a row for 0 stays 0.
              if (_int_inven_sum_location_id <= 0 && !list_invenSum_.Any(w => w.location_id == _int_inven_sum_location_id)) _int_inven_sum_location_id = Landaro.Parameters.inventory_settings.default_location;

              bool has_location_already = false;

              // The scan stops at the first summary row for the location, and only that row is
              // used.
              foreach (Landaro.Utilities.Data_class.Inventory.InvenSum row_inven_sum_line_this_ in list_invenSum_ )
              {
                _inven_sum_location_id = -1;
                int.TryParse(Convert.ToString(row_inven_sum_line_this_.location_id ), out _inven_sum_location_id);

                if (_inven_sum_location_id == _int_inven_sum_location_id)
                {
                  _count_item_run = 1;

                  _minimum_s = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.minimum ), out _minimum_s);

                  _maximum_s = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.maximum ), out _maximum_s);

                  _period_s = 0;
                  int.TryParse(Convert.ToString(row_inven_sum_line_this_.period) , out _period_s);

                  _inventory = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.inventory), out _inventory);

                  _reserved = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.reserved), out _reserved);

                  _ordered = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.ordered), out _ordered);

                  _sales_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_line), out _sales_line);

                  _sales_work_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_work_line), out _sales_work_line);

                  _sales_project_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_project_line), out _sales_project_line);

                  _purch_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.purch_line), out _purch_line);

                  _delivered = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.delivered), out _delivered);

                  _received = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.received), out _received);

                  // The counter rises for each location that has a summary row.
                  _count_proposal_this += 1;

                  _sum_inven_types = _inventory;

                  // Both branches add the same columns. Project and purchase lines are not
                  // included here, unlike in the DataTable-based counting method.
                  if (_sum_inven_types <= 0.00m)
                  {
                    if (run_SalesOrder) _sum_inven_types += _sales_line;
                    if (run_WorkOrder) _sum_inven_types += _sales_work_line;
                  }
                  else if (_sum_inven_types > 0.00m)
                  {
                    if (run_SalesOrder) _sum_inven_types += _sales_line;
                    if (run_WorkOrder) _sum_inven_types += _sales_work_line;
                  }

                  has_location_already = true;
                  break;
                }

                // Resetting after each non-matching row leaves _inven_sum_location_id at -1 when
                // the scan ends without a match. The test below uses that value.
                _inven_sum_location_id = -1;
              }

              // Outside update mode every location is handled. In update mode, only locations that
              // found a summary row are handled.
              if (!update_current_draft || (update_current_draft && _inven_sum_location_id == _int_inven_sum_location_id))
              {
                // Outside update mode a zero expected quantity is skipped unless the purchase flag
                // is on. In update mode every handled location proceeds, so an existing draft line
                // can be reset to 0.
                if (_sum_inven_types != 0.00m || run_PurchOrder || update_current_draft)
                {
                  Landaro.Utilities.Data_class.Inventory.inven_counting inven_counting = null;

                  // The draft line is matched by item number and by Lokation as text, so location
                  // 5 matches only the string "5".
                  if (update_current_draft) inven_counting = list_inven_counting.Where(pro => pro.VareNr == product.VareNr && pro.Lokation == Convert.ToString(_inven_sum_location_id)).FirstOrDefault();

                  if (inven_counting == null)
                  {
                    // Without an existing draft line, a new line is built unless this call has
                    // already created one for the same location.
                    if (!all_created_locations.Contains(_int_inven_sum_location_id))
                    {
                      Landaro.Utilities.Data_class.Inventory.inven_counting inven_ = new Landaro.Utilities.Data_class.Inventory.inven_counting();

                      inven_.Company = Landaro.Utilities.GlobalVar.ActiveId;

                      inven_.VareNr = product.VareNr;
                      // Lokation stores the resolved location id as text, the same form used by
                      // the draft lookup.
                      inven_.Lokation = Convert.ToString(_int_inven_sum_location_id);
                      inven_.serial_number = "";
                      inven_.batch_number = "";

                      inven_.Barstk = product.Barcode;
                      inven_.BarKolli = product.BarcodeKolli;
                      inven_.StkInKolli = product.Kollikøb;
                      inven_.Betegnelse = product.Navn;
                      inven_.Beholdning = _sum_inven_types;
                      inven_.Klargjort = DateTime.Now;

                      inven_.OptaltAntal = Convert.ToDecimal(0.00);
                      inven_.OptaltTid = null;
                      inven_.Opdateret = false;
                      inven_.ScannerId = "Klargøring";
                      inven_.ScanTime = null;
                      inven_.KostPris = product.StdKost;

                      all_created_locations.Add(_int_inven_sum_location_id);

                      // InsertOnSubmit only queues the entity on the context's table. It is
                      // written when the caller submits the DataContext.
                      entity.InsertOnSubmit(inven_);
                    }
                  }
                  else
                  {
                    // Only the expected quantity and cost are refreshed on an existing draft line.
                    // Counted quantities and scan data are left as they are.
                    inven_counting.Beholdning = _sum_inven_types;
                    inven_counting.KostPris = product.StdKost;
                  }

                  // The counter rises for each handled location, including updates and locations
                  // skipped as duplicates, unless minimizing.
                  if (!minimize_proposal) _count_proposal_created_this += 1;
                }
              }
            }
           
          }
          // True is returned even when the product type was excluded and no line was prepared.
          return_value = true;
        }
        else
        {
          return_value = false; 
        }
      }
      catch (Exception e)
      {
        _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_counting, GlobalVar.log_file_inven_counting);
        Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + (product != null ? product.VareNr : "") + " -FEJL: [" + e + "]");
        _logfile.Dispose();
      }


      return return_value;
    }

    /// <summary>
    /// Runs the same preparation as create_inven_reg_counting, but returns the context's
    /// inven_counting table instead of a flag. With save_to_db false, new lines are built and their
    /// locations recorded but not queued on the context. Existing draft lines from
    /// list_inven_counting are still changed in memory. The result is null when there is no summary
    /// data or product, when the product type is excluded, or when an exception occurs before the
    /// first location.
    /// </summary>
    public static System.Data.Linq.Table<Landaro.Utilities.Data_class.Inventory.inven_counting> create_inven_reg_counting_tmp(
      System.Data.Linq.DataContext dc_inventories, System.Collections.Generic.List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum, System.Collections.Generic.List<Landaro.Utilities.Data_class.Inventory.inven_counting> list_inven_counting,
      Landaro.Utilities.Data_class.Products.Vare product, System.Collections.Generic.List<int> int_locations_to_run,
      DataTable _dtInvenRegCalculate_settings, bool update_current_draft, ref int _count_proposal_created_this, ref int _count_proposal_this, ref int _count_item_run, ref string error_msg,
      ref StreamWriter _logfile, bool save_to_db)
    {
      // The table stays null until the location loop fetches it, so a null return also marks a
      // call that did no location work.
      System.Data.Linq.Table<Landaro.Utilities.Data_class.Inventory.inven_counting> entity = null;
      DataTable _dt_inven_count_this = new DataTable();

      bool run_SalesOrder = false;
      bool run_PurchOrder = false;
      bool run_WorkOrder = false;
      bool run_ProjectOrder = false;
      bool minimize_proposal = false;
      bool run_to_default_location = false;

      int _inven_sum_location_id = -1;
      int _product_location_id = -1;

      LagerVareTyper ProductType = default(LagerVareTyper);
      int ivProductType = -1;

      decimal _inventory = 0.00m;
      decimal _reserved = 0.00m;
      decimal _ordered = 0.00m;
      decimal _sales_line = 0.00m;
      decimal _sales_work_line = 0.00m;
      decimal _sales_project_line = 0.00m;
      decimal _purch_line = 0.00m;
      decimal _delivered = 0.00m;
      decimal _received = 0.00m;
      decimal _minimum_s = 0.00m;
      decimal _maximum_s = 0.00m;
      int _period_s = 0;

      decimal _Kollikøb = 0.00m;
      decimal _Faktorkøb = 0.00m;

      List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum_ = new List<Landaro.Utilities.Data_class.Inventory.InvenSum>();

      try
      {
        if (_dtInvenRegCalculate_settings.Rows.Count == 1)
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;

          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_sales_order"].ToString(), out run_SalesOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_purch_order"].ToString(), out run_PurchOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_work_order"].ToString(), out run_WorkOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_project_order"].ToString(), out run_ProjectOrder);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["minimize_proposal"].ToString(), out minimize_proposal);
          bool.TryParse(_dtInvenRegCalculate_settings.Rows[0]["run_to_default_location"].ToString(), out run_to_default_location);
        }
        else
        {
          run_SalesOrder = false;
          run_PurchOrder = false;
          run_WorkOrder = false;
          run_ProjectOrder = false;
          minimize_proposal = false;
          run_to_default_location = false;
        }

        list_invenSum_ = list_invenSum.Where(pro => pro.item_number == product.VareNr && int_locations_to_run.Contains(pro.location_id)).ToList();

        //Check if data exists...
        if (list_invenSum_.Count == 0)
        {
          List<int> in_locations_ = new List<int>();
          in_locations_ = int_locations_to_run;
          if (in_locations_.Count() > 0)
          {
            foreach (int row_location in in_locations_)
            {
              int _product_location_id_ = row_location;

              if (_product_location_id_ <= 0) _product_location_id_ = Landaro.Parameters.inventory_settings.default_location;

              List<Landaro.Utilities.Data_class.Inventory.InvenSum> list_invenSum__ = new List<Landaro.Utilities.Data_class.Inventory.InvenSum>();
              list_invenSum__ = list_invenSum_.Where(w => w.location_id == _product_location_id_).ToList();
              if (list_invenSum__.Count == 0)
              {
                if (_product_location_id_ > 0)
                {
                  Landaro.Utilities.Data_class.Inventory.InvenSum invenSum = new Landaro.Utilities.Data_class.Inventory.InvenSum();
                  invenSum.Company = Landaro.Utilities.GlobalVar.ActiveId;
                  invenSum.item_number = product.VareNr;
                  invenSum.location_id = _product_location_id_;
                  invenSum.inventory = Convert.ToDecimal(0.00);
                  invenSum.reserved = Convert.ToDecimal(0.00);
                  invenSum.ordered = Convert.ToDecimal(0.00);
                  invenSum.delivered = Convert.ToDecimal(0.00);
                  invenSum.received = Convert.ToDecimal(0.00);
                  invenSum.sales_line = Convert.ToDecimal(0.00);
                  invenSum.purch_line = Convert.ToDecimal(0.00);
                  invenSum.sales_work_line = Convert.ToDecimal(0.00);
                  invenSum.sales_project_line = Convert.ToDecimal(0.00);
                  invenSum.inventory_value = Convert.ToDecimal(0.00);
                  invenSum.delivered_value = Convert.ToDecimal(0.00);
                  invenSum.received_value = Convert.ToDecimal(0.00);
                  invenSum.coverage_type = 0;
                  invenSum.period = 0;
                  invenSum.minimum = Convert.ToDecimal(0.00);
                  invenSum.maximum = Convert.ToDecimal(0.00);
                  invenSum.c_date = DateTime.Now;
                  invenSum.c_by = GlobalVar._CurrentUserId;
                  invenSum.m_date = DateTime.Now;
                  invenSum.m_by = GlobalVar._CurrentUserId;

                  list_invenSum_.Add(invenSum);
                }
              }
            }
          }
        }

        if (list_invenSum_.Count > 0 && product != null )
        {

          ProductType = LagerVareTyper.Fysisk;
          ivProductType = -1;
          int.TryParse(Convert.ToString( product.VareType) , out ivProductType);
          ProductType = (LagerVareTyper)ivProductType;

          decimal.TryParse(Convert.ToString(product.Kollikøb) , out _Kollikøb);
          decimal.TryParse(Convert.ToString(product.Faktorkøb) , out _Faktorkøb);

          if (ProductType != LagerVareTyper.Servicè
              && ProductType != LagerVareTyper.Serienummer
            )
          {
            if (int_locations_to_run.Count() == 0)
            {
              foreach (Landaro.Utilities.Data_class.Inventory.InvenSum row_inven_sum_line_this_ in list_invenSum_)
              {
                int_locations_to_run.Add(row_inven_sum_line_this_.location_id);
              }
            }

            decimal _sum_inven_types = 0.00m;
            List<int> all_created_locations = new List<int>();

            for (int i = 0; i <= int_locations_to_run.Count() - 1; i++)
            {
              _sum_inven_types = 0.00m;
              // The same context table is fetched on every iteration, and it is what the method
              // returns.
              entity = dc_inventories.GetTable<Landaro.Utilities.Data_class.Inventory.inven_counting>();

              // The loop stops at the first matching summary row, so _inven_sum_location_id ends
              // equal to the current location only when a row matched.
              foreach (Landaro.Utilities.Data_class.Inventory.InvenSum row_inven_sum_line_this_ in list_invenSum_)
              {
                _inven_sum_location_id = -1;
                int.TryParse(Convert.ToString(row_inven_sum_line_this_.location_id), out _inven_sum_location_id);


                _product_location_id = int_locations_to_run[i];
                // The location is resolved inside the scan. A non-positive id without an exact
                // summary row maps to the default location, just as in the other counting method.
                if (_product_location_id <= 0 && !list_invenSum_.Any(w => w.location_id == _product_location_id)) _product_location_id = Landaro.Parameters.inventory_settings.default_location;

                if (_inven_sum_location_id == _product_location_id)
                {
                  // This is set, not incremented, once any location matches.
                  _count_item_run = 1;

                  _minimum_s = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.minimum), out _minimum_s);

                  _maximum_s = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.maximum), out _maximum_s);

                  _period_s = 0;
                  int.TryParse(Convert.ToString(row_inven_sum_line_this_.period), out _period_s);

                  _inventory = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.inventory), out _inventory);

                  _reserved = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.reserved), out _reserved);

                  _ordered = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.ordered), out _ordered);

                  _sales_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_line), out _sales_line);

                  _sales_work_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_work_line), out _sales_work_line);

                  _sales_project_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.sales_project_line), out _sales_project_line);

                  _purch_line = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.purch_line), out _purch_line);

                  _delivered = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.delivered), out _delivered);

                  _received = 0.00m;
                  decimal.TryParse(Convert.ToString(row_inven_sum_line_this_.received), out _received);

                  _count_proposal_this += 1;

                  _sum_inven_types = _inventory;

                  if (_sum_inven_types <= 0.00m)
                  {
                    // The expected quantity is inventory plus enabled sales and work lines. For
                    // example, inventory 3 and work line -5 with the work flag on gives -2.
                    if (run_SalesOrder) _sum_inven_types += _sales_line;
                    if (run_WorkOrder) _sum_inven_types += _sales_work_line;
                  }
                  else if (_sum_inven_types > 0.00m)
                  {
                    if (run_SalesOrder) _sum_inven_types += _sales_line;
                    if (run_WorkOrder) _sum_inven_types += _sales_work_line;
                  }

                  break;
                }
              }


              // In update mode the line is handled only when a summary row for the current
              // location was found.
              if (!update_current_draft || (update_current_draft && _inven_sum_location_id == _product_location_id))
              {
                // This uses the same rule as the other counting method: a non-zero quantity, the
                // purchase flag, or update mode lets the location produce or refresh a line.
                if (_sum_inven_types != 0.00m || run_PurchOrder || update_current_draft)
                {
                  Landaro.Utilities.Data_class.Inventory.inven_counting inven_counting = null;

                  // The draft list may be null here. The lookup is then skipped and a new line is
                  // built instead.
                  if (update_current_draft && list_inven_counting != null) inven_counting = list_inven_counting.Where(pro => pro.VareNr == product.VareNr && pro.Lokation == Convert.ToString(_inven_sum_location_id)).FirstOrDefault();

                  if (inven_counting == null)
                  {
                    // A location already handled in this call is not built again, even when no
                    // entity was queued because save_to_db was false.
                    if (!all_created_locations.Contains(_product_location_id))
                    {
                      Landaro.Utilities.Data_class.Inventory.inven_counting inven_ = new Landaro.Utilities.Data_class.Inventory.inven_counting();

                      inven_.Company = Landaro.Utilities.GlobalVar.ActiveId;

                      inven_.VareNr = product.VareNr;
                      inven_.Lokation = Convert.ToString(_product_location_id);
                      inven_.serial_number = "";
                      inven_.batch_number = "";

                      inven_.Barstk = product.Barcode;
                      inven_.BarKolli = product.BarcodeKolli;
                      inven_.StkInKolli = product.Kollikøb;
                      inven_.Betegnelse = product.Navn;
                      inven_.Beholdning = _sum_inven_types;
                      inven_.Klargjort = DateTime.Now;

                      inven_.OptaltAntal = Convert.ToDecimal(0.00);
                      inven_.OptaltTid = null;
                      inven_.Opdateret = false;
                      inven_.ScannerId = "Klargøring";
                      inven_.ScanTime = null;
                      inven_.KostPris = product.StdKost;

                      all_created_locations.Add(_product_location_id);

                      // Only with save_to_db is the entity queued for insertion. Otherwise the
                      // built object is dropped after its location is recorded.
                      if (save_to_db) entity.InsertOnSubmit(inven_);
                    }
                  }
                  else
                  {
                    // The draft line is modified whether or not save_to_db is set. Whether the
                    // change is stored depends on the caller submitting the context.
                    inven_counting.Beholdning = _sum_inven_types;
                    inven_counting.KostPris = product.StdKost;
                  }

                  if (!minimize_proposal) _count_proposal_created_this += 1;
                }
              }
              
            }
           
          }
        }
        else
        {
          // Without summary data or a product, no table is returned, so the caller gets null.
          entity = null;
        }
      }
      catch (Exception e)
      {
        // After logging, whatever table reference was obtained before the failure is still
        // returned below.
        _logfile = Log_files.create_log_file(GlobalVar.log_folder_inven_counting, GlobalVar.log_file_inven_counting);
        Log_files.write_line(_logfile, DateTime.Now.ToShortTimeString() + " -Varenummer: " + (product != null ? product.VareNr : "") + " -FEJL: [" + e + "]");
        _logfile.Dispose();
      }

      // The returned table belongs to dc_inventories. Queued inserts and in-place updates are
      // written only when the caller submits that context.
      return entity;
    }
  }
}
