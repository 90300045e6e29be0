using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using Microsoft.VisualBasic;
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security;

namespace Landaro.Vare
{
    partial class IntrastatOld
    {
        #region grid_item_lines
        private void grid_item_lines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_item_lines_display, grid_item_lines, this.Name, e, df_grid_item_lines_display);
        }
        private void grid_item_lines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Format Columns
            UltraGridBand myUltraGridBandCo = grid_item_lines.DisplayLayout.Bands[0];
            for (int i = 0; i <= myUltraGridBandCo.Columns.Count - 1; i++)
            {
                myUltraGridBandCo.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.Default(myUltraGridBandCo.Columns[i]);
            }
            int vp = 0;

            #region "grid_item_lines.DisplayLayout.Bands[0].Columns[]"

            vp += 1;
            myUltraGridBandCo.Columns["id"].Header.Caption = "id";
            myUltraGridBandCo.Columns["id"].Width = 50;
            myUltraGridBandCo.Columns["id"].MinWidth = 50;
            myUltraGridBandCo.Columns["id"].MaxWidth = 50;
            myUltraGridBandCo.Columns["id"].FilterClearButtonVisible = DefaultableBoolean.False;
            myUltraGridBandCo.Columns["id"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            myUltraGridBandCo.Columns["id"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["id"].Hidden = true;
            myUltraGridBandCo.Columns["id"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["id"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vp += 1;
            myUltraGridBandCo.Columns["Company"].Header.Caption = "Regnskab";
            myUltraGridBandCo.Columns["Company"].Width = 50;
            myUltraGridBandCo.Columns["Company"].MinWidth = 50;
            myUltraGridBandCo.Columns["Company"].MaxWidth = 50;
            myUltraGridBandCo.Columns["Company"].FilterClearButtonVisible = DefaultableBoolean.False;
            myUltraGridBandCo.Columns["Company"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            myUltraGridBandCo.Columns["Company"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["Company"].Hidden = true;
            myUltraGridBandCo.Columns["Company"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["Company"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vp += 1;
            myUltraGridBandCo.Columns["before_no"].Header.Caption = "before_no";
            myUltraGridBandCo.Columns["before_no"].Width = 50;
            myUltraGridBandCo.Columns["before_no"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["before_no"].Hidden = true;
            myUltraGridBandCo.Columns["before_no"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["before_no"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            myUltraGridBandCo.Columns["before_no"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vp += 1;
            myUltraGridBandCo.Columns["transportation_way"].Header.Caption = "transportation_way";
            myUltraGridBandCo.Columns["transportation_way"].Width = 50;
            myUltraGridBandCo.Columns["transportation_way"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["transportation_way"].Hidden = true;
            myUltraGridBandCo.Columns["transportation_way"].CellAppearance.TextHAlign = HAlign.Left;
            myUltraGridBandCo.Columns["transportation_way"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vp += 1;
            myUltraGridBandCo.Columns["checksum"].Header.Caption = "checksum";
            myUltraGridBandCo.Columns["checksum"].Width = 50;
            myUltraGridBandCo.Columns["checksum"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["checksum"].Hidden = true;
            myUltraGridBandCo.Columns["checksum"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["checksum"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            myUltraGridBandCo.Columns["checksum"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // Aktive
            vp += 1;
            myUltraGridBandCo.Columns["InvoiceSelected"].Header.Caption = "=>";
            myUltraGridBandCo.Columns["InvoiceSelected"].Width = 60;
            myUltraGridBandCo.Columns["InvoiceSelected"].MinWidth = 60;
            myUltraGridBandCo.Columns["InvoiceSelected"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["InvoiceSelected"].Hidden = false;
            myUltraGridBandCo.Columns["InvoiceSelected"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            myUltraGridBandCo.Columns["InvoiceSelected"].CellAppearance.TextHAlign = HAlign.Center;
            myUltraGridBandCo.Columns["InvoiceSelected"].FilterClearButtonVisible = DefaultableBoolean.False;
            myUltraGridBandCo.Columns["InvoiceSelected"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            myUltraGridBandCo.Columns["InvoiceSelected"].CellActivation = Activation.ActivateOnly;

            vp += 1;
            myUltraGridBandCo.Columns["movement_date"].Header.Caption = "Dato";
            myUltraGridBandCo.Columns["movement_date"].Width = 100;
            myUltraGridBandCo.Columns["movement_date"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["movement_date"].Hidden = false;
            myUltraGridBandCo.Columns["movement_date"].CellAppearance.TextHAlign = HAlign.Left;
            myUltraGridBandCo.Columns["movement_date"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            vp += 1;
            myUltraGridBandCo.Columns["movement_type"].Header.Caption = "Type";
            myUltraGridBandCo.Columns["movement_type"].Width = 50;
            myUltraGridBandCo.Columns["movement_type"].MinWidth = 50;
            myUltraGridBandCo.Columns["movement_type"].MaxWidth = 50;
            myUltraGridBandCo.Columns["movement_type"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["movement_type"].Hidden = true;
            myUltraGridBandCo.Columns["movement_type"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["movement_type"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            vp += 1;
            myUltraGridBandCo.Columns["annex_no"].Header.Caption = "Bilags nr.";
            myUltraGridBandCo.Columns["annex_no"].Width = 80;
            myUltraGridBandCo.Columns["annex_no"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["annex_no"].Hidden = false;
            myUltraGridBandCo.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Right;
            myUltraGridBandCo.Columns["annex_no"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            vp += 1;
            if (!myUltraGridBandCo.Columns.Exists("retning"))
                myUltraGridBandCo.Columns.Add("retning");
            myUltraGridBandCo.Columns["retning"].Header.Caption = "Retning";
            myUltraGridBandCo.Columns["retning"].Width = 80;
            myUltraGridBandCo.Columns["retning"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["retning"].Hidden = false;
            myUltraGridBandCo.Columns["retning"].CellAppearance.TextHAlign = HAlign.Left;
            myUltraGridBandCo.Columns["retning"].CellActivation = Activation.Disabled;

            vp += 1;
            myUltraGridBandCo.Columns["transaction_type"].Header.Caption = "Transfer";
            myUltraGridBandCo.Columns["transaction_type"].Width = 80;
            myUltraGridBandCo.Columns["transaction_type"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["transaction_type"].Hidden = false;
            myUltraGridBandCo.Columns["transaction_type"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["account"].Header.Caption = "konto nr.";
            myUltraGridBandCo.Columns["account"].Width = 100;
            myUltraGridBandCo.Columns["account"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["account"].Hidden = false;
            myUltraGridBandCo.Columns["account"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["account_name"].Header.Caption = "K.Navn";
            myUltraGridBandCo.Columns["account_name"].Width = 150;
            myUltraGridBandCo.Columns["account_name"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["account_name"].Hidden = false;
            myUltraGridBandCo.Columns["account_name"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["item_number"].Header.Caption = "Vare nr.";
            myUltraGridBandCo.Columns["item_number"].Width = 100;
            myUltraGridBandCo.Columns["item_number"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["item_number"].Hidden = false;
            myUltraGridBandCo.Columns["item_number"].CellAppearance.TextHAlign = HAlign.Left;
            myUltraGridBandCo.Columns["item_number"].CellActivation = Activation.ActivateOnly;

            vp += 1;
            myUltraGridBandCo.Columns["item_name"].Header.Caption = "V.Navn";
            myUltraGridBandCo.Columns["item_name"].Width = 150;
            myUltraGridBandCo.Columns["item_name"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["item_name"].Hidden = false;
            myUltraGridBandCo.Columns["item_name"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["tariff_heading_no"].Header.Caption = "Toldposition";
            myUltraGridBandCo.Columns["tariff_heading_no"].Width = 100;
            myUltraGridBandCo.Columns["tariff_heading_no"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["tariff_heading_no"].Hidden = false;
            myUltraGridBandCo.Columns["tariff_heading_no"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["item_unit"].Header.Caption = "Enhed";
            myUltraGridBandCo.Columns["item_unit"].Width = 60;
            myUltraGridBandCo.Columns["item_unit"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["item_unit"].Hidden = false;
            myUltraGridBandCo.Columns["item_unit"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["weight"].Header.Caption = "Vægt/Enhed";
            myUltraGridBandCo.Columns["weight"].Width = 100;
            myUltraGridBandCo.Columns["weight"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["weight"].Hidden = false;
            myUltraGridBandCo.Columns["weight"].CellAppearance.TextHAlign = HAlign.Right;

            vp += 1;
            myUltraGridBandCo.Columns["quantity"].Header.Caption = "Antal";
            myUltraGridBandCo.Columns["quantity"].Width = 100;
            myUltraGridBandCo.Columns["quantity"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["quantity"].Hidden = false;
            myUltraGridBandCo.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;

            vp += 1;
            myUltraGridBandCo.Columns["weight_total"].Header.Caption = "Vægt";
            myUltraGridBandCo.Columns["weight_total"].Width = 100;
            myUltraGridBandCo.Columns["weight_total"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["weight_total"].Hidden = false;
            myUltraGridBandCo.Columns["weight_total"].CellAppearance.TextHAlign = HAlign.Right;

            vp += 1;
            myUltraGridBandCo.Columns["amount_line"].Header.Caption = "Beløb";
            myUltraGridBandCo.Columns["amount_line"].Width = 100;
            myUltraGridBandCo.Columns["amount_line"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["amount_line"].Hidden = false;
            myUltraGridBandCo.Columns["amount_line"].CellAppearance.TextHAlign = HAlign.Right;

            vp += 1;
            myUltraGridBandCo.Columns["account_cvr"].Header.Caption = "Vat.No";
            myUltraGridBandCo.Columns["account_cvr"].Width = 100;
            myUltraGridBandCo.Columns["account_cvr"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["account_cvr"].Hidden = false;
            myUltraGridBandCo.Columns["account_cvr"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["country_code"].Header.Caption = "Land";
            myUltraGridBandCo.Columns["country_code"].Width = 60;
            myUltraGridBandCo.Columns["country_code"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["country_code"].Hidden = false;
            myUltraGridBandCo.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;

            vp += 1;
            myUltraGridBandCo.Columns["supplementary_units"].Header.Caption = "Supplerende";
            myUltraGridBandCo.Columns["supplementary_units"].Width = 100;
            myUltraGridBandCo.Columns["supplementary_units"].Header.VisiblePosition = vp;
            myUltraGridBandCo.Columns["supplementary_units"].Hidden = false;
            myUltraGridBandCo.Columns["supplementary_units"].CellAppearance.TextHAlign = HAlign.Right;


            Landaro.Functions.ultragrid.set_grid_override_settings(grid_item_lines,
                                                                false,
                                                                true,
                                                                true,
                                                                true,
                                                                null, // Not in use, so by setting to null the AutoFitStyle will remain the pre-set value in Infragistics
                                                                CellClickAction.EditAndSelectText);
            df_grid_item_lines_display = Landaro.Functions.ultragrid.get_displaylayout(grid_item_lines);
            Landaro.Functions.ultragrid.sel_displaylayout(grid_item_lines, this.Name);
            Landaro.Utilities.GridValues.amount_decimal_column(myUltraGridBandCo.Columns["weight"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(myUltraGridBandCo.Columns["quantity"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(myUltraGridBandCo.Columns["weight_total"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(myUltraGridBandCo.Columns["supplementary_units"], true);
            Landaro.Utilities.GridValues.amount_decimal_column(myUltraGridBandCo.Columns["amount_line"], true);
            #endregion "grid_item_lines.DisplayLayout.Bands[0].Columns[]"
        }
        private void grid_item_lines_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            SetIntraStatLineColors(e.Row);
        }
        private void SetIntraStatLineColors(UltraGridRow gridRow)
        {
            // Get movement type
            int movement_type = 0;
            int.TryParse(gridRow.Cells["movement_type"].Value.ToString(), out movement_type);

            bool selected = true;
            if (gridRow.Cells["InvoiceSelected"].Value != null)
                bool.TryParse(gridRow.Cells["InvoiceSelected"].Value.ToString(), out selected);

            decimal beforeAmount = new decimal(0.00);
            if (gridRow.Cells["amount_line_before"].Value != null)
                decimal.TryParse(gridRow.Cells["amount_line_before"].Value.ToString(), out beforeAmount);

            if (beforeAmount < new decimal(0.00))
            {
                gridRow.Appearance.StyleResourceName = "Rainbow 15 Yellow";
            }
            else
            {
                gridRow.Appearance.StyleResourceName = "Rainbow 01 White";
            }

            // Selcted
            if (selected)
            {
                gridRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "Rainbow 12 Light Green";

                bool having_errors = false;

                // Tariff Heading NOT EMPTY
                string tariff_heading_no = "";
                if (gridRow.Cells["tariff_heading_no"].Value != null)
                    tariff_heading_no = gridRow.Cells["tariff_heading_no"].Value.ToString();

                if (tariff_heading_no == "" || tariff_heading_no == "---")
                {
                    having_errors = true;
                    gridRow.Cells["tariff_heading_no"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }
                else
                    gridRow.Cells["tariff_heading_no"].Appearance.StyleResourceName = "Rainbow 01 White";

                // Item Unit NOT EMPTY
                string item_unit = "";
                if (gridRow.Cells["item_unit"].Value != null)
                    item_unit = gridRow.Cells["item_unit"].Value.ToString();

                if (item_unit == "")
                {
                    having_errors = true;
                    gridRow.Cells["item_unit"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }
                else
                    gridRow.Cells["item_unit"].Appearance.StyleResourceName = "Rainbow 01 White";

                // Weight > 0
                decimal weight_value = new Decimal(0.00);
                if (gridRow.Cells["weight"].Value != null)
                    decimal.TryParse(gridRow.Cells["weight"].Value.ToString(), out weight_value);

                if (weight_value == new Decimal(0.00))
                {
                    having_errors = true;
                    gridRow.Cells["weight"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }
                else
                    gridRow.Cells["weight"].Appearance.StyleResourceName = "Rainbow 01 White";


                if (having_errors)
                {
                    // some error :(
                    gridRow.Cells["item_number"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    gridRow.Cells["annex_no"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }
                else
                {
                    gridRow.Cells["item_number"].Appearance.StyleResourceName = "Rainbow 01 White";
                    gridRow.Cells["annex_no"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
            }
            else
            {
                gridRow.Cells["InvoiceSelected"].Appearance.StyleResourceName = "Rainbow 02 Light Red";

                gridRow.Cells["tariff_heading_no"].Appearance.StyleResourceName = "Rainbow 01 White";
                gridRow.Cells["item_unit"].Appearance.StyleResourceName = "Rainbow 01 White";
                gridRow.Cells["weight"].Appearance.StyleResourceName = "Rainbow 01 White";
                gridRow.Cells["supplementary_units"].Appearance.StyleResourceName = "Rainbow 01 White";

                gridRow.Cells["item_number"].Appearance.StyleResourceName = "Rainbow 01 White";

                gridRow.Cells["annex_no"].Appearance.StyleResourceName = "Rainbow 01 White";
            }

            // Movement Type
            if (movement_type == 0)
            {
                gridRow.Cells["retning"].Value = "import";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "Rainbow 17 Orange";
            }
            else if (movement_type == 1)
            {
                gridRow.Cells["retning"].Value = "export";
                gridRow.Cells["retning"].Appearance.StyleResourceName = "Rainbow 08 Blue";
            }
        }
        #endregion grid_item_lines

        private static DataTable create_record_00()
        {
            DataTable _dt = new DataTable();
            _dt.Clear();

            DataColumn _dc = new DataColumn("Felt1");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "00";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt2");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 8;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt3");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 9;
            _dc.DefaultValue = "INTRASTAT";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt4");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 61;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            return _dt;
        }
        private static DataTable create_record_01()
        {
            DataTable _dt = new DataTable();
            _dt.Clear();

            DataColumn _dc = new DataColumn("Felt1");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "01";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt2");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 5;
            _dc.DefaultValue = "00004";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt3");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 73;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            return _dt;
        }
        private static DataTable create_record_02()
        {
            DataTable _dt = new DataTable();
            _dt.Clear();

            DataColumn _dc = new DataColumn("Felt1");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "02";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt2");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 3;
            _dc.DefaultValue = "0";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt3");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 10;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt4");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 8;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt5");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 1;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt6");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 4;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt7");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 52;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            return _dt;
        }
        private static DataTable create_record_03()
        {
            DataTable _dt = new DataTable();
            _dt.Clear();

            DataColumn _dc = new DataColumn("Felt1");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "03";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt2");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 3;
            _dc.DefaultValue = "0";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt3");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 10;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt4");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 3;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt5");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt6");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 1;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt7");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 1;
            _dc.DefaultValue = "0";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt8");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 8;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt9");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 1;
            _dc.DefaultValue = "0";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt10");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 15;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt11");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 10;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt12");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 15;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt13");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 9;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            return _dt;
        }
        private static DataTable create_record_10()
        {
            DataTable _dt = new DataTable();
            _dt.Clear();

            DataColumn _dc = new DataColumn("Felt1");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 2;
            _dc.DefaultValue = "10";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt2");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 16;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            _dc = new DataColumn("Felt3");
            _dc.DataType = typeof(string);
            _dc.AllowDBNull = false;
            _dc.MaxLength = 62;
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);

            return _dt;
        }
        private bool create_intrastat_file(DataTable _dt_records)
        {
            bool ok_flag = false;
            _fileName = "";

            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Skriver fil...til intrastat [START]", 500);
            try
            {
                if (_dt_records.Rows.Count > 0)
                {
                    int sfkey = 1;
                    _fileName = System.IO.Path.Combine(tbOutPutDir.Text, "intra_" + Landaro.Utilities.GlobalVar.ActiveId + "_" + _periode + "_" + sfkey + ".tmp");

                    if (System.IO.File.Exists(_fileName))
                    {
                        while (System.IO.File.Exists(_fileName))
                        {
                            sfkey++;
                            _fileName = System.IO.Path.Combine(tbOutPutDir.Text, "intra_" + Landaro.Utilities.GlobalVar.ActiveId + "_" + _periode + "_" + sfkey + ".tmp");
                        }
                    }
                    string txtLine = "";
                    using (System.IO.TextWriter tw = new System.IO.StreamWriter(_fileName, true))
                    {
                    foreach (DataRow dr in _dt_records.Rows)
                    {
                        txtLine = "";
                        foreach (DataColumn dc in _dt_records.Columns)
                        {
                            txtLine += dr[dc].ToString();
                        }
                        if (txtLine != "")
                            tw.WriteLine(txtLine);

                        tw.Flush();
                    }
                    tw.Close();
                    tw.Dispose();
                    }
                    ok_flag = true;
                }
                else
                {
                    ok_flag = true;
                }

            }
            catch
            {
                ok_flag = false;
                _runWaitForm.SetLoaderText("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (ok_flag)
                {
                    _runWaitForm.SetLoaderText("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return ok_flag;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.Intrastat_EuVat_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pa_intrastat = new System.Windows.Forms.Panel();
            this.pa_eu_moms = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.l_intrastat = new System.Windows.Forms.Label();
            this.l_lines_with_error_1 = new Infragistics.Win.Misc.UltraLabel();
            this.l_lines_with_error_2 = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.bu_search = new Infragistics.Win.Misc.UltraButton();
            this.bu_export_excel = new Infragistics.Win.Misc.UltraButton();
            this.bu_ok = new Infragistics.Win.Misc.UltraButton();
            this.buOutPutDir = new Infragistics.Win.Misc.UltraButton();
            this.buOutPutDir_eu_moms = new Infragistics.Win.Misc.UltraButton();
            this.bu_ok_eu_moms = new Infragistics.Win.Misc.UltraButton();
            this.tb_total_import = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_export = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOutPutDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_export_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_total_import_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOutPutDir_eu_moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_from_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_to_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_export_salg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_import_køb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_export_eu_salg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_import_eu_køb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grid_data = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_item_lines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grid_eu_moms = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tab_intra_statistics = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            //
            // ultraFormManager1
            //
            this.ultraFormManager1.Form = this;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            //
            // panel2: the period and the flows
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Periode - Fra dato:";
            this.cb_from_date.Location = new System.Drawing.Point(130, 4);
            this.cb_from_date.Name = "cb_from_date";
            this.cb_from_date.Size = new System.Drawing.Size(110, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 30);
            this.label3.Name = "label3";
            this.label3.Text = "Periode - Til dato:";
            this.cb_to_date.Location = new System.Drawing.Point(130, 28);
            this.cb_to_date.Name = "cb_to_date";
            this.cb_to_date.Size = new System.Drawing.Size(110, 21);
            this.pictureBox6.Location = new System.Drawing.Point(244, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(21, 21);
            this.pictureBox9.Location = new System.Drawing.Point(244, 28);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(21, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Type:";
            this.cb_export_salg.Location = new System.Drawing.Point(340, 4);
            this.cb_export_salg.Name = "cb_export_salg";
            this.cb_export_salg.Size = new System.Drawing.Size(200, 21);
            this.cb_export_salg.Text = "Intrastat-eksport ( Salg )";
            this.cb_import_køb.Location = new System.Drawing.Point(340, 28);
            this.cb_import_køb.Name = "cb_import_køb";
            this.cb_import_køb.Size = new System.Drawing.Size(200, 21);
            this.cb_import_køb.Text = "Intrastat-import ( Køb )";
            this.cb_export_eu_salg.Location = new System.Drawing.Point(550, 4);
            this.cb_export_eu_salg.Name = "cb_export_eu_salg";
            this.cb_export_eu_salg.Size = new System.Drawing.Size(200, 21);
            this.cb_export_eu_salg.Text = "EU moms-eksport ( Salg )";
            this.cb_import_eu_køb.Location = new System.Drawing.Point(550, 28);
            this.cb_import_eu_køb.Name = "cb_import_eu_køb";
            this.cb_import_eu_køb.Size = new System.Drawing.Size(200, 21);
            this.cb_import_eu_køb.Text = "EU moms-import ( Køb )";
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cb_from_date);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cb_to_date);
            this.panel2.Controls.Add(this.pictureBox6);
            this.panel2.Controls.Add(this.pictureBox9);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cb_export_salg);
            this.panel2.Controls.Add(this.cb_import_køb);
            this.panel2.Controls.Add(this.cb_export_eu_salg);
            this.panel2.Controls.Add(this.cb_import_eu_køb);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            //
            // panel3: the heading and the period panel
            //
            this.ultraPictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(60, 56);
            this.l_intrastat.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_intrastat.Name = "l_intrastat";
            this.l_intrastat.Size = new System.Drawing.Size(200, 56);
            this.l_intrastat.Text = "Intrastat";
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.ultraPictureBox1);
            this.panel3.Controls.Add(this.l_intrastat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1200, 56);
            //
            // panel5: search and Excel export
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Text = "Start søg";
            this.bu_search.Location = new System.Drawing.Point(4, 24);
            this.bu_search.Name = "bu_search";
            this.bu_search.Size = new System.Drawing.Size(90, 25);
            this.bu_search.Text = "Start";
            this.pictureBox1.Location = new System.Drawing.Point(98, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 56);
            this.label7.Name = "label7";
            this.label7.Text = "Eksport";
            this.bu_export_excel.Enabled = false;
            this.bu_export_excel.Location = new System.Drawing.Point(4, 76);
            this.bu_export_excel.Name = "bu_export_excel";
            this.bu_export_excel.Size = new System.Drawing.Size(90, 25);
            this.bu_export_excel.Text = "Excel";
            this.pictureBox7.Location = new System.Drawing.Point(98, 76);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(25, 25);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.bu_search);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.bu_export_excel);
            this.panel5.Controls.Add(this.pictureBox7);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(140, 130);
            //
            // pa_intrastat: the Intrastat file folder and totals
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Text = "Output mappe";
            this.tbOutPutDir.Location = new System.Drawing.Point(4, 24);
            this.tbOutPutDir.Name = "tbOutPutDir";
            this.tbOutPutDir.Size = new System.Drawing.Size(220, 21);
            this.buOutPutDir.Location = new System.Drawing.Point(228, 24);
            this.buOutPutDir.Name = "buOutPutDir";
            this.buOutPutDir.Size = new System.Drawing.Size(30, 21);
            this.buOutPutDir.Text = "...";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 52);
            this.label4.Name = "label4";
            this.label4.Text = "Export (salg)";
            this.tb_total_export.Location = new System.Drawing.Point(4, 72);
            this.tb_total_export.Name = "tb_total_export";
            this.tb_total_export.ReadOnly = true;
            this.tb_total_export.Size = new System.Drawing.Size(120, 21);
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(134, 52);
            this.label22.Name = "label22";
            this.label22.Text = "Import (køb)";
            this.tb_total_import.Location = new System.Drawing.Point(134, 72);
            this.tb_total_import.Name = "tb_total_import";
            this.tb_total_import.ReadOnly = true;
            this.tb_total_import.Size = new System.Drawing.Size(120, 21);
            this.pa_intrastat.Controls.Add(this.label5);
            this.pa_intrastat.Controls.Add(this.tbOutPutDir);
            this.pa_intrastat.Controls.Add(this.buOutPutDir);
            this.pa_intrastat.Controls.Add(this.label4);
            this.pa_intrastat.Controls.Add(this.tb_total_export);
            this.pa_intrastat.Controls.Add(this.label22);
            this.pa_intrastat.Controls.Add(this.tb_total_import);
            this.pa_intrastat.Location = new System.Drawing.Point(144, 0);
            this.pa_intrastat.Name = "pa_intrastat";
            this.pa_intrastat.Size = new System.Drawing.Size(270, 130);
            //
            // pa_eu_moms: the EU VAT file folder, totals and approval
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 4);
            this.label9.Name = "label9";
            this.label9.Text = "Total sammentællinger EU MOMS";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 24);
            this.label11.Name = "label11";
            this.label11.Text = "Output mappe";
            this.tbOutPutDir_eu_moms.Location = new System.Drawing.Point(100, 24);
            this.tbOutPutDir_eu_moms.Name = "tbOutPutDir_eu_moms";
            this.tbOutPutDir_eu_moms.ReadOnly = true;
            this.tbOutPutDir_eu_moms.Size = new System.Drawing.Size(180, 21);
            this.buOutPutDir_eu_moms.Location = new System.Drawing.Point(284, 24);
            this.buOutPutDir_eu_moms.Name = "buOutPutDir_eu_moms";
            this.buOutPutDir_eu_moms.Size = new System.Drawing.Size(30, 21);
            this.buOutPutDir_eu_moms.Text = "...";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 52);
            this.label10.Name = "label10";
            this.label10.Text = "Export (salg)";
            this.tb_total_export_eu_moms.Location = new System.Drawing.Point(4, 72);
            this.tb_total_export_eu_moms.Name = "tb_total_export_eu_moms";
            this.tb_total_export_eu_moms.ReadOnly = true;
            this.tb_total_export_eu_moms.Size = new System.Drawing.Size(120, 21);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(134, 52);
            this.label12.Name = "label12";
            this.label12.Text = "Import (køb)";
            this.tb_total_import_eu_moms.Location = new System.Drawing.Point(134, 72);
            this.tb_total_import_eu_moms.Name = "tb_total_import_eu_moms";
            this.tb_total_import_eu_moms.ReadOnly = true;
            this.tb_total_import_eu_moms.Size = new System.Drawing.Size(120, 21);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 100);
            this.label6.Name = "label6";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(134, 100);
            this.label14.Name = "label14";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(330, 4);
            this.label13.Name = "label13";
            this.label13.Text = "Godkend/dan fil";
            this.bu_ok_eu_moms.Enabled = false;
            this.bu_ok_eu_moms.Location = new System.Drawing.Point(330, 24);
            this.bu_ok_eu_moms.Name = "bu_ok_eu_moms";
            this.bu_ok_eu_moms.Size = new System.Drawing.Size(90, 25);
            this.bu_ok_eu_moms.Text = "Godkend";
            this.pa_eu_moms.Controls.Add(this.label9);
            this.pa_eu_moms.Controls.Add(this.label11);
            this.pa_eu_moms.Controls.Add(this.tbOutPutDir_eu_moms);
            this.pa_eu_moms.Controls.Add(this.buOutPutDir_eu_moms);
            this.pa_eu_moms.Controls.Add(this.label10);
            this.pa_eu_moms.Controls.Add(this.tb_total_export_eu_moms);
            this.pa_eu_moms.Controls.Add(this.label12);
            this.pa_eu_moms.Controls.Add(this.tb_total_import_eu_moms);
            this.pa_eu_moms.Controls.Add(this.label6);
            this.pa_eu_moms.Controls.Add(this.label14);
            this.pa_eu_moms.Controls.Add(this.label13);
            this.pa_eu_moms.Controls.Add(this.bu_ok_eu_moms);
            this.pa_eu_moms.Location = new System.Drawing.Point(418, 0);
            this.pa_eu_moms.Name = "pa_eu_moms";
            this.pa_eu_moms.Size = new System.Drawing.Size(430, 130);
            //
            // panel6: the Intrastat approval and the error notice
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 4);
            this.label20.Name = "label20";
            this.label20.Text = "Godkend/dan fil";
            this.bu_ok.Location = new System.Drawing.Point(4, 24);
            this.bu_ok.Name = "bu_ok";
            this.bu_ok.Size = new System.Drawing.Size(90, 25);
            this.bu_ok.Text = "Godkend";
            this.pictureBox4.Location = new System.Drawing.Point(98, 24);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 25);
            this.l_lines_with_error_1.Location = new System.Drawing.Point(4, 56);
            this.l_lines_with_error_1.Name = "l_lines_with_error_1";
            this.l_lines_with_error_1.Size = new System.Drawing.Size(260, 18);
            this.l_lines_with_error_1.Text = "Intrastatlinjer indeholder fejl !!";
            this.l_lines_with_error_1.Visible = false;
            this.l_lines_with_error_2.Location = new System.Drawing.Point(4, 76);
            this.l_lines_with_error_2.Name = "l_lines_with_error_2";
            this.l_lines_with_error_2.Size = new System.Drawing.Size(260, 18);
            this.l_lines_with_error_2.Text = "Se fanen [Intrastat-linjer] for yderligere!";
            this.l_lines_with_error_2.Visible = false;
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.bu_ok);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Controls.Add(this.l_lines_with_error_1);
            this.panel6.Controls.Add(this.l_lines_with_error_2);
            this.panel6.Location = new System.Drawing.Point(852, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(280, 130);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.pa_intrastat);
            this.panel1.Controls.Add(this.pa_eu_moms);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 132);
            //
            // grid_data (tab 0), grid_eu_moms (tab 1) and grid_item_lines (tab 2)
            //
            this.grid_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_data.Name = "grid_data";
            this.grid_data.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_data_InitializeLayout);
            this.grid_data.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_data_InitializeRow);
            this.grid_data.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_data_DoubleClickRow);
            this.grid_data.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_data_BeforeColumnChooserDisplayed);
            this.ultraTabPageControl1.Controls.Add(this.grid_data);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            this.grid_eu_moms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_eu_moms.Name = "grid_eu_moms";
            this.grid_eu_moms.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_eu_moms_InitializeLayout);
            this.grid_eu_moms.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_eu_moms_InitializeRow);
            this.grid_eu_moms.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_eu_moms_BeforeColumnChooserDisplayed);
            this.ultraTabPageControl3.Controls.Add(this.grid_eu_moms);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "EU-MOMS";
            this.grid_item_lines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_item_lines.Name = "grid_item_lines";
            this.grid_item_lines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_item_lines_InitializeLayout);
            this.grid_item_lines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_item_lines_InitializeRow);
            this.grid_item_lines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_item_lines_BeforeColumnChooserDisplayed);
            this.grid_item_lines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_item_lines_KeyDown);
            this.grid_item_lines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_item_lines_MouseUp);
            this.ultraTabPageControl2.Controls.Add(this.grid_item_lines);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "Intrastat-linjer";
            this.tab_intra_statistics.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl1);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl3);
            this.tab_intra_statistics.Controls.Add(this.ultraTabPageControl2);
            this.tab_intra_statistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_intra_statistics.Name = "tab_intra_statistics";
            this.tab_intra_statistics.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tab_intra_statistics.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            //
            // Intrastat_EuVat_Fill_Panel
            //
            this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.tab_intra_statistics);
            this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.Intrastat_EuVat_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.Intrastat_EuVat_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Intrastat_EuVat_Fill_Panel.Name = "Intrastat_EuVat_Fill_Panel";
            //
            // button events
            //
            this.bu_search.Click += new System.EventHandler(this.bu_search_Click);
            this.bu_export_excel.Click += new System.EventHandler(this.bu_export_excel_Click);
            this.bu_ok.Click += new System.EventHandler(this.bu_ok_Click);
            this.buOutPutDir.Click += new System.EventHandler(this.buOutPutDir_Click);
            this.buOutPutDir_eu_moms.Click += new System.EventHandler(this.buOutPutDir_eu_moms_Click);
            this.bu_ok_eu_moms.Click += new System.EventHandler(this.bu_ok_eu_moms_Click);
            //
            // IntrastatOld
            //
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.Intrastat_EuVat_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Name = "IntrastatOld";
            this.Text = "Intrastat";
            this.Load += new System.EventHandler(this.IntrastatOld_Load);
            this.Shown += new System.EventHandler(this.IntrastatOld_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }



    }
}
