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

                // Item Unit NOT EMPTY
                string item_unit = "";
                if (gridRow.Cells["item_unit"].Value != null)
                    item_unit = gridRow.Cells["item_unit"].Value.ToString();

                if (item_unit == "")
                {
                    having_errors = true;
                    gridRow.Cells["item_unit"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }

                // Weight > 0
                decimal weight_value = new Decimal(0.00);
                if (gridRow.Cells["weight"].Value != null)
                    decimal.TryParse(gridRow.Cells["weight"].Value.ToString(), out weight_value);

                if (weight_value == new Decimal(0.00))
                {
                    having_errors = true;
                    gridRow.Cells["weight"].Appearance.StyleResourceName = "Rainbow 02 Light Red";
                }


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
                    _fileName = tbOutPutDir.Text + "intra_" + Landaro.Utilities.GlobalVar.ActiveId + "_" + _periode + "_" + sfkey + ".tmp";

                    if (System.IO.File.Exists(_fileName))
                    {
                        while (System.IO.File.Exists(_fileName))
                        {
                            sfkey++;
                            _fileName = tbOutPutDir.Text + "intra_" + Landaro.Utilities.GlobalVar.ActiveId + "_" + _periode + "_" + sfkey + ".tmp";
                        }
                    }
                    string txtLine = "";
                    System.IO.TextWriter tw = new System.IO.StreamWriter(_fileName, true);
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



    }
}
