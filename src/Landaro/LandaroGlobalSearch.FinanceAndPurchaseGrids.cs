/*
 * Sets up two Infragistics grids on the global search form, one for finance postings and one for
 * purchase documents, and loads the purchase data. Each layout handler gives its columns fixed
 * captions, widths, positions, visibility and alignment, then hands the grid to shared ultragrid
 * helpers. It stores the resulting layout in df_grid_display_finance or df_grid_display_purchase
 * before sel_displaylayout runs with the form name. GetDatadPurchase merges purchase header and
 * line query results for _searchText, keeps one row per voucher number and date, and binds that
 * table to GridPurchase and the totals text boxes through one BindingSource. The row handlers
 * colour rows by a status column.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro
{
    public partial class LandaroGlobalSearch : Form
    {
        /// <summary>
        /// Every column named in this handler must exist in band 0, because Columns[key] is indexed
        /// directly; only RunningTotal is checked with Exists before use.
        /// </summary>
        private void GridFinance_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // column_order is raised before each positioned column, so the twelve columns get
            // positions 1 to 12: KontoNr 1, Dato 2, BilagsNr 3, and so on up to tax_code 12.
            int column_order = 0;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            column_order = column_order + 1;

            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = column_order;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 40;
            band.Columns["Dato"].Header.VisiblePosition = column_order;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["BilagsNr"].Header.Caption = "Bilagsnr";
            band.Columns["BilagsNr"].Width = 30;
            band.Columns["BilagsNr"].Header.VisiblePosition = column_order;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_order = column_order + 1;

            band.Columns["PosteringsListeNr"].Header.Caption = "Kassekladde";
            band.Columns["PosteringsListeNr"].Width = 30;
            band.Columns["PosteringsListeNr"].Header.VisiblePosition = column_order;
            // PosteringsListeNr still gets position 4 while hidden, so it sits in that slot if it
            // is shown later.
            band.Columns["PosteringsListeNr"].Hidden = true;
            band.Columns["PosteringsListeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            column_order = column_order + 1;

            band.Columns["Tekst"].Header.Caption = "Tekst";
            band.Columns["Tekst"].Width = 150;
            band.Columns["Tekst"].Header.VisiblePosition = column_order;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["Eksternt_BilagsNr"].Header.Caption = "Eks.Bilags";
            band.Columns["Eksternt_BilagsNr"].Width = 60;
            band.Columns["Eksternt_BilagsNr"].Header.VisiblePosition = column_order;
            band.Columns["Eksternt_BilagsNr"].Hidden = false;
            band.Columns["Eksternt_BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_order = column_order + 1;

            band.Columns["Dim"].Header.Caption = "Dimension";
            band.Columns["Dim"].Width = 40;
            band.Columns["Dim"].Header.VisiblePosition = column_order;
            band.Columns["Dim"].Hidden = false;
            band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["BelobRV"].Header.Caption = "Beløb";
            band.Columns["BelobRV"].Width = 70;
            band.Columns["BelobRV"].Header.VisiblePosition = column_order;
            band.Columns["BelobRV"].Hidden = false;
            band.Columns["BelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            column_order = column_order + 1;

            band.Columns["MomsbelobRV"].Header.Caption = "Momsbeløb";
            band.Columns["MomsbelobRV"].Width = 70;
            band.Columns["MomsbelobRV"].Header.VisiblePosition = column_order;
            band.Columns["MomsbelobRV"].Hidden = false;
            band.Columns["MomsbelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            column_order = column_order + 1;

            band.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            band.Columns["TransAkt"].Width = 70;
            band.Columns["TransAkt"].Header.VisiblePosition = column_order;
            band.Columns["TransAkt"].Hidden = false;
            band.Columns["TransAkt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;



            column_order = column_order + 1;

            band.Columns["AccountChanges"].Header.Caption = "Konto ændringer";
            band.Columns["AccountChanges"].Width = 150;
            band.Columns["AccountChanges"].Header.VisiblePosition = column_order;
            // AccountChanges is hidden like PosteringsListeNr but still takes position 11, so
            // tax_code lands at 12.
            band.Columns["AccountChanges"].Hidden = true;
            band.Columns["AccountChanges"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            column_order = column_order + 1;

            band.Columns["tax_code"].Header.Caption = "Momskode";
            band.Columns["tax_code"].Width = 70;
            band.Columns["tax_code"].Header.VisiblePosition = column_order;
            band.Columns["tax_code"].Hidden = false;
            band.Columns["tax_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            band.Columns["tax_code"].ValueList = (Infragistics.Win.IValueList)null;
            // The cell value is the tax code id, and the dropdown shows vat_short_code for that
            // id. The in-memory VAT code list is first turned into a DataTable so
            // datatable_to_valuelist can read both columns.
            band.Columns["tax_code"].ValueList = (Infragistics.Win.IValueList)ultragrid_valuelist.datatable_to_valuelist(ListConverter.ListConverter_ToDataTable<Landaro.Utilities.EF.tax_code>((IList<Landaro.Utilities.EF.tax_code>)InMemoryLists.VatCodes()), "vat_short_code", "id", true);
            // An emptied cell is stored as an empty string, and a null value shows as a single
            // space instead of text.
            band.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["tax_code"].NullText = " ";
            band.Columns["tax_code"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
            // DropDownList limits input to the value list, TabStop false makes Tab skip the
            // column, and resizing is clamped to 60 to 100 around the starting width of 70.
            band.Columns["tax_code"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["tax_code"].TabStop = false;
            band.Columns["tax_code"].MinWidth = 60;
            band.Columns["tax_code"].MaxWidth = 100;

            band.Columns["BelobVAL"].Header.Caption = "Beløb i Valuta";
            // This replaces the caption given to MomsbelobRV above, so the grid shows "Moms".
            band.Columns["MomsbelobRV"].Header.Caption = "Moms";
            band.Columns["MomsbelobVAL"].Header.Caption = "Moms i valuta";
            band.Columns["MomsPct"].Header.Caption = "Moms %";
            band.Columns["note"].Header.Caption = "Note";
            band.Columns["BelobVAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["MomsbelobVAL"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["MomsPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Both arrays name the same twelve columns positioned above, in the same order.
            string[] grid_amounts_columns = new string[] { "KontoNr", "Dato", "BilagsNr", "PosteringsListeNr", "Tekst", "Eksternt_BilagsNr", "Dim", "BelobRV", "MomsbelobRV", "TransAkt", "AccountChanges", "tax_code" };
            string[] grid_search_columns = new string[] { "KontoNr", "Dato", "BilagsNr", "PosteringsListeNr", "Tekst", "Eksternt_BilagsNr", "Dim", "BelobRV", "MomsbelobRV", "TransAkt", "AccountChanges", "tax_code" };

            ultragrid.set_grid_column_default_settings(band, grid_amounts_columns, grid_search_columns);
            ultragrid.set_grid_override_settings(GridFinance, true, true, true, true, AutoFitStyle.ExtendLastColumn, CellClickAction.Edit);
            // The layout is read after the override settings but before sel_displaylayout, so
            // df_grid_display_finance holds the layout built here; the column chooser handler
            // below passes it on.
            df_grid_display_finance = ultragrid.get_displaylayout(GridFinance);
            ultragrid.sel_displaylayout(GridFinance, this.Name);

            GridValues.amount_decimal_column(band.Columns["MomsbelobRV"], true);
            GridValues.amount_decimal_column(band.Columns["BelobRV"], true);

            // RunningTotal is formatted only when the data source supplies it; every other amount
            // column here is assumed present.
            if (band.Columns.Exists("RunningTotal")) GridValues.amount_decimal_column(band.Columns["RunningTotal"], true);

            GridValues.amount_decimal_column(band.Columns["BelobVAL"], true);
            GridValues.amount_decimal_column(band.Columns["MomsbelobVAL"], true);
            GridValues.amount_decimal_column(band.Columns["Kurs"], true);
            GridValues.amount_decimal_column(band.Columns["MomsPct"], true);
        }

        /// <summary>
        /// DBNull passes the null check, but its ToString is empty, so TryParse fails and result
        /// stays false. Only a value whose text parses as true, such as "True", styles the row.
        /// </summary>
        private void GridFinance_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            Boolean result = false;

            if (e.Row.Cells["Closed"].Value != null) Boolean.TryParse(e.Row.Cells["Closed"].Value.ToString(), out result);

            if (result)
            {
                // A closed row gets the light status style across the row, and its BilagsNr cell
                // gets the stronger "GridStatus 3" style.
                e.Row.Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3";
            }
        }

        private void GridFinance_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // This relies on GridFinance_InitializeLayout having already set
            // df_grid_display_finance, which is passed along with the grid and the form name.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_finance, GridFinance, this.Name, e, df_grid_display_finance);
        }

        /// <summary>
        /// The wait form is created outside the try. If anything inside throws, the catch only
        /// closes the wait form. The grid may then be left with no data source and the totals boxes
        /// without bindings.
        /// </summary>
        private void GetDatadPurchase()
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Landaro Søgning.. [ Køb ]..", 500);

            try
            {
                // The DataBindings.Add calls below throw if a control already has a Text binding.
                // Bindings from an earlier search must therefore be removed before a repeat
                // search.
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbTotaler);

                _dsSearchPurchase = new DataSet();
                _bsSearchPurchase = new BindingSource();

                // The grid is detached before the new table is built, so it never shows rows from
                // the previous search while the queries run.
                GridPurchase.DataSource = null;

                using (db_conn dbconn = new db_conn())
                {
                    // With empty search text, the temp header query still runs so the table gets
                    // its columns. Clear then drops the rows, so the grid binds to an empty table
                    // and the grouping step below is skipped.
                    if (_searchText == "")
                    {
                        _dtSearchPurchase = db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable_TMP", dbconn.da);
                        _dtSearchPurchase.Clear();
                    }
                    else
                    {
                        _dtSearchPurchase = db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable_TMP", dbconn.da);
                        // Results come from four queries, for headers and lines in the temp and
                        // regular tables. Each is merged into _dtSearchPurchase, the target of
                        // DataTableMergeRows.
                        DataTable dtSearchPurchaseDataTable = db_purchase_func.GetAllFakturaFAQ(_searchText, "PurchTable", dbconn.da);
                        DataTableMergeRows(dtSearchPurchaseDataTable, _dtSearchPurchase);

                        DataTable _dtSearchPurchaseTMPLines = db_purchase_func.GetAllFakturaLinesFAQ(_searchText, "PurchTable_TMP", "PurchLine_TMP", dbconn.da);
                        DataTableMergeRows(_dtSearchPurchaseTMPLines, _dtSearchPurchase);

                        DataTable _dtSearchPurchaseLines = db_purchase_func.GetAllFakturaLinesFAQ(_searchText, "PurchTable", "PurchLine", dbconn.da);
                        DataTableMergeRows(_dtSearchPurchaseLines, _dtSearchPurchase);
                    }
                }

                // CopyToDataTable throws on an empty sequence, so grouping runs only when there
                // are rows.
                if (_dtSearchPurchase.Rows.Count > 0)
                {
                    // Rows are grouped by BilagsNr and BilagsDato together. All rows in a group
                    // share the same BilagsDato, and OrderBy is stable, so First keeps the
                    // earliest row in merged order. For example, voucher 1001 found by both a
                    // header query and a line query with the same date becomes one row.
                    _dtSearchPurchase = _dtSearchPurchase.AsEnumerable()
                                    .GroupBy(r => new { Col1 = r["BilagsNr"], Col2 = r["BilagsDato"] })
                                    .Select(g => g.OrderBy(r => r["BilagsDato"]).First())
                                    .CopyToDataTable();

                }

                // The table name is set explicitly because DataMember and the text box bindings
                // below look it up by this name.
                _dtSearchPurchase.TableName = "PurchTable_TMP";

                // AcceptChanges marks all merged rows as unchanged before binding.
                _dsSearchPurchase.Tables.Add(_dtSearchPurchase);
                _dsSearchPurchase.AcceptChanges();

                // The grid and all totals boxes share this BindingSource, so the boxes show values
                // from its current position.
                _bsSearchPurchase.DataSource = _dsSearchPurchase;
                _bsSearchPurchase.DataMember = "PurchTable_TMP";

                // ReadValue pushes the current value into the box at once, and
                // FormatBoundUltraTextEditor then formats the bound editor. Subtotal,
                // BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms and Ialt must be columns of the
                // table.
                tbSubtotalPurchase.DataBindings.Add("Text", _bsSearchPurchase, "Subtotal").ReadValue();
                FormatBoundUltraTextEditor(tbSubtotalPurchase);

                tbBundRabatPctPurchase.DataBindings.Add("Text", _bsSearchPurchase, "BundRabatPct").ReadValue();
                FormatBoundUltraTextEditor(tbBundRabatPctPurchase);

                tbFragtPurchase.DataBindings.Add("Text", _bsSearchPurchase, "Fragt").ReadValue();
                FormatBoundUltraTextEditor(tbFragtPurchase);

                tbMomspligtigtPurchase.DataBindings.Add("Text", _bsSearchPurchase, "Momspligtigt").ReadValue();
                FormatBoundUltraTextEditor(tbMomspligtigtPurchase);

                tbMomsPctPurchase.DataBindings.Add("Text", _bsSearchPurchase, "MomsPct").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPctPurchase);

                tbMomsPurchase.DataBindings.Add("Text", _bsSearchPurchase, "Moms").ReadValue();
                FormatBoundUltraTextEditor(tbMomsPurchase);

                tbTotalPurchase.DataBindings.Add("Text", _bsSearchPurchase, "Ialt").ReadValue();
                FormatBoundUltraTextEditor(tbTotalPurchase);

                // An empty data member means the grid uses the BindingSource's own DataMember,
                // PurchTable_TMP. Binding raises the layout and row handlers below.
                GridPurchase.SetDataBinding(_bsSearchPurchase, "");

                // The wait form is closed and disposed on both the success path and the error
                // path.
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            catch
            {
                _runWaitForm.SetLoaderText("Indlæsning...  [ 'fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// This handler first hides every column, then shows eleven named ones at positions 1 to
        /// 11, from BilagsNr through LockedBy.
        /// </summary>
        private void GridPurchase_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int column_order = 0;

            UltraGridBand band = e.Layout.Bands[0];

            // A key listed in hiddenColumns is offered in the column chooser, and every other
            // column is excluded. LeveringsDato, Alfa1 and Locked are not listed, so they are
            // shown below but cannot be toggled from the chooser.
            string[] hiddenColumns = new string[] { "FakKundeAdr1", "FakKundeBy", "BilagsDato", "BilagsNr", "FakKundeNr", "FakKundeNavn", "LockedBy", "FakKundePostNr", "OrdreStatus", "FakUdlaest", "Moms", "Subtotal", "Ialt", "OrdreReference", "KundeReference" };

            for (int i = 0; i <= band.Columns.Count - 1; i = i + 1)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                // Keys are matched with string.Equals, so the match is exact and case-sensitive.
                if (hiddenColumns.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }

                // Each column is handed to GridFilter.set_default in turn as part of the same loop.
                GridFilter.set_default(band.Columns[i]);
            }

            column_order = column_order + 1;

            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            // The BilagsNr filter cell shows neither a clear button nor an operator selector.
            band.Columns["BilagsNr"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            band.Columns["BilagsNr"].Header.VisiblePosition = column_order;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            column_order = column_order + 1;

            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = column_order;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            column_order = column_order + 1;

            band.Columns["FakKundeNr"].Header.Caption = "Kreditor";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = column_order;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["FakKundeNavn"].Header.Caption = "Kreditor navn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = column_order;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = column_order;
            band.Columns["FakKundeAdr1"].Hidden = false;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = column_order;
            band.Columns["FakKundePostNr"].Hidden = false;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            column_order = column_order + 1;

            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = column_order;
            band.Columns["FakKundeBy"].Hidden = false;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = column_order;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            column_order = column_order + 1;

            band.Columns["Alfa1"].Header.Caption = "Ordretekst";
            band.Columns["Alfa1"].Width = 150;
            band.Columns["Alfa1"].Header.VisiblePosition = column_order;
            band.Columns["Alfa1"].Hidden = false;
            band.Columns["Alfa1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            column_order = column_order + 1;

            band.Columns["Locked"].Header.Caption = "Låst";
            band.Columns["Locked"].Width = 50;
            band.Columns["Locked"].Header.VisiblePosition = column_order;
            band.Columns["Locked"].Hidden = false;
            band.Columns["Locked"].CellAppearance.TextHAlign = HAlign.Center;

            column_order = column_order + 1;

            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = column_order;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = HAlign.Left;

            // Extended selection allows several rows to be selected, and a cell click selects the
            // row rather than editing it.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // This runs after the two Override settings above and passes the zero value of each
            // enum, not explicit choices as the finance grid does.
            ultragrid.set_grid_override_settings(GridPurchase, true, true, true, true, default(AutoFitStyle), default(CellClickAction));
            // As with the finance grid, the layout is captured before sel_displaylayout applies
            // the form's selection.
            df_grid_display_purchase = ultragrid.get_displaylayout(GridPurchase);
            ultragrid.sel_displaylayout(GridPurchase, this.Name);
        }

        /// <summary>
        /// A row with OrdreStatus_id 5 keeps its default look. Any other value, or one that fails
        /// to parse, gives the BilagsNr cell and row selector the light status style. DBNull
        /// becomes "", parses to 0 and is styled, while a null Value throws and is logged.
        /// </summary>
        private void GridPurchase_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                int orderStatus = 0;
                int.TryParse(e.Row.Cells["OrdreStatus_id"].Value.ToString(), out orderStatus);

                if (orderStatus != 5)
                {
                    e.Row.Cells["BilagsNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
                    e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3 Light";
                }
            }

            catch (Exception ex)
            {
                // The timestamp text turns each "/" and space into "_" and drops each ":", so "a/b
                // c:d" becomes "a_b_cd".
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroSearchMoreKreFak.cs GridPurchase_InitializeRow (#RowColor)", ex, "");
            }
        }
    }
}
