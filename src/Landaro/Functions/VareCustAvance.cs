/*
 * Edits the rules that pair an item condition (ItemCode plus ItemRelation) with a customer
 * condition (AccountCode plus AccountRelation), each with a type, rate, quantity threshold, date
 * window and two search flags. The rules shown are either all of them or only those for the item
 * number or customer number given to the constructor. GetData loads the lookup tables and the rule
 * rows into one DataSet behind a single BindingSource, which the grid and every editor share
 * through BindingToForm. The grid events turn codes into readable text using the cached lookup
 * tables, and the toolbar handler runs add, edit, save, cancel and delete. GetVarePris gathers up
 * to nine item/customer combinations of rules, sorts them, and adds the rates of the matching rows
 * into _procent.
 */
namespace Landaro.Functions
{
  using System;
  using System.Data;
  using System.Linq;
  using System.Windows.Forms;
  // -------------------------------
  using Infragistics.Win.UltraWinGrid;
  using Infragistics.Win.UltraWinEditors;
  using Infragistics.Win.UltraWinToolbars;
  using Infragistics.Win.UltraWinTabControl;
  using Infragistics.Win.Misc;
  using Infragistics.Win;
  using Landaro.Utilities;
  using MenuToolLib;
  using Landaro.DAL;
  using ToolLib;
  using GlobalCacheAll;
  using GlobalFormLib;
  using Infragistics.Win.UltraWinToolTip;
  using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

  public partial class VareCustAvance : System.Windows.Forms.Form
  {
    /// <summary>
    /// Shared by the grid and every bound editor. GetData replaces it with a new instance on each
    /// load, so the editors must be bound again afterwards; GetData does this by calling
    /// BindingToForm at its end.
    /// </summary>
    BindingSource _bsVareCustAvance = new BindingSource();
    /// <summary>
    /// Holds the rule rows. BindingSource.DataMember is "VareCustAvance" and nothing here renames
    /// the table, so binding depends on the loaded table carrying that name.
    /// </summary>
    DataTable _dtVareCustAvance = new DataTable();
    /// <summary>
    /// The toolbar handlers reach the rule table through this DataSet by the name "VareCustAvance",
    /// so add, save and delete all act on the table that is bound at the time.
    /// </summary>
    DataSet _dsVareCustAvance = new DataSet();

    /// <summary>
    /// Built from the AvanceCode_product_rel enum in Load, with ID and Description columns, and
    /// used as the item-code combo's list.
    /// </summary>
    DataTable _dt_AvanceCode_product_rel = new DataTable();
    /// <summary>
    /// Built from the AvanceCode_debitor_rel enum in Load and used as the customer-code combo's
    /// list.
    /// </summary>
    DataTable _dt_AvanceCode_debitor_rel = new DataTable();

    /// <summary>
    /// Built from the AvanceCode enum. It is only read by the F5 dialogs of the item-code and
    /// customer-code combos.
    /// </summary>
    DataTable _dtAvanceCode = new DataTable();
    /// <summary>
    /// Built from the AvanceType enum. It is the discount-type combo's list and the source of that
    /// combo's F5 dialog.
    /// </summary>
    DataTable _dtAvanceType = new DataTable();

    /// <summary>
    /// Item margin groups, looked up by Id for relation names and F5 lists. When the form is scoped
    /// to one item that has a group, GetData narrows this to that one group.
    /// </summary>
    DataTable _dtVareAvanceGroup = new DataTable();
    /// <summary>
    /// Customer margin groups, looked up by Id. When the form is scoped to a customer that has a
    /// group, GetData narrows this to that customer's group.
    /// </summary>
    DataTable _dtDebitorAvanceGroup = new DataTable();

    /// <summary>
    /// First filled by GetData with the lookup for the scoped item number. Handlers that find it
    /// holding no rows refill it with the active item list. A non-empty table is never widened, so
    /// when the form is scoped to an item, only that item can be named or picked.
    /// </summary>
    DataTable _dtVare = new DataTable();
    /// <summary>
    /// First filled with the lookup for the scoped customer number, and refilled with all active
    /// customers only when it holds no rows. When the form is scoped to a customer, names resolve
    /// only for that customer.
    /// </summary>
    DataTable _dtDebitor = new DataTable();

    /// <summary>
    /// Item groups keyed by GruppeNr. Name lookups and Department relations use this table.
    /// </summary>
    DataTable _dtVareGroup = new DataTable();
    /// <summary>
    /// Customer groups keyed by GruppeNr. Name lookups and Gruppe relations use this table.
    /// </summary>
    DataTable _dtDebitorGroup = new DataTable();

    /// <summary>
    /// Working value that the row handlers overwrite on every row. Its initial value matters only
    /// for the type it gives to the EnumToDataTable call in Load.
    /// </summary>
    AvanceCode _avanceCode = AvanceCode.Avance;

    /// <summary>
    /// Working value overwritten per row by InitializeRow. In Load only its enum type is used, to
    /// build _dtAvanceType.
    /// </summary>
    AvanceType _avanceType = AvanceType.Vare;

    /// <summary>
    /// Set by the constructor. An empty string means not scoped by item. GetData checks the
    /// customer number first, so when both are given the customer scope wins.
    /// </summary>
    string _vareNr = "";
    string _debitorNr = "";

    #region Vare og debitor rabat

    /// <summary>
    /// Resolves the item and the customer to ids and to discount-group ids, collects the matching
    /// rule rows, sorts them, and walks them in order. Each row of type Vare whose Qty is at most
    /// _antalLinje, and whose date window contains the current time, adds its Rate to _procent.
    /// _procent is added to and never reset, so a caller that wants a fresh sum passes 0. Example:
    /// two qualifying rows with rates 5 and 3, where the first has SearchAgain true, give 0 → 8.
    /// </summary>
    private void GetVarePris(string _vareNr, string _debitorNr, decimal _antalLinje, string _valuta, ref decimal _pris, ref decimal _belob, ref decimal _procent)
    {
      #region Rabat iværksættelse

      // The connection supplies the data adapter for the customer lookup and is disposed when the
      // method ends.
      using (db_conn _dbConn = new db_conn())
      {
        #region Initialisering

        DataTable _dt = new DataTable();
        DataTable _dt_vareDiscounts = new DataTable();
        DataTable _dt_vare = new DataTable();
        DataTable _dt_debitor = new DataTable();

        // Both lookups are read at Rows[0] below with no count check, so the item number and the
        // customer number must exist, or an IndexOutOfRangeException is thrown.
        _dt_vare = DBVareFunc.GetVareByVareNr(_vareNr);
        _dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, _dbConn.da);

        int _id_vare = -1;
        int.TryParse((_dt_vare.Rows[0]["id"].ToString()), out _id_vare);
        int _id_debitor = -1;
        int.TryParse((_dt_debitor.Rows[0]["id"].ToString()), out _id_debitor);

        int _id_vareGruppe = -1;
        // An empty or non-numeric DiscountGroupId becomes -1, which skips every query below that
        // is guarded on the item group.
        if (!int.TryParse((_dt_vare.Rows[0]["DiscountGroupId"].ToString()), out _id_vareGruppe)) _id_vareGruppe = -1;
        int _id_debitorGruppe = -1;
        // Same for the customer's DiscountGroupId. At -1, the queries guarded on the customer
        // group are skipped.
        if (!int.TryParse((_dt_debitor.Rows[0]["DiscountGroupId"].ToString()), out _id_debitorGruppe)) _id_debitorGruppe = -1;

        // This fetch is cleared at once. Clear removes the rows but keeps the columns, so the
        // accumulator gets the schema of the query results with no rows in it, and the merges
        // below line up column by column.
        _dt_vareDiscounts = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Avance, _id_vare, AvanceCode.Avance, _id_debitor);
        _dt_vareDiscounts.Clear();

        #endregion Initialisering

        // Each guarded block queries one combination of item side (item, item group, all) and
        // customer side (customer, customer group, all) and merges its rows into the accumulator.
        // Merge order does not decide evaluation order, because the table is sorted afterwards.
        if (_id_vare >= 0 && _id_debitor >= 0)
        {
          #region Varenr = Varenr && Debitor = Debitor

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Avance, _id_vare, AvanceCode.Avance, _id_debitor);

          if (_dt.Rows.Count > 0)
          {
            // Only non-empty results are merged, so a combination with no rules leaves the
            // accumulator unchanged.
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion Varenr = Varenr && Debitor = Debitor
        }

        // Skipped when the customer has no parsable discount group (-1). Example: a customer
        // without a group gets no customer-group rules for this item.
        if (_id_vare >= 0 && _id_debitorGruppe >= 0)
        {
          #region Varenr = Varenr && DebitorGroup = DebitorGroup

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Avance, _id_vare, AvanceCode.Group, _id_debitorGruppe);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion Varenr = Varenr && DebitorGroup = DebitorGroup
        }

