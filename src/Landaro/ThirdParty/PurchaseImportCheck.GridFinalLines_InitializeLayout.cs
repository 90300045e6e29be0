/*
 * Manages three Infragistics grids of purchase lines on the same form: current lines, import lines
 * and final lines. The row handlers turn the numeric LinieType cell into a PurchaseLineTypes value
 * or name in a str_LinieType column and set row styles. The mouse-enter handlers attach each
 * grid's scroll handler once, using a shared flag per grid. The scroll handler that runs detaches
 * the other two grids' handlers, clears their flags and copies its scroll position to them, so the
 * three grids scroll together. The final-lines layout hides every column, then shows and orders a
 * fixed set based on booking state, license and creditor settings, stores that default and applies
 * the saved layout; an older F5 handler runs a product search for the active row.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.ThirdParty.PurchaseImportQueryDef;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.ThirdParty.CreditorDebitorScannerDef;
using Landaro.Utilities.webservice;
using Landaro.DAL.Model;
using Landaro.Utilities.Loader;
using Landaro.AttributeDef;
using Landaro.ImportLib.load_static_lists_for_app_arkaoffice;
using System.Linq;
using Landaro.Parameters;
using Landaro.ImportDef;
using Landaro.ImportLib;

namespace Landaro.ThirdParty
{
  public partial class PurchaseImportCheck : Form
  {
    #region ----------[[ Operatøre ]]----------
    #region CurrentLines (Ordre)
    #region CurrentLines :: Row Defs

    #region CurrentLines :: grid_InitializeRow
    private void GridCurrentLines_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      // A DBNull or non-numeric cell leaves linetype at 0, so such rows get the type-0 styling
      // below. Casting any int to the enum succeeds even when no member has that value.
      int linetype = 0;
      int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out linetype);
      PurchaseLineTypes LineType = 0;
      LineType = (PurchaseLineTypes)linetype;
      // Rows are only styled when the band has a str_LinieType column; otherwise the handler
      // changes nothing.
      if (GridCurrentLines.DisplayLayout.Bands[0].Columns.Exists("str_LinieType"))
      {
        // This grid stores the enum value itself in the cell, while the final-lines grid stores
        // the enum name as a string.
        e.Row.Cells["str_LinieType"].Value = LineType;
        // Row
        if (linetype == 0)
        {
          // Type 0 gets the light row style with the darker style on its type cell. Every other
          // type, for example a cell holding "3", gets "GridStatus 1" on both the row and the
          // cell.
          e.Row.Appearance.StyleResourceName = "GridStatus 9 Light";
          e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 9";
        }
        else
        {
          e.Row.Appearance.StyleResourceName = "GridStatus 1";
          e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 1";
        }
      }
    }
    #endregion
    #endregion

    #region CurrentLines :: Grid_Right
    /// <summary>
    /// The scroll handler is only attached on mouse enter, so this grid drives the shared scrolling
    /// only after the pointer has entered it.
    /// </summary>
    private void GridCurrentLines_MouseEnter(object sender, EventArgs e)
    {
      {
        // The flag stops repeated mouse entries from adding the same handler again. Duplicate
        // subscriptions would run the synchronisation several times for each scroll.
        if (!purchase_scroll_event_added)
          GridCurrentLines.AfterRowRegionScroll += new RowScrollRegionEventHandler(GridCurrentLines_AfterRowRegionScroll); // add in my mouse event
        purchase_scroll_event_added = true;
      }
    }

    #region CurrentLines :: grid_BeforeColumnChooserDisplayed
    private void GridCurrentLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
    {
      // Delegates to the shared column-chooser helper, passing this grid's remembered display
      // layout together with the grid, the form name and the event args.
      Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(df_grid_display_CurrentLines, GridCurrentLines, Name, e, df_grid_display_CurrentLines);
    }
    #endregion

    #region CurrentLines :: grid_AfterRowRegionScroll
    private void GridCurrentLines_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
    {
      // Detaching the other grids' handlers first means that setting their scroll positions below
      // does not run their own synchronisation against this grid. Removing a newly created
      // delegate works because delegates with the same target and method compare equal.
      if (oio_scroll_event_added)
      {
        GridImportLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridImportLines_AfterRowRegionScroll); // remove my mouse event
        // Clearing the flag lets the next mouse entry on that grid attach its handler again.
        oio_scroll_event_added = false;
      }
      if (merged_scroll_event_added)
      {
        GridFinalLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridFinalLines_AfterRowRegionScroll); // remove my mouse event
        merged_scroll_event_added = false;
      }
      // Both other grids take this grid's position directly, so all three show the same scroll
      // offset once this handler has run.
      GridImportLines.ActiveRowScrollRegion.ScrollPosition = GridCurrentLines.ActiveRowScrollRegion.ScrollPosition;
      GridFinalLines.ActiveRowScrollRegion.ScrollPosition = GridCurrentLines.ActiveRowScrollRegion.ScrollPosition;
    }
    #endregion
    #endregion
    #endregion
    #region ImportLines (Ordret)
    #region ImportLines :: Row Defs
    #region ImportLines :: grid_InitializeLayout
    /// <summary>
    /// The layout of the import grid is set up entirely by grid_reset_displaylayout, unlike the
    /// final-lines grid, which is configured column by column below.
    /// </summary>
    private void GridImportLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      grid_reset_displaylayout(GridImportLines);
    }
    #endregion

    #region ImportLines :: grid_InitializeRow
    private void GridImportLines_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      // Uses the same parsing as the current-lines handler, so an empty or non-numeric LinieType
      // is treated as type 0.
      int linetype = 0;
      int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out linetype);
      PurchaseLineTypes LineType = 0;
      LineType = (PurchaseLineTypes)linetype;
      if (GridImportLines.DisplayLayout.Bands[0].Columns.Exists("str_LinieType"))
      {
        e.Row.Cells["str_LinieType"].Value = LineType;
        // Row
        if (linetype == 0)
        {
          // Type-0 rows in this grid use the "GridStatus 9 Light1" resource, which is a different
          // name from the one used in the current-lines grid.
          e.Row.Appearance.StyleResourceName = "GridStatus 9 Light1";
          e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 9";
        }
        else
        {
          e.Row.Appearance.StyleResourceName = "GridStatus 1";
          e.Row.Cells["str_LinieType"].Appearance.StyleResourceName = "GridStatus 1";
        }
      }
    }
    #endregion
    #endregion

    #region ImportLines :: Grid_Left
    #region ImportLines :: grid_MouseEnter
    private void GridImportLines_MouseEnter(object sender, EventArgs e)
    {
      {
        // Same one-time attach guard as the current-lines grid, but with this grid's own flag.
        if (!oio_scroll_event_added)
          GridImportLines.AfterRowRegionScroll += new RowScrollRegionEventHandler(GridImportLines_AfterRowRegionScroll); // add in my mouse event
        oio_scroll_event_added = true;
      }
    }
    #endregion

    #region ImportLines :: grid_BeforeColumnChooserDisplayed
    private void GridImportLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
    {
      // Passes the import grid's remembered layout to the shared column-chooser helper.
      Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(df_grid_display_ImportLines, GridImportLines, Name, e, df_grid_display_ImportLines);
    }
    #endregion

    #region ImportLines :: grid_AfterRowRegionScroll
    private void GridImportLines_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
    {
      // Mirrors the current-lines scroll handler: the other two handlers are detached before their
      // positions are changed.
      if (purchase_scroll_event_added)
      {
        GridCurrentLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridCurrentLines_AfterRowRegionScroll); // remove my mouse event
        purchase_scroll_event_added = false;
      }
      if (merged_scroll_event_added)
      {
        GridFinalLines.AfterRowRegionScroll -= new RowScrollRegionEventHandler(GridFinalLines_AfterRowRegionScroll); // remove my mouse event
        merged_scroll_event_added = false;
      }
      // Copies the import grid's scroll position to the current-lines and final-lines grids.
      GridCurrentLines.ActiveRowScrollRegion.ScrollPosition = GridImportLines.ActiveRowScrollRegion.ScrollPosition;
      GridFinalLines.ActiveRowScrollRegion.ScrollPosition = GridImportLines.ActiveRowScrollRegion.ScrollPosition;
    }
    #endregion
    #endregion
    #endregion
    #region FinalLines (Sammenfatning)
    #region FinalLines :: Row Defs
    #region FinalLines :: grid_InitializeLayout
    /// <summary>
    /// Can be called with the grid directly, so the whole layout can be rebuilt outside the
    /// InitializeLayout event. Every step works on band 0 only.
    /// </summary>
    private void GridFinalLines_InitializeLayout(UltraGrid grid)
    {
      #region ----[[ Displaylayout ]]----
      UltraGridLayout display = grid.DisplayLayout;
      int columncount = 0;
      UltraGridBand gridband = display.Bands[0];

      // Counting down from the column count gives the columns hidden in the loop the positions
      // count-1 down to 0. With 20 columns, the first gets 19 and the last gets 0. Columns shown
      // later are then placed from columncount, starting at 1.
      int visibleposition = gridband.Columns.Count; // OBS !!!

      // Only keys in this list stay available in the column chooser, and every other column is
      // excluded. The match uses string Equals, so it is case-sensitive.
      string[] skip_table_fields =
      {
          "LeveringsDato",
          "LinieType",
          "VareNr",
          "supplier_no1",
          "Betegnelse",
          "Antal",
          "Pris",
          "RabatPct",
          "Ialt",
          "Proj_hvd_id",
          "sales_price",
          "list_price",
          "tax_code"
          };

      for (int i = 0; i <= gridband.Columns.Count - 1; i++)
      {
        // Every column starts hidden, sorting disabled, read-only and at least 20 pixels wide. The
        // sections below then show and configure the wanted columns one by one.
        gridband.Columns[i].Hidden = true;
        Landaro.Utilities.GridFilter.@default = gridband.Columns[i];
        gridband.Columns[i].SortIndicator = SortIndicator.Disabled;
        gridband.Columns[i].Header.VisiblePosition = --visibleposition;
        gridband.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
        gridband.Columns[i].MinWidth = 20;
        gridband.Columns[i].CellActivation = Activation.NoEdit;
        // The column chooser exclusion set just above is reversed only for listed keys.
        if (skip_table_fields.Any(gridband.Columns[i].Key.Equals))
          gridband.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
      }
      #endregion

      #region :::: MarkThis ::::
      // The editable MarkThis column appears only when a requisition number and a scan id exist
      // and the purchase is not booked. When it appears it takes position 1 and every later column
      // moves one place right.
      if (RekvNoExist && !IsBooked && ScanIdExist == true)
      {
        columncount++;
        // The column is added unbound when the data source has none, so running the layout again
        // does not add it twice.
        if (!gridband.Columns.Exists("MarkThis"))
          gridband.Columns.Add("MarkThis");
        gridband.Columns["MarkThis"].Header.Caption = "Opdater linje";
        gridband.Columns["MarkThis"].Width = 100;
        gridband.Columns["MarkThis"].Header.VisiblePosition = columncount;
        gridband.Columns["MarkThis"].Hidden = false;
        gridband.Columns["MarkThis"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
        gridband.Columns["MarkThis"].CellAppearance.TextHAlign = HAlign.Center;
        gridband.Columns["MarkThis"].TabStop = true;
        gridband.Columns["MarkThis"].CellActivation = Activation.AllowEdit;
      }
      #endregion

      #region :::: LeveringsDato ::::
      // Each shown column increments columncount before taking its position, so the visible order
      // follows the order of these sections. With MarkThis shown, LeveringsDato gets 2 and
      // LinieType 3; without it they get 1 and 2.
      columncount++;
      gridband.Columns["LeveringsDato"].Header.Caption = "Dato";
      gridband.Columns["LeveringsDato"].Width = 90;
      gridband.Columns["LeveringsDato"].Header.VisiblePosition = columncount;
      gridband.Columns["LeveringsDato"].Hidden = false;
      gridband.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
      gridband.Columns["LeveringsDato"].Style = ColumnStyle.DateWithSpin;
      gridband.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["LeveringsDato"].TabStop = false;
      gridband.Columns["LeveringsDato"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: LinieType ::::
      columncount++;
      gridband.Columns["LinieType"].Header.Caption = "Linietype";
      gridband.Columns["LinieType"].Width = 80;
      gridband.Columns["LinieType"].Header.VisiblePosition = columncount;
      gridband.Columns["LinieType"].Hidden = false;
      // The VL_LinieType value list from the layout supplies the text for the numeric type. A null
      // type is shown as a single space.
      gridband.Columns["LinieType"].ValueList = display.ValueLists["VL_LinieType"];
      gridband.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
      gridband.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
      gridband.Columns["LinieType"].NullText = " ";
      gridband.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
      // The column has the drop-down style but stays NoEdit, so the list only affects how the
      // value is displayed.
      gridband.Columns["LinieType"].Style = ColumnStyle.DropDown;
      gridband.Columns["LinieType"].TabStop = false;
      gridband.Columns["LinieType"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: VareNr ::::
      columncount++;
      gridband.Columns["VareNr"].Header.Caption = "Nummer";
      gridband.Columns["VareNr"].Width = 150;
      gridband.Columns["VareNr"].Header.VisiblePosition = columncount;
      gridband.Columns["VareNr"].Hidden = false;
      gridband.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
      gridband.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
      // VareNr is one of the few columns left editable and reachable with Tab. Its editor style is
      // decided later, after the saved layout is applied.
      gridband.Columns["VareNr"].TabStop = true;
      gridband.Columns["VareNr"].CellActivation = Activation.AllowEdit;
      #endregion

      #region :::: supplier_no1 ::::
      columncount++;
      gridband.Columns["supplier_no1"].Header.Caption = "Lev.Nummer";
      gridband.Columns["supplier_no1"].Width = 150;
      gridband.Columns["supplier_no1"].Header.VisiblePosition = columncount;
      gridband.Columns["supplier_no1"].Hidden = false;
      gridband.Columns["supplier_no1"].CellAppearance.TextHAlign = HAlign.Left;
      gridband.Columns["supplier_no1"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["supplier_no1"].TabStop = false;
      gridband.Columns["supplier_no1"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: Betegnelse ::::
      columncount++;
      gridband.Columns["Betegnelse"].Header.Caption = "Tekst";
      gridband.Columns["Betegnelse"].Width = 250;
      gridband.Columns["Betegnelse"].Header.VisiblePosition = columncount;
      gridband.Columns["Betegnelse"].Hidden = false;
      gridband.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
      gridband.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
      gridband.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
      gridband.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["Betegnelse"].TabStop = false;
      gridband.Columns["Betegnelse"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: Antal ::::
      columncount++;
      gridband.Columns["Antal"].Header.Caption = "Antal";
      gridband.Columns["Antal"].Width = 100;
      gridband.Columns["Antal"].Header.VisiblePosition = columncount;
      gridband.Columns["Antal"].Hidden = false;
      gridband.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["Antal"].TabStop = false;
      gridband.Columns["Antal"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: Pris ::::
      columncount++;
      // The currency label is read only when the layout is built, so the caption changes only when
      // this method runs again.
      gridband.Columns["Pris"].Header.Caption = "Pris (" + CurrencyLabel + ")";
      gridband.Columns["Pris"].Width = 85;
      gridband.Columns["Pris"].Header.VisiblePosition = columncount;
      gridband.Columns["Pris"].Hidden = false;
      gridband.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["Pris"].TabStop = false;
      gridband.Columns["Pris"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: RabatPct ::::
      columncount++;
      gridband.Columns["RabatPct"].Header.Caption = "Rabat %";
      gridband.Columns["RabatPct"].Width = 70;
      gridband.Columns["RabatPct"].Header.VisiblePosition = columncount;
      gridband.Columns["RabatPct"].Hidden = false;
      gridband.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["RabatPct"].TabStop = false;
      gridband.Columns["RabatPct"].CellActivation = Activation.NoEdit;
      #endregion

      #region :::: Ialt ::::
      columncount++;
      gridband.Columns["Ialt"].Header.Caption = "I alt (" + CurrencyLabel + ")";
      gridband.Columns["Ialt"].Width = 100;
      gridband.Columns["Ialt"].Header.VisiblePosition = columncount;
      gridband.Columns["Ialt"].Hidden = false;
      gridband.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
      gridband.Columns["Ialt"].TabStop = false;
      gridband.Columns["Ialt"].CellActivation = Activation.NoEdit;

      #endregion

      #region :::: Extra columns ::::
      #region :::: WorkOrder ::::
      // The work-order license controls both the work-order column and the sales price column.
      // Without the license, both stay hidden whatever the creditor settings say.
      if (LicenseUtils.WorkOrder)
      {
        if (creditor_settings.external_no_field)
        {
          columncount++;
          gridband.Columns["Proj_hvd_id"].Header.Caption = "Arbejdsordre";
          gridband.Columns["Proj_hvd_id"].Width = 90;
          gridband.Columns["Proj_hvd_id"].Header.VisiblePosition = columncount;
          gridband.Columns["Proj_hvd_id"].Hidden = false;
          gridband.Columns["Proj_hvd_id"].ValueList = CbWorkOrderId;
          gridband.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
          gridband.Columns["Proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
          // Whether Tab stops on the work-order column comes from the creditor settings, while the
          // column itself is always editable when it is shown.
          gridband.Columns["Proj_hvd_id"].TabStop = creditor_settings.external_no_field_tab;
          gridband.Columns["Proj_hvd_id"].CellActivation = Activation.AllowEdit;
        }
        #region :::: sales_price ::::
        if (creditor_settings.sales_price_field)
        {
          columncount++;
          gridband.Columns["sales_price"].Header.Caption = "Salgspris";
          gridband.Columns["sales_price"].Width = 80;
          gridband.Columns["sales_price"].Header.VisiblePosition = columncount;
          gridband.Columns["sales_price"].Hidden = false;
          gridband.Columns["sales_price"].TabStop = false;
          gridband.Columns["sales_price"].CellActivation = Activation.NoEdit;
        }
        #endregion
      }
      #endregion

      #region :::: list_price ::::
      // List price and tax code depend only on creditor settings, not on the work-order license.
      if (creditor_settings.list_price)
      {
        columncount++;
        gridband.Columns["list_price"].Header.Caption = "Listepris";
        gridband.Columns["list_price"].Width = 80;
        gridband.Columns["list_price"].Header.VisiblePosition = columncount;
        gridband.Columns["list_price"].Hidden = false;
        gridband.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
        gridband.Columns["list_price"].TabStop = false;
        gridband.Columns["list_price"].CellActivation = Activation.NoEdit;
      }
      #endregion

      #region :: tax_code ::
      if (creditor_settings.tax_code)
      {
        columncount++;
        gridband.Columns["tax_code"].Header.Caption = "Momskode";
        gridband.Columns["tax_code"].Width = 80;
        gridband.Columns["tax_code"].Header.VisiblePosition = columncount;
        gridband.Columns["tax_code"].Hidden = false;
        // Tax codes use the VL_TaxCode list and are editable, with a null value shown as a space
        // like LinieType.
        gridband.Columns["tax_code"].ValueList = display.ValueLists["VL_TaxCode"];
        gridband.Columns["tax_code"].CellAppearance.TextHAlign = HAlign.Left;
        gridband.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
        gridband.Columns["tax_code"].NullText = " ";
        gridband.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;
        gridband.Columns["tax_code"].Style = ColumnStyle.DropDown;
        gridband.Columns["tax_code"].TabStop = creditor_settings.tax_code_tab;
        gridband.Columns["tax_code"].CellActivation = Activation.AllowEdit;
      }
      #endregion
      #endregion

      #region :::: Notes ::::
      // The note column is always shown and always comes last among the visible columns. No
      // caption is set, so it keeps the header it already has.
      columncount++;
      gridband.Columns["note"].Width = 150;
      gridband.Columns["note"].Header.VisiblePosition = columncount;
      gridband.Columns["note"].Hidden = false;
      gridband.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
      gridband.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
      gridband.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
      gridband.Columns["note"].TabStop = creditor_settings.line_column_note_tab;
      gridband.Columns["note"].CellActivation = Activation.NoEdit;
      #endregion

      #region ------[[ Grid parameter overrides ]]------
      // Applies the shared grid overrides, including auto-fit of all columns and whole-row
      // selection on cell click. The inline comments name each positional argument.
      ultragrid.set_grid_override_settings(grid,
          true, // colsizing
          true, // colmoving
          true, // rowsizing
          true, // groupby_row
          0, // Header_CheckBoxSync
          AutoFitStyle.ResizeAllColumns, // AutoFit
          CellClickAction.RowSelect, // CellClick
          null, // SelectType
          RowSelectorNumberStyle.VisibleIndex, // RowNumberStyle
          0, // WordWrap
          true, // show numbers
          GridNumberColorStyle.ColorBasedOnText, // NumberColor
          null // SortIndicator
      );
      #endregion

      #region :::: Set grid Decimal format columns ::::
      // Decimal formatting is applied to these columns whether or not they are visible, including
      // sales_price and list_price when their settings keep them hidden.
      GridValues.amount_decimal_column(gridband.Columns["Antal"], false);
      GridValues.amount_decimal_column(gridband.Columns["Pris"], false);
      GridValues.amount_decimal_column(gridband.Columns["RabatPct"], false);
      GridValues.amount_decimal_column(gridband.Columns["Ialt"], false);

      GridValues.amount_decimal_column(gridband.Columns["sales_price"], false);
      GridValues.amount_decimal_column(gridband.Columns["list_price"], false);
      #endregion

      #region :::: Set filter Logic on specifics columns ::::
      GridFilter.default_logical_left_top_column(gridband.Columns["LeveringsDato"]);
      GridFilter.default_logical_left_column(gridband.Columns["VareNr"]);
      GridFilter.default_logical_left_column(gridband.Columns["supplier_no1"]);
      GridFilter.default_logical_left_column(gridband.Columns["Betegnelse"]);
      GridFilter.default_logical_right_top_column(gridband.Columns["Antal"]);
      GridFilter.default_logical_right_top_column(gridband.Columns["Pris"]);
      GridFilter.default_logical_right_top_column(gridband.Columns["RabatPct"]);
      GridFilter.default_logical_right_top_column(gridband.Columns["Ialt"]);

      // Filter logic for the work-order and sales price columns is set only under the license,
      // which matches the section that shows them.
      if (LicenseUtils.WorkOrder)
      {
        GridFilter.default_logical_left_column(gridband.Columns["Proj_hvd_id"]);
        GridFilter.default_logical_right_top_column(gridband.Columns["sales_price"]);
      }

      // These three columns get their filter logic whether or not they are visible.
      GridFilter.default_logical_right_top_column(gridband.Columns["list_price"]);
      GridFilter.default_logical_left_column(gridband.Columns["tax_code"]);
      GridFilter.default_logical_left_column(gridband.Columns["note"]);
      #endregion

      #region :::: Remember custom layout ::::
      // The snapshot is taken after all defaults are set and before the layout saved under the
      // form name is applied. This keeps the default layout in df_grid_display_FinalLines, which
      // the other grids pass to the column-chooser helper.
      df_grid_display_FinalLines = grid.get_displaylayout();
      grid.sel_displaylayout(this.Name);
      #endregion

      #region :::: Set the number cell on VareNr to string or autocomplete ::::
      // The VareNr editor is set after the saved layout is applied. With auto-complete on, it
      // suggests and appends from CbProductsOnLines; otherwise the column has no value list.
      if (creditor_settings.buy_product_lines_auto_complete)
      {
        gridband.Columns["VareNr"].Style = ColumnStyle.EditButtonWithAutoComplete; // Layout.Override for columns with special formating
        gridband.Columns["VareNr"].ValueList = CbProductsOnLines;
        gridband.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      }
      else
        gridband.Columns["VareNr"].ValueList = null;

      #endregion

      #region :::: Sets styles on headers ::::
      // The MarkThis, VareNr, Proj_hvd_id and tax_code headers, which are the columns this layout
      // can make editable, get the "GridStatus 9" style resource.
      gridband.Columns["MarkThis"].Header.Appearance.StyleLibraryName = "";
      gridband.Columns["MarkThis"].Header.Appearance.StyleResourceName = "GridStatus 9";
      gridband.Columns["VareNr"].Header.Appearance.StyleLibraryName = "";
      gridband.Columns["VareNr"].Header.Appearance.StyleResourceName = "GridStatus 9";
      gridband.Columns["Proj_hvd_id"].Header.Appearance.StyleLibraryName = "";
      gridband.Columns["Proj_hvd_id"].Header.Appearance.StyleResourceName = "GridStatus 9";
      gridband.Columns["tax_code"].Header.Appearance.StyleLibraryName = "";
      gridband.Columns["tax_code"].Header.Appearance.StyleResourceName = "GridStatus 9";
      #endregion
    }

    /// <summary>
    /// The grid's InitializeLayout event calls the overload with GridFinalLines and ignores the
    /// event args.
    /// </summary>
    private void GridFinalLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      GridFinalLines_InitializeLayout(GridFinalLines);
    }
    #endregion

    #region :: grid_InitializeRow
    private void GridFinalLines_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      // LastLineColumn is recomputed through FindLastLineColumn every time a row is initialised.
      LastLineColumn = FindLastLineColumn();

      object linietype = e.Row.Cells["LinieType"].Value;
      int linie_type;
      // Convert.ToString turns null into an empty string, so a missing LinieType parses to 0 here
      // without throwing.
      int.TryParse(Convert.ToString(linietype), out linie_type);
      if (GridFinalLines.DisplayLayout.Bands[0].Columns.Exists("str_LinieType"))
        e.Row.Cells["str_LinieType"].Value = Enum.GetName(typeof(PurchaseLineTypes), linie_type);

      if (GridFinalLines.DisplayLayout.Bands[0].Columns.Exists("MarkThis"))
      {
        object markthis = e.Row.Cells["MarkThis"].Value;
        bool bcheck;
        // bool.TryParse accepts only "True" or "False", ignoring case and surrounding whitespace.
        // Any other value, including null, becomes false, so the cell always holds a real bool.
        bool.TryParse(Convert.ToString(markthis), out bcheck);
        e.Row.Cells["MarkThis"].Value = bcheck;
      }

      if (GridFinalLines.DisplayLayout.Bands[0].Columns.Exists("supplier_no1"))
      {
        object supplier = e.Row.Cells["supplier_no1"].Value;
      }
    }
    #endregion
    #endregion

    #region FinalLines :: Grid_Right
    #region FinalLines :: KeyDown F5
    /// <summary>
    /// Runs only for F5, and only when there is an active row and cell; otherwise it shows a
    /// warning box.
    /// </summary>
    private void GridFinalLines_KeyDown_old(object sender, KeyEventArgs e)
    {
      string tCode = "";

      #region ::: F5 (Varesøgning) :::
      if (e.KeyCode == Keys.F5)
      {
        if (GridFinalLines.ActiveRow != null && GridFinalLines.ActiveCell != null)
        {
          // The test uses the displayed cell text "Vare", which comes through the LinieType value
          // list, not the stored number.
          if (GridFinalLines.ActiveRow.Cells["LinieType"].Text == "Vare")
          {
            // A small wait form covers the reload of the static product list inside a db_conn
            // scope. The form is closed and disposed before the search dialog opens.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..");
            using (new db_conn())
            {
              ProductTools.GetStaticProductsList(true);
            }
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            DialogResult check = DialogResult.None;
            // The search starts from the row's current VareNr text. Its result is used only when
            // the dialog returns OK.
            string result = F5_search.search_of_products(GridFinalLines.ActiveRow.Cells["VareNr"].Text, ref check, Name);
            if (check == DialogResult.OK)
            {
              tCode = result;
            }
            // An empty result leaves the row unchanged. Otherwise the VareNr cell is activated
            // before the new number is written into it.
            if (tCode != "")
            {
              GridFinalLines.ActiveRow.Cells["VareNr"].Activate();
              GridFinalLines.ActiveRow.Cells["VareNr"].Value = tCode;
            }
          }
        }
        else
        {
          LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!","Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      #endregion
    }
    #endregion
    #endregion
    #endregion
    #endregion
  }
}
