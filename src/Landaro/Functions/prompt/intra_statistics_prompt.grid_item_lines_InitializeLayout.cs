/*
 * Lays out an item-line grid, builds fixed-width Intrastat record templates, and writes report
 * files to disk. The grid's InitializeLayout handler first hides every column, then shows,
 * captions, sizes and orders a chosen set, and adds a derived "retning" column. InitializeRow then
 * fills that column from each row's movement_type. The create_record_* factories return empty
 * DataTables whose string columns carry maximum widths and default values. The file writers share
 * the _fileName and _runWaitForm fields: each picks an unused numbered file name in an output
 * directory, writes one line per record, and reports progress through the wait form. merge_files
 * joins finished files byte for byte into one target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Infragistics;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using System.Media;

using ToolLib;

using Landaro.Utilities;
using System.ComponentModel;
using Landaro.DAL;


namespace Landaro.Functions.prompt
{
    public partial class intra_statistics_prompt : Form
    {
        #region Grid Function & Support Functions

        /// <summary>
        /// Runs when the grid builds its layout. Every column starts hidden, so any data-source
        /// column not configured below stays invisible. The named columns are then positioned one
        /// after another through the running counter i.
        /// </summary>
        private void grid_item_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only the root band is configured, so any child bands keep their default layout.
            UltraGridBand band = grid_item_lines.DisplayLayout.Bands[0];
            // i is the next header VisiblePosition. Each column block uses it and then increments
            // it, so the order of the blocks below is the left-to-right order of the columns.
            int i = 0;
            // Hiding every column first means only columns explicitly set to Hidden = false below
            // are shown, whatever extra fields the bound data contains.
            for (int u = 0; u <= band.Columns.Count - 1; u++)
            {
                band.Columns[u].Hidden = true;
                // GridFilter.@default is assigned each column in turn. After the loop it is left
                // holding the last column of the band.
                GridFilter.@default = band.Columns[u];
            };
            // Positions therefore start at 1. Traced through the blocks, id gets 1, movement_date
            // 6, retning 8, and amount_line ends at 23.
            i += 1;

            // The first five columns (id, Company, before_no, transportation_way, checksum) are
            // hidden and excluded from the column chooser, so users cannot bring them back. They
            // still take positions 1 to 5, which keeps the numbering of the visible columns
            // stable.
            band.Columns["id"].Header.Caption = "id";
            // Equal Width, MinWidth and MaxWidth pin the column at 50 pixels, so it cannot be
            // resized if it is ever shown.
            band.Columns["id"].Width = 50;
            band.Columns["id"].MinWidth = 50;
            band.Columns["id"].MaxWidth = 50;
            band.Columns["id"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["id"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["id"].Header.VisiblePosition = i;
            band.Columns["id"].Hidden = true;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["id"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            band.Columns["Company"].Header.Caption = "Regnskab";
            band.Columns["Company"].Width = 50;
            band.Columns["Company"].MinWidth = 50;
            band.Columns["Company"].MaxWidth = 50;
            band.Columns["Company"].FilterClearButtonVisible = DefaultableBoolean.False;
            band.Columns["Company"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band.Columns["Company"].Header.VisiblePosition = i;
            band.Columns["Company"].Hidden = true;
            band.Columns["Company"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Company"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            band.Columns["before_no"].Header.Caption = "before_no";
            band.Columns["before_no"].Width = 50;
            band.Columns["before_no"].Header.VisiblePosition = i;
            band.Columns["before_no"].Hidden = true;
            band.Columns["before_no"].CellAppearance.TextHAlign = HAlign.Right;
            // FormattedText display style is applied to before_no, checksum, movement_date and
            // annex_no only.
            band.Columns["before_no"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["before_no"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            band.Columns["transportation_way"].Header.Caption = "transportation_way";
            band.Columns["transportation_way"].Width = 50;
            band.Columns["transportation_way"].Header.VisiblePosition = i;
            band.Columns["transportation_way"].Hidden = true;
            band.Columns["transportation_way"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["transportation_way"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            band.Columns["checksum"].Header.Caption = "checksum";
            band.Columns["checksum"].Width = 50;
            band.Columns["checksum"].Header.VisiblePosition = i;
            band.Columns["checksum"].Hidden = true;
            band.Columns["checksum"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["checksum"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["checksum"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            // movement_date is the first visible column. It takes position 6 because the five
            // hidden columns before it consumed positions 1 to 5.
            band.Columns["movement_date"].Header.Caption = "Dato";
            band.Columns["movement_date"].Width = 100;
            band.Columns["movement_date"].Header.VisiblePosition = i;
            band.Columns["movement_date"].Hidden = false;
            band.Columns["movement_date"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["movement_date"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            i += 1;

            // movement_type stays hidden but must remain in the band, because InitializeRow reads
            // it to fill the retning cell.
            band.Columns["movement_type"].Header.Caption = "Type";
            band.Columns["movement_type"].Width = 50;
            band.Columns["movement_type"].MinWidth = 50;
            band.Columns["movement_type"].MaxWidth = 50;
            band.Columns["movement_type"].Header.VisiblePosition = i;
            band.Columns["movement_type"].Hidden = true;
            band.Columns["movement_type"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["movement_type"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            i += 1;

            // retning is the only column added here when it is missing. All other columns are
            // expected to come from the bound data. Checking Exists first prevents a duplicate add
            // when the layout is initialized again on the same band.
            if (!(band.Columns.Exists("retning"))) { band.Columns.Add("retning"); };
            band.Columns["retning"].Header.Caption = "Retning";
            band.Columns["retning"].Width = 80;
            band.Columns["retning"].Header.VisiblePosition = i;
            band.Columns["retning"].Hidden = false;
            band.Columns["retning"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled activation stops users from editing retning, whose value is always written
            // by InitializeRow.
            band.Columns["retning"].CellActivation = Activation.Disabled;
            i += 1;

            // From transaction_type through amount_line, every column is visible and has no fixed
            // min or max width, so users can resize them.
            band.Columns["transaction_type"].Header.Caption = "Transfer";
            band.Columns["transaction_type"].Width = 80;
            band.Columns["transaction_type"].Header.VisiblePosition = i;
            band.Columns["transaction_type"].Hidden = false;
            band.Columns["transaction_type"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["item_number"].Header.Caption = "Vare nr.";
            band.Columns["item_number"].Width = 100;
            band.Columns["item_number"].Header.VisiblePosition = i;
            band.Columns["item_number"].Hidden = false;
            band.Columns["item_number"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["item_name"].Header.Caption = "V.Navn";
            band.Columns["item_name"].Width = 150;
            band.Columns["item_name"].Header.VisiblePosition = i;
            band.Columns["item_name"].Hidden = false;
            band.Columns["item_name"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["tariff_heading_no"].Header.Caption = "Toldposition";
            band.Columns["tariff_heading_no"].Width = 100;
            band.Columns["tariff_heading_no"].Header.VisiblePosition = i;
            band.Columns["tariff_heading_no"].Hidden = false;
            band.Columns["tariff_heading_no"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["item_unit"].Header.Caption = "Enhed";
            band.Columns["item_unit"].Width = 60;
            band.Columns["item_unit"].Header.VisiblePosition = i;
            band.Columns["item_unit"].Hidden = false;
            band.Columns["item_unit"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["weight"].Header.Caption = "Vægt/Enhed";
            band.Columns["weight"].Width = 100;
            band.Columns["weight"].Header.VisiblePosition = i;
            band.Columns["weight"].Hidden = false;
            band.Columns["weight"].CellAppearance.TextHAlign = HAlign.Right;
            // weight, quantity, weight_total, supplementary_units and amount_line are all passed
            // to the same GridValues.amount_decimal_column helper, so their numeric formatting is
            // set in one place rather than here.
            GridValues.amount_decimal_column(band.Columns["weight"], true);
            i += 1;

            band.Columns["quantity"].Header.Caption = "Antal";
            band.Columns["quantity"].Width = 100;
            band.Columns["quantity"].Header.VisiblePosition = i;
            band.Columns["quantity"].Hidden = false;
            band.Columns["quantity"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["quantity"], true);
            i += 1;

            band.Columns["weight_total"].Header.Caption = "Vægt";
            band.Columns["weight_total"].Width = 100;
            band.Columns["weight_total"].Header.VisiblePosition = i;
            band.Columns["weight_total"].Hidden = false;
            band.Columns["weight_total"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["weight_total"], true);
            i += 1;

            band.Columns["supplementary_units"].Header.Caption = "Supplerende";
            band.Columns["supplementary_units"].Width = 100;
            band.Columns["supplementary_units"].Header.VisiblePosition = i;
            band.Columns["supplementary_units"].Hidden = false;
            band.Columns["supplementary_units"].CellAppearance.TextHAlign = HAlign.Right;
            GridValues.amount_decimal_column(band.Columns["supplementary_units"], true);
            i += 1;

            band.Columns["annex_no"].Header.Caption = "Bilags nr.";
            band.Columns["annex_no"].Width = 80;
            band.Columns["annex_no"].Header.VisiblePosition = i;
            band.Columns["annex_no"].Hidden = false;
            band.Columns["annex_no"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["annex_no"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            i += 1;

            band.Columns["account"].Header.Caption = "konto nr.";
            band.Columns["account"].Width = 100;
            band.Columns["account"].Header.VisiblePosition = i;
            band.Columns["account"].Hidden = false;
            band.Columns["account"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["account_name"].Header.Caption = "K.Navn";
            band.Columns["account_name"].Width = 150;
            band.Columns["account_name"].Header.VisiblePosition = i;
            band.Columns["account_name"].Hidden = false;
            band.Columns["account_name"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["account_cvr"].Header.Caption = "Vat.No";
            band.Columns["account_cvr"].Width = 100;
            band.Columns["account_cvr"].Header.VisiblePosition = i;
            band.Columns["account_cvr"].Hidden = false;
            band.Columns["account_cvr"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["country_code"].Header.Caption = "Land";
            band.Columns["country_code"].Width = 60;
            band.Columns["country_code"].Header.VisiblePosition = i;
            band.Columns["country_code"].Hidden = false;
            band.Columns["country_code"].CellAppearance.TextHAlign = HAlign.Left;
            i += 1;

            band.Columns["amount_line"].Header.Caption = "Beløb";
            band.Columns["amount_line"].Width = 100;
            band.Columns["amount_line"].Header.VisiblePosition = i;
            band.Columns["amount_line"].Hidden = false;
            band.Columns["amount_line"].CellAppearance.TextHAlign = HAlign.Right;
            // amount_line is the last column and does not increment i, so nothing follows it at
            // position 24.
            GridValues.amount_decimal_column(band.Columns["amount_line"], true);

            // These helper calls run only after every column has been configured, so they act on
            // the finished layout.
            ultragrid.set_grid_override_settings(grid_item_lines);
            // The layout is read into df_grid_display_line after the column settings above and
            // before sel_displaylayout is called with the form's Name. Any change
            // sel_displaylayout makes therefore comes after this capture.
            df_grid_display_line = ultragrid.get_displaylayout(grid_item_lines);
            ultragrid.sel_displaylayout(grid_item_lines, this.Name);
        }


        /// <summary>
        /// Runs for each row the grid initializes, and sets the unbound retning cell and its colour
        /// style from the numeric movement_type.
        /// </summary>
        private void grid_item_lines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // _typ keeps 0 whenever parsing fails, because TryParse writes 0 to its out parameter
            // on failure.
            int _typ = 0;
            // DBNull.ToString() gives an empty string, which does not parse. A row with no
            // movement_type is therefore shown as import. A value of "1" becomes export, and "2"
            // or any other number leaves retning unchanged.
            Int32.TryParse(e.Row.Cells["movement_type"].Value.ToString(), out _typ);
            if (_typ == 0)
            {
                e.Row.Cells["retning"].Value = "import";
                // The style name refers to a resource in the grid's loaded style library. If the
                // name is absent there, the cell keeps its default look.
                e.Row.Cells["retning"].Appearance.StyleResourceName = "Rainbow 17 Orange";
                // orange 
            }
            else if (_typ == 1)
            {
                e.Row.Cells["retning"].Value = "export";
                e.Row.Cells["retning"].Appearance.StyleResourceName = "Rainbow 08 Blue";
                // blue
            }
        }

        #endregion


        /// <summary>
        /// Returns an empty table shaped like record type 00. The column widths 2, 8, 9 and 61 add
        /// up to 80 characters. Every record factory in this file sums to 80 this way.
        /// </summary>
        private static System.Data.DataTable create_record_00()
        {
            // A new table holds no rows, so callers must create rows from this schema with NewRow
            // and add them themselves.
            System.Data.DataTable rtn = new System.Data.DataTable();
            rtn.Clear();

            // Every column in these factories is a non-null string with a MaxLength. A value
            // longer than the limit is rejected by the DataTable when it is assigned, so over-long
            // data fails at fill time rather than when the file is written.
            DataColumn c0001 = new DataColumn("Felt1");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            // Felt1 defaults to the record type code in every factory, so a freshly created row
            // already identifies its record kind.
            c0001.DefaultValue = "00";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt2");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 8;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt3");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 9;
            // The default "INTRASTAT" is 9 characters long and fills Felt3's MaxLength of 9
            // exactly.
            c0001.DefaultValue = "INTRASTAT";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt4");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 61;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            return rtn;
        }

        /// <summary>
        /// Record type 01 has widths 2, 5 and 73, a total of 80 characters. Felt2 defaults to a
        /// fixed 5-character code.
        /// </summary>
        private static System.Data.DataTable create_record_01()
        {
            System.Data.DataTable rtn = new System.Data.DataTable();
            rtn.Clear();

            DataColumn c0001 = new DataColumn("Felt1");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            c0001.DefaultValue = "01";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt2");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 5;
            c0001.DefaultValue = "00004"; // Kun DKR
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt3");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 73;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            return rtn;
        }

        /// <summary>
        /// Record type 02 has widths 2, 3, 10, 8, 1, 4 and 52, a total of 80 characters. Felt2
        /// defaults to the single character "0", which is shorter than its 3-character limit.
        /// </summary>
        private static System.Data.DataTable create_record_02()
        {
            System.Data.DataTable rtn = new System.Data.DataTable();
            rtn.Clear();

            DataColumn c0001 = new DataColumn("Felt1");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            c0001.DefaultValue = "02";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt2");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 3;
            c0001.DefaultValue = "0";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt3");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 10;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt4");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 8;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt5");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 1;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt6");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 4;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt7");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 52;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            return rtn;
        }

        /// <summary>
        /// Record type 03 is the widest layout, with thirteen fields: 2+3+10+3+2+1+1+8+1+15+10+15+9
        /// = 80 characters. Felt2, Felt7 and Felt9 default to "0" and the rest default to empty.
        /// </summary>
        private static System.Data.DataTable create_record_03()
        {
            System.Data.DataTable rtn = new System.Data.DataTable();
            rtn.Clear();

            DataColumn c0001 = new DataColumn("Felt1");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            c0001.DefaultValue = "03";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt2");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 3;
            c0001.DefaultValue = "0";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt3");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 10;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt4");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 3;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt5");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt6");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 1;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt7");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 1;
            c0001.DefaultValue = "0";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt8");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 8;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt9");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 1;
            c0001.DefaultValue = "0";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt10");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 15;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt11");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 10;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt12");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 15;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt13");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 9;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            return rtn;
        }

        /// <summary>
        /// Record type 10 has widths 2, 16 and 62, a total of 80 characters.
        /// </summary>
        private static System.Data.DataTable create_record_10()
        {
            System.Data.DataTable rtn = new System.Data.DataTable();
            rtn.Clear();

            DataColumn c0001 = new DataColumn("Felt1");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 2;
            c0001.DefaultValue = "10";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt2");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 16;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            c0001 = new DataColumn("Felt3");
            c0001.DataType = typeof(System.String);
            c0001.AllowDBNull = false;
            c0001.MaxLength = 62;
            c0001.DefaultValue = "";
            rtn.Columns.Add(c0001);

            return rtn;
        }


        /// <summary>
        /// Create file from DataTable rows
        /// </summary>
        /// <param name="_dt_records"></param>
        /// <returns></returns>
        private bool create_intrastat_file(System.Data.DataTable _dt_records)
        {
            // Initialice return value
            bool rtn = false;
            // _fileName is cleared first so that, after an empty table, it still reads "" and
            // callers can tell that no file was written.
            _fileName = "";
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            // The wait form is shown before the try block. Exactly one of the catch or finally
            // paths closes and disposes it, depending on the outcome.
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Skriver fil...til intrastat [START]", 500); 

            try
            {
                // A null table makes this Rows access throw. The catch below then turns that into
                // a false result.
                if ((_dt_records.Rows.Count > 0))
                {

                    // The file name is the output directory text, "intra_", the active id, the
                    // period and a counter i. tbOutPutDir.Text is concatenated directly, so it
                    // must already end with a path separator.
                    int i = 1;
                    _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".tmp";
                    // The counter grows until the name is unused. For example, if intra_7_P_1.tmp
                    // and intra_7_P_2.tmp exist, the loop stops at intra_7_P_3.tmp, so earlier
                    // output is never appended to or overwritten.
                    if (System.IO.File.Exists(_fileName))
                    {
                        while (System.IO.File.Exists(_fileName))
                        {
                            i++;
                            _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".tmp";
                        }
                    }

                    string outPutString = "";
                    // The append flag has no effect on existing content here, because the loop
                    // above guarantees the file does not exist yet.
                    using (TextWriter writer = new StreamWriter(_fileName, true))
                    {
                    foreach (DataRow row in _dt_records.Rows)
                    {
                        outPutString = "";
                        // Column values are joined with no separator, in the table's column order.
                        // The fixed-width layouts from the create_record_* factories rely on this
                        // concatenation.
                        foreach (DataColumn column in _dt_records.Columns)
                        {
                            outPutString += row[column].ToString();
                        }
                        // A row whose values all render as empty strings produces no line at all.
                        // Flushing after each row pushes every written line to disk as it goes.
                        if (outPutString != "")
                            writer.WriteLine(outPutString);
                        writer.Flush();
                    }

                    writer.Close();
                    writer.Dispose();
                    }
                    rtn = true;
                }
                else
                {
                    // An empty table counts as success without creating any file, and _fileName
                    // stays "".
                    rtn = true;// No data noting can been lost.
                }
            }
            catch
            {
                // Any exception, including an I/O error part-way through writing, lands here. The
                // partly written .tmp file is left on disk, and only this branch closes the wait
                // form on failure.
                rtn = false;
                _runWaitForm.settext1("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                // On success the finally block closes the wait form. Because rtn is false after
                // the catch, the form is never closed twice.
                if (rtn)
                {
                    _runWaitForm.settext1("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Works like create_intrastat_file, but takes a list of objects and writes one line per
        /// item from its property values. The same numbered .tmp naming, the same wait-form
        /// handling and the same result rules apply.
        /// </summary>
        private bool create_intrastat_file_class<T>(IList<T> data)
        {
            // Initialice return value
            bool rtn = false;
            _fileName = "";
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Skriver fil...til intrastat [START]", 500);

            try
            {
                // Both a null list and an empty list return true without writing a file, leaving
                // _fileName as "".
                if ((data != null))
                {
                    if (data.Count() > 0)
                    {

                        int i = 1;
                        _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".tmp";
                        if (System.IO.File.Exists(_fileName))
                        {
                            while (System.IO.File.Exists(_fileName))
                            {
                                i++;
                                _fileName = tbOutPutDir.Text + "intra_" + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".tmp";
                            }
                        }



                        string outPutString = "";
                        using (TextWriter writer = new StreamWriter(_fileName, true))
                        {

                        // Properties are read through TypeDescriptor for T, the declared element
                        // type, not the runtime type of each item. Properties that exist only on
                        // derived types are therefore skipped.
                        PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
                        foreach (T item in data)
                        {
                            outPutString = "";
                            foreach (PropertyDescriptor prop in props)
                            {
                                // Values are joined with no separator. A property that returns
                                // null makes ToString throw, so the method returns false and
                                // leaves a partly written file behind.
                                outPutString += prop.GetValue(item).ToString();
                            }

                            if (outPutString != "")
                                writer.WriteLine(outPutString);
                            writer.Flush();
                        }

                        writer.Close();
                        writer.Dispose();
                        }
                        rtn = true;
                    }
                    else
                        rtn = true;// No data noting can been lost.
                }
                else
                    rtn = true;// No data no count.
            }
            catch
            {
                rtn = false;
                _runWaitForm.settext1("Skriver fil...til intrastat [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (rtn)
                {
                    _runWaitForm.settext1("Skriver fil...til intrastat [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return rtn;
        }

        // EU Moms
        private bool create_eu_moms_file_class(string _type, List<create_class_record_00_eu_moms> _record_00_list, List<create_class_record_02_eu_moms> _record_02_list, List<create_class_record_10_eu_moms> _record_10_list)
        {
            // Initialice return value
            bool rtn = false;
            // Writes a semicolon-separated .csv file for EU VAT. The type "import" uses the prefix
            // eu_purchase_, "export" uses eu_sale_, and any other value uses eu_notype_, all
            // placed in the tbOutPutDir_eu_moms directory.
            string _prefix = "";
            _fileName = "";
            string _sep = ";";
            if (_type == "import")
                _prefix = "eu_purchase_";
            else if (_type == "export")
                _prefix = "eu_sale_";
            else
                _prefix = "eu_notype_";
           

            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Skriver fil...til EU MOMS [START]", 500);

            try
            {
                // Only the 02 list decides whether a file is written. If it is null or empty, the
                // method returns true and writes nothing, even when the 00 and 10 lists contain
                // entries.
                if ((_record_02_list != null))
                {
                    if (_record_02_list.Count() > 0)
                    {

                        int i = 1;
                        // Uses the same counter scheme as the Intrastat writers. For example,
                        // eu_sale_7_P_1.csv becomes eu_sale_7_P_2.csv when the first name is
                        // already taken.
                        _fileName = tbOutPutDir_eu_moms.Text + _prefix + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".csv";
                        if (System.IO.File.Exists(_fileName))
                        {
                            while (System.IO.File.Exists(_fileName))
                            {
                                i++;
                                _fileName = tbOutPutDir_eu_moms.Text + _prefix + GlobalVar.ActiveId.ToString() + "_" + _periode + "_" + i.ToString() + ".csv";
                            }
                        }


                        string outPutString = "";
                        using (TextWriter writer = new StreamWriter(_fileName, true))
                        {

                        // 00 linien
                        outPutString = "";
                        // Lines are written in a fixed order: all 00 records, then all 02 records,
                        // then all 10 records. A null 00 or 10 list throws here, which makes the
                        // method return false.
                        foreach (create_class_record_00_eu_moms itm in _record_00_list)
                        {
                            // Three fields are followed by six separators, giving 9 fields in all,
                            // for example "a;b;c;;;;;;". This matches the 9 fields of a 02 line.
                            outPutString = itm.Felt1 + _sep 
                                + itm.Felt2 + _sep
                                + itm.Felt3 + _sep
                                + _sep
                                + _sep
                                + _sep
                                + _sep
                                + _sep;

                            if (outPutString != "")
                                writer.WriteLine(outPutString);
                            writer.Flush();
                        }


                        // 02 linien
                        outPutString = "";
                        foreach (create_class_record_02_eu_moms itm in _record_02_list)
                        {
                            // Felt1 through Felt9 are joined with 8 separators and no trailing
                            // one, giving 9 fields per line.
                            outPutString = itm.Felt1 + _sep
                                + itm.Felt2 + _sep
                                + itm.Felt3 + _sep
                                + itm.Felt4 + _sep
                                + itm.Felt5 + _sep
                                + itm.Felt6 + _sep
                                + itm.Felt7 + _sep
                                + itm.Felt8 + _sep
                                + itm.Felt9;

                            if (outPutString != "")
                                writer.WriteLine(outPutString);
                            writer.Flush();
                        }

                        // 10 linien
                        outPutString = "";
                        foreach (create_class_record_10_eu_moms itm in _record_10_list)
                        {
                            // Pads to 9 fields in the same way as the 00 lines, so every line in
                            // the file has the same field count.
                            outPutString = itm.Felt1 + _sep
                                + itm.Felt2 + _sep
                                + itm.Felt3 + _sep
                                + _sep
                                + _sep
                                + _sep
                                + _sep
                                + _sep;

                            if (outPutString != "")
                                writer.WriteLine(outPutString);
                            writer.Flush();
                        }

                        writer.Close();
                        writer.Dispose();
                        }
                        rtn = true;
                    }
                    else
                        rtn = true;// No data noting can been lost.
                }
                else
                    rtn = true;// No data noting can been lost.
            }
            catch
            {
                // On failure the partly written .csv remains on disk, and only this branch closes
                // the wait form.
                rtn = false;
                _runWaitForm.settext1("Skriver fil...til EU MOMS [ 'Fejl' ]", 1000);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
            }
            finally
            {
                if (rtn)
                {
                    _runWaitForm.settext1("Skriver fil...til EU MOMS [OK]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
            }
            return rtn;
        }


        // merge files.
        public bool merge_files(string _to_file, string[] _from_files)
        {
            // Builds _to_file by appending the bytes of each source file, in array order. It
            // returns false if any step fails.
            bool rtn = false;

            try
            {   //Create the combined output file first
                // File.Create makes the target new or empties an existing one, so earlier content
                // of _to_file is replaced rather than appended to.
                using (FileStream SourceStream = System.IO.File.Create(_to_file))
                {

                    // Inside the loop, the name File refers to the source path string, which is
                    // why the open call spells out System.IO.File.
                    foreach (string File in _from_files)
                    {
                        using (FileStream OutputFileStream = System.IO.File.OpenRead(File))
                        {
                            // Bytes are copied unchanged and nothing is inserted between files.
                            // The writers above end every line with WriteLine, so each source ends
                            // on a line break and the next one starts on a new line.
                            OutputFileStream.CopyTo(SourceStream);
                        }
                    }
                }
                rtn = true;
            }
            catch
            {
                // A missing source, a null array or an I/O error all end here. Sources copied
                // before the failure stay in the target file.
                rtn = false;
            }
            return rtn;
        }


    }
}