        // Guarded only on the item id, so it runs even when _id_debitorGruppe is -1, and -1 is
        // then passed to the query.
        if (_id_vare >= 0)
        {
          #region Varenr = Varenr && DiscountGroupDebitor = DiscountGroupDebitor

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Avance, _id_vare, AvanceCode.Total, _id_debitorGruppe);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion Varenr = Varenr && DiscountGroupDebitor = DiscountGroupDebitor
        }

        // Needs both a valid item group and a customer id. An item without a discount group skips
        // all three item-group blocks.
        if (_id_vareGruppe >= 0 && _id_debitor >= 0)
        {
          #region DiscountGroupVare = DiscountGroupVare && Debitor = Debitor

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Group, _id_vareGruppe, AvanceCode.Avance, _id_debitor);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion DiscountGroupVare = DiscountGroupVare && Debitor = Debitor
        }

        if (_id_vareGruppe >= 0 && _id_debitorGruppe >= 0)
        {
          #region DiscountGroupVare = DiscountGroupVare && DebitorGroup = DebitorGroup

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Group, _id_vareGruppe, AvanceCode.Group, _id_debitorGruppe);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion DiscountGroupVare = DiscountGroupVare && DebitorGroup = DebitorGroup
        }

        if (_id_vareGruppe >= 0)
        {
          #region DiscountGroupVare = DiscountGroupVare && DiscountGroupDebitor = DiscountGroupDebitor

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Group, _id_vareGruppe, AvanceCode.Total, _id_debitorGruppe);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion DiscountGroupVare = DiscountGroupVare && DiscountGroupDebitor = DiscountGroupDebitor
        }

        // Runs on the customer id alone. The item side is passed as Total together with the item
        // id.
        if (_id_debitor >= 0)
        {
          #region DiscountGroupVare = Alle && Debitor = Debitor

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Total, _id_vare, AvanceCode.Avance, _id_debitor);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion DiscountGroupVare = Alle && Debitor = Debitor
        }

        // Runs whenever the customer has a group, whatever the item's group is.
        if (_id_debitorGruppe >= 0)
        {
          #region DiscountGroupVare = Alle && DebitorGroup = DebitorGroup

          _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Total, _id_vare, AvanceCode.Group, _id_debitorGruppe);

          if (_dt.Rows.Count > 0)
          {
            DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
          }

          #endregion DiscountGroupVare = Alle && DebitorGroup = DebitorGroup
        }

        #region DiscountGroupVare = Alle && DiscountGroupDebitor = DiscountGroupDebitor

        // The only query with no guard, so it runs for every call, even when the other ids failed
        // the checks above.
        _dt = DBVareCustAvanceFunc.GetVareCustAvance(AvanceCode.Total, _id_vare, AvanceCode.Total, _id_debitor);

        if (_dt.Rows.Count > 0)
        {
          DbFunctionsAll.DataTableMergeRows(_dt, _dt_vareDiscounts);
        }

        #endregion DiscountGroupVare = Alle && DiscountGroupDebitor = DiscountGroupDebitor

        #region Filter tabel

        // Sorting by the code and relation columns first puts rules with the same condition pair
        // next to each other, with lower Qty thresholds first. Id breaks ties, so the order is the
        // same on every run. The skip rule below depends on neighbouring rows.
        _dt_vareDiscounts.AcceptChanges();
        DataView _dv = new DataView(_dt_vareDiscounts);
        _dv.Sort = "ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, DiscType ASC, Qty ASC, Id ASC";
        // ToTable returns a new table in the view's sorted order, and the foreach below walks that
        // order.
        _dt_vareDiscounts = _dv.ToTable();
        _dt_vareDiscounts.AcceptChanges();

        #endregion

        #region Gennemgå muligheder

        // Counts the rows seen so far. While it is 0 the skip test is bypassed, so the first
        // sorted row is always evaluated.
        int _check_nr = 0;
        bool _searchLine = false;

        // These carry the previous row's code pair and SearchSimilar flag into the skip test. The
        // start values are never compared, because the first row bypasses the test.
        AvanceCode _lastCode1 = AvanceCode.Avance;
        AvanceCode _lastCode2 = AvanceCode.Avance;
        bool _lastSearchSimilar = true;

        foreach (DataRow _drCheck in _dt_vareDiscounts.Rows)
        {
          #region Indlæs

          AvanceType _AvanceType = AvanceType.Vare;
          int _tmpType = -1;
          // DiscType is cast to AvanceType with no range check. Text that does not parse gives 0.
          int.TryParse(_drCheck["DiscType"].ToString(), out _tmpType);
          _AvanceType = (AvanceType)_tmpType;

          AvanceCode _AvanceProdRelation = AvanceCode.Avance;
          int _tmpAvanceProdRelation = -1;
          // ItemCode and AccountCode are cast to AvanceCode the same way. Unparsable or null text
          // gives 0.
          int.TryParse(_drCheck["ItemCode"].ToString(), out _tmpAvanceProdRelation);
          _AvanceProdRelation = (AvanceCode)_tmpAvanceProdRelation;

          AvanceCode _AvanceDeptRelation = AvanceCode.Avance;
          int _tmpAvanceDeptRelation = -1;
          int.TryParse(_drCheck["AccountCode"].ToString(), out _tmpAvanceDeptRelation);
          _AvanceDeptRelation = (AvanceCode)_tmpAvanceDeptRelation;

          bool _SearchAgain = false;
          // bool.TryParse accepts "True"/"False". A DBNull flag gives "" and so false, which means
          // a row with a null SearchAgain ends the walk once it is evaluated.
          bool.TryParse(_drCheck["SearchAgain"].ToString(), out  _SearchAgain);

          bool _SearchSimilar = false;
          bool.TryParse(_drCheck["SearchSimilar"].ToString(), out  _SearchSimilar);

          decimal _Qty = 0.00M;
          // A null Qty parses to 0, so any non-negative line quantity meets that threshold.
          decimal.TryParse(_drCheck["Qty"].ToString(), out _Qty);

          DateTime _FromDate = new DateTime();
          DateTime.TryParse(_drCheck["FromDate"].ToString(), out  _FromDate);
          // A null or unparsable FromDate leaves DateTime.MinValue, which is replaced with the
          // year-2001 value so that the window is open at the start.
          if (_FromDate == new DateTime(1, 1, 1, 0, 0, 0))
          {
            _FromDate = new DateTime(2001, 1, 1, 0, 0, 0);
          }

          DateTime _ToDate = new DateTime();
          DateTime.TryParse(_drCheck["ToDate"].ToString(), out _ToDate);
          // In the same way, a missing ToDate becomes the year-2999 value, so the window is open
          // at the end.
          if (_ToDate == new DateTime(1, 1, 1, 0, 0, 0))
          {
            _ToDate = new DateTime(2999, 1, 1, 0, 0, 0);
          }

          // The comparisons include the time of day. A ToDate stored at 00:00 therefore ends the
          // window at the start of that day, and the time part that tbTimeEnd edits on the same
          // column moves the end within the day.
          DateTime _now = DateTime.Now;

          #endregion Indlæs

          #region Check linje

          // A row is skipped only when the previous row had SearchSimilar false and the same
          // ItemCode and AccountCode. Relation ids are not compared. Example: after a row with
          // codes 1/2 and SearchSimilar false, the next 1/2 row is skipped, but a 1/3 row is
          // evaluated.
          _searchLine = true;

          if (_check_nr > 0)
          {
            if (!_lastSearchSimilar && _AvanceProdRelation == _lastCode1 && _AvanceDeptRelation == _lastCode2)
            {
              _searchLine = false;
            }
          }

          // Counted for skipped rows as well. After the first row, every row goes through the skip
          // test.
          _check_nr++;

          #endregion Check linje

          #region Check rabat

          if (_searchLine)
          {
            #region Rabatlinje var aktiv for kalkulationen
            // Only rows of type Vare add to _procent. Rows of other types still apply their
            // SearchAgain flag below.
            if (_AvanceType == AvanceType.Vare)
            {
              // Both bounds are inclusive. Example: _antalLinje 10 against Qty 12 adds nothing,
              // while Qty 10 qualifies if the current time lies within FromDate..ToDate.
              if (_antalLinje >= _Qty && _now >= _FromDate && _now <= _ToDate)
              {
                #region Rabat kalkulation
                decimal _linjeRate = 0.00M;

                decimal.TryParse(_drCheck["Rate"].ToString(), out _linjeRate);

                // Rates add up. Example: qualifying rates 2.5 and 1.5 give _procent 4.0 more than
                // it was on entry.
                _procent = _procent + _linjeRate;
                #endregion
              }
            }
            #endregion

            #region SearchAgain
            // The stop applies to every evaluated row, even one that did not qualify on quantity
            // or date. Example: if the first sorted row has Qty 100, the line has 10, and
            // SearchAgain is false, the walk ends with nothing added.
            if (!_SearchAgain) //Hvis SearchAgain fejlagtigt var sat til false
            {
              break; // Stop kalculation
            }
            #endregion
          }
          #endregion Check rabat

          #region Nulstill Søgebetingelser

          // Updated for skipped rows too. Trace: row A (pair 1/2, SearchSimilar false), then B
          // (1/2, SearchSimilar true), which is skipped, then C (1/2). Now the last flag is B's
          // true, so C is evaluated.
          _lastSearchSimilar = _SearchSimilar;

          // Stores this row's code pair for the next row's skip test. The second assignment in
          // each pair is the one that counts.
          _lastCode1 = AvanceCode.Avance;
          _lastCode1 = _AvanceProdRelation;
          _lastCode2 = AvanceCode.Avance;
          _lastCode2 = _AvanceDeptRelation;

          #endregion Nulstill Søgebetingelser
        }
        #endregion

      }
      #endregion Rabat iværksættelse
    }
    #endregion Vare og debitor rabat

    #region Start Return Funktion

    /// <summary>
    /// Working fields that InitializeRow and AfterRowActivate overwrite for each row. After a
    /// rebind they hold the values of whichever row was handled last.
    /// </summary>
    AvanceCode_product_rel _AvanceCode_product_rel = AvanceCode_product_rel.Product;
    AvanceCode_debitor_rel _AvanceCode_debitor_rel = AvanceCode_debitor_rel.Customer;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinGrid.UltraGrid gridCustDiscount;
    private Infragistics.Win.Misc.UltraGroupBox gbCustDiscount;
    private System.Windows.Forms.Label label3;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCustDiscount;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;

    /// <summary>
    /// Stores the scope numbers that Load and GetData use. Passing "" for both shows every rule.
    /// InitializeComponent must run first, because it creates ultraToolbarsManager1, which the
    /// ribbon setup below uses.
    /// </summary>
    public VareCustAvance(string _VareNr, string _DebitorNr)
    {
      InitializeComponent();

      #region Assign Global Language to GlobalLanguage
      // GlobalCache.Instance is a single shared object, so this prefix is also seen by any other
      // code that reads LanguagePriFix.
      GlobalCache.Instance.LanguagePriFix = "GB"; // Denne globale language bruges til alle control i formen
      #endregion

      // ToolClick switches on the keys add, edit, save, cancel, delete and exitform, so the ribbon
      // built here for this form's name has to provide tools with those keys.
      MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
      ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Default;

      // Assigned before Load runs, so the first GetData already sees the scope.
      _vareNr = _VareNr;
      _debitorNr = _DebitorNr;
    }
    #endregion Start Return Funktion

    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
    private System.Windows.Forms.Label label5;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRate;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQty;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbToDate;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbFromDate;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbTimeEnd;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbTimeStart;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label8;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSearchSimilar;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSearchAgain;
    private System.Windows.Forms.Panel pBund;
    private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbTimeEndBund;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbTimeStartBund;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbToDateBund;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbFromDateBund;
    private System.Windows.Forms.Label label13;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQtyBund;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label14;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebitorNavn;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNavn;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDiscType;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbAccountCode;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbItemCode;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor cbx_ItemRelation;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor cbx_AccountRelation;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor cbx_ItemRelation_display;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor cbx_AccountRelation_display;
    private UltraToolTipManager ToolTips;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Form Load

    /// <summary>
    /// Runs once before the form is shown. The combos get their enum lists before GetData, so that
    /// the bindings added in BindingToForm can match stored code values to list items. Each combo's
    /// value of 0 is only a placeholder until the first binding reads the current row.
    /// </summary>
    private void VareCustAvance_Load(object sender, EventArgs e)
    {
      // With KeyPreview on, the form's KeyDown sees keys before the focused control does, which
      // the shared shortcuts need.
      this.KeyPreview = true;
      tools.format_ultra_numric_editor_decimal(gbTotaler, false);
      tools.format_ultra_numric_editor_decimal(gbCustDiscount, false);

      #region Fill Editor

      // GetType on the enum field gives the AvanceCode enum type, so this table lists that enum's
      // values for the F5 dialogs.
      _dtAvanceCode = SystemEnums.EnumToDataTable(_avanceCode.GetType());

      _dt_AvanceCode_product_rel = SystemEnums.EnumToDataTable(_AvanceCode_product_rel.GetType());
      // The combo shows Description and stores ID, so a bound ItemCode value must match an ID in
      // this list for a text to show.
      cbItemCode.DataSource = _dt_AvanceCode_product_rel;
      cbItemCode.DisplayMember = "Description";
      cbItemCode.ValueMember = "ID";
      cbItemCode.Value = 0;

      _dt_AvanceCode_debitor_rel = SystemEnums.EnumToDataTable(_AvanceCode_debitor_rel.GetType());

      cbAccountCode.DataSource = _dt_AvanceCode_debitor_rel;
      cbAccountCode.DisplayMember = "Description";
      cbAccountCode.ValueMember = "ID";
      cbAccountCode.Value = 0;

      _dtAvanceType = SystemEnums.EnumToDataTable(_avanceType.GetType());

      cbDiscType.DataSource = _dtAvanceType;
      cbDiscType.DisplayMember = "Description";
      cbDiscType.ValueMember = "ID";
      cbDiscType.Value = 0;
      #endregion

      #region Get Data

      // false selects the full load: lookup tables plus rule rows, followed by binding the grid
      // and the editors.
      GetData(false);
      #endregion

    }
    #endregion

    #region Key Down
    /// <summary>
    /// Forwards this form's name and the pressed keys to the shared shortcut runner. It receives
    /// keys from any child control because Load turned KeyPreview on.
    /// </summary>
    private void VareCustAvance_KeyDown(object sender, KeyEventArgs e)
    {
      shortcuts _si = new shortcuts();
      _si.name = this.Name;
      _si.keys_pressed = e;
      shortcuts.run_general_shortcuts(_si);
    }
    #endregion Key Down

    #region GetData
    /// <summary>
    /// With _sort false, the lookup tables and the rule rows are loaded from the database. With
    /// _sort true, only the rule rows are rebuilt: unscoped ones are re-sorted in memory, scoped
    /// ones are queried again. Both paths create a new DataSet and BindingSource, bind the grid,
    /// and end in BindingToForm.
    /// </summary>
    private void GetData(bool _sort)
    {
      using (db_conn dbConn = new db_conn())
      {
        if (!_sort) //Only refresh grid correctly on entry and _sort = 'false - skal altid være false her'
        {
          // New instances mean the grid and the editors stop referring to the previous data once
          // they are bound again below.
          _dtVareCustAvance = new DataTable();
          _bsVareCustAvance = new BindingSource();
          _dsVareCustAvance = new DataSet();

          #region Hent Rabat fra rabatgrupper ifh. til varereltion evt debitorrelation

          // Both lookups run even when their number is "". The tables they return are the first
          // contents of _dtVare and _dtDebitor.
          _dtVare = db_products_func.get_product_by_no(_vareNr, false, dbConn.da, dbConn.cn);
          _dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitorNr, dbConn.da);

          // Branch choice: both numbers empty loads everything. A customer number selects the
          // customer branch even when an item number is also set. Only an item number selects the
          // item branch.
          if (_debitorNr == "" && _vareNr == "")
          {
            _dtVareGroup = db_product_group_func.get_product_groups(dbConn.da);
            _dtDebitorGroup = db_debitor_func.get_all_debitor_groups(dbConn.da);
            _dtVareAvanceGroup = db_avance_func.GetVareAvanceGroup(dbConn.da);
            _dtDebitorAvanceGroup = db_avance_func.GetDebitorAvanceGroup(dbConn.da);
          }
          else if (_debitorNr != "")
          {
            _dtVareGroup = db_product_group_func.get_product_groups(dbConn.da);
            _dtVareAvanceGroup = db_avance_func.GetVareAvanceGroup(dbConn.da);

            int _gruppe = -1;
            // Reads Rows[0] with no count check, so the scoped customer must exist. A Gruppe that
            // does not parse becomes -1, which loads all customer groups instead of one.
            if (!int.TryParse(_dtDebitor.Rows[0]["Gruppe"].ToString(), out _gruppe)) _gruppe = -1;
            int _avanceGruppeId = 0;
            // A failed parse leaves 0, and the check below needs a value greater than 0, so a
            // customer without an avance group loads every customer avance group.
            int.TryParse(_dtDebitor.Rows[0]["AvanceGroupId"].ToString(), out _avanceGruppeId);

            if (_gruppe >= 0)
              _dtDebitorGroup = db_debitor_func.get_debitor_group(_gruppe, dbConn.da);
            else
              _dtDebitorGroup = db_debitor_func.get_all_debitor_groups(dbConn.da);

            // When narrowed to one group, a relation id for any other group finds no row, and its
            // name shows as "".
            if (_avanceGruppeId > 0)
              _dtDebitorAvanceGroup = db_avance_func.GetDebitorAvanceGroup(_avanceGruppeId, dbConn.da);
            else
              _dtDebitorAvanceGroup = db_avance_func.GetDebitorAvanceGroup(dbConn.da);
          }
          else if (_vareNr != "")
          {
            _dtDebitorGroup = db_debitor_func.get_all_debitor_groups(dbConn.da);
            _dtDebitorAvanceGroup = db_avance_func.GetDebitorAvanceGroup(dbConn.da);

            int _gruppe = -1;
            // Same rule for the scoped item: Rows[0] must exist, and a missing Gruppe loads all
            // item groups.
            if (!int.TryParse(_dtVare.Rows[0]["Gruppe"].ToString(), out _gruppe)) _gruppe = -1;

            int _avanceGruppeId = 0;
            int.TryParse(_dtVare.Rows[0]["AvanceGroupId"].ToString(), out _avanceGruppeId);

            if (_gruppe >= 0)
              _dtVareGroup = db_product_group_func.get_product_group_by_id(_gruppe, dbConn.da);
            else
              _dtVareGroup = db_product_group_func.get_product_groups(dbConn.da);

            // Narrowed to the item's avance group only when AvanceGroupId parses to a value
            // greater than 0.
            if (_avanceGruppeId > 0)
              _dtVareAvanceGroup = db_avance_func.GetVareAvanceGroup(_avanceGruppeId, dbConn.da);
            else
              _dtVareAvanceGroup = db_avance_func.GetVareAvanceGroup(dbConn.da);
          }
          #endregion

          #region Load Rabat
          // The same priority as above decides the query: all rules, the customer's rules, or the
          // item's rules.
          if (_debitorNr == "" && _vareNr == "")
            _dtVareCustAvance = db_avance_func.GetVareCustAvance(dbConn.da);
          else if (_debitorNr != "")
            _dtVareCustAvance = db_avance_func.get_avance_this_debitor("", _debitorNr, dbConn.da);
          else if (_vareNr != "")
            _dtVareCustAvance = db_avance_func.get_avance_this_item(_vareNr, "", dbConn.da);

          _dsVareCustAvance.Tables.Add(_dtVareCustAvance);
          // AcceptChanges marks every loaded row as Unchanged, so later row states reflect only
          // edits made in this form.
          _dsVareCustAvance.AcceptChanges();


          #endregion

          _bsVareCustAvance.DataSource = _dsVareCustAvance;

          #region Table Name i forhold til FROM og query!!!!!!!!!!!!!!!!
          // Has to equal the name of the table added above, otherwise the BindingSource has no
          // list to show.
          _bsVareCustAvance.DataMember = "VareCustAvance";
          #endregion

          #region Databind Ultragrid 3
          // Binding raises the grid's InitializeLayout and InitializeRow, which build and fill the
          // text columns.
          gridCustDiscount.SetDataBinding(_bsVareCustAvance, "");
          if (gridCustDiscount.Rows.Count == 0)
          {
            // With no rows there is nothing to edit or delete. The save, cancel and delete
            // handlers enable both tools again later.
            MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
          }
          #endregion

        }
        else // Sort = true
        {
        
          #region Load Rabat

          // Unscoped: the rows already in memory are copied and re-sorted instead of being read
          // again, so the grid shows the table as the save left it.
          if (_debitorNr == "" && _vareNr == "")
          {
            DataTable _dtTmp = _dsVareCustAvance.Tables["VareCustAvance"].Copy();
            #region Sorted View
            DataView dvTmp = new DataView(_dtTmp);
            // Rows with the same condition pair end up next to each other, in ascending Qty, with
            // Id as the final tie-break.
            dvTmp.Sort = "ItemCode ASC, ItemRelation ASC, AccountCode ASC, AccountRelation ASC, AvanceType ASC, Qty ASC, Id ASC";
            _dtTmp = dvTmp.ToTable();
            _dtTmp.AcceptChanges();
            #endregion
            _dtVareCustAvance = new DataTable();
            _bsVareCustAvance = new BindingSource();
            _dsVareCustAvance = new DataSet();
            // The sorted copy becomes the new rule table. The DataMember below relies on it
            // keeping the name VareCustAvance.
            _dtVareCustAvance = _dtTmp.Copy();
          }
          else
          {
            _dtVareCustAvance = new DataTable();
            _bsVareCustAvance = new BindingSource();
            _dsVareCustAvance = new DataSet();

            // Scoped: the rules are queried again with the same priority as the first load. The
            // lookup tables are not reloaded.
            if (_debitorNr != "")
              _dtVareCustAvance = db_avance_func.get_avance_this_debitor("", _debitorNr, dbConn.da);
            else if (_vareNr != "")
              _dtVareCustAvance = db_avance_func.get_avance_this_item(_vareNr, "", dbConn.da);
            else
              _dtVareCustAvance = db_avance_func.GetVareCustAvance(dbConn.da);
          }

          _dsVareCustAvance.Tables.Add(_dtVareCustAvance);
          _dsVareCustAvance.AcceptChanges();

          #endregion

          _bsVareCustAvance.DataSource = _dsVareCustAvance;

          #region Table Name i forhold til FROM og query!!!!!!!!!!!!!!!!
          _bsVareCustAvance.DataMember = "VareCustAvance";
          #endregion

          #region Databind Ultragrid 3
          gridCustDiscount.SetDataBinding(_bsVareCustAvance, "");
          if (gridCustDiscount.Rows.Count == 0)
          {
            MenuClass.ToolbarManagerEnableDisable("", "edit|delete", ultraToolbarsManager1);
          }
          #endregion
        }

        #region Databinding Form
        // Runs for both paths, so the editors follow the BindingSource that was just created and
        // not the one it replaced.
        BindingToForm();
        #endregion

      }
    }
    #endregion

    #region Databinding Form
    /// <summary>
    /// Binds every editor of the edit group and of the bottom panel to the shared BindingSource.
    /// Existing bindings are cleared first, because binding the same property of a control twice
    /// throws. ReadValue pushes the current row's value into each control right away.
    /// </summary>
    private void BindingToForm()
    {
      DbFunctionsAll.ClearBindingInControl(gbCustDiscount);
      DbFunctionsAll.ClearBindingInControl(gbTotaler);

      //////////////// Rabatlinje
      cbItemCode.DataBindings.Add("Value", _bsVareCustAvance, "ItemCode").ReadValue();
      cbAccountCode.DataBindings.Add("Value", _bsVareCustAvance, "AccountCode").ReadValue();
      cbDiscType.DataBindings.Add("Value", _bsVareCustAvance, "AvanceType").ReadValue();
      // The hidden relation boxes hold the stored ids through Text. The visible display boxes are
      // not bound; AfterRowActivate and the relation KeyDown handlers fill them.
      cbx_ItemRelation.DataBindings.Add("Text", _bsVareCustAvance, "ItemRelation");
      cbx_AccountRelation.DataBindings.Add("Text", _bsVareCustAvance, "AccountRelation");
      tbRate.DataBindings.Add("Value", _bsVareCustAvance, "Rate").ReadValue();
      tbQty.DataBindings.Add("Value", _bsVareCustAvance, "Qty").ReadValue();
      tbFromDate.DataBindings.Add("Value", _bsVareCustAvance, "FromDate").ReadValue();
      tbToDate.DataBindings.Add("Value", _bsVareCustAvance, "ToDate").ReadValue();
      // The time editors are bound to the same FromDate and ToDate columns as the date editors, so
      // date and time are two views of one value.
      tbTimeStart.DataBindings.Add("Value", _bsVareCustAvance, "FromDate").ReadValue();
      tbTimeEnd.DataBindings.Add("Value", _bsVareCustAvance, "ToDate").ReadValue();

      //////////////// Totaler
      tbQtyBund.DataBindings.Add("Value", _bsVareCustAvance, "Qty").ReadValue();
      // The bottom panel repeats the same columns in disabled, read-only editors, to show the
      // active row while the list tab is open.
      tbFromDateBund.DataBindings.Add("Value", _bsVareCustAvance, "FromDate").ReadValue();
      tbToDateBund.DataBindings.Add("Value", _bsVareCustAvance, "ToDate").ReadValue();
      tbTimeStartBund.DataBindings.Add("Value", _bsVareCustAvance, "FromDate").ReadValue();
      tbTimeEndBund.DataBindings.Add("Value", _bsVareCustAvance, "ToDate").ReadValue();

      //////////////// Indstillinger
      cbSearchAgain.DataBindings.Add("Checked", _bsVareCustAvance, "SearchAgain").ReadValue();
      cbSearchSimilar.DataBindings.Add("Checked", _bsVareCustAvance, "SearchSimilar").ReadValue();
    }
    #endregion

    #region ToolbarsManager
    /// <summary>
    /// Runs the edit cycle. Add and edit lock the grid and leave only save and cancel available.
    /// Save and cancel reverse this and return to the list tab. Delete asks for confirmation and
    /// removes the active row.
    /// </summary>
    private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      using (db_conn dbConn = new db_conn())
      {
        switch (e.Tool.Key)
        {
          #region Add
          case "add":
            #region Former ændres "F" = Følsom
            // Disabling the grid keeps the BindingSource on the row being edited until save or
            // cancel.
            gridCustDiscount.Enabled = false;

            // Across these calls, the first list is switched on and the second switched off; save
            // and cancel pass the same names the other way round.
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);

            // Defaults for a new rule: codes 0, no relations, no dates (GetVarePris treats a
            // missing date as an open window), zero quantity and rate, and both search flags true,
            // so the new rule does not stop a search.
            DataRow _newRow = _dsVareCustAvance.Tables["VareCustAvance"].NewRow();

            _newRow["Company"] = GlobalVar.ActiveId;
            _newRow["ItemCode"] = 0;
            _newRow["AccountCode"] = 0;
            _newRow["ItemRelation"] = DBNull.Value;
            _newRow["AccountRelation"] = DBNull.Value;
            _newRow["AvanceType"] = 0;
            _newRow["Qty"] = 0.00M;
            _newRow["FromDate"] = DBNull.Value;
            _newRow["ToDate"] = DBNull.Value;
            _newRow["Rate"] = 0.00M;
            _newRow["SearchAgain"] = true;
            _newRow["SearchSimilar"] = true;
            _newRow["Currency"] = GlobalVar.ActiveStdValuta;

            _dsVareCustAvance.Tables["VareCustAvance"].Rows.Add(_newRow);

            // The display boxes are not bound, so they are cleared by hand for the new row.
            cbx_ItemRelation_display.Text = "";
            cbx_AccountRelation_display.Text = "";

            #endregion Former ændres "F" = Følsom

            #region Focus på sidste linie i Grid

            // Activating the last grid row moves the BindingSource onto the appended row, so the
            // bound editors show it.
            gridCustDiscount.Rows[gridCustDiscount.Rows.Count - 1].Activate();
            gridCustDiscount.Rows[gridCustDiscount.Rows.Count - 1].Selected = true;

            // Unlocks the edit group. The two hidden id boxes stay disabled, because only code
            // fills them.
            DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "enable");

            cbx_ItemRelation.Enabled = false;
            cbx_AccountRelation.Enabled = false;

            // Tab 0 is the list and tab 1 the edit group. Add and edit switch to tab 1 so that the
            // editors can be seen.
            if (tcCustDiscount.SelectedTab.Index == 0)
            {
              tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[1];
              tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[1];
            }
            #endregion Focus på sidste linie i Grid

            #region Set Focus til Forste editor og sæt TabNext
            cbItemCode.Focus();
            #endregion

            break;
          #endregion Add

          #region Edit
          case "edit":

            if (tcCustDiscount.SelectedTab.Index == 0)
            {
              tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[1];
              tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[1];
            }

            #region Former ændres "F" = Følsom
            gridCustDiscount.Enabled = false;

            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);
            #endregion Former ændres "F" = Følsom

            DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "enable");

            cbx_ItemRelation.Enabled = false;
            cbx_AccountRelation.Enabled = false;

            #region Set Focus til Forste editor og sæt TabNext
            cbItemCode.Focus();
            #endregion
            break;
          #endregion Edit

          #region Save
          case "save":

            #region Former ændres "F" = Følsom
            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
            #endregion Former ændres "F" = Følsom

            Cursor.Current = Cursors.WaitCursor;

            #region Save Currentrow in Grid
            // Reads the current DataRowView. Save can only be clicked after add or edit, and both
            // leave a current row.
            DataRow _changeRow = ((DataRowView)_bsVareCustAvance.Current).Row;
            int _changeId = _dsVareCustAvance.Tables["VareCustAvance"].Rows.IndexOf(_changeRow);
            #endregion

            int _currentIndex = _bsVareCustAvance.Position;

            // The shared routine handles the save for this table, keyed on the Id column.
            int _save_status = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsVareCustAvance, _dsVareCustAvance, "VareCustAvance", 1, true, "Id");

            // Locks the edit group again after saving. The hidden id boxes stay disabled as in
            // edit mode.
            DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "");

            cbx_ItemRelation.Enabled = false;
            cbx_AccountRelation.Enabled = false;

            #region Save Menustatus in grid
            int _id_save = -1;
            // The Id is read before GetData rebuilds and re-sorts the table, so that the row can
            // be found again afterwards. A DBNull Id gives "", which parses to 0.
            int.TryParse(gridCustDiscount.ActiveRow.Cells["Id"].Value.ToString(), out _id_save);
            #endregion Save Menustatus i grid

            #region Get data
            // true skips the lookup reload and only rebuilds the rule rows and the bindings.
            GetData(true);
            #endregion

            #region Focus correctly in grid

            int _active_index = -1;
            try
            {
              // Finds the saved row in the rebuilt table. An exception from Select falls back to
              // -1 in the catch.
              DataRow[] _drSearch = _dsVareCustAvance.Tables["VareCustAvance"].Select("Id=" + _id_save.ToString());

              if (_drSearch.Length > 0)
              {
                _active_index = _dsVareCustAvance.Tables["VareCustAvance"].Rows.IndexOf(_drSearch[0]);
              }
            }
            catch
            {
              _active_index = -1;
            }

            gridCustDiscount.Enabled = true;

            if (tcCustDiscount.SelectedTab.Index != 0)
            {
              tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[0];
              tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[0];
            }

            // Clearing the active row and the selection first means that activating a row below
            // counts as a change of row, even when it has the same index.
            gridCustDiscount.ActiveRow = null;
            gridCustDiscount.Selected.Rows.Clear();

            if (gridCustDiscount.Rows.Count > 0)
            {
              if (_active_index >= 0)
              {
                // The table index found above is used both as the BindingSource position and as
                // the grid row index.
                _bsVareCustAvance.Position = _active_index;

                gridCustDiscount.Rows[_active_index].Activate();

                gridCustDiscount.Rows[_active_index].Selected = true;
              }
              else
              {
                // If the saved row is not found, the first row is activated.
                gridCustDiscount.Rows[0].Activate();

                gridCustDiscount.Rows[0].Selected = true;
              }
            }
            gridCustDiscount.Focus();
            #endregion
            break;
          #endregion Save

          #region Cancel
          case "cancel":

            #region Former ændres "F" = Følsom
            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
            #endregion Former ændres "F" = Følsom

            // The shared routine handles the cancel. Afterwards the editors are locked and the
            // grid is enabled again.
            DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsVareCustAvance, _dsVareCustAvance, "VareCustAvance", 1, true, "Id");

            DbFunctionsAll.SetMemGroupEnable(gbCustDiscount, "");

            cbx_ItemRelation.Enabled = false;
            cbx_AccountRelation.Enabled = false;

            if (tcCustDiscount.SelectedTab.Index != 0)
            {
              tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[0];
              tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[0];
            }

            gridCustDiscount.Enabled = true;

            break;
          #endregion Cancel

          #region Delete
          case "delete":
            #region Former ændres "F" = Følsom
            // Every tool is switched on while the delete runs. The call at the end of the case
            // sets the normal state again.
            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|save|cancel|exitform", "", ultraToolbarsManager1);
            #endregion Former ændres "F" = Følsom

            if (tcCustDiscount.SelectedTab.Index != 0)
            {
              tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[0];
              tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[0];
            }

            #region Delete Row in ultragrid and database
            // Acts only when exactly one row is selected and a row is active. Otherwise nothing is
            // deleted, and the toolbar is still reset below.
            if (gridCustDiscount.ActiveRow != null && gridCustDiscount.Selected.Rows.Count == 1)
            {
              System.Windows.Forms.DialogResult dlResult1 = DialogResult.No;

              dlResult1 = System.Windows.Forms.MessageBox.Show("Vil du slette den markeret linje?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

              if (dlResult1 == DialogResult.Yes)
              {
                #region Save Currentrow in Grid
                _changeRow = ((DataRowView)_bsVareCustAvance.Current).Row;
                _changeId = _dsVareCustAvance.Tables["VareCustAvance"].Rows.IndexOf(_changeRow);
                #endregion

                // The row leaves the in-memory table only when the shared delete returns 1.
                int _deleteStatus = DbFunctionsAll.DoDelete(_dsVareCustAvance.Tables["VareCustAvance"], _changeId, "Id");

                if (_deleteStatus == 1)
                {
                  // The index of the row above is taken before the delete. Example: deleting grid
                  // row 4 activates row 3, while deleting row 0 gives -1 and no row is activated.
                  int _activeRow = gridCustDiscount.ActiveRow.ListIndex - 1;

                  _dsVareCustAvance.Tables["VareCustAvance"].Rows[_changeId].Delete();
                  
                  if (_activeRow >= 0)
                  {
                    gridCustDiscount.Rows[_activeRow].Activate();

                    gridCustDiscount.Rows[_activeRow].Selected = true;
                  }
            
                  // AcceptChanges removes the row marked Deleted from the table, so it is not seen
                  // as a pending change later.
                  _dsVareCustAvance.AcceptChanges();
                }
              }
            }
            #endregion

            #region Former ændres "F" = Følsom

            MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);

            this.Refresh();                                 // Formen opdateres
            #endregion Former ændres "F" = Følsom

            break;
          #endregion Delete

          #region Close form
          case "exitform":
            // exitform is switched off during add and edit, so the form cannot be closed through
            // the toolbar in the middle of an edit.
            Close();
            break;
          #endregion Close form
        }
      }
    }
    #endregion

    #region gridCustDiscount_InitializeLayout
    /// <summary>
    /// Hides every bound column, then shows five unbound text columns and four bound ones in fixed
    /// positions. InitializeRow fills the text columns, because the codes and relations are stored
    /// as numbers. Exists guards the Add calls, since the layout runs again every time GetData
    /// binds the grid.
    /// </summary>
    private void gridCustDiscount_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      int _i = 0;

      gridCustDiscount.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      gridCustDiscount.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;

      UltraGridBand _bands = e.Layout.Bands[0];

      // Hides everything first. Only columns shown explicitly below are visible, so a new database
      // column stays hidden.
      for (int _col = 0; _col <= _bands.Columns.Count - 1; _col++)
      {
        _bands.Columns[_col].Hidden = true;
      }

      #region "ItemCodeText" column - text column
      // Unbound column that holds the description of the item code.
      if (!_bands.Columns.Exists("ItemCodeText")) _bands.Columns.Add("ItemCodeText");
      _i += 1;

      _bands.Columns["ItemCodeText"].Style = ColumnStyle.Default;

      _bands.Columns["ItemCodeText"].CellDisplayStyle = CellDisplayStyle.PlainText;

      _bands.Columns["ItemCodeText"].DataType = typeof(System.String);
      _bands.Columns["ItemCodeText"].Hidden = false;
      // _i starts at 0 and is increased before each use, giving positions ItemCodeText 1,
      // ItemRelationText 2, AccountCodeText 3, AccountRelationText 4, DiscTypeText 5, Rate 6,
      // SearchAgain 7, SearchSimilar 8, Currency 9.
      _bands.Columns["ItemCodeText"].Header.VisiblePosition = _i;
      _bands.Columns["ItemCodeText"].Header.Caption = "Varekode";
      _bands.Columns["ItemCodeText"].Width = 100;
      _bands.Columns["ItemCodeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      // Disabled cells cannot be entered. All editing goes through the editors on the Generelt
      // tab.
      _bands.Columns["ItemCodeText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["ItemCodeText"].SortIndicator = SortIndicator.Disabled;

      #endregion

      #region "ItemRelationText" column - text column
      if (!_bands.Columns.Exists("ItemRelationText")) _bands.Columns.Add("ItemRelationText");
      _i += 1;

      _bands.Columns["ItemRelationText"].Style = ColumnStyle.Default;

      _bands.Columns["ItemRelationText"].CellDisplayStyle = CellDisplayStyle.PlainText;

      _bands.Columns["ItemRelationText"].DataType = typeof(System.String);
      _bands.Columns["ItemRelationText"].Hidden = false;
      _bands.Columns["ItemRelationText"].Header.VisiblePosition = _i;
      _bands.Columns["ItemRelationText"].Header.Caption = "Varerelation";
      _bands.Columns["ItemRelationText"].Width = 100;
      _bands.Columns["ItemRelationText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["ItemRelationText"].SortIndicator = SortIndicator.Disabled;
      _bands.Columns["ItemRelationText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

      #endregion

      #region "AccountCodeText" column - text column
      if (!_bands.Columns.Exists("AccountCodeText")) _bands.Columns.Add("AccountCodeText");
      _i += 1;

      _bands.Columns["AccountCodeText"].Style = ColumnStyle.Default;
      _bands.Columns["AccountCodeText"].CellDisplayStyle = CellDisplayStyle.PlainText;

      _bands.Columns["AccountCodeText"].DataType = typeof(System.String);
      _bands.Columns["AccountCodeText"].Hidden = false;
      _bands.Columns["AccountCodeText"].Header.VisiblePosition = _i;
      _bands.Columns["AccountCodeText"].Header.Caption = "Debitorkode";
      _bands.Columns["AccountCodeText"].Width = 100;
      _bands.Columns["AccountCodeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["AccountCodeText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["AccountCodeText"].SortIndicator = SortIndicator.Disabled;

      #endregion


      #region "AccountRelationText" column - text column
      if (!_bands.Columns.Exists("AccountRelationText")) _bands.Columns.Add("AccountRelationText");
      _i += 1;

      _bands.Columns["AccountRelationText"].Style = ColumnStyle.Default;

      _bands.Columns["AccountRelationText"].CellDisplayStyle = CellDisplayStyle.PlainText;

      _bands.Columns["AccountRelationText"].DataType = typeof(System.String);
      _bands.Columns["AccountRelationText"].Hidden = false;
      _bands.Columns["AccountRelationText"].Header.VisiblePosition = _i;
      _bands.Columns["AccountRelationText"].Header.Caption = "Debitorrelation";
      _bands.Columns["AccountRelationText"].Width = 100;
      _bands.Columns["AccountRelationText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["AccountRelationText"].SortIndicator = SortIndicator.Disabled;
      _bands.Columns["AccountRelationText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

      #endregion

      #region "DiscTypeText" column - text column
      if (!_bands.Columns.Exists("DiscTypeText")) _bands.Columns.Add("DiscTypeText");
      _i += 1;

      _bands.Columns["DiscTypeText"].Style = ColumnStyle.Default;
      _bands.Columns["DiscTypeText"].CellDisplayStyle = CellDisplayStyle.PlainText;

      _bands.Columns["DiscTypeText"].DataType = typeof(System.String);
      _bands.Columns["DiscTypeText"].Hidden = false;
      _bands.Columns["DiscTypeText"].Header.VisiblePosition = _i;
      _bands.Columns["DiscTypeText"].Header.Caption = "Rabattype";
      _bands.Columns["DiscTypeText"].Width = 100;
      _bands.Columns["DiscTypeText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["DiscTypeText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["DiscTypeText"].SortIndicator = SortIndicator.Disabled;

      #endregion

      #region "Rate" column - Numeric column

      _i += 1;

      // Rate, SearchAgain, SearchSimilar and Currency are indexed with no Exists check, so the
      // loaded table must contain them, or this handler throws.
      _bands.Columns["Rate"].Header.Caption = "Sats";
      _bands.Columns["Rate"].Width = 100;
      _bands.Columns["Rate"].Header.VisiblePosition = _i;
      _bands.Columns["Rate"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      _bands.Columns["Rate"].Hidden = false;
      _bands.Columns["Rate"].SortIndicator = SortIndicator.Disabled;

      //Set formating for the column
      _bands.Columns["Rate"].Format = GlobalVar.use_decimals_format;
      _bands.Columns["Rate"].MaskInput = GlobalVar.use_double_maskinput;
      _bands.Columns["Rate"].PadChar = GlobalVar.use_pad_char;
      _bands.Columns["Rate"].PromptChar = GlobalVar.use_prompt_char;
      _bands.Columns["Rate"].CellDisplayStyle = CellDisplayStyle.FullEditing;
      _bands.Columns["Rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
      _bands.Columns["Rate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["Rate"].SortIndicator = SortIndicator.Disabled;
      #endregion

      #region "SearchAgain" column - CheckBox column

      _i += 1;

      _bands.Columns["SearchAgain"].Header.Caption = "SøgV.";
      _bands.Columns["SearchAgain"].Width = 80;
      _bands.Columns["SearchAgain"].Header.VisiblePosition = _i;
      _bands.Columns["SearchAgain"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      _bands.Columns["SearchAgain"].Hidden = false;
      _bands.Columns["SearchAgain"].SortIndicator = SortIndicator.Disabled;
      _bands.Columns["SearchAgain"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["SearchAgain"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["SearchAgain"].SortIndicator = SortIndicator.Disabled;

      #endregion

      #region "SearchSimilar" column - CheckBox column

      _i += 1;

      _bands.Columns["SearchSimilar"].Header.Caption = "SøgV.S";
      _bands.Columns["SearchSimilar"].Width = 80;
      _bands.Columns["SearchSimilar"].Header.VisiblePosition = _i;
      _bands.Columns["SearchSimilar"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      _bands.Columns["SearchSimilar"].Hidden = false;
      _bands.Columns["SearchSimilar"].SortIndicator = SortIndicator.Disabled;
      _bands.Columns["SearchSimilar"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
      _bands.Columns["SearchSimilar"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["SearchSimilar"].SortIndicator = SortIndicator.Disabled;

      #endregion

      #region "Currency" column - text column

      _i += 1;

      _bands.Columns["Currency"].Header.Caption = "Valuta";
      _bands.Columns["Currency"].Width = 80;
      _bands.Columns["Currency"].Hidden = false;
      _bands.Columns["Currency"].Header.VisiblePosition = _i;
      _bands.Columns["Currency"].SortIndicator = SortIndicator.Disabled;
      _bands.Columns["Currency"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
      _bands.Columns["Currency"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      _bands.Columns["Currency"].SortIndicator = SortIndicator.Disabled;

      #endregion

      #region Grid Override Settings
      // A single click selects the whole row, and only one row can be selected at a time, which
      // the delete check relies on.
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
      #endregion

      ultragrid.set_grid_override_settings(gridCustDiscount, true, true, true, false, null, null);
    }
    #endregion gridCustDiscount_InitializeLayout

    #region Double Click Row
    /// <summary>
    /// Only switches to the Generelt tab. The toolbar mode and the editor lock do not change, so a
    /// double-click shows the row without starting an edit.
    /// </summary>
    private void gridCustDiscount_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      // Row Doubleclick
      if (gridCustDiscount.ActiveRow != null && gridCustDiscount.ActiveRow.Index != -1)
      {
        #region Set Group Enabled - without toolbarsmanager setting
        if (tcCustDiscount.SelectedTab.Index == 0)
        {
          tcCustDiscount.SelectedTab = tcCustDiscount.Tabs[1];
          tcCustDiscount.ActiveTab = tcCustDiscount.Tabs[1];
        }
        #endregion
      }
    }
    #endregion Double Click Row

    #region cbItemCode_AfterCloseUp
    /// <summary>
    /// On the edit tab, choosing an item code resets the relation: the display is cleared and the
    /// hidden id set to "0". Codes 0, 1 and 2 leave the display box open for typing, while code 3
    /// makes it read-only and removes its tab stop. The (int) cast requires the combo value to be a
    /// boxed Int32.
    /// </summary>
    private void cbItemCode_AfterCloseUp(object sender, EventArgs e)
    {
      if ((int)cbItemCode.Value == 0)
      {
        // Skipped while the list tab is active, so the relation fields are changed only on the
        // edit tab.
        if (tcCustDiscount.SelectedTab.Index != 0)
        {
          // For code 0, the active item list is loaded if _dtVare is empty, so the later lookups
          // have rows to search.
          if (_dtVare.Rows.Count == 0)
          {
            _dtVare = DBVareFunc.GetVareNewList(active_status.Active);
          }

          cbx_ItemRelation_display.TabStop = true;
          cbx_ItemRelation_display.ReadOnly = false;
          cbx_ItemRelation_display.Text = "";
          cbx_ItemRelation.Text = "0";
        }
      }
      else if ((int)cbItemCode.Value == 1)
      {
        if (tcCustDiscount.SelectedTab.Index != 0)
        {
          cbx_ItemRelation_display.TabStop = true;
          cbx_ItemRelation_display.ReadOnly = false;
          cbx_ItemRelation_display.Text = "";
          cbx_ItemRelation.Text = "0";
        }
      }
      else if ((int)cbItemCode.Value == 2)
      {
        if (tcCustDiscount.SelectedTab.Index != 0)
        {
          cbx_ItemRelation_display.TabStop = true;
          cbx_ItemRelation_display.ReadOnly = false;
          cbx_ItemRelation_display.Text = "";
          cbx_ItemRelation.Text = "0";
        }
      }
      else if ((int)cbItemCode.Value == 3)
      {
        if (tcCustDiscount.SelectedTab.Index != 0)
        {
          cbx_ItemRelation_display.TabStop = false;
          cbx_ItemRelation_display.ReadOnly = true;
          cbx_ItemRelation_display.Text = "";
          cbx_ItemRelation.Text = "0";
        }
      }
    }
    #endregion cbItemCode_AfterCloseUp

    #region cbAccountCode_AfterCloseUp
    /// <summary>
    /// Mirrors the item-code handler for the customer side. Code 0 also loads all active customers
    /// when _dtDebitor is empty. Code 3 makes the display box read-only.
    /// </summary>
    private void cbAccountCode_AfterCloseUp(object sender, EventArgs e)
    {
      using (db_conn dbConn = new db_conn())
      {

        if ((int)cbAccountCode.Value == 0)
        {
          if (tcCustDiscount.SelectedTab.Index != 0)
          {
            if (_dtDebitor.Rows.Count == 0)
            {
              _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, dbConn.da);
            }

            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation_display.ReadOnly = false;
            cbx_AccountRelation_display.Text = "";
            cbx_AccountRelation.Text = "0";
          }
        }
        else if ((int)cbAccountCode.Value == 1)
        {
          if (tcCustDiscount.SelectedTab.Index != 0)
          {
            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation_display.ReadOnly = false;
            cbx_AccountRelation_display.Text = "";
            cbx_AccountRelation.Text = "0";
          }
        }
        else if ((int)cbAccountCode.Value == 2)
        {
          if (tcCustDiscount.SelectedTab.Index != 0)
          {
            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation_display.ReadOnly = false;
            cbx_AccountRelation_display.Text = "";
            cbx_AccountRelation.Text = "0";
          }
        }
        else if ((int)cbAccountCode.Value == 3)
        {
          if (tcCustDiscount.SelectedTab.Index != 0)
          {
            cbx_AccountRelation_display.TabStop = false;
            cbx_AccountRelation_display.ReadOnly = true;
            cbx_AccountRelation_display.Text = "";
            cbx_AccountRelation.Text = "0";
          }
        }
      }

    }
    #endregion cbAccountCode_AfterCloseUp

    #region gridCustDiscount_AfterRowActivate

    /// <summary>
    /// Shows the names and relation texts for the newly active row and decides which relation boxes
    /// are writable. The codes are read straight from the cells. int.Parse and the (int) unboxing
    /// sit outside any try, so a null code, or a code column that is not Int32, throws out of this
    /// handler.
    /// </summary>
    private void gridCustDiscount_AfterRowActivate(object sender, EventArgs e)
    {
      // Cleared first, so a row whose code has no name lookup leaves both name boxes empty.
      tbVareNavn.Text = "";
      tbDebitorNavn.Text = "";

      if (gridCustDiscount.ActiveRow != null && gridCustDiscount.ActiveRow.Index != -1)
      {

        using (db_conn dbConn = new db_conn())
        {

          #region Varebetingelse
          _AvanceCode_product_rel = AvanceCode_product_rel.Product;
          _AvanceCode_product_rel = (AvanceCode_product_rel)int.Parse(gridCustDiscount.ActiveRow.Cells["ItemCode"].Value.ToString());

          int _type_number_prod = -1;
          // A null or non-numeric relation gives "", and TryParse then stores 0, replacing the
          // start value of -1. The lookups then search for Id 0.
          int.TryParse((gridCustDiscount.ActiveRow.Cells["ItemRelation"].Value.ToString()), out _type_number_prod);
          // GetVareRelation picks the lookup table from the item-relation enum value of the row's
          // ItemCode.
          cbx_ItemRelation_display.Text = GetVareRelation(_AvanceCode_product_rel, _type_number_prod.ToString());

          #endregion

          #region Debitorbetingelse
          _AvanceCode_debitor_rel = AvanceCode_debitor_rel.Customer;
          _AvanceCode_debitor_rel = (AvanceCode_debitor_rel)int.Parse(gridCustDiscount.ActiveRow.Cells["AccountCode"].Value.ToString());

          int _type_number_acc = -1;
          int.TryParse((gridCustDiscount.ActiveRow.Cells["AccountRelation"].Value.ToString()), out _type_number_acc);
          cbx_AccountRelation_display.Text = GetDebitorRelation(_AvanceCode_debitor_rel, _type_number_acc.ToString());

          #endregion

          #region Varebetingelse
          // The ItemCode value decides which relation boxes are writable; the same code value is
          // also cast to AvanceCode for the name lookup.
          if ((int)gridCustDiscount.ActiveRow.Cells["ItemCode"].Value == 0)
          {
            if (_dtVare.Rows.Count == 0)
            {
              _dtVare = DBVareFunc.GetVareNewList(active_status.Active);
            }

            cbx_ItemRelation.TabStop = true;
            // Making the hidden id box writable is what opens the relation KeyDown handler, which
            // checks this box's ReadOnly flag.
            cbx_ItemRelation.ReadOnly = false;

            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = new AvanceCode();

                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["ItemCode"].Value.ToString()));

                // GetVareNavn chooses its table from the AvanceCode value. A failure inside falls
                // to the catch, which clears the name box.
                tbVareNavn.Text = GetVareNavn(_avanceCode, _type_number_prod.ToString());

                cbx_ItemRelation.Text = _type_number_prod.ToString();
              }
            }
            catch
            {
              tbVareNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["ItemCode"].Value == 1)
          {
            cbx_ItemRelation_display.TabStop = true;
            cbx_ItemRelation_display.ReadOnly = false;
            cbx_ItemRelation.ReadOnly = false;

            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = new AvanceCode();

                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["ItemCode"].Value.ToString()));

                tbVareNavn.Text = GetVareNavn(_avanceCode, _type_number_prod.ToString());

                cbx_ItemRelation.Text = _type_number_prod.ToString();
              }
            }
            catch
            {
              tbVareNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["ItemCode"].Value == 2)
          {
            cbx_ItemRelation_display.TabStop = true;
            cbx_ItemRelation.ReadOnly = false;
            
            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = new AvanceCode();

                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["ItemCode"].Value.ToString()));

                tbVareNavn.Text = GetVareNavn(_avanceCode, _type_number_prod.ToString());

                cbx_ItemRelation.Text = _type_number_prod.ToString();
              }
            }
            catch
            {
              tbVareNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["ItemCode"].Value == 3)
          {
            // Code 3 makes the hidden id box read-only, which closes the relation KeyDown lookups,
            // and no item name is shown.
            cbx_ItemRelation.TabStop = false;
            cbx_ItemRelation.ReadOnly = true;
          }
          #endregion Varebetingelse

          #region Debitorrelation
          // The customer side follows the same pattern and also rewrites the AccountCodeText cell
          // with the description of the AvanceCode value.
          if ((int)gridCustDiscount.ActiveRow.Cells["AccountCode"].Value == 0)
          {
            if (_dtDebitor.Rows.Count == 0)
            {
              _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, dbConn.da);
            }

            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation_display.ReadOnly = false;
            cbx_AccountRelation.ReadOnly = false;

            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["AccountCode"].Value.ToString()));

                gridCustDiscount.ActiveRow.Cells["AccountCodeText"].Value = SystemEnums.GetDescription(_avanceCode);

                tbDebitorNavn.Text = GetDebitorNavn(_avanceCode, _type_number_acc.ToString());

                // Value is set to the parsed int, which is 0 when the relation was empty.
                cbx_AccountRelation.Value = _type_number_acc;
              }
            }
            catch
            {
              tbDebitorNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["AccountCode"].Value == 1)
          {
            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation_display.ReadOnly = false;
            cbx_AccountRelation.ReadOnly = false;

            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["AccountCode"].Value.ToString()));

                gridCustDiscount.ActiveRow.Cells["AccountCodeText"].Value = SystemEnums.GetDescription(_avanceCode);

                tbDebitorNavn.Text = GetDebitorNavn(_avanceCode, _type_number_acc.ToString());

                cbx_AccountRelation.Value = _type_number_acc;
              }
            }
            catch
            {
              tbDebitorNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["AccountCode"].Value == 2)
          {
            cbx_AccountRelation_display.TabStop = true;
            cbx_AccountRelation.ReadOnly = false;

            #region Varerelation and Varenavn
            try
            {
              if (gridCustDiscount.ActiveRow != null)
              {
                _avanceCode = (AvanceCode)(int.Parse(gridCustDiscount.ActiveRow.Cells["AccountCode"].Value.ToString()));

                gridCustDiscount.ActiveRow.Cells["AccountCodeText"].Value = SystemEnums.GetDescription(_avanceCode);

                tbDebitorNavn.Text = GetDebitorNavn(_avanceCode, _type_number_acc.ToString());

                cbx_AccountRelation.Value = _type_number_acc;
              }
            }
            catch
            {
              tbDebitorNavn.Text = "";
            }
            #endregion

          }
          else if ((int)gridCustDiscount.ActiveRow.Cells["AccountCode"].Value == 3)
          {
            cbx_AccountRelation_display.TabStop = false;
            cbx_AccountRelation_display.ReadOnly = true;
            // Code 3 closes the customer relation lookups and leaves the customer name empty.
            cbx_AccountRelation.ReadOnly = true;
          }
          #endregion Debitorrelation

        }
      }
    }

    /// <summary>
    /// Filters the table on GruppeNr and returns the named column of the first match, or "" when
    /// nothing matches. Any exception, for example from an empty id that leaves the filter as
    /// "GruppeNr=", or from a null table, also gives "". Example: id "12" builds the filter
    /// GruppeNr=12.
    /// </summary>
    public static string GetTextFromGruppeNr(string _collunmName, string _id, DataTable _dtSum)
    {
      string _result = "";

      try
      {
        DataRow[] _drSearch = _dtSum.Select("GruppeNr=" + _id);

        if (_drSearch.Length != 0)
        {
          _result = _drSearch[0][_collunmName].ToString();
        }
      }
      catch
      {
        _result = "";
      }
      return _result;
    }

    /// <summary>
    /// Chooses the lookup by AvanceCode: Total gives "", Group uses customer avance groups by Id,
    /// Gruppe uses customer groups by GruppeNr, and Avance uses customers by Id, loading the active
    /// list if it is empty. Any other value gives "".
    /// </summary>
    private string GetDebitorNavn(AvanceCode _AvanceCode, string _id)
    {
      using (db_conn dbConn = new db_conn())
      {
        string _navn = "";

        if (_AvanceCode == AvanceCode.Total)
        {
          _navn = "";
        }
        else if (_AvanceCode == AvanceCode.Group)
        {
          _navn = GetTextFromId("DebitorAvanceGroup", _id, _dtDebitorAvanceGroup);
        }
        else if (_AvanceCode == AvanceCode.Gruppe)
        {
          _navn = GetTextFromGruppeNr("Navn", _id, _dtDebitorGroup);
        }
        else if (_AvanceCode == AvanceCode.Avance)
        {
          if (_dtDebitor.Rows.Count == 0)
            _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, dbConn.da);

          _navn = GetTextFromId("Navn", _id, _dtDebitor);
        }

        return _navn;
      }
    }

    /// <summary>
    /// Item-side counterpart: Total gives "", Group uses item avance groups, Gruppe uses item
    /// groups by GruppeNr, and Avance uses the item list, loaded when empty.
    /// </summary>
    private string GetVareNavn(AvanceCode _AvanceCode, string _id)
    {
      string _navn = "";

      if (_AvanceCode == AvanceCode.Total)
      {
        _navn = "";
      }
      else if (_AvanceCode == AvanceCode.Group)
      {
        _navn = GetTextFromId("VareAvanceGroup", _id, _dtVareAvanceGroup);
      }
      else if (_AvanceCode == AvanceCode.Gruppe)
      {
        _navn = GetTextFromGruppeNr("Navn", _id, _dtVareGroup);
      }
      else if (_AvanceCode == AvanceCode.Avance)
      {
        if (_dtVare.Rows.Count == 0)
        {
          _dtVare = DBVareFunc.GetVareNewList(active_status.Active);
        }

        _navn = GetTextFromId("Navn", _id, _dtVare);
      }

      return _navn;
    }

    /// <summary>
    /// Returns the relation text shown in the grid and the display box. For Product it returns the
    /// item number from the shared VARE cache by Id. If that cache table is missing, Tables returns
    /// null and GetTextFromId gives "".
    /// </summary>
    private string GetVareRelation(AvanceCode_product_rel _AvanceCode, string _id)
    {
      string _navn = "";

      if (_AvanceCode == AvanceCode_product_rel.All)
      {
        _navn = "";
      }
      else if (_AvanceCode == AvanceCode_product_rel.VareAvanceGroup)
      {
        _navn = GetTextFromId("VareAvanceGroup", _id, _dtVareAvanceGroup);
      }
      else if (_AvanceCode == AvanceCode_product_rel.Product)
      {
        // Reads the shared static item cache, not _dtVare, so a product relation shows its number
        // only after the cache has been filled.
        _navn = GetTextFromId("VareNr", _id, GlobalVar._dsStaticVare.Tables["VARE"]);
      }
      else if (_AvanceCode == AvanceCode_product_rel.Department)
      {
        _navn = GetTextFromGruppeNr("Navn", _id, _dtVareGroup);
      }

      return _navn;
    }

    /// <summary>
    /// Customer-side counterpart. For Customer it returns the DebitorNr found by Id in _dtDebitor,
    /// loading all active customers only when that table is empty.
    /// </summary>
    private string GetDebitorRelation(AvanceCode_debitor_rel _AvanceCode, string _id)
    {
      using (db_conn dbConn = new db_conn())
      {
        string _navn = "";

        if (_AvanceCode == AvanceCode_debitor_rel.All)
        {
          _navn = "";
        }
        else if (_AvanceCode == AvanceCode_debitor_rel.DebitorAvanceGroup)
        {
          _navn = GetTextFromId("DebitorAvanceGroup", _id, _dtDebitorAvanceGroup);
        }
        else if (_AvanceCode == AvanceCode_debitor_rel.Customer)
        {
          if (_dtDebitor.Rows.Count == 0)
            _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, dbConn.da);

          // When the form is scoped to a customer, _dtDebitor holds only that customer, so
          // relations to other customers show as "".
          _navn = GetTextFromId("DebitorNr", _id, _dtDebitor);
        }
        else if (_AvanceCode == AvanceCode_debitor_rel.Gruppe)
        {
          _navn = GetTextFromGruppeNr("Navn", _id, _dtDebitorGroup);
        }

        return _navn;
      }
    }

    /// <summary>
    /// Filters the table on Id and returns the named column of the first match. No match, a bad
    /// filter or a null table all give "".
    /// </summary>
    public static string GetTextFromId(string _collunmName, string _id, DataTable _dtSum)
    {
      string _result = "";

      try
      {
        DataRow[] _drSearch = _dtSum.Select("Id=" + _id);

        if (_drSearch.Length != 0)
        {
          _result = _drSearch[0][_collunmName].ToString();
        }
      }
      catch
      {
        _result = "";
      }
      return _result;
    }

    #endregion gridCustDiscount_AfterRowActivate

    #region gridCustDiscount_InitializeRow
    /// <summary>
    /// Fills the five unbound text columns from each row's codes as the grid initializes the row.
    /// The two relation-enum casts sit outside the try, so a null ItemCode or AccountCode throws.
    /// Inside the try, any failure falls to the catch, which overwrites all five cells with
    /// fallback text.
    /// </summary>
    private void gridCustDiscount_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
    {
      _AvanceCode_product_rel = AvanceCode_product_rel.Product;
      _AvanceCode_product_rel = (AvanceCode_product_rel)int.Parse(e.Row.Cells["ItemCode"].Value.ToString());

      _AvanceCode_debitor_rel = AvanceCode_debitor_rel.Customer;
      _AvanceCode_debitor_rel = (AvanceCode_debitor_rel)int.Parse(e.Row.Cells["AccountCode"].Value.ToString());

      #region Varebetingelse
      try
      {
        _avanceCode = new AvanceCode();

        // The description of the enum value fills the cell the user reads in place of the stored
        // code number.
        e.Row.Cells["ItemCodeText"].Value = SystemEnums.GetDescription(_AvanceCode_product_rel);

        int _id = -1;
        int.TryParse((e.Row.Cells["ItemRelation"].Value.ToString()), out _id);

        // A null relation parses to 0, the same trace as in AfterRowActivate, and the lookup then
        // finds no row and gives "".
        e.Row.Cells["ItemRelationText"].Value = GetVareRelation(_AvanceCode_product_rel, _id.ToString());

        e.Row.Cells["AccountCodeText"].Value = SystemEnums.GetDescription(_AvanceCode_debitor_rel);

        int _id_1 = -1;
        int.TryParse((e.Row.Cells["AccountRelation"].Value.ToString()), out _id_1);

        e.Row.Cells["AccountRelationText"].Value = GetDebitorRelation(_AvanceCode_debitor_rel, _id_1.ToString());

        _avanceType = new AvanceType();
        // Reads the AvanceType column. A null or non-numeric value throws here and sends the row
        // to the catch.
        _avanceType = (AvanceType)(int.Parse(e.Row.Cells["AvanceType"].Value.ToString()));

        e.Row.Cells["DiscTypeText"].Value = SystemEnums.GetDescription(_avanceType);
      }
      catch (Exception)
      {
        // Fallback: both code columns show the description of AvanceCode.Total, the relation texts
        // show "0", and the type shows Vare.
        _avanceCode = AvanceCode.Total;
        e.Row.Cells["ItemCodeText"].Value = SystemEnums.GetDescription(_avanceCode);

        int _id = -1;
        int.TryParse((e.Row.Cells["ItemRelation"].Value.ToString()), out _id);
        e.Row.Cells["ItemRelationText"].Value = "0";

        e.Row.Cells["AccountCodeText"].Value = SystemEnums.GetDescription(_avanceCode);

        int _id_1 = -1;
        int.TryParse((e.Row.Cells["AccountRelation"].Value.ToString()), out _id_1);
        e.Row.Cells["AccountRelationText"].Value = "0";

        _avanceType = AvanceType.Vare;

        e.Row.Cells["DiscTypeText"].Value = SystemEnums.GetDescription(_avanceType);
      }
      #endregion
    }
    #endregion gridCustDiscount_InitializeRow

    #region Form_Shown
    /// <summary>
    /// Runs after Load, when the grid is already bound. The scope numbers are added to the title,
    /// customer first, and the first row is activated so that AfterRowActivate fills the name and
    /// relation boxes.
    /// </summary>
    private void VareCustAvance_Shown(object sender, EventArgs e)
    {
      if (_debitorNr != "") this.Text = this.Text + " (" + _debitorNr + ")";
      if (_vareNr != "") this.Text = this.Text + " (" + _vareNr + ")";

      gridCustDiscount.ActiveRow = null;
      gridCustDiscount.Selected.Rows.Clear();

      if (gridCustDiscount.Rows.Count > 0)
      {
        gridCustDiscount.Rows[0].Activate();

        gridCustDiscount.Rows[0].Selected = true;
      }
    }
    #endregion

    #region cbItemRelation_KeyDown
    /// <summary>
    /// Handles keys in the item-relation display box. The relation type comes from cbItemCode, the
    /// value being edited, and not from the saved row. F5 opens a search list; Enter, Return or Tab
    /// resolve the typed text. The hidden id box must be writable, which AfterRowActivate decides.
    /// </summary>
    private void cbItemRelation_KeyDown(object sender, KeyEventArgs e)
    {
      AvanceCode_product_rel _AvanceCode = AvanceCode_product_rel.Product;
      int _number = -1;
      int.TryParse(cbItemCode.Value.ToString(), out _number);
      _AvanceCode = (AvanceCode_product_rel)_number;

      // External
      if (!cbx_ItemRelation.ReadOnly && (_AvanceCode == AvanceCode_product_rel.Product || _AvanceCode == AvanceCode_product_rel.VareAvanceGroup || _AvanceCode == AvanceCode_product_rel.Department))
      {
        // Keys.Enter and Keys.Return are the same value, so the Enter branch below reacts to that
        // key and to Tab.
        if (e.KeyCode == System.Windows.Forms.Keys.F5)
        {
          #region F5
          GlobalFormLib.SelectSearchFromGridForm_2 _dialogfra = new GlobalFormLib.SelectSearchFromGridForm_2();

          #region Show the ValgFra Dialog
          if (_AvanceCode == AvanceCode_product_rel.Product)
          {
            // Unscoped, the dialog lists the shared static item cache. Scoped, it lists _dtVare,
            // which holds only the scoped item unless it was empty and got refilled.
            if (_vareNr == "")
            {
              // The cache is built only when its table is missing. It is stored in GlobalVar, so
              // other code that reads _dsStaticVare sees the new DataSet.
              if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
              {
                GlobalVar._dsStaticVare = new System.Data.DataSet();
                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Active);
                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                GlobalVar._dsStaticVare.AcceptChanges();
              }

              _dialogfra._dtValgFra = GlobalVar._dsStaticVare.Tables["VARE"].Copy();
              _dialogfra._field1_name = "VareNr";
              _dialogfra._field1_title = "Nummer";
              _dialogfra._field1_search = true;
              _dialogfra._field1_convert = true;
              _dialogfra._field2_name = "Navn";
              _dialogfra._field2_title = "Varenavn";
              _dialogfra._field2_search = true;
              _dialogfra._field2_convert = true;
              _dialogfra._field3_name = "Varegruppe";
              _dialogfra._field3_title = "Varegruppe";
              _dialogfra._field3_search = true;
              _dialogfra._field3_convert = true;
            }
            else if (_vareNr != "")
            {
              if (_dtVare.Rows.Count == 0)
              {
                using (db_conn _dbConn = new db_conn())
                {
                  _dtVare = db_products_func.get_product_by_no(_vareNr, false, _dbConn.da, _dbConn.cn);
                }
              }

              _dialogfra._dtValgFra = _dtVare.Copy();
              _dialogfra._field1_name = "VareNr";
              _dialogfra._field1_title = "Nummer";
              _dialogfra._field1_search = true;
              _dialogfra._field1_convert = true;
              _dialogfra._field2_name = "Navn";
              _dialogfra._field2_title = "Varenavn";
              _dialogfra._field2_search = true;
              _dialogfra._field2_convert = true;
              _dialogfra._field3_name = "Gruppe";
              _dialogfra._field3_title = "Varegruppe";
              _dialogfra._field3_search = true;
              _dialogfra._field3_convert = true;
            }
          }
          else if (_AvanceCode == AvanceCode_product_rel.VareAvanceGroup)
          {
            _dialogfra._dtValgFra = _dtVareAvanceGroup.Copy();
            _dialogfra._field1_name = "id";
            _dialogfra._field1_title = "Nummer";
            _dialogfra._field1_search = true;
            _dialogfra._field1_convert = true;
            _dialogfra._field2_name = "VareAvanceGroup";
            _dialogfra._field2_title = "Gruppenavn";
            _dialogfra._field2_search = true;
            _dialogfra._field2_convert = true;
          }
          else if (_AvanceCode == AvanceCode_product_rel.Department)
          {
            _dialogfra._dtValgFra = _dtVareGroup.Copy();
            _dialogfra._field1_name = "GruppeNr";
            _dialogfra._field1_title = "Gruppe";
            _dialogfra._field1_search = true;
            _dialogfra._field1_convert = true;
            _dialogfra._field2_name = "Navn";
            _dialogfra._field2_title = "Gruppenavn";
            _dialogfra._field2_search = true;
            _dialogfra._field2_convert = true;
          }

          // Focus is set on the dialog's search box before ShowDialog, so typing starts in that
          // box.
          _dialogfra.tbSearchText.Focus();

          System.Windows.Forms.DialogResult result = _dialogfra.ShowDialog();

          // Only OK copies the choice back. Any other result leaves both relation boxes as they
          // were.
          if (result.ToString() == "OK")
          {
            #region Try to convert the values back to the calling program
            try
            {
              if (_AvanceCode == AvanceCode_product_rel.Product)
              {
                // The display box gets the readable number, and the bound hidden box gets the Id
                // that is stored as ItemRelation.
                cbx_ItemRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["VareNr"].Value.ToString();
                cbx_ItemRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
              }
              else if (_AvanceCode == AvanceCode_product_rel.VareAvanceGroup)
              {
                cbx_ItemRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["VareAvanceGroup"].Value.ToString();
                cbx_ItemRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
              }
              else if (_AvanceCode == AvanceCode_product_rel.Department)
              {
                cbx_ItemRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                cbx_ItemRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["GruppeNr"].Value.ToString();
              }
            }
            catch (Exception)
            {
              // Do nothing - continue 
            }
            #endregion
          }

          // The dialog is disposed after each use, because a new one is created on every F5.
          _dialogfra.Dispose();
          #endregion

          #endregion

        }
        else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
        {
          #region Enter
          // Focus shouldn't lost on KeyDown. Focus losed on KeyPress!
          if (_AvanceCode == AvanceCode_product_rel.Product)
          {
            #region

            // Makes sure the table searched below exists, with the same scope rule as the F5
            // branch.
            if (_vareNr == "")
            {
              if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
              {
                GlobalVar._dsStaticVare = new System.Data.DataSet();
                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.Active);
                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                GlobalVar._dsStaticVare.AcceptChanges();
              }
            }
            else if (_vareNr != "")
            {
              if (_dtVare.Rows.Count == 0)
              {
                using (db_conn _dbConn = new db_conn())
                {
                  _dtVare = db_products_func.get_product_by_no(_vareNr, false, _dbConn.da, _dbConn.cn);
                }
              }
            }

            string _Navn = "";
            int _Id = 0;

            #region Find Vare and check convert

            try
            {
              _Navn = cbx_ItemRelation_display.Text;

              if (_vareNr == "")
              {
                // DataSet table lookup by name ignores case when only one table matches, so "Vare"
                // finds the cache added as "VARE". Doubling each quote keeps a quote in the typed
                // text inside the filter's string literal.
                DataRow[] _drSearch = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _Navn.Replace("'", "''") + "'");

                if (_drSearch.Count() > 0)
                {
                  _Id = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_drSearch[0]);

                  // Reads the Id of the first row with that item number and stores it in the bound
                  // hidden box.
                  cbx_ItemRelation.Text = GlobalVar._dsStaticVare.Tables["Vare"].Rows[_Id]["Id"].ToString();

                  // For Enter, a Tab is sent to move on to the next control. A Tab already moves
                  // focus, so no second one is sent.
                  if (e.KeyCode != Keys.Tab)
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                  MessageBoxLandaroUtil.Show("Findes ikke!/Ikke aktiv!", "Varenummer " + _Navn + " findes ikke! eller er ikke aktiv!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  // When nothing matches, a message is shown, the key is marked handled, and the
                  // hidden id stays unchanged.
                  e.Handled = true;
                }
              }
              else if (_vareNr != "")
              {
                DataRow[] _drSearch = _dtVare.Select("VareNr='" + _Navn.Replace("'", "''") + "'");

                if (_drSearch.Count() > 0)
                {
                  _Id = _dtVare.Rows.IndexOf(_drSearch[0]);

                  cbx_ItemRelation.Text = _dtVare.Rows[_Id]["Id"].ToString();

                  if (e.KeyCode != Keys.Tab)
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {

                  // Scoped: any number other than the scoped item's is refused with this message.
                  MessageBoxLandaroUtil.Show("Ikke tilladt!", "Varenummer " + _Navn + " kan ikke indsættes når prisrabat er kaldt med varenummer " + _vareNr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  e.Handled = true;
                }
              }
            }
            catch
            {
              // Any exception during the lookup only marks the key as handled, leaving the fields
              // unchanged.
              e.Handled = true; // Cancel the call
            }

            #endregion

            #endregion
          }
          else if (_AvanceCode == AvanceCode_product_rel.VareAvanceGroup)
          {
            #region

            // Loaded on first use when GetData left the table empty. Names are matched on the
            // VareAvanceGroup column.
            if (_dtVareAvanceGroup.Rows.Count == 0)          // Is it the first time the control is used?
              _dtVareAvanceGroup = DBVareCustAvanceFunc.GetVareAvanceGroup();

            string _Navn = "";
            int _Id = 0;

            #region Find Avancegruppe and check convert

            try
            {
              _Navn = cbx_ItemRelation_display.Text;

              DataRow[] _drSearch = _dtVareAvanceGroup.Select("VareAvanceGroup='" + _Navn.Replace("'", "''") + "'");

              if (_drSearch.Length != 0)
              {
                _Id = _dtVareAvanceGroup.Rows.IndexOf(_drSearch[0]);

                cbx_ItemRelation.Text = _dtVareAvanceGroup.Rows[_Id]["Id"].ToString();

                if (e.KeyCode != Keys.Tab)
                  System.Windows.Forms.SendKeys.Send("{TAB}");
              }
              else
              {
                MessageBoxLandaroUtil.Show("Avancegruppe findes ikke!", "Avancegruppe " + _Navn + " findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
              }
            }
            catch
            {
              e.Handled = true; // Cancel the call
            }
            #endregion

            #endregion
          }
          else if (_AvanceCode == AvanceCode_product_rel.Department)
          {
            #region

            // Item groups are matched by name, not by number. The first matching row provides the
            // GruppeNr that is stored.
            if (_dtVareGroup.Rows.Count == 0)                // Is it the first time the control is used?
              _dtVareGroup = DBVaregrupperFunc.GetAllVaregrupper();

            string _Gruppe = "";
            int _GruppeNr = 0;

            #region Find Varegruppe and check convert

            try
            {
              _Gruppe = cbx_ItemRelation_display.Text;

              DataRow[] _drSearch = _dtVareGroup.Select("Navn='" + _Gruppe.Replace("'", "''") + "'");

              if (_drSearch.Length != 0)
              {
                _GruppeNr = _dtVareGroup.Rows.IndexOf(_drSearch[0]);

                cbx_ItemRelation.Text = _dtVareGroup.Rows[_GruppeNr]["GruppeNr"].ToString();

                if (e.KeyCode != Keys.Tab)
                  System.Windows.Forms.SendKeys.Send("{TAB}");
              }
              else
              {
                MessageBoxLandaroUtil.Show("Varegruppe findes ikke!", "Varegruppe " + _Gruppe + " findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
              }
            }
            catch
            {
              e.Handled = true; // Cancel the call
            }
            #endregion

            #endregion
          }
          #endregion

        }
      }
      else if (!cbx_ItemRelation.ReadOnly && _AvanceCode == AvanceCode_product_rel.All)
      {
        // With an "all" relation there is nothing to look up, so any key clears both boxes.
        cbx_ItemRelation_display.Text = "";
        cbx_ItemRelation.Text = "";
      }
    }
    #endregion cbItemRelation_KeyDown

    #region cbAccountRelation_KeyDown
    /// <summary>
    /// Customer-side counterpart, keyed on cbAccountCode. Customers are matched on DebitorNr,
    /// avance groups on their name, and customer groups on Navn.
    /// </summary>
    private void cbAccountRelation_KeyDown(object sender, KeyEventArgs e)
    {
      AvanceCode_debitor_rel _AvanceCode = AvanceCode_debitor_rel.Customer;
      int _number = -1;
      int.TryParse(cbAccountCode.Value.ToString(), out _number);
      _AvanceCode = (AvanceCode_debitor_rel)_number;

      //External Debitor
      if (!cbx_AccountRelation.ReadOnly && (_AvanceCode == AvanceCode_debitor_rel.Customer || _AvanceCode == AvanceCode_debitor_rel.DebitorAvanceGroup || _AvanceCode == AvanceCode_debitor_rel.Gruppe))
      {
        if (e.KeyCode == System.Windows.Forms.Keys.F5)
        {
          #region F5
          GlobalFormLib.SelectSearchFromGridForm_2 _dialogfra = new GlobalFormLib.SelectSearchFromGridForm_2();

          #region Show the ValgFra Dialog
          if (_AvanceCode == AvanceCode_debitor_rel.Customer)
          {
            // Loads all active customers when _dtDebitor is empty. A table that is not empty, such
            // as the scoped customer, is listed as it is.
            if (_dtDebitor.Rows.Count == 0)
            {
              using (db_conn _dbConn = new db_conn())
              {
                _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, _dbConn.da);
              }
            }

            _dialogfra._dtValgFra = _dtDebitor.Copy();
            _dialogfra._field1_name = "DebitorNr";
            _dialogfra._field1_title = "Nummer";
            _dialogfra._field1_search = true;
            _dialogfra._field1_convert = true;
            _dialogfra._field2_name = "Navn";
            _dialogfra._field2_title = "Varenavn";
            _dialogfra._field2_search = true;
            _dialogfra._field2_convert = true;
            _dialogfra._field3_name = "Adresse1";
            _dialogfra._field3_title = "Adresse";
            _dialogfra._field3_search = true;
            _dialogfra._field3_convert = true;
            _dialogfra._field4_name = "PostNr";
            _dialogfra._field4_title = "Postnr";
            _dialogfra._field4_search = true;
            _dialogfra._field4_convert = true;
            _dialogfra._field5_name = "Bynavn";
            _dialogfra._field5_title = "By";
            _dialogfra._field5_search = true;
            _dialogfra._field5_convert = true;
          }
          else if (_AvanceCode == AvanceCode_debitor_rel.DebitorAvanceGroup)
          {
            _dialogfra._dtValgFra = _dtDebitorAvanceGroup.Copy();
            _dialogfra._field1_name = "id";
            _dialogfra._field1_title = "Nummer";
            _dialogfra._field1_search = true;
            _dialogfra._field1_convert = true;
            _dialogfra._field2_name = "DebitorAvanceGroup";
            _dialogfra._field2_title = "Gruppenavn";
            _dialogfra._field2_search = true;
            _dialogfra._field2_convert = true;
          }
          else if (_AvanceCode == AvanceCode_debitor_rel.Gruppe)
          {
            _dialogfra._dtValgFra = _dtDebitorGroup.Copy();
            _dialogfra._field1_name = "GruppeNr";
            _dialogfra._field1_title = "Gruppe";
            _dialogfra._field1_search = true;
            _dialogfra._field1_convert = true;
            _dialogfra._field2_name = "Navn";
            _dialogfra._field2_title = "Gruppenavn";
            _dialogfra._field2_search = true;
            _dialogfra._field2_convert = true;
          }

          _dialogfra.tbSearchText.Focus();

          System.Windows.Forms.DialogResult result = _dialogfra.ShowDialog();

          if (result.ToString() == "OK")
          {
            #region Try to convert the values back to the calling program
            try
            {
              if (_AvanceCode == AvanceCode_debitor_rel.Customer)
              {
                // The display box gets the customer number, and the hidden box gets the Id stored
                // as AccountRelation.
                cbx_AccountRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                cbx_AccountRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
              }
              else if (_AvanceCode == AvanceCode_debitor_rel.DebitorAvanceGroup)
              {
                cbx_AccountRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["DebitorAvanceGroup"].Value.ToString();
                cbx_AccountRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();
              }
              else if (_AvanceCode == AvanceCode_debitor_rel.Gruppe)
              {
                cbx_AccountRelation_display.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                cbx_AccountRelation.Text = _dialogfra.gridValgFrom.ActiveRow.Cells["GruppeNr"].Value.ToString();
              }
            }
            catch (Exception)
            {
              // Do nothing - continue 
            }
            #endregion
          }

          _dialogfra.Dispose();
          #endregion

          #endregion

        }
        else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
        {
          #region Enter
          // Focus shouldn't lost on KeyDown. Focus losed on KeyPress!
          if (_AvanceCode == AvanceCode_debitor_rel.Customer)
          {
            #region

            if (_dtDebitor.Rows.Count == 0) //Is it the first time the control is used?
            {
              using (db_conn _dbConn = new db_conn())
              {
                _dtDebitor = db_debitor_func.get_all_debitor(active_status.Active, null, _dbConn.da);
              }
            }

            string _Navn = "";
            int _Id = 0;

            #region Find Debitor and check convert

            try
            {
              _Navn = cbx_AccountRelation_display.Text;

              // Looks up an exact DebitorNr, with quotes doubled as on the item side. The first
              // match provides the Id.
              DataRow[] _drSearch = _dtDebitor.Select("DebitorNr='" + _Navn.Replace("'", "''") + "'");

              if (_drSearch.Length != 0)
              {
                _Id = _dtDebitor.Rows.IndexOf(_drSearch[0]);

                cbx_AccountRelation.Text = _dtDebitor.Rows[_Id]["Id"].ToString();

                if (e.KeyCode != Keys.Tab)
                  System.Windows.Forms.SendKeys.Send("{TAB}");
              }
              else
              {
                MessageBoxLandaroUtil.Show("Findes ikke!", "Debitornummer " + _Navn + " findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
              }
            }
            catch
            {
              e.Handled = true; // Cancel the call
            }

            #endregion
            #endregion

          }
          else if (_AvanceCode == AvanceCode_debitor_rel.DebitorAvanceGroup)
          {

            #region

            // Loaded on first use when the table is empty, from a loader other than the one
            // GetData uses.
            if (_dtDebitorAvanceGroup.Rows.Count == 0)          // Is it the first time the control is used?
              _dtDebitorAvanceGroup = DBVareCustAvanceFunc.GetDebitorAvanceGroup();

            string _Navn = "";
            int _Id = 0;

            #region Find Avancegruppe and check convert

            try
            {
              _Navn = cbx_AccountRelation_display.Text;

              DataRow[] _drSearch = _dtDebitorAvanceGroup.Select("DebitorAvanceGroup='" + _Navn.Replace("'", "''") + "'");

              if (_drSearch.Length != 0)
              {
                _Id = _dtDebitorAvanceGroup.Rows.IndexOf(_drSearch[0]);

                cbx_AccountRelation.Text = _dtDebitorAvanceGroup.Rows[_Id]["Id"].ToString();

                if (e.KeyCode != Keys.Tab)
                  System.Windows.Forms.SendKeys.Send("{TAB}");
              }
              else
              {
                MessageBoxLandaroUtil.Show("Avancegruppe findes ikke!", "Avancegruppe " + _Navn + " findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
              }
            }
            catch
            {
              e.Handled = true; // Cancel the call
            }
            #endregion

            #endregion
          }
          else if (_AvanceCode == AvanceCode_debitor_rel.Gruppe)
          {
            #region

            // Loaded on first use through its own connection when the table is empty.
            if (_dtDebitorGroup.Rows.Count == 0)          // Is it the first time the control is used?
            {
              using (db_conn _dbConn = new db_conn())
              {
                _dtDebitorGroup = db_debitor_func.get_all_debitor_groups(_dbConn.da);
              }
            }

            string _Gruppe = "";
            int _GruppeNr = 0;

            #region Find Debitorkode and check convert

            try
            {
              _Gruppe = cbx_AccountRelation_display.Text;

              // Customer groups are matched by Navn, and the stored value is GruppeNr.
              DataRow[] _drSearch = _dtDebitorGroup.Select("Navn='" + _Gruppe.Replace("'", "''") + "'");

              if (_drSearch.Length != 0)
              {
                _GruppeNr = _dtDebitorGroup.Rows.IndexOf(_drSearch[0]);

                cbx_AccountRelation.Text = _dtDebitorGroup.Rows[_GruppeNr]["GruppeNr"].ToString();

                if (e.KeyCode != Keys.Tab)
                  System.Windows.Forms.SendKeys.Send("{TAB}");
              }
              else
              {
                MessageBoxLandaroUtil.Show("Debitogruppe findes ikke!", "Debitorgruppe " + _Gruppe + " findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
              }
            }
            catch
            {
              e.Handled = true; // Cancel the call
            }
            #endregion

            #endregion
          }
          #endregion
        }
      }
      else if (!cbx_AccountRelation.ReadOnly && _AvanceCode == AvanceCode_debitor_rel.All)
      {
        cbx_AccountRelation_display.Text = "";
        cbx_AccountRelation.Text = "";
      }
    }
    #endregion cbAccountRelation_KeyDown

    #region cbItemCode_KeyDown
    /// <summary>
    /// F5 opens a list of the rows of _dtAvanceCode, but only while the combo is editable, and
    /// copies the chosen Id into cbItemCode. Any error while reading the chosen row is ignored.
    /// </summary>
    private void cbItemCode_KeyDown(object sender, KeyEventArgs e)
    {
      // External
      if (e.KeyCode == System.Windows.Forms.Keys.F5 && !cbItemCode.ReadOnly)
      {
        GlobalFormLib.SelectSearchFromGridForm_2 _dialogfra = new GlobalFormLib.SelectSearchFromGridForm_2();
        _dialogfra._dtValgFra = _dtAvanceCode.Copy();
        _dialogfra._field1_name = "id";
        _dialogfra._field1_title = "Nummer";
        _dialogfra._field1_search = true;
        _dialogfra._field1_convert = true;
        _dialogfra._field2_name = "Description";
        _dialogfra._field2_title = "type";
        _dialogfra._field2_search = true;
        _dialogfra._field2_convert = true;
        _dialogfra.tbSearchText.Focus();

        System.Windows.Forms.DialogResult result = _dialogfra.ShowDialog();

        if (result.ToString() == "OK")
        {
          #region Try to convert the values back to the calling program
          try
          {
            cbItemCode.Value = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value;
          }
          catch
          {
            // Do nothing - continue 
          }
          #endregion

        }

        _dialogfra.Dispose();	// IMPORTANT
      }
    }
    #endregion cbItemCode_KeyDown

    #region cbAccountCode_KeyDown
    /// <summary>
    /// Same as the item-code F5 for cbAccountCode. It also lists _dtAvanceCode.
    /// </summary>
    private void cbAccountCode_KeyDown(object sender, KeyEventArgs e)
    {
      // External
      if (e.KeyCode == System.Windows.Forms.Keys.F5 && !cbAccountCode.ReadOnly)
      {
        GlobalFormLib.SelectSearchFromGridForm_2 _dialogfra = new GlobalFormLib.SelectSearchFromGridForm_2();
        _dialogfra._dtValgFra = _dtAvanceCode.Copy();
        _dialogfra._field1_name = "id";
        _dialogfra._field1_title = "Nummer";
        _dialogfra._field1_search = true;
        _dialogfra._field1_convert = true;
        _dialogfra._field2_name = "Description";
        _dialogfra._field2_title = "type";
        _dialogfra._field2_search = true;
        _dialogfra._field2_convert = true;
        _dialogfra.tbSearchText.Focus();

        System.Windows.Forms.DialogResult result = _dialogfra.ShowDialog();

        if (result.ToString() == "OK")
        {
          #region Try to convert the values back to the calling program
          try
          {
            cbAccountCode.Value = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value;
          }
          catch
          {
            // Do nothing - continue 
          }
          #endregion

        }

        _dialogfra.Dispose();	// IMPORTANT
      }
    }
    #endregion cbAccountCode_KeyDown

    #region cbDiscType_KeyDown
    /// <summary>
    /// F5 lists the discount types from _dtAvanceType and writes the chosen Id into cbDiscType,
    /// which is bound to the AvanceType column.
    /// </summary>
    private void cbDiscType_KeyDown(object sender, KeyEventArgs e)
    {
      // External
      if (e.KeyCode == System.Windows.Forms.Keys.F5 && !cbDiscType.ReadOnly)
      {
        GlobalFormLib.SelectSearchFromGridForm_2 _dialogfra = new GlobalFormLib.SelectSearchFromGridForm_2();

        _dialogfra._dtValgFra = _dtAvanceType.Copy();
        _dialogfra._field1_name = "id";
        _dialogfra._field1_title = "Nummer";
        _dialogfra._field1_search = true;
        _dialogfra._field1_convert = true;
        _dialogfra._field2_name = "Description";
        _dialogfra._field2_title = "type";
        _dialogfra._field2_search = true;
        _dialogfra._field2_convert = true;
        _dialogfra.tbSearchText.Focus();

        System.Windows.Forms.DialogResult result = _dialogfra.ShowDialog();

        if (result.ToString() == "OK")
        {
          #region Try to convert the values back to the calling program
          try
          {
            cbDiscType.Value = _dialogfra.gridValgFrom.ActiveRow.Cells["Id"].Value;
          }
          catch
          {
            // Do nothing - continue 
          }
          #endregion

        }

        _dialogfra.Dispose();
      }
    }
    #endregion cbDiscType_KeyDown

    #region gridCustDiscount_KeyDown - no delete keys please
    private void gridCustDiscount_KeyDown(object sender, KeyEventArgs e)
    {
      // Swallows Delete in the grid when a row is active, so rows are removed only through the
      // toolbar's delete with its confirmation.
      if (e.KeyCode == System.Windows.Forms.Keys.Delete && gridCustDiscount.ActiveRow != null && gridCustDiscount.ActiveRow.Index != -1) e.Handled = true;
    }
    #endregion gridCustDiscount_KeyDown
  }

}
