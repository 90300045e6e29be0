/*
 * Shows the state of a batch-number selection and sets up the grid the batch numbers are picked
 * from. display_batch_no_count reads shared form state: the chosen-batch lists, the done and
 * needed counters and the batch-only flag. It writes the first chosen batch number into a text box
 * and a count summary into a label, and returns nothing, so the display changes only when it is
 * called. grid_batch_no_choose_from_InitializeLayout handles the grid's layout event. It builds
 * two lookup value lists from enum tables and stores them in form fields, hides every column, then
 * shows a fixed set of columns in order and finishes with shared grid helpers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        #region local dv

        // #### Local values ############################################

        #endregion

        #region Functions

        // #### Functions ###############################################
        private void display_batch_no_count()
        {
            ((System.Windows.Forms.Control)this.tb_batch_no_choosed).Text = "";

            // The two mode branches fill the text box the same way. Batch-only mode also adds the
            // line quantity to the label as " [Linje:…]", formatted with
            // Utilities.GlobalVar.use_decimals_format; the other mode shows counts only.
            if (_batch_only == true)
            {
                // With no chosen batch the text box stays empty; otherwise it shows the first
                // chosen batch number. Index 0 is read only after the Count() > 0 test, so an
                // empty list never reaches the indexer.
                if ((list_batch_no_choosed_to_line.Count()) == 0)
                {
                    ((System.Windows.Forms.Control)this.tb_batch_no_choosed).Text = "";
                    // When list_batch_no_choosed_to_line_more holds items, " + (n)" follows the
                    // needed count, where n is that list's item count.
                    if ((list_batch_no_choosed_to_line_more.Count()) == 0)
                    {
                        // The zero case writes a literal "0" because the custom format "#,###"
                        // turns zero into an empty string. Without this branch the label would
                        // read "angivet:  af …". Non-zero values get the current culture's group
                        // separator, so 1234 shows as 1,234 or 1.234.
                        if (_quantity_batch_int_done == 0)
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                        else
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                    }
                    else if ((list_batch_no_choosed_to_line_more.Count()) > 0)
                    {
                        // more_count is only the number of extra entries, not a quantity, and it
                        // is formatted with "#,###" just like the counters.
                        int more_count = (list_batch_no_choosed_to_line_more.Count());
                        // Example: done 3, needed 5, two extra entries and a line quantity of 5
                        // give "Antal batchnumre angivet: 3 af 5 + (2) [Linje:" followed by 5 in
                        // the global decimals format and "]".
                        if (_quantity_batch_int_done == 0)
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ") [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                        else
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ") [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                    }
                }
                else if ((list_batch_no_choosed_to_line.Count()) > 0)
                {
                    ((System.Windows.Forms.Control)this.tb_batch_no_choosed).Text = list_batch_no_choosed_to_line[0].batch_no;
                    // This is the same count text as in the empty-list branch above. Only the text
                    // box content differs between the two branches.
                    if ((list_batch_no_choosed_to_line_more.Count()) == 0)
                    {
                        // The literal "0" is used here for the same reason as above: "#,###"
                        // renders zero as nothing.
                        if (_quantity_batch_int_done == 0)
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " [Linje: " + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                        else
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                    }
                    else if ((list_batch_no_choosed_to_line_more.Count()) > 0)
                    {
                        // This gives the same " + (n)" suffix as in the empty-list branch, with n
                        // taken from the extra list's Count().
                        int more_count = (list_batch_no_choosed_to_line_more.Count());
                        if (_quantity_batch_int_done == 0)
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ") [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                        else
                            this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ") [Linje:" + _quantity_batch_decimal.ToString(Utilities.GlobalVar.use_decimals_format) + "]";
                    }
                }
            }
            else
            {
                // In this mode the [Linje:] suffix is left out. For example, done 0, needed 12 and
                // no extra entries give "Antal batchnumre angivet: 0 af 12".
                if (_batch_only == false)
                {
                    // The text box is handled exactly as in batch-only mode: blank when nothing is
                    // chosen, otherwise the first chosen batch number.
                    if ((list_batch_no_choosed_to_line.Count()) == 0)
                    {
                        ((System.Windows.Forms.Control)this.tb_batch_no_choosed).Text = "";
                        if ((list_batch_no_choosed_to_line_more.Count()) == 0)
                        {
                            if (_quantity_batch_int_done == 0)
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###");
                            else
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###");
                        }
                        else if ((list_batch_no_choosed_to_line_more.Count()) > 0)
                        {
                            // Example: done 7, needed 10 and one extra entry give "Antal
                            // batchnumre angivet: 7 af 10 + (1)".
                            int more_count = (list_batch_no_choosed_to_line_more.Count());
                            if (_quantity_batch_int_done == 0)
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ")";
                            else
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ")";
                        }
                    }
                    else if ((list_batch_no_choosed_to_line.Count()) > 0)
                    {
                        ((System.Windows.Forms.Control)this.tb_batch_no_choosed).Text = list_batch_no_choosed_to_line[0].batch_no;
                        if ((list_batch_no_choosed_to_line_more.Count()) == 0)
                        {
                            // The zero branch again exists only because "#,###" prints nothing for
                            // 0.
                            if (_quantity_batch_int_done == 0)
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###");
                            else
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###");
                        }
                        else if ((list_batch_no_choosed_to_line_more.Count()) > 0)
                        {
                            // This mirrors the extra-entry branch above, now for the case where a
                            // batch is already chosen.
                            int more_count = (list_batch_no_choosed_to_line_more.Count());
                            if (_quantity_batch_int_done == 0)
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + "0" + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ")";
                            else
                                this.l_batch_choosed_count.Text = "Antal batchnumre angivet: " + _quantity_batch_int_done.ToString("#,###") + " af " + _quantity_batch_int.ToString("#,###") + " + (" + more_count.ToString("#,###") + ")";
                        }
                    }
                }
            }
        }
        #endregion Functions
        /// <summary>
        /// Runs when the grid builds its layout for a data source, which may happen more than once.
        /// The Exists checks below keep repeat runs from adding a value list or a column twice.
        /// </summary>
        private void grid_batch_no_choose_from_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Only the enum's type matters here; the new instance is just a way to call GetType()
            // for EnumToDataTable, which returns a table whose rows carry a Description column.
            Utilities.batch_seriel_line_type enum_batch_no_line_type = new Utilities.batch_seriel_line_type();
            System.Data.DataTable choose_batch_no_seriel_line_type = new System.Data.DataTable();
            choose_batch_no_seriel_line_type = Utilities.SystemEnums.EnumToDataTable(enum_batch_no_line_type.GetType());
            // The module enum goes through the same conversion; its table feeds
            // ValueList_line_module below.
            Utilities.batch_seriel_line_module_type enum_batch_line_module_type = new Utilities.batch_seriel_line_module_type();
            System.Data.DataTable choose_batch_no_seriel_line_module_type = new System.Data.DataTable();
            choose_batch_no_seriel_line_module_type = Utilities.SystemEnums.EnumToDataTable(enum_batch_line_module_type.GetType());
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout_grid_batch = e.Layout;
            // The list is created only if it is missing. v_batch_seriel_line_module_type is
            // assigned only here, so after a repeat layout event the field still holds the list
            // from the first run.
            if (!layout_grid_batch.ValueLists.Exists("ValueList_line_module"))
            {
                v_batch_seriel_line_module_type = layout_grid_batch.ValueLists.Add("ValueList_line_module");
                int index = 0;
                foreach (System.Data.DataRow row in choose_batch_no_seriel_line_module_type.Rows)
                {
                    // Data values are row positions 0, 1, 2… and are not read from the table. A
                    // cell holding 1 therefore displays the second row's Description, so the enum
                    // rows must come out in value order for the texts to match.
                    v_batch_seriel_line_module_type.ValueListItems.Add(index, row["Description"].ToString());
                    index = index + 1;
                }
                // An extra entry with data value 10 and text "Alle moduler" follows the enum rows.
                // With three enum rows, for example, the list holds 0, 1, 2 and 10.
                v_batch_seriel_line_module_type.ValueListItems.Add((int)10, "Alle moduler");
            }
            // The line-type list follows the same position-as-value rule but gets no extra entry.
            if (!layout_grid_batch.ValueLists.Exists("ValueList_line_type"))
            {
                v_batch_seriel_line_type = layout_grid_batch.ValueLists.Add("ValueList_line_type");
                int index = 0;
                foreach (System.Data.DataRow row in choose_batch_no_seriel_line_type.Rows)
                {
                    v_batch_seriel_line_type.ValueListItems.Add(index, row["Description"].ToString());
                    index = index + 1;
                }
            }
            // visiblepos counts header positions. It is raised to 1 before the first shown column,
            // so batch_no sits at 1, line_type at 2, the four quantities at 3–6, line_module at 7
            // and OrdreNo at 8.
            int visiblepos = 0;
            // These grid-wide display settings go through the control's DisplayLayout, while the
            // value lists and band come from e.Layout.
            this.grid_batch_no_choose_from.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_batch_no_choose_from.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_batch_no_choose_from.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // Tab moves from cell to cell instead of leaving the grid row by row.
            this.grid_batch_no_choose_from.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            Infragistics.Win.UltraWinGrid.UltraGridBand band_grid_detail_view_my_group = e.Layout.Bands[0];
            // Every column in the first band is hidden first, so only the columns shown explicitly
            // below appear and any other data source field stays hidden. Each column is also
            // handed to Utilities.GridFilter.@default.
            for (int counter = 0; counter <= band_grid_detail_view_my_group.Columns.Count - 1; counter = counter + 1)
            {
                band_grid_detail_view_my_group.Columns[counter].Hidden = true;
                Utilities.GridFilter.@default = band_grid_detail_view_my_group.Columns[counter];
            }
            // The first shown column gets position 1, not 0.
            visiblepos = visiblepos + 1;


            // batch_no is read-only. Its filter row defaults to the Contains operator, so typing
            // part of a number matches it.
            band_grid_detail_view_my_group.Columns["batch_no"].Header.Caption = "Batch Nr.";
            band_grid_detail_view_my_group.Columns["batch_no"].Width = 125;
            band_grid_detail_view_my_group.Columns["batch_no"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["batch_no"].Hidden = false;
            band_grid_detail_view_my_group.Columns["batch_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band_grid_detail_view_my_group.Columns["batch_no"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["batch_no"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_grid_detail_view_my_group.Columns["batch_no"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            visiblepos = visiblepos + 1;

            band_grid_detail_view_my_group.Columns["line_type"].Header.Caption = "Type";
            band_grid_detail_view_my_group.Columns["line_type"].Width = 100;
            band_grid_detail_view_my_group.Columns["line_type"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["line_type"].Hidden = false;
            band_grid_detail_view_my_group.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Cells show the Description text from ValueList_line_type instead of the stored
            // number. That list exists by this point because it was created above if it was
            // missing.
            band_grid_detail_view_my_group.Columns["line_type"].ValueList = layout_grid_batch.ValueLists["ValueList_line_type"];
            // Nullable.EmptyString together with NullText " " makes a missing line type show as a
            // blank cell.
            band_grid_detail_view_my_group.Columns["line_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band_grid_detail_view_my_group.Columns["line_type"].NullText = " ";
            band_grid_detail_view_my_group.Columns["line_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["line_type"].TabStop = true;
            band_grid_detail_view_my_group.Columns["line_type"].MinWidth = 100;
            band_grid_detail_view_my_group.Columns["line_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            visiblepos = visiblepos + 1;

            // This column is the first of four quantity columns with identical settings:
            // right-aligned, width 80, read-only, Contains as the default filter. They differ only
            // in caption and position, and their number format is set at the end of the method.
            band_grid_detail_view_my_group.Columns["purch_quantity"].Header.Caption = "Køb/Retur";
            band_grid_detail_view_my_group.Columns["purch_quantity"].Width = 80;
            band_grid_detail_view_my_group.Columns["purch_quantity"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["purch_quantity"].Hidden = false;
            band_grid_detail_view_my_group.Columns["purch_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band_grid_detail_view_my_group.Columns["purch_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["purch_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_grid_detail_view_my_group.Columns["purch_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            visiblepos = visiblepos + 1;

            // The production quantity uses the same pattern, at position 4.
            band_grid_detail_view_my_group.Columns["mps_quantity"].Header.Caption = "Produktion";
            band_grid_detail_view_my_group.Columns["mps_quantity"].Width = 80;
            band_grid_detail_view_my_group.Columns["mps_quantity"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["mps_quantity"].Hidden = false;
            band_grid_detail_view_my_group.Columns["mps_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band_grid_detail_view_my_group.Columns["mps_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["mps_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_grid_detail_view_my_group.Columns["mps_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            visiblepos = visiblepos + 1;

            // Sales quantity is at position 5.
            band_grid_detail_view_my_group.Columns["sales_quantity"].Header.Caption = "Salg";
            band_grid_detail_view_my_group.Columns["sales_quantity"].Width = 80;
            band_grid_detail_view_my_group.Columns["sales_quantity"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["sales_quantity"].Hidden = false;
            band_grid_detail_view_my_group.Columns["sales_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band_grid_detail_view_my_group.Columns["sales_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["sales_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_grid_detail_view_my_group.Columns["sales_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            visiblepos = visiblepos + 1;

            // Rest quantity is at position 6, the last of the quantity columns.
            band_grid_detail_view_my_group.Columns["rest_quantity"].Header.Caption = "Rest";
            band_grid_detail_view_my_group.Columns["rest_quantity"].Width = 80;
            band_grid_detail_view_my_group.Columns["rest_quantity"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["rest_quantity"].Hidden = false;
            band_grid_detail_view_my_group.Columns["rest_quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band_grid_detail_view_my_group.Columns["rest_quantity"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["rest_quantity"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band_grid_detail_view_my_group.Columns["rest_quantity"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            visiblepos = visiblepos + 1;

            band_grid_detail_view_my_group.Columns["line_module"].Header.Caption = "Modul";
            band_grid_detail_view_my_group.Columns["line_module"].Width = 100;
            band_grid_detail_view_my_group.Columns["line_module"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["line_module"].Hidden = false;
            band_grid_detail_view_my_group.Columns["line_module"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The module column uses ValueList_line_module, so a stored 10 shows "Alle moduler".
            // Like line_type, it has a minimum width of 100, blank text for nulls and is
            // read-only.
            band_grid_detail_view_my_group.Columns["line_module"].ValueList = layout_grid_batch.ValueLists["ValueList_line_module"];
            band_grid_detail_view_my_group.Columns["line_module"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band_grid_detail_view_my_group.Columns["line_module"].NullText = " ";
            band_grid_detail_view_my_group.Columns["line_module"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band_grid_detail_view_my_group.Columns["line_module"].TabStop = true;
            band_grid_detail_view_my_group.Columns["line_module"].MinWidth = 100;
            band_grid_detail_view_my_group.Columns["line_module"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            visiblepos = visiblepos + 1;

            // OrdreNo is added as an unbound column when the data source lacks it. The Exists
            // check prevents a second Add on a repeat layout event and ensures the
            // Columns["OrdreNo"] lookups below find a column.
            if (!band_grid_detail_view_my_group.Columns.Exists("OrdreNo"))
                band_grid_detail_view_my_group.Columns.Add("OrdreNo");
            band_grid_detail_view_my_group.Columns["OrdreNo"].Header.Caption = "Ordre nr.";
            band_grid_detail_view_my_group.Columns["OrdreNo"].Width = 80;
            band_grid_detail_view_my_group.Columns["OrdreNo"].Header.VisiblePosition = visiblepos;
            band_grid_detail_view_my_group.Columns["OrdreNo"].Hidden = false;
            band_grid_detail_view_my_group.Columns["OrdreNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Disabled, not just NoEdit, so these cells cannot be activated at all.
            band_grid_detail_view_my_group.Columns["OrdreNo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band_grid_detail_view_my_group.Columns["OrdreNo"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;

            // Only one row can be selected at a time. EditAndSelectText still cannot change text,
            // because every shown column is NoEdit or Disabled.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

            // The shared override helper runs after the per-column setup. It receives
            // ExtendLastColumn and the same EditAndSelectText click action set on the line above.
            ultragrid.set_grid_override_settings(grid_batch_no_choose_from, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
            // Deleting rows in the grid shows no confirmation prompt.
            grid_batch_no_choose_from.DisplayLayout.ShowDeleteRowsPrompt = false;

            // Decimal formatting is applied last to the four quantity columns, after their width
            // and alignment are set; the false argument is passed the same way for each.
            Utilities.GridValues.amount_decimal_column(band_grid_detail_view_my_group.Columns["purch_quantity"], false);
            Utilities.GridValues.amount_decimal_column(band_grid_detail_view_my_group.Columns["mps_quantity"], false);
            Utilities.GridValues.amount_decimal_column(band_grid_detail_view_my_group.Columns["sales_quantity"], false);
            Utilities.GridValues.amount_decimal_column(band_grid_detail_view_my_group.Columns["rest_quantity"], false);



        }
    }
}
